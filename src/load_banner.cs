using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class load_banner : MonoBehaviour
{
    public string url;

    public load_banner()
    {
        url = "http://static.freepik.com/free-photo/curled-red-ribbon--banner---psd-template_30-2452.jpg";
    }

    public virtual IEnumerator Start()
    {
        // The banner texture is applied once the download completes, whether or not it succeeded.
        WWW www = new WWW(url);
        yield return www;
        renderer.material.mainTexture = www.texture;
    }

    public virtual void Main()
    {
    }
}
