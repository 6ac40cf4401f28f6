using System;
using Boo.Lang.Runtime;
using UnityEngine;
[System.Serializable]
public class waitForPlayerLoaded : MonoBehaviour{
    private FBManager FBM;
    public virtual void Start(){
        GameObject FacebookManager;
        System.Int32 LT0;
        UnityEngine.Vector3 LT1;
        float LT2;
        UnityEngine.Vector3 LT3;
        UnityEngine.Transform LT4;
        // Moves the object to x = 100000 to keep it out of view until the player has loaded.
        LT0= (System.Int32)(100000);
        LT4= transform;
        LT1= LT4.position;
        LT2= (float)LT0;
        LT1.x=LT2;
        LT3=LT1;
        LT4.position=LT3;
        FacebookManager= GameObject.Find("facebookManager");
        FBM= (FBManager)FacebookManager.GetComponent("FBManager");
    }
    public virtual void Update(){
        System.Boolean LT0;
        System.Int32 LT1;
        UnityEngine.Vector3 LT2;
        float LT3;
        UnityEngine.Vector3 LT4;
        UnityEngine.Transform LT5;
        // Sets x to 0 rather than the starting x, and does so every frame once loaded. Y and z are
        // kept.
        if(FBM.playerLoaded==true){
            LT0= (System.Boolean)(true);
            LT1= (System.Int32)(0);
            LT5= transform;
            LT2= LT5.position;
            LT3= (float)LT1;
            LT2.x=LT3;
            LT4=LT2;
            LT5.position=LT4;
        }
    }
}
