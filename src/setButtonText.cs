using System;
using UnityEngine;

[Serializable]
public class setButtonText : MonoBehaviour
{
    public TextMesh txt;

    public TextMesh sombra;

    private string anterior;

    private bool finded;

    public virtual void Update()
    {
        if (!finded || anterior != txt.text)
        {
            string traducido = T.Find(txt.text);
            txt.text = traducido;
            sombra.text = traducido;
            // anterior records the written result, so the next frame does not reprocess it unless
            // something else changes txt.text.
            anterior = txt.text;
            finded = true;
        }
    }

    public virtual void Main()
    {
    }
}
