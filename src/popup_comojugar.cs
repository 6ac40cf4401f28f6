/*
 * Steps through a slideshow of images with matching titles and texts. Each click advances cont and
 * wraps to the first slide after the last. ShowImg hides every image except the current one and
 * writes a counter such as 2/5.
 */
using UnityEngine;

public class popup_comojugar : MonoBehaviour {

	private int cont = 0;
	public  GameObject[] img;

	public	GameObject txt_titulo;
	public	GameObject txt_explicativo;	
	public	GameObject txt_cont;

	public  string[] txt_title;	
	public  string[] txt;

	public void Start () {
		ShowImg();
	}
	
	public void ShowImg(){
		for(int i=0; i<img.Length; i++) img[i].renderer.enabled=false;		
		img[cont].renderer.enabled=true;
		TextMesh txtmesh_title = (TextMesh)txt_titulo.GetComponent(typeof(TextMesh));
		TextMesh txtmesh = (TextMesh)txt_explicativo.GetComponent(typeof(TextMesh));		
		TextMesh txtmesh_b = (TextMesh)txt_cont.GetComponent(typeof(TextMesh));		
		// txt_title and txt need at least as many entries as img, since cont indexes all three.
		txtmesh_title.text=txt_title[cont];
		txtmesh.text=txt[cont];
		txtmesh_b.text=cont+1+"/"+img.Length;
	}
	
	public void Update () {
	
	}
	
	public void OnMouseUp(){
		cont++;
		if(cont==img.Length) cont=0;		
		ShowImg();
	}
}
