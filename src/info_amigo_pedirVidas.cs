using System;
using System.Collections;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class info_amigo_pedirVidas : MonoBehaviour
{
    public GameObject nombre;

    public GameObject imagen;

    public GameObject id;

    private string friendID;

    private GameObject FacebookManager;

    private FBManager FBM;

    public info_amigo_pedirVidas()
    {
        friendID = string.Empty;
    }

    public virtual IEnumerator setInfo(string _imagen, string _nombre, string _id, string _friendID)
    {
        FacebookManager = GameObject.Find("facebookManager");
        FBM = (FBManager)FacebookManager.GetComponent("FBManager");
        string url = "http://graph.facebook.com/" + _imagen + "/picture?type=square";
        WWW www = new WWW(url);
        Texture avatarImage = null;
        // The shared waiting flag is set only for the duration of the download.
        FBM._isWaiting = true;
        yield return www;
        FBM._isWaiting = false;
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
        TextMesh tnombre = nombre.GetComponent("TextMesh") as TextMesh;
        // The name goes through translation before it is shown.
        tnombre.text = T.Find(_nombre);
        TextMesh tid = id.GetComponent("TextMesh") as TextMesh;
        tid.text = _id;
        // The friend id is stored only after the download finishes, so getFriendID returns an
        // empty string until then.
        friendID = _friendID;
    }

    public virtual void Update()
    {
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

    public virtual string getFriendID()
    {
        return friendID;
    }

    public virtual void Main()
    {
    }
}
