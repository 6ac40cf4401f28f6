/*
 * Keeps the GameObject assigned to manager alive across scene loads.
 */
using System;
using UnityEngine;

[Serializable]
public class FacebookManager : MonoBehaviour
{
    public GameObject manager;
    void Start(){
    	DontDestroyOnLoad(manager); 
    }
}
