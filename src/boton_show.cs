/*
 * Hides this object while G._playerLogged is true by moving it far up the y axis. When that flag
 * is false, it puts the object back at the position recorded in Start.
 */
using System;
using UnityEngine;

[Serializable]
public class boton_show : MonoBehaviour
{
    private Vector3 posIni;

    public virtual void Start()
    {
        posIni = transform.position;
    }

    public virtual void Update()
    {
        if (G._playerLogged)
        {
            Vector3 posicion = transform.position;
            posicion.y = 10000000;
            transform.position = posicion;
        }
        else
        {
            transform.position = posIni;
        }
    }

    public virtual void Main()
    {
    }
}
