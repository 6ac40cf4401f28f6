using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class info_mensaje : MonoBehaviour
{
    public GameObject message;

    public GameObject imagen;

    public GameObject id;

    private GameObject FacebookManager;

    private FBManager FBM;

    /// <summary>
    /// Runs only as a coroutine; the message and id text stay unset until the download completes,
    /// and are still written when it fails.
    /// </summary>
    public virtual IEnumerator setInfo(string _imagen, string _mensaje, string _id)
    {
        FacebookManager = GameObject.Find("facebookManager");
        FBM = (FBManager)FacebookManager.GetComponent("FBManager");
        string url = "http://graph.facebook.com/" + _imagen + "/picture?type=square";
        WWW www = new WWW(url);
        Texture avatarImage = null;
        // FBM._isWaiting is raised for the duration of the request and cleared once it returns,
        // whatever the result.
        FBM._isWaiting = true;
        yield return www;
        FBM._isWaiting = false;
        // On error the avatar remains null, so the picture's texture is cleared.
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
        tmessage.text = _mensaje;
        TextMesh tid = id.GetComponent("TextMesh") as TextMesh;
        tid.text = _id;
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
