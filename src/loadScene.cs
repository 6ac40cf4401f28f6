using System;
using UnityEngine;

[Serializable]
public class loadScene : MonoBehaviour
{
    private MusicManager MM;

    public string escena;

    public string musica;

    public loadScene()
    {
        musica = string.Empty;
    }

    public virtual void Start()
    {
        GameObject musicManager = GameObject.Find("musicManager");
        MM = (MusicManager)musicManager.GetComponent("MusicManager");
    }

    public virtual void Update()
    {
    }

    public virtual void OnMouseUp()
    {
        // musica defaults to empty in the constructor, so a button that leaves it blank loads the
        // scene without calling MM.Play.
        if (musica != string.Empty)
        {
            MM.Play(musica);
        }
        Application.LoadLevel(escena);
    }

    public virtual void Main()
    {
    }
}
