/*
 * Toggles an options popup on click: Start caches the popup_opcionesInOut component from the
 * assigned panel, and each mouse press calls its change method.
 */
using System;
using UnityEngine;

[Serializable]
public class boton_opciones : MonoBehaviour
{
    public GameObject panel;

    public popup_opcionesInOut s_popup_opcionesInOut;

    public virtual void Start()
    {
        s_popup_opcionesInOut = (popup_opcionesInOut)panel.GetComponent(typeof(popup_opcionesInOut));
    }

    public virtual void Update()
    {
    }

    public virtual void OnMouseDown()
    {
        s_popup_opcionesInOut.change();
    }

    public virtual void Main()
    {
    }
}
