using System;
using UnityEngine;

[Serializable]
public class nextLevelButton : MonoBehaviour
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

    public virtual void OnMouseUp()
    {
        GameObject popup;
        // The level is kept as a numeric string, so "7" becomes "8"; a non-numeric value makes
        // int.Parse throw before anything else happens.
        int nivel = int.Parse(G._selectedLevel);
        nivel++;
        G._selectedLevel = nivel.ToString();
        if (G._playerLogged)
        {
            popup = popupConConexion;
            StartCoroutine_Auto(FBM.getFriendsServer(G._selectedLevel, true));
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
