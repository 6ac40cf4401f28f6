using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class boton_updateGiveLives : MonoBehaviour
{
    private GameObject FacebookManager;

    private FBManager FBM;

    private string id;

    public int vidasADarRecibir;

    private bool click;

    public virtual void Start()
    {
        FacebookManager = GameObject.Find("facebookManager");
        FBM = (FBManager)FacebookManager.GetComponent("FBManager");
        loadConcreteFriendAskFor loadConcreteFriendAskFor = transform.parent.GetComponent("loadConcreteFriendAskFor") as loadConcreteFriendAskFor;
        id = loadConcreteFriendAskFor.getID();
    }

    public virtual IEnumerator OnMouseUp()
    {
        // The click flag makes this a one-shot button; it stays set even when there were too few
        // lives, so later clicks do nothing.
        if (click)
        {
            yield break;
        }
        click = true;
        int vidas = int.Parse(FBM._lives);
        // Proceeds only if the total would not go negative: 5 lives with 2 to give leaves 3, while
        // 1 life with 2 to give is refused.
        if (vidas - vidasADarRecibir >= 0)
        {
            vidas -= vidasADarRecibir;
            FBM._lives = vidas.ToString();
            StartCoroutine_Auto(FBM.sendSMS(id, "*toma_vidas"));
            yield return new WaitForSeconds(2f);
            StartCoroutine_Auto(FBM.updatePlayerLives(vidas.ToString()));
        }
    }

    public virtual void Main()
    {
    }
}
