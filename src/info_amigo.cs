using System;
using System.Collections;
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

    /// <summary>
    /// As an iterator this runs only when started as a coroutine. The text is set at once, but the
    /// picture, frame, button and its setInfo wait until the download ends.
    /// </summary>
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
        // FBM._isWaiting is true only while the download is pending.
        FBM._isWaiting = true;
        yield return www;
        FBM._isWaiting = false;
        // On a failed request the avatar stays null, so the picture mesh is given no texture
        // rather than keeping an earlier one.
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
        botonPedir.SetActive(_mostrarBoton);
        boton_askForLivesConcreteFriend script = botonPedir.GetComponent("boton_askForLivesConcreteFriend") as boton_askForLivesConcreteFriend;
        print("INFO AMIGO! El id de la imagen tiene: " + _imagen);
        script.setInfo(_imagen, _nombre);
    }

    public virtual void Update()
    {
        Vector3 escala = transform.localScale;
        escala.x = 1f;
        escala.y = 1f;
        escala.z = 1f;
        transform.localScale = escala;
    }

    public virtual void Main()
    {
    }
}
