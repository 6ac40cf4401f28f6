/*
 * Closes a finished level and returns to the map scene. Start sets the score (1–1999), stars (1–3)
 * and lives left (FBM._lives minus G.deaths), then resets the globals. It also moves FBM._level up
 * by one when the played level matches it. Update then runs a three-step state machine: send
 * lives, wait for FBM._isWaiting to clear, send score and stars, wait again, then load "mapa".
 */
using System;
using UnityEngine;
[System.Serializable]
public class levelEndManager : MonoBehaviour{
    private GameObject FacebookManager;
    private FBManager FBM;
    public string state= "1";
    public string levelScore;
    public string levelStars;
    public int lives;
    public virtual void Start(){
        FacebookManager= GameObject.Find("facebookManager");
        FBM= (FBManager)FacebookManager.GetComponent("FBManager");
        int i;
        if(G._endLevel){
            i=UnityEngine.Random.Range(1, 2000);
            levelScore=i.ToString();
            i=UnityEngine.Random.Range(1, 4);
            levelStars=i.ToString();
            // For example, _lives "5" with 2 deaths stores 3.
            lives=int.Parse(FBM._lives)-G.deaths;
            G.resetGlobals();
        }
        // The next level unlocks only when the played level is the stored one, so "4" becomes "5"
        // while replaying "2" changes nothing.
        if(G._selectedLevel==FBM._level){
            i=int.Parse(G._selectedLevel);
            i++;
            FBM._level=i.ToString();
        }
    }
    public virtual void Update(){
        if(state=="1"){
            StartCoroutine_Auto(FBM.updatePlayerLives(lives.ToString()));
            state= "2";
        }else if(state=="2"){
            // The level request starts only after FBM reports no pending request, so the two calls
            // run one after another.
            if( !FBM._isWaiting ){
                StartCoroutine_Auto(FBM.updatePlayerLevel(int.Parse(G._selectedLevel), levelScore, levelStars));
                state= "3";
            }
        }else if(state=="3"){
            if( !FBM._isWaiting ){
                print("SCORES! Antes de la carga de nivel el selected level es: " + G._selectedLevel);
                Application.LoadLevel("mapa");
            }
        }
    }
}
