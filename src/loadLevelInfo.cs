/*
 * On scene start, shows the pop-up left from the last level: a result card after a finished level,
 * or a level card after a failure. The variant depends on whether the player is logged in. It then
 * parses the level definition text into the G arrays once per session. After one second it clears
 * both result flags.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class loadLevelInfo : MonoBehaviour
{
	public GameObject popUpConFin;
	public GameObject popUpSinFin;
	public GameObject popUpConNivel;
	public GameObject popUpSinNivel;
	
	GameObject FacebookManager;
	FBManager FBM;
	
	// Use this for initialization
	public virtual IEnumerator Start()
	{
		FacebookManager = GameObject.Find("facebookManager");
		FBM = (FBManager)FacebookManager.GetComponent("FBManager");
		
		// Si hay algun pop up que mostrar
		GameObject popUp = null;
		
		if(G._endLevel)
		{
			// Mostrar pop up
			if(G._playerLogged)
			popUp = (GameObject)Instantiate(popUpConFin, new Vector3(0, 0 , this.transform.position.z - 110), Quaternion.identity);
			else
			popUp = (GameObject)Instantiate(popUpSinFin, new Vector3(0, 0 , this.transform.position.z - 110), Quaternion.identity);
			//Cargar info en pop up
			info_levelEnd info = popUp.GetComponent("info_levelEnd") as info_levelEnd;
			// The saved score and star count are read from FBM at the selected level's index.
			info.setInfo((string)FBM._scoresArray[int.Parse(G._selectedLevel)], int.Parse((string)FBM._starsArray[int.Parse(G._selectedLevel)]));
		}
		if(G._fracaso)
		{
			// Mostrar pop up
			if(G._playerLogged)
			popUp = popUpConNivel;
			else
			popUp = popUpSinNivel;
			
			print("click");
			Instantiate(popUp, new Vector3(0, 0 , -10), Quaternion.identity);
		}
		// Cargar info del nivel
		if(!G._infoLoaded)
		{
			TextAsset info = Resources.Load ("LevelInfo/LevelInfoFile", typeof(TextAsset)) as TextAsset;
        	if(info!=null)
			{
				string	infoText = info.text;
				// The file holds one level per record separated by |, and each record is a
				// /-separated list of key=value pairs. Record i fills slot i + 1, so levels start
				// at index 1. The tokensA and tokensB values are split further on commas.
				string[] lines = infoText.Split("|"[0]);
				
				for(int i = 0; i < lines.Length; i++)
				{
					string[] elements = lines[i].Split("/"[0]);
					for(int j = 0; j < elements.Length; j++)
					{
					   string[] node = elements[j].Split("="[0]);
					   string objeto = node[0];
						if(objeto == "scene")
					   	{
						   G._levelScenesArray[i +1] = (node[1]);
					   	}
					   	else if(objeto == "tokensA")
					   	{
						   G._levelATokens[i + 1] = node[1].Split(","[0]);
					   	}
					   	else if(objeto == "tokensB")
					   	{
						   G._levelBTokens[i + 1] = node[1].Split(","[0]);
					   	}
					   	else if(objeto == "targetType")
					   	{
						   G._levelObjetiveTypeArray[i + 1] = (node[1]);
					   	}
					   	else if(objeto == "targetValue")
					   	{
						   G._levelObjetiveValueArray[i + 1] = (node[1]);
					   	}
					   	else if(objeto == "par")
					   	{
						   G._levelObjetiveParArray[i + 1] = (node[1]);
					   	}
					   	
					}	
				}
			}
			// The flag is set even when the resource is missing, so loading is not tried again.
			G._infoLoaded = true;
		}
			
		yield return new WaitForSeconds(1);
		
		G._endLevel = false;
		G._fracaso = false;
	
	}
	
	public virtual void Main() { }
}
