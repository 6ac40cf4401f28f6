using System;
using UnityEngine;

[Serializable]
public class createPopup : MonoBehaviour
{
    public GameObject popup;

    public float zpos;

    private float tiempo;

    public createPopup()
    {
        zpos = -10f;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (!(tiempo < 0f))
        {
            tiempo -= Time.deltaTime;
        }
    }

    public virtual void OnMouseUp()
    {
        // tiempo starts at zero, so the first click always works; later clicks must wait until the
        // countdown reaches zero or below.
        if (!(tiempo > 0f))
        {
            tiempo = 1f;
            UnityEngine.Object.Instantiate(popup, new Vector3(0f, 0f, transform.position.z + zpos), Quaternion.identity);
        }
    }

    public virtual void Main()
    {
    }
}
