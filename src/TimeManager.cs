using System;
using System.IO;
using UnityEngine;


[Serializable]
public class TimeManager : MonoBehaviour
{
	private String _fileName;
	private bool _start;
	private bool _timeLoaded;
	private double _time;
	private double _init_time = -1;
	private int tiempo_cerrar;
	/// <summary>
	/// Time at which the next life is due; 0 means no timer is running.
	/// </summary>
	public double vidas_tiempo;
	private double vidas_tiempoQueda;
	/// <summary>
	/// One life regenerates every 300 units of DameTiempo, i.e. five minutes.
	/// </summary>
	private double vidas_tiempoPorVida = 300;
	private int vidas;
	private FBManager FBM;

	void Start () {
		print ("TIME  start");
		DontDestroyOnLoad (this);
		GameObject o = GameObject.Find ("facebookManager");
		FBM = o.GetComponent<FBManager> ();
		CargaTiempo ();
	}
	
	/*/UPDATES/*/
	public void ActualizaTiempoCerrar(){
		print ("TIME  actualiza tiempo cerrar");
		tiempo_cerrar = (int)G.DameTiempo();
		GuardaTiempo ();
	}
	/// <summary>
	/// Credits the life due at the saved due time and one more per 300 after it, then moves the
	/// due time on by the lives credited, at most a full 300 from now (a due time further ahead,
	/// as after the clock was set back, restarts), or clears the timer, and sends the count online.
	/// </summary>
	public void ActualizaVidasAlCargar(){
		vidas = int.Parse (FBM._lives);
		var tiempoActual = G.DameTiempo();
		print ("*>*>*>*>*>*>>*>*>*>*>*>*> TIEMPO ACTUAL : "+tiempoActual);
		if(ActualizaVidas(tiempoActual - vidas_tiempo + vidas_tiempoPorVida)){
			vidas_tiempo = Math.Min(vidas_tiempo + (vidas - int.Parse (FBM._lives)) * vidas_tiempoPorVida, tiempoActual + vidas_tiempoPorVida);
		}else{
			vidas_tiempo = 0;
			vidas_tiempoQueda = 0;
		}

		FBM._lives = string.Empty + vidas;
		StartCoroutine(FBM.updatePlayerLives (FBM._lives));
		GuardaTiempo ();
		_start = true;
	}
	public bool ActualizaVidas(double tiempo_pasado){
		print ("*>*>*>*>*>*>>*>*>*>*>*>*> TIEMPO PASADO : "+tiempo_pasado+" vidas antes: "+vidas);
		// Adds one life per full 300 elapsed; returns false once the maximum is reached, meaning
		// no timer is needed.
		while(tiempo_pasado > vidas_tiempoPorVida){
			tiempo_pasado -= vidas_tiempoPorVida;
			vidas++;
			if(vidas > G._vidas_max){
				vidas = G._vidas_max;
				print ("*>*>*>*>*>*>>*>*>*>*>*>*> TIEMPO PASADO : "+tiempo_pasado+" vidas : "+vidas);
				return false;
			}
		}			
		print ("*>*>*>*>*>*>>*>*>*>*>*>*> TIEMPO PASADO : "+tiempo_pasado+" vidas : "+vidas);
		return true;
	}
	public void ActualizaTiempoVidas(){
		if (vidas_tiempo == 0 || FBM._lives == string.Empty || FBM._lives == null) // todas las vidas llenas
			return;
		var a = G.DameTiempo();
		// Due time has passed: count lives earned, including the one now due.
		if (a > vidas_tiempo) { //tiempo de una vida pasado
				
			vidas = int.Parse(FBM._lives);
			if(ActualizaVidas(a - vidas_tiempo)){
				vidas_tiempo = 0;
				// The life whose due time just passed is added here on top of those ActualizaVidas
				// counted, up to the maximum.
				vidas++;
				if(vidas > G._vidas_max)
					vidas = G._vidas_max;
				vidas_tiempoQueda = 0;
				if(vidas < G._vidas_max)
					ActivaTiempoVidas();				
			}else{
				vidas_tiempo = 0;
				vidas_tiempoQueda = 0;
			}			
			
			FBM._lives = string.Empty + vidas;
			StartCoroutine(FBM.updatePlayerLives (FBM._lives));
			GuardaTiempo ();
		} else 
			vidas_tiempoQueda = vidas_tiempo - a;
	}
	public void ActivaTiempoVidas(){
		print ("TIME  activa tiempo vidas");
		vidas_tiempo =G.DameTiempo() + vidas_tiempoPorVida;
		GuardaTiempo ();
	}
	public string DameRelojVidas(){
		int m = 0;
		int s = 0;
		String mm = string.Empty;
		String ss = string.Empty;
		// Counts in 60s: s holds the seconds and m the minutes; the result reads minutes:seconds,
		// e.g. 125 gives "02:05".
		for (int i = 0; i < vidas_tiempoQueda; i++) {
			if(s>=59){
				m++;
				s=0;
			}else
				s++;
		}
		if (s < 10)
			ss = "0" + s;
		else
			ss = string.Empty + s;
		if (m < 10)
			mm = "0" + m;
		else
			mm = string.Empty + m;
		return (mm + ":" + ss);
	}

	/// <summary>
	/// Without a saved file only the close time is taken, and the saved due time stays 0.
	/// </summary>
	public void CargaTiempo(){
		print ("TIME  carga tiempo");
		_timeLoaded = true;
		FileInfo CRfile = new FileInfo (_fileName+"/vidas_tiempo.txt");
		if (!CRfile.Exists) {
			tiempo_cerrar = (int)G.DameTiempo();
			GuardaTiempo ();
		} else {
			var file = new System.IO.StreamReader(_fileName+"/vidas_tiempo.txt");
			// Throws if the file holds text that is not a number.
			vidas_tiempo = double.Parse( file.ReadToEnd() );
			print ("*>*>*>*>*>*>>*>*>*>*>*>*> TIEMPO CARGADO : "+vidas_tiempo);
			file.Close();
		}
	}
	public void GuardaTiempo(){
		print ("TIME   guarda tiempo");
		FileInfo CRfile = new FileInfo (_fileName+"/vidas_tiempo.txt");
		StreamWriter CRsw = CRfile.CreateText(); 
		CRsw.Write(vidas_tiempo + string.Empty);
		CRsw.Flush();
		CRsw.Close();
	}

	public void Update(){
		// Waits until the online profile supplies a life count before doing the first catch-up.
		if(!_start){
			if(FBM._lives != string.Empty){
				ActualizaVidasAlCargar();
			}
		}else
			ActualizaTiempoVidas();
	}
	/// <summary>
	/// Sets the folder that the timer file is read from and written to.
	/// </summary>
	void Main(){
		_fileName = Application.persistentDataPath;
		
	}
}
