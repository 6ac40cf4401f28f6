using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class tokenButton_info : MonoBehaviour
{
    public TextMesh tokenTextObject;

    public GameObject fotoToken;

    public GameObject popupComodin;

    public string _tokenN;

    private string _rutaTokenImage;

    private int _tokenType;

    private bool _tokenInUse;

    public GameObject tickObject;

    private FBManager FBM;

    public virtual void Start()
    {
        GameObject FacebookManager = GameObject.Find("facebookManager");
        FBM = (FBManager)FacebookManager.GetComponent("FBManager");
    }

    public virtual void setInfo(string tokenNumber, string rutaImagen, int tokenType)
    {
        // FBM is fetched again here so setInfo works even when called right after Instantiate,
        // before Start has run.
        GameObject FacebookManager = GameObject.Find("facebookManager");
        FBM = (FBManager)FacebookManager.GetComponent("FBManager");
        // A zero count is displayed as "+"; Update applies the same mapping on every frame.
        if (tokenNumber == "0")
        {
            tokenNumber = "+";
        }
        _tokenN = tokenNumber;
        tokenTextObject.text = tokenNumber;
        MeshRenderer meshRenderer = fotoToken.GetComponent("MeshRenderer") as MeshRenderer;
        Texture mainTexture = (Texture)Resources.Load("Tokens/" + rutaImagen, typeof(Texture));
        _rutaTokenImage = rutaImagen;
        meshRenderer.material.mainTexture = mainTexture;
        _tokenType = tokenType;
        tickObject.renderer.enabled = false;
    }

    public virtual void Update()
    {
        // This overwrites whatever setInfo wrote, so the label always follows the shared array;
        // the label object is hidden while the token is in use but still refreshed.
        object cantidad = FBM._tokensArray[_tokenType];
        if (!(cantidad is string))
        {
            cantidad = RuntimeServices.Coerce(cantidad, typeof(string));
        }
        tokenTextObject.text = (string)cantidad;
        if (tokenTextObject.text == "0")
        {
            tokenTextObject.text = "+";
        }
    }

    public virtual void OnMouseUp()
    {
        // The purchase popup is placed 50 units lower in z than the button. It is given this
        // token's image name for its preview and product ID.
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(FBM._tokensArray[_tokenType], "0"))
        {
            GameObject popup = (GameObject)UnityEngine.Object.Instantiate(popupComodin, new Vector3(0f, 0f, transform.position.z - 50f), Quaternion.identity);
            buy_token_info buy_token_info = popup.GetComponent("buy_token_info") as buy_token_info;
            buy_token_info.setInfo(_rutaTokenImage);
        }
        else
        {
            // Otherwise each click flips the state: in use shows the tick and hides the count, and
            // a second click restores them.
            if (_tokenInUse)
            {
                _tokenInUse = false;
            }
            else
            {
                _tokenInUse = true;
            }
            G._tokenInUseArray[_tokenType] = _tokenInUse;
            tickObject.renderer.enabled = _tokenInUse;
            tokenTextObject.gameObject.SetActive(!_tokenInUse);
        }
    }

    public virtual void Main()
    {
    }
}
