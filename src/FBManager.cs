using System.Collections;
using System.IO;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// El registro del jugador (vidas, nivel, comodines, puntos y huellas por nivel) guardado en el
/// dispositivo y, con sesion iniciada, en el servidor del juego; tambien los amigos y sus mensajes.
/// Records go as "lives=100/level=1/tokens=0,0,.../scores=0,.../stars=0,...", as the server keeps them.
/// </summary>
[System.Serializable]
public class FBManager : MonoBehaviour
{
	public string FBid = string.Empty;
	public string FBname = string.Empty;
	public string _lives = string.Empty;
	public string _level = string.Empty;
	[System.NonSerialized] public Array _tokensArray = new Array();
	[System.NonSerialized] public Array _scoresArray = new Array();
	[System.NonSerialized] public Array _starsArray = new Array();
	public bool _isWaiting;
	public bool _loged;
	public bool playerLoaded;
	public bool _loadedFriends;
	public bool _messagesLoaded;
	[System.NonSerialized] public Array _friendId = new Array();
	[System.NonSerialized] public Array _friendName = new Array();
	[System.NonSerialized] public Array _friendActualLevel = new Array();
	[System.NonSerialized] public Array _friendLevelScore = new Array();
	[System.NonSerialized] public Array _friendImage = new Array();
	[System.NonSerialized] public Array _messagesArray = new Array();
	[System.NonSerialized] public Array _friendMessagesArray = new Array();
	[System.NonSerialized] public Array _idMessagesArray = new Array();
	/// <summary>
	/// La cuenta con la que entra el login (la que se elige en el dialogo de Facebook) y la direccion
	/// del servidor del juego; las dos se ponen en la escena.
	/// </summary>
	public string cuenta = string.Empty;
	public string servidor = string.Empty;

	private string _fileName;
	private int _peticiones;

	public string getLevel(){
		return _level;
	}
	public string getName(){
		return FBname;
	}

	/// <summary>
	/// Each account keeps its own file, so that logging out goes back to the device's record.
	/// </summary>
	string Fichero(){
		if (FBid == string.Empty)
			return _fileName + "/jugador.txt";
		return _fileName + "/jugador_" + FBid + ".txt";
	}
	/// <summary>
	/// A first run starts with full lives, level 1 and zeros.
	/// </summary>
	public void CargaJugador(){
		FileInfo CRfile = new FileInfo (Fichero());
		if (CRfile.Exists) {
			var file = new StreamReader(Fichero());
			PonRegistro(file.ReadToEnd());
			file.Close();
		} else {
			string[] tokens = new string[10];
			string[] scores = new string[G._num_levels + 1];
			for (int i = 0; i < scores.Length; i++){
				scores[i] = "0";
				if (i < tokens.Length) tokens[i] = "0";
			}
			_lives = G._vidas_max + string.Empty;
			_level = "1";
			_tokensArray = tokens;
			_scoresArray = scores;
			_starsArray = (string[])scores.Clone();
			GuardaJugador();
		}
		playerLoaded = true;
	}
	public void GuardaJugador(){
		StreamWriter CRsw = new FileInfo (Fichero()).CreateText();
		CRsw.Write(Registro());
		CRsw.Flush();
		CRsw.Close();
	}
	string Registro(){
		return "lives=" + _lives + "/level=" + _level + "/tokens=" + _tokensArray + "/scores=" + _scoresArray + "/stars=" + _starsArray;
	}
	void PonRegistro(string registro){
		foreach (string campo in registro.Split('/')){
			string[] par = campo.Split('=');
			switch (par[0]){
			case "name": FBname = par[1]; break;
			case "lives": _lives = par[1]; break;
			case "level": _level = par[1]; break;
			case "tokens": _tokensArray = par[1].Split(','); break;
			case "scores": _scoresArray = par[1].Split(','); break;
			case "stars": _starsArray = par[1].Split(','); break;
			}
		}
	}

	/// <summary>
	/// _isWaiting stays up while any request runs.
	/// </summary>
	void Empieza(){
		_peticiones++;
		_isWaiting = true;
	}
	void Termina(){
		_peticiones--;
		_isWaiting = _peticiones > 0;
	}
	/// <summary>
	/// A request runs on this manager, which outlives the scenes and the objects that ask for it; the
	/// caller's coroutine only waits for it.
	/// </summary>
	IEnumerator EnSegundoPlano(IEnumerator peticion){
		Coroutine c = StartCoroutine(peticion);
		yield return c;
	}
	WWW Pide(string peticion){
		return new WWW(servidor + "/" + peticion);
	}
	string Esc(string valor){
		return System.Uri.EscapeDataString(valor);
	}

	/// <summary>
	/// Stores the change on the device and, with a session, steps FB and sends the record to the server.
	/// </summary>
	IEnumerator Guarda(System.Func<bool> pasoFB){
		Empieza();
		GuardaJugador();
		if (_loged){
			while (!pasoFB()) yield return null;
			WWW www = Pide("save?id=" + Esc(FBid) + "&record=" + Esc(Registro()));
			yield return www;
			if (www.error != null) print("SERVIDOR! " + www.error);
		}
		Termina();
	}
	public IEnumerator updatePlayerLives(string lives){
		_lives = lives;
		return EnSegundoPlano(Guarda(FB.updatePlayerLives));
	}
	public IEnumerator updatePlayerTokens(int token, string count){
		_tokensArray[token] = count;
		return EnSegundoPlano(Guarda(FB.updatePlayer));
	}
	/// <summary>
	/// The callers have already moved _level on; it goes with the level's score and stars.
	/// </summary>
	public IEnumerator updatePlayerLevel(int level, string score, string stars){
		_scoresArray[level] = score;
		_starsArray[level] = stars;
		return EnSegundoPlano(Guarda(FB.updatePlayer));
	}

	void Main(){
		_fileName = Application.persistentDataPath;
		CargaJugador();
	}
	void Start(){
		if (new FileInfo(_fileName + "/AutoLogin.txt").Exists)
			Login();
	}

	public void Login(){
		StartCoroutine(Conecta());
	}
	/// <summary>
	/// With G._manualLogin (the upgrade popup) the device's progress goes to the account; otherwise
	/// the account's record replaces the device's, unless the server does not know the account yet.
	/// </summary>
	IEnumerator Conecta(){
		Empieza();
		while (!FB.connect()) yield return null;
		while (!FB.getPlayer()) yield return null;
		WWW www = Pide("player?id=" + Esc(cuenta));
		yield return www;
		if (www.error != null){
			print("SERVIDOR! " + www.error);
			Termina();
			yield break;
		}
		string propio = Registro();
		PonRegistro(www.text);
		if (!www.text.Contains("lives=") || G._manualLogin){
			PonRegistro(propio);
			www = Pide("save?id=" + Esc(cuenta) + "&record=" + Esc(Registro()));
			yield return www;
		}
		FBid = cuenta;
		GuardaJugador();
		_loged = true;
		playerLoaded = true;
		G._playerLogged = true;
		StreamWriter CRsw = new FileInfo (_fileName + "/AutoLogin.txt").CreateText();
		CRsw.Write(FBid);
		CRsw.Close();
		Termina();
	}
	public void Logout(){
		FBid = string.Empty;
		FBname = string.Empty;
		_loged = false;
		_friendId = new Array();
		_friendName = new Array();
		_friendActualLevel = new Array();
		_friendLevelScore = new Array();
		_friendImage = new Array();
		_messagesArray = new Array();
		_friendMessagesArray = new Array();
		_idMessagesArray = new Array();
		CargaJugador();
	}

	/// <summary>
	/// Without scores, the friends with their levels; with scores, the friends and the player with their
	/// score on that level, best first. A guest gets no list.
	/// </summary>
	public IEnumerator getFriendsServer(string level, bool scores){
		return EnSegundoPlano(Amigos(level, scores));
	}
	IEnumerator Amigos(string level, bool scores){
		Empieza();
		_loadedFriends = false;
		WWW www = null;
		if (_loged){
			while (!FB.getFriends()) yield return null;
			www = Pide("friends?id=" + Esc(FBid) + (scores ? "&level=" + Esc(level) : string.Empty));
			yield return www;
		}
		Array[] columnas = Columnas(www, 5);
		_friendId = columnas[0];
		_friendName = columnas[1];
		_friendActualLevel = columnas[2];
		_friendLevelScore = columnas[3];
		_friendImage = columnas[4];
		_loadedFriends = www != null && www.error == null;
		Termina();
	}
	/// <summary>
	/// The answer's records ('|') as columns of their fields ('/'); a column past the fields holds
	/// nulls, and no answer or an error gives empty columns. New lists each time, handed over whole, so
	/// two requests at once never mix their rows.
	/// </summary>
	Array[] Columnas(WWW www, int n){
		Array[] columnas = new Array[n];
		for (int i = 0; i < n; i++) columnas[i] = new Array();
		if (www == null || www.error != null) return columnas;
		foreach (string registro in www.text.Split('|')){
			if (registro == string.Empty) continue;
			string[] campos = registro.Split('/');
			for (int i = 0; i < n; i++) columnas[i].push(i < campos.Length ? campos[i] : null);
		}
		return columnas;
	}

	public IEnumerator sendSMS(string to, string text){
		return EnSegundoPlano(EnviaSMS(to, text));
	}
	IEnumerator EnviaSMS(string to, string text){
		Empieza();
		if (_loged){
			WWW www = Pide("send?from=" + Esc(FBid) + "&to=" + Esc(to) + "&text=" + Esc(text));
			yield return www;
		}
		Termina();
	}
	/// <summary>
	/// Fills the texts, the senders and the message ids; a guest's mailbox is empty.
	/// </summary>
	public IEnumerator getSMS(){
		return EnSegundoPlano(LeeSMS());
	}
	IEnumerator LeeSMS(){
		Empieza();
		_messagesLoaded = false;
		WWW www = null;
		if (_loged){
			www = Pide("messages?id=" + Esc(FBid));
			yield return www;
		}
		Array[] columnas = Columnas(www, 3);
		_idMessagesArray = columnas[0];
		_friendMessagesArray = columnas[1];
		_messagesArray = columnas[2];
		_messagesLoaded = true;
		Termina();
	}
	public IEnumerator deleteSMS(string id){
		return EnSegundoPlano(BorraSMS(id));
	}
	IEnumerator BorraSMS(string id){
		Empieza();
		if (_loged){
			WWW www = Pide("delete?id=" + Esc(id));
			yield return www;
		}
		Termina();
	}
}
