/*
 * On each mouse press, sends this button's valor to any Cambia method on the parent object's
 * components.
 */
using System;
using UnityEngine;

[Serializable]
public class boton_tiendaMasMenos : MonoBehaviour
{
    public int valor;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnMouseDown()
    {
        transform.parent.SendMessage("Cambia", valor);
    }

    public virtual void Main()
    {
    }
}
