using System;
using System.Collections;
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

    /// <summary>
    /// Must run as a coroutine. Everything after the download, including friendID, is set only once
    /// it finishes, so getFriendID returns the empty string until then.
    /// </summary>
    public virtual IEnumerator setInfo(string _imagen, string _nombre, string _id, string _friendID)
    {
        FacebookManager = GameObject.Find("facebookManager");
        FBM = (FBManager)FacebookManager.GetComponent("FBManager");
        string url = "http://graph.facebook.com/" + _imagen + "/picture?type=square";
        WWW www = new WWW(url);
        Texture avatarImage = null;
        FBM._isWaiting = true;
        yield return www;
        FBM._isWaiting = false;
        // A failed request leaves the avatar null, which clears the picture's texture.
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
        tnombre.text = T.Find(_nombre);
        TextMesh tid = id.GetComponent("TextMesh") as TextMesh;
        tid.text = _id;
        friendID = _friendID;
    }

    public virtual void Update()
    {
        Vector3 escala = transform.localScale;
        escala.x = 1f;
        escala.y = 1f;
        escala.z = 1f;
        transform.localScale = escala;
    }

    public virtual string getFriendID()
    {
        return friendID;
    }

    public virtual void Main()
    {
    }
}
