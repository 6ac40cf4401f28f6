using UnityEngine;
using Xunit;
using static Escenas;

/// <summary>Reaching the end, the celebration and the buttons after it.</summary>
public class CelebracionTests : Prueba
{
	static GameObject Cae(string nombre, System.Type tipo, GameObject puntos, params System.Type[] mas)
	{
		GameObject o = Objeto(null, nombre, typeof(MeshRenderer), typeof(AudioSource), typeof(BoxCollider2D), tipo);
		foreach (System.Type t in mas) o.AddComponent(t);
		tipo.GetField("score").SetValue(o.GetComponent(tipo), puntos);
		return o;
	}

	/// <summary>The celebration scene: the week's backgrounds, the falling prizes, the flag, the tally and its button.</summary>
	static void Celebracion()
	{
		GameObject fondos = Objeto(null, "fondos", typeof(selectBackgroundCelebracion));
		foreach (string bg in new[] { "puerto", "preandino", "desierto", "catarata", "nieve", "cueva", "selva", "playa", "sanfermin", "espacio" })
		{
			GameObject f = Objeto(fondos, bg, typeof(MeshRenderer));
			f.SetActive(false);
			typeof(selectBackgroundCelebracion).GetField("bg_" + bg).SetValue(Script<selectBackgroundCelebracion>(fondos), f);
		}
		Engine.Enter(fondos);
		GameObject puntos = Objeto(null, "puntos", typeof(MeshRenderer), typeof(scoreNumber));
		Script<scoreNumber>(puntos).texto = Texto(puntos, "texto");
		GameObject marcador = Objeto(null, "scoreManager", typeof(celebrationScoresManager));
		celebrationScoresManager s = Script<celebrationScoresManager>(marcador);
		s.txt_puntos = Texto(marcador, "total");
		s.star1 = Objeto(marcador, "estrella1", typeof(MeshRenderer), typeof(AudioSource), typeof(huellaCelebracion));
		s.star2 = Objeto(marcador, "estrella2", typeof(MeshRenderer), typeof(AudioSource), typeof(huellaCelebracion));
		s.star3 = Objeto(marcador, "estrella3", typeof(MeshRenderer), typeof(AudioSource), typeof(huellaCelebracion));
		s.boton = Objeto(marcador, "continuar", typeof(BoxCollider2D), typeof(botonCelebracion));
		Engine.Enter(marcador);
		GameObject manager = Objeto(null, "manager", typeof(celebracionManager));
		celebracionManager m = Script<celebracionManager>(manager);
		m.moneda = Cae("moneda", typeof(moneda), puntos);
		m.diamante = Cae("diamante", typeof(diamante), puntos);
		m.bomba = Cae("bomba", typeof(bomba), puntos);
		Script<bomba>(m.bomba).explosion = Objeto(null, "explosion");
		m.fuegoArtificial = Objeto(null, "fuego", typeof(AudioSource), typeof(fuegoArtificial));
		m.scoreManager = marcador;
		m.txt_coge = Objeto(manager, "coge", typeof(TextMesh));
		Engine.Enter(manager);
		Engine.Enter(Objeto(null, "bandera", typeof(bandera)));
	}

	static GameObject Espera(string nombre)
	{
		GameObject o = null;
		Assert.True(Engine.RunUntil(() => (o = GameObject.Find(nombre)) != null, 3000));
		return o;
	}

	[Fact]
	public void LaMetaLlevaALaCelebracionDondeSeCuentanPremiosPuntosYHuellas()
	{
		UnityEngine.Random.seed = 7;
		Arranca();
		Niveles();
		G._selectedLevel = "1";
		GameObject meta = null;
		Engine.scenes["walk"] = () =>
		{
			GameObject nivel = Nivel("Walk");
			meta = Pieza(nivel, "meta", "end", 5, 0, typeof(colliderEnd));
			Script<colliderEnd>(meta).semana = "nieve";
			Engine.Enter(nivel);
		};
		Engine.scenes["celebracion"] = Celebracion;
		Engine.Open("walk");
		Engine.Run(2);
		G.time = 35;
		GameObject.Find("player").SendMessage("OnTriggerEnter2D", meta.collider2D);
		Engine.Run(2);
		Assert.Equal("celebracion", Application.loadedLevelName);
		Assert.False(GameObject.Find("musicManager").audio.isPlaying);
		Assert.True(GameObject.Find("fondos").transform.Find("nieve").gameObject.activeSelf);
		Assert.Equal("Exito : Dia 1", FlurryAgent.Instance.log[FlurryAgent.Instance.log.Count - 1]);
		Assert.Equal(128000, G.levelScore);
		Assert.Equal(3, G.levelStars);
		Assert.Equal("2", FBM._level);

		Engine.Click(Espera("moneda(Clone)"));
		Assert.Equal(500, G.coins);
		Engine.Click(Espera("diamante(Clone)"));
		Assert.Equal(1000, G.coins);
		Engine.Click(Espera("bomba(Clone)"));
		Assert.Equal(500, G.coins);

		GameObject.Find("bandera").SendMessage("Sube");
		Engine.Run(2);
		Assert.Null(GameObject.Find("coge"));
		Assert.NotNull(Espera("fuego(Clone)"));
		Assert.Equal(128500, G.levelScore);
		Assert.True(Engine.RunUntil(() => GameObject.Find("scoreManager").transform.Find("total").GetComponent<TextMesh>().text == "128500", 1000));
		Assert.True(Engine.RunUntil(() => GameObject.Find("continuar").transform.position.y > -0.01f && !FBM._isWaiting, 1000));
		Assert.True(GameObject.Find("estrella3").audio.isPlaying);
		Assert.Contains("level=2/", Lee("jugador.txt"));
		Assert.Contains("scores=0,128500,", Lee("jugador.txt"));
		Assert.Contains("stars=0,3,", Lee("jugador.txt"));
	}

	[Theory]
	[InlineData("time", 60, 40, 1, 2, 30, 155250, 3)]
	[InlineData("clicks", 30, 15, 10, 0, 20, 102500, 3)]
	[InlineData("lives", 5, 1, 0, 6, 0, 0, 0)]
	public void LosPuntosYLasHuellasSiguenElObjetivoDelNivel(string tipo, int valor, int par, int clicks, int muertes, float tiempo, int puntos, int huellas)
	{
		Arranca();
		G._levelObjetiveTypeArray[9] = tipo;
		G._levelObjetiveValueArray[9] = valor.ToString();
		G._levelObjetiveParArray[9] = par.ToString();
		G._selectedLevel = "9";
		G.clicks = clicks; G.deaths = muertes; G.time = tiempo;
		GameObject marcador = Objeto(null, "scoreManager", typeof(celebrationScoresManager));
		Script<celebrationScoresManager>(marcador).txt_puntos = Texto(marcador, "total");
		Engine.Enter(marcador);
		Engine.Frame();
		Assert.Equal(puntos, G.levelScore);
		Assert.Equal(huellas, G.levelStars);
		Assert.Equal("1", FBM._level);
	}

	[Fact]
	public void LosBotonesDeSiguienteYReintentarAbrenSuPopup()
	{
		Arranca();
		G._selectedLevel = "4";
		GameObject siguiente = Objeto(null, "siguiente", typeof(BoxCollider2D), typeof(nextLevelButton));
		Script<nextLevelButton>(siguiente).popupSinConexion = Popup("nivelSiguiente");
		GameObject otra = Objeto(null, "otraVez", typeof(BoxCollider2D), typeof(retryButton));
		Script<retryButton>(otra).popupSinConexion = Popup("nivelOtraVez");
		Engine.Enter(siguiente); Engine.Enter(otra);
		Engine.Click(siguiente);
		Assert.Equal("5", G._selectedLevel);
		Assert.NotNull(GameObject.Find("nivelSiguiente(Clone)"));
		Engine.Click(otra);
		Assert.Equal("5", G._selectedLevel);
		Assert.NotNull(GameObject.Find("nivelOtraVez(Clone)"));
	}

	[Fact]
	public void ElFinDeNivelSencilloEnviaVidasYResultadoYVuelveAlMapa()
	{
		Arranca();
		G._endLevel = true;
		G._selectedLevel = "1";
		G.deaths = 2;
		Engine.Enter(Objeto(null, "levelEnd", typeof(levelEndManager)));
		Assert.True(Engine.RunUntil(() => Application.loadedLevelName == "mapa", 100));
		Assert.Equal("98", FBM._lives);
		Assert.Equal("2", FBM._level);
		Assert.Equal(0, G.deaths);
		Assert.InRange(int.Parse((string)FBM._scoresArray[1]), 1, 1999);
		Assert.InRange(int.Parse((string)FBM._starsArray[1]), 1, 3);
	}
}
