using System;
using System.Collections;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class info_amigo : MonoBehaviour
{
    public GameObject nombre;

    public GameObject sombraNombre;

    public GameObject puntos;

    public GameObject sombraPuntos;

    public GameObject posicion;

    public GameObject sombraPosicion;

    public GameObject imagen;

    public GameObject marco;

    public GameObject botonPedir;

    private GameObject FacebookManager;

    private FBManager FBM;

    public virtual IEnumerator setInfo(string _posicion, string _nombre, string _puntos, string _imagen, bool _mostrarMarco, bool _mostrarBoton)
    {
        FacebookManager = GameObject.Find("facebookManager");
        FBM = (FBManager)FacebookManager.GetComponent("FBManager");
        TextMesh tposicion = posicion.GetComponent("TextMesh") as TextMesh;
        tposicion.text = _posicion;
        TextMesh tnombre = nombre.GetComponent("TextMesh") as TextMesh;
        tnombre.text = _nombre;
        TextMesh tpuntos = puntos.GetComponent("TextMesh") as TextMesh;
        tpuntos.text = _puntos;
        string url = "http://graph.facebook.com/" + _imagen + "/picture?type=square";
        WWW www = new WWW(url);
        Texture avatarImage = null;
        // The shared waiting flag stays raised while the avatar downloads, and overlapping
        // downloads can clear it early.
        FBM._isWaiting = true;
        yield return www;
        FBM._isWaiting = false;
        // When the download fails or returns no texture the avatar is set to null, which clears
        // any previous image.
        if (www.error == null)
        {
            if (www.texture != null)
            {
                avatarImage = www.texture;
            }
        }
        else
        {
            print("ERROR AL HACER EL WWW!!");
        }
        MeshRenderer fotoMesh = imagen.GetComponent("MeshRenderer") as MeshRenderer;
        fotoMesh.material.mainTexture = avatarImage;
        marco.renderer.enabled = _mostrarMarco;
        // The ask button gets the friend's id and name even when it is hidden.
        botonPedir.SetActive(_mostrarBoton);
        boton_askForLivesConcreteFriend script = botonPedir.GetComponent("boton_askForLivesConcreteFriend") as boton_askForLivesConcreteFriend;
        print("INFO AMIGO! El id de la imagen tiene: " + _imagen);
        script.setInfo(_imagen, _nombre);
    }

    public virtual void Update()
    {
        // The scale is forced back to 1 every frame, which cancels any scaling inherited from
        // animation or other scripts.
        int num = 1;
        Vector3 vector = transform.localScale;
        vector.x = (float)num;
        Vector3 vector2 = vector;
        transform.localScale = vector2;
        int num2 = 1;
        Vector3 vector3 = transform.localScale;
        vector3.y = (float)num2;
        Vector3 vector4 = vector3;
        transform.localScale = vector4;
        int num3 = 1;
        Vector3 vector5 = transform.localScale;
        vector5.z = (float)num3;
        Vector3 vector6 = vector5;
        transform.localScale = vector6;
    }

    public virtual void Main()
    {
    }
}
