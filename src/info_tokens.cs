/*
 * Builds the token buttons for the selected level. Every in-use flag is cleared first. Then, for
 * each nonzero token number listed for the level, a button prefab is instantiated and given the
 * player's count for that token from the Facebook manager and the token's name. The button is then
 * parented under parentObject and placed in a small grid.
 */
using UnityEngine;
using UnityScript.Lang;

public class info_tokens : MonoBehaviour {

	private GameObject FacebookManager;
	private FBManager FBM;

	public GameObject typeToInstantiate;
	public GameObject parentObject;

	public void Start () {
		FacebookManager = GameObject.Find("facebookManager");
		FBM = (FBManager)FacebookManager.GetComponent("FBManager");
		Array _requiredTokensArray = new Array();
		// With no level selected the array stays empty, so no buttons are made.
		if(G._selectedLevel != string.Empty){
			int level = int.Parse(G._selectedLevel);
			_requiredTokensArray = (System.Array)G._levelATokens[level];
		}

		for(int i=0;i<G._tokensName.Length;i++){
			G._tokenInUseArray[i]=false;
		}
		
		for(int i = 0; i < _requiredTokensArray.length; i++){
			int tokenNumber = int.Parse((string)_requiredTokensArray[i]);

			// A token number of 0 gets no button but still uses its index i, so later buttons keep
			// their grid places.
			if(tokenNumber != 0){
			GameObject auxObject = (GameObject)Object.Instantiate(typeToInstantiate, new Vector3(0,0,transform.position.z - 10), Quaternion.identity);
			tokenButton_info auxInfo = auxObject.GetComponent("tokenButton_info") as tokenButton_info;

			string aux = null;
				if(FBM != null)aux = FBM._tokensArray[tokenNumber].ToString();
				else aux = "0";

				// A missing manager, a null count or an empty count is shown as "0".
				if(aux == null || aux == string.Empty) aux = "0";

				string aux2 = G._tokensName[tokenNumber];
			
			auxInfo.setInfo(aux, aux2, tokenNumber);
			
			auxObject.transform.parent = parentObject.transform;
			auxObject.transform.localPosition = new Vector3(80, auxObject.transform.localPosition.y, auxObject.transform.localPosition.z);
			auxObject.transform.localPosition = new Vector3(auxObject.transform.localPosition.x, 0, auxObject.transform.localPosition.z);
			
			// Index 0 stays at (80,0). Indices 1 and 2 move up 50, and indices above 1 move right
			// 50. So index 1 ends at (80,50), index 2 at (130,50) and index 3 at (130,0).
			if(i==1||i==2){
				auxObject.transform.localPosition = new Vector3(auxObject.transform.localPosition.x, auxObject.transform.localPosition.y + 50, auxObject.transform.localPosition.z);
			}
			
			if(i>1){
				auxObject.transform.localPosition = new Vector3(auxObject.transform.localPosition.x + 50, auxObject.transform.localPosition.y, auxObject.transform.localPosition.z);
			}
			
			auxObject.transform.localPosition = new Vector3(auxObject.transform.localPosition.x, auxObject.transform.localPosition.y, -10);
			}
		}
		
	}
	
	
}
