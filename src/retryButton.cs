using System;
using UnityEngine;

[Serializable]
public class retryButton : MonoBehaviour
{
    public GameObject popupConConexion;

    public GameObject popupSinConexion;

    private GameObject FacebookManager;

    private FBManager FBM;

    public virtual void Start()
    {
        FacebookManager = GameObject.Find("facebookManager");
        FBM = (FBManager)FacebookManager.GetComponent("FBManager");
    }

    /// <summary>
    /// This button leaves the selected level unchanged and only opens the popup that matches the
    /// login state.
    /// </summary>
    public virtual void OnMouseUp()
    {
        GameObject popup;
        if (G._playerLogged)
        {
            popup = popupConConexion;
        }
        else
        {
            popup = popupSinConexion;
        }
        UnityEngine.Object.Instantiate(popup, new Vector3(0f, 0f, -120f), Quaternion.identity);
    }

    public virtual void Main()
    {
    }
}
