/*
 * Adds one token of a given type on click. setInfo picks the index into FBM._tokensArray, and the
 * mouse release reads that count, increments it and starts FBM.updatePlayerTokens with the new
 * value.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class boton_sorte_updateTokens : MonoBehaviour
{
    private int _tokenID;

    private GameObject FacebookManager;

    private FBManager FBM;

    public virtual void Start()
    {
        FacebookManager = GameObject.Find("facebookManager");
        FBM = (FBManager)FacebookManager.GetComponent("FBManager");
    }

    public virtual void setInfo(int tokenID)
    {
        _tokenID = tokenID;
    }

    public virtual void OnMouseUp()
    {
        // The stored count may not be a string, so it is coerced first; int.Parse throws if it is
        // not numeric, and otherwise "3" is sent on as "4".
        object cantidad = FBM._tokensArray[_tokenID];
        if (!(cantidad is string))
        {
            cantidad = RuntimeServices.Coerce(cantidad, typeof(string));
        }
        int tokens = int.Parse((string)cantidad);
        tokens++;
        StartCoroutine_Auto(FBM.updatePlayerTokens(_tokenID, tokens.ToString()));
    }

    public virtual void Main()
    {
    }
}
