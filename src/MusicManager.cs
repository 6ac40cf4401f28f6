/*
 * Plays background tracks chosen by name, keeps playing across scene loads, and starts with the
 * menu track.
 */
using System;
using UnityEngine;

[Serializable]
public class MusicManager : MonoBehaviour
{
	public AudioClip music_menu;
	public AudioClip music_level1;
	public AudioClip music_gameover;
	public AudioClip music_celebration;
	
	void Start(){
		DontDestroyOnLoad(this);
		Play("menu");
	}
	/// <summary>
	/// The current track is stopped first, so an empty or unknown name leaves silence; "level1"
	/// plays at half volume and "gameover" plays once without looping.
	/// </summary>
	public void Play(string m){
		print("MUSIC >>>>>>>>>>>>>>>>>> "+m);
		this.audio.Stop(); 
		switch(m){
		case "": return;
		case "menu":
			this.audio.clip = this.music_menu;
			this.audio.volume = 1f; 
			this.audio.loop = true;
			this.audio.Play(); //playea la que le he indicado
			break;
		case "level1":
			this.audio.clip = this.music_level1;
			this.audio.volume = 0.5f; 
			this.audio.loop = true; 
			this.audio.Play(); 
			break;
		case "celebration":
			this.audio.clip = this.music_celebration;
			this.audio.volume = 1f; 
			this.audio.loop = true; 
			this.audio.Play(); 
			break;
		case "gameover":
			this.audio.clip = this.music_gameover;
			this.audio.volume = 1f;
			this.audio.loop = false; 
			this.audio.Play(); 
			break;
		}
		
	}
}
