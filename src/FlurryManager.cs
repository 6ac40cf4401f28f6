/*
 * Opens a Flurry analytics session with FLURRY_API on start and keeps it open across scene loads.
 * It forwards named events while running and ends the session when destroyed.
 */
using System;
using UnityEngine;

[Serializable]
public class FlurryManager : MonoBehaviour
{
    public String iosKey, androidKey;
    public String FLURRY_API;
    void Start(){
    	DontDestroyOnLoad(this);
		print (">>>>>>>>>>>>>>> flurry iniciando");
		FlurryAgent.Instance.onStartSession(FLURRY_API);
		print (">>>>>>>>>>>>>>> flurry iniciado");
    }
	void OnDestroy () {		
		FlurryAgent.Instance.onEndSession();		
	}
	public void LogEvent (String e){
		FlurryAgent.Instance.logEvent(e);
	}
	/// <summary>
	/// Copies the Android key into the field that Start passes when opening the session.
	/// </summary>
	void Main(){
		FLURRY_API = androidKey;
	}
}
