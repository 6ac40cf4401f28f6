using System;
using System.Collections;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class info_mensaje : MonoBehaviour
{
    public GameObject message;

    public GameObject imagen;

    public GameObject id;

    private GameObject FacebookManager;

    private FBManager FBM;

    public virtual IEnumerator setInfo(string _imagen, string _mensaje, string _id)
    {
        FacebookManager = GameObject.Find("facebookManager");
        FBM = (FBManager)FacebookManager.GetComponent("FBManager");
        string url = "http://graph.facebook.com/" + _imagen + "/picture?type=square";
        WWW www = new WWW(url);
        Texture avatarImage = null;
        // The waiting flag is cleared once the download ends, whatever its result.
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
        TextMesh tmessage = message.GetComponent("TextMesh") as TextMesh;
        // The message text and id are set only after the avatar download completes.
        tmessage.text = _mensaje;
        TextMesh tid = id.GetComponent("TextMesh") as TextMesh;
        tid.text = _id;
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

    public virtual void Main()
    {
    }
}
