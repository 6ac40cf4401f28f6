// The start: the host's part and no more. It makes the first scene's objects as the game's first scene
// holds them, sets the save folder, runs frames until the intro has loaded the menu and a few seconds
// more, and prints what the game did.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
	/// <summary>The first scene: the managers that survive scene loads, the language, and the intro logo.</summary>
	public static void PrimeraEscena(string servidor, string cuenta)
	{
		GameObject fb = Engine.Build("facebookManager", typeof(FacebookManager), typeof(FBManager));
		fb.GetComponent<FacebookManager>().manager = fb;
		fb.GetComponent<FBManager>().servidor = servidor;
		fb.GetComponent<FBManager>().cuenta = cuenta;
		Engine.Enter(fb);
		GameObject music = Engine.Build("musicManager", typeof(AudioSource), typeof(MusicManager));
		MusicManager mm = music.GetComponent<MusicManager>();
		mm.music_menu = new AudioClip { name = "menu" };
		mm.music_level1 = new AudioClip { name = "level1" };
		mm.music_gameover = new AudioClip { name = "gameover" };
		mm.music_celebration = new AudioClip { name = "celebration" };
		Engine.Enter(music);
		Engine.Enter(Engine.Build("timeManager", typeof(TimeManager)));
		GameObject tienda = Engine.Build("InappManager", typeof(inappManager));
		GameObject restaurado = Engine.Build("popupRestaurar", typeof(MeshRenderer), typeof(popup_inOut), typeof(popupRestaurar));
		restaurado.GetComponent<popupRestaurar>().texto = Engine.Build(restaurado, "texto", typeof(TextMesh)).GetComponent<TextMesh>();
		tienda.GetComponent<inappManager>().popupRestaurar = restaurado;
		Engine.Enter(tienda);
		Engine.Enter(Engine.Build("flurryManager", typeof(FlurryManager)));
		Engine.Enter(Engine.Build("androidButtonsManager", typeof(androidButtonsManager)));
		Engine.Enter(Engine.Build("T", typeof(T)));
		GameObject logo = Engine.Build("intro", typeof(MeshRenderer), typeof(intro));
		logo.GetComponent<intro>().escena = "cargando";
		Engine.Enter(logo);
		Engine.scenes["cargando"] = () => Engine.Enter(Engine.Build("loadScene", typeof(LoadScene)));
	}

	/// <summary>The menu's lives counter, with its clock.</summary>
	public static void Menu()
	{
		GameObject marcador = Engine.Build("marcadorVidas", typeof(marcadorVidas));
		marcadorVidas m = marcador.GetComponent<marcadorVidas>();
		m.txt_vidas = Engine.Build(marcador, "vidas", typeof(TextMesh));
		m.txt_tiempo = Engine.Build(marcador, "tiempo", typeof(TextMesh));
		m.productId = "com.minovik.conquistador.vidas";
		Engine.Enter(marcador);
	}

	/// <summary>The sign-in popup, as the connect button opens it.</summary>
	public static GameObject Login()
	{
		GameObject popup = Engine.Build("popupLogin", typeof(MeshRenderer), typeof(popup_inOut), typeof(popup_login));
		popup.GetComponent<popup_login>().popupConectado = Engine.Build("popupConectado", typeof(MeshRenderer), typeof(popup_inOut));
		return popup;
	}

	/// <summary>Arguments: the save folder, then optionally the game server's address and the account to sign in as.</summary>
	public static void Main(string[] args)
	{
		Engine.persistentDataPath = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "partida");
		Directory.CreateDirectory(Engine.persistentDataPath);
		Engine.scenes["menu"] = Menu;
		PrimeraEscena(args.Length > 1 ? args[1] : string.Empty, args.Length > 2 ? args[2] : string.Empty);
		Engine.RunUntil(() => Application.loadedLevelName == "menu", 1000);
		Engine.RunSeconds(3);
		if (args.Length > 2)
		{
			if (!File.Exists(Path.Combine(Engine.persistentDataPath, "AutoLogin.txt"))) Engine.Enter(Login());
			Engine.RunUntil(() => G._playerLogged, 3000);
			// The lives counter and its clock catch up with the account's record.
			Engine.RunSeconds(1);
			Console.WriteLine("signed in: " + (G._playerLogged ? GameObject.Find("facebookManager").GetComponent<FBManager>().getName() : "no"));
		}
		GameObject marcador = GameObject.Find("marcadorVidas");
		Console.WriteLine("scene loaded: " + Application.loadedLevelName);
		Console.WriteLine("language: " + T.idioma + " (" + T.Find("*marcadorconquis") + ")");
		Console.WriteLine("music: " + GameObject.Find("musicManager").audio.clip + (GameObject.Find("musicManager").audio.isPlaying ? " playing" : " stopped"));
		Console.WriteLine("lives: " + marcador.transform.Find("vidas").GetComponent<TextMesh>().text);
		Console.WriteLine("clock: " + marcador.transform.Find("tiempo").GetComponent<TextMesh>().text);
	}
}
