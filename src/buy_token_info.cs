using System;
using UnityEngine;

[Serializable]
public class buy_token_info : MonoBehaviour
{
    public GameObject fotoTokenImage;

    public GameObject fotoTokenImage2;

    public TextMesh titulo;

    public TextMesh precio;

    public GameObject botonComprar;

    private inappManager IAPM;

    private boton_comprar sboton;

    public virtual void Start()
    {
    }

    public virtual void setInfo(string rutaImagen)
    {
        GameObject InappManager = GameObject.Find("InappManager");
        IAPM = (inappManager)InappManager.GetComponent("inappManager");
        sboton = (boton_comprar)botonComprar.GetComponent("boton_comprar");
        print(">>>>>> 1");
        Texture mainTexture = (Texture)Resources.Load("Tokens/" + rutaImagen, typeof(Texture));
        print(">>>>>> 2");
        MeshRenderer meshRenderer = fotoTokenImage.GetComponent("MeshRenderer") as MeshRenderer;
        MeshRenderer meshRenderer2 = fotoTokenImage2.GetComponent("MeshRenderer") as MeshRenderer;
        print(">>>>>> 3");
        meshRenderer.material.mainTexture = mainTexture;
        meshRenderer2.material.mainTexture = mainTexture;
        print(">>>>>> 4");
        // The title is the image name with an asterisk in front.
        titulo.text = "*" + rutaImagen;
        print(">>>>>> 5");
        // The price is filled only when an InappManager object was found. The product ID, built
        // from the same prefix and name, is passed to the button either way.
        if (IAPM)
        {
            precio.text = IAPM.GetPrice("com.minovik.conquistador." + rutaImagen);
        }
        print(">>>>>> 6");
        sboton.SetProduct("com.minovik.conquistador." + rutaImagen);
        print(">>>>>> 7");
    }

    public virtual void Main()
    {
    }
}
