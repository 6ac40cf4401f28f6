/*
 * Keeps its object at x = 100000 until FBM.playerLoaded is true. After that, Update sets x back to
 * 0 on every frame.
 */
using System;
using UnityEngine;
[System.Serializable]
public class waitForPlayerLoaded : MonoBehaviour{
    private FBManager FBM;
    public virtual void Start(){
        GameObject FacebookManager;
        UnityEngine.Vector3 posicion;
        posicion= transform.position;
        posicion.x=100000;
        transform.position=posicion;
        FacebookManager= GameObject.Find("facebookManager");
        FBM= (FBManager)FacebookManager.GetComponent("FBManager");
    }
    public virtual void Update(){
        UnityEngine.Vector3 posicion;
        // FBM is looked up in Start, so this check assumes Start has already run.
        if(FBM.playerLoaded==true){
            posicion= transform.position;
            posicion.x=0;
            transform.position=posicion;
        }
    }
}
