/*
 * Loads translated strings for one language from a Resources text file into two parallel arrays
 * and looks them up by key. The chosen language is remembered in a file under _fileName. Start
 * reads the saved language, or the system one if none is saved, then PonIdioma clears the old
 * entries, loads the new table and saves the language again.
 */
using System;
using System.IO;
using UnityEngine;

[Serializable]
public class T : MonoBehaviour
{
	[NonSerialized] public static UnityScript.Lang.Array index = new UnityScript.Lang.Array();
	[NonSerialized] public static UnityScript.Lang.Array text = new UnityScript.Lang.Array();
	[NonSerialized] public static String _fileName;
	[NonSerialized] public static String idioma; 

	/// <summary>
	/// Linear search; an unknown key comes back unchanged, so untranslated text still shows.
	/// </summary>
	public static string Find(string txt){
		var i = 0;
		while(i < index.length){
			if(index[i].ToString() == txt){
				return (string)text[i];
			}
			i++;
		}
		return txt;
	}
	public static void GuardaIdioma(){
		FileInfo CRfile = new FileInfo (_fileName+"/idioma.txt");
		StreamWriter CRsw = CRfile.CreateText(); 
		CRsw.Write(idioma);
		CRsw.Flush();
		CRsw.Close();		
	}
	public static void CargaIdioma(){
		var file = new System.IO.StreamReader(_fileName+"/idioma.txt");
		idioma=file.ReadToEnd();
		file.Close();
		print(">>>>>>>>>> idioma cargado: "+idioma);
	}
	public static void PonIdioma(string _idioma) {
				
		idioma=_idioma;
		int i;
		TextAsset archivoTexto = Resources.Load("textos/"+idioma, typeof(TextAsset)) as TextAsset; 
		// A language with no asset falls back to Spanish, and that is also the language that gets
		// saved.
		if(!archivoTexto){
			idioma="Spanish";
			archivoTexto = Resources.Load("textos/"+idioma, typeof(TextAsset)) as TextAsset;
		}	
		while(index.length>0){
			index.pop();
			text.pop();
		}
		string[] lineArray = archivoTexto.text.Split("\n"[0]); // Separamos lineas del archivo
		for(i=0;i<lineArray.Length;i++){ // Por cada linea
			if(lineArray[i]!=String.Empty){
				int j;
				// Each pass halves runs of tabs, so "key\t\t\tvalue" becomes "key\tvalue" after
				// two passes; every nonempty line needs a key, a tab and a value.
				for(j=0;j<20;j++)
					lineArray[i]=lineArray[i].Replace("\t\t","\t");
				string[] tabAux = lineArray[i].Split("\t"[0]); // Separamos clabe y valor
				index.push(tabAux[0]);
				text.push(tabAux[1]);
			}
		}
		print(">>>>>>>>>> IDIOMA : "+idioma);
		GuardaIdioma();
	}
	void Start () {
		var CRfile = new FileInfo (_fileName+"/idioma.txt");
		if (!CRfile.Exists) {
			idioma=Application.systemLanguage.ToString();
			GuardaIdioma();
		}else	
			CargaIdioma();
		PonIdioma(idioma);
	}
	void Main(){
		_fileName = Application.persistentDataPath;
	}
}
