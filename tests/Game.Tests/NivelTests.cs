using System;
using UnityEngine;
using Xunit;
using static Escenas;

/// <summary>Jobs 15 to 18: the hero and the goal, level objects, enemies and the hero's look.</summary>
public class NivelTests : Prueba
{
	GameObject heroe;
	player Heroe { get { return heroe.GetComponent<player>(); } }

	/// <summary>Plays the given level in its scene, built by the given pieces.</summary>
	GameObject Juega(string level, string accion, Action<GameObject> piezas = null)
	{
		Arranca();
		Niveles();
		G._selectedLevel = level;
		string escena = (string)G._levelScenesArray[int.Parse(level)];
		Engine.scenes[escena] = () =>
		{
			GameObject nivel = Nivel(accion);
			if (piezas != null) piezas(nivel);
			Engine.Enter(nivel);
			heroe = nivel.transform.Find("player").gameObject;
		};
		Engine.Open(escena);
		Engine.Run(2);
		Assert.Equal("play", Heroe.state);
		return heroe.transform.parent.gameObject;
	}

	void Toca(GameObject otro) { heroe.SendMessage("OnTriggerEnter2D", otro.collider2D); Engine.Frame(); }
	void Choca(GameObject otro) { heroe.SendMessage("OnCollisionEnter2D", new Collision2D(otro)); Engine.Frame(); }

	[Fact]
	public void CaminarMientrasSeMantienePulsado()
	{
		Juega("1", "Walk");
		Assert.Equal(new Vector3(1, 0.5f, 0).ToString(), heroe.transform.position.ToString());
		Assert.Equal("¡Mantén pulsado para caminar!", GameObject.Find("objectScoreBoard2").transform.Find("accion").GetComponent<TextMesh>().text);
		Engine.Press();
		Engine.Run(3);
		Assert.Equal(0.5f, heroe.rigidbody2D.velocity.x);
		Engine.Release();
		Engine.Run(3);
		Assert.Equal(0, heroe.rigidbody2D.velocity.x);
		Assert.Equal(1, G.clicks);
	}

	[Fact]
	public void SaltarCargandoEnElSueloYSoltando()
	{
		GameObject suelo = null;
		Juega("2", "Jump", n => suelo = Pieza(n, "suelo", "solid", 1, 0));
		Choca(suelo);
		Engine.Press();
		Engine.Run(10);
		Engine.Release();
		Engine.Run(2);
		Assert.True(heroe.rigidbody2D.velocity.y > 1);
		Assert.True(heroe.rigidbody2D.velocity.x > 0.5f);
		Assert.False(Heroe.inGround);
	}

	[Fact]
	public void MorirCuestaUnaVidaYAlCaerSeRepiteElNivel()
	{
		GameObject pinchos = null;
		Juega("1", "Walk", n => pinchos = Pieza(n, "pinchos", "death", 2, 0));
		GameObject primero = heroe;
		Toca(pinchos);
		Assert.Equal("death", Heroe.state);
		Assert.Equal("99", FBM._lives);
		Assert.Equal(1, G.deaths);
		Engine.Run(5);
		Assert.Equal("walk", Application.loadedLevelName);
		heroe.transform.position = new Vector3(1, -3, 0);
		Engine.Run(3);
		Assert.False(primero);
		Assert.Equal("play", Heroe.state);
	}

	[Fact]
	public void AgotarLosToquesMuestraElFracasoYSuenaElFinDelJuego()
	{
		Juega("2", "Jump");
		for (int i = 0; i < 30; i++) Engine.Click();
		Assert.NotNull(GameObject.Find("objectScoreBoard2"));
		Assert.Equal("0", GameObject.Find("objectScoreBoard2").transform.Find("valor").GetComponent<TextMesh>().text);
		Engine.Click();
		Assert.Null(GameObject.Find("objectScoreBoard2"));
		Assert.True(G._fracaso);
		Assert.Equal("¡Se acabaron los toques!", GameObject.Find("fracaso(Clone)").transform.Find("texto").GetComponent<TextMesh>().text);
		Assert.Equal("gameover", GameObject.Find("musicManager").audio.clip.name);
		Assert.Equal("Fracaso : Dia 2", FlurryAgent.Instance.log[FlurryAgent.Instance.log.Count - 1]);
		Engine.Run(2);
		Assert.Equal(Vector2.zero.ToString(), heroe.rigidbody2D.velocity.ToString());
	}

	[Fact]
	public void SinTiempoFallaYConElComodinElRelojVaAMedias()
	{
		G._tokenInUseArray[G._token_tiempo_1_2] = true;
		Juega("1", "Walk");
		Engine.RunSeconds(59);
		Assert.Equal("30", GameObject.Find("objectScoreBoard2").transform.Find("valor").GetComponent<TextMesh>().text);
		Engine.RunSeconds(60);
		Assert.True(G._fracaso);
		Assert.Equal("¡Se acabó el tiempo!", GameObject.Find("fracaso(Clone)").transform.Find("texto").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void ElInterruptorAbreSuPuertaYLasPlataformasSeDisuelvenOSeDejanCruzar()
	{
		GameObject interruptor = null, puerta = null, disuelve = null;
		Juega("1", "Walk", n =>
		{
			puerta = Pieza(n, "puerta", "", 3, 0, typeof(objectGate));
			Script<objectGate>(puerta).target = Objeto(n, "abierta");
			Script<objectGate>(puerta).target.transform.localPosition = new Vector3(3, 2, 0);
			interruptor = Pieza(n, "interruptor", "switcher", 2, 0, typeof(objectSwitcher));
			Script<objectSwitcher>(interruptor).imgOn = Objeto(interruptor, "on", typeof(MeshRenderer));
			Script<objectSwitcher>(interruptor).imgOff = Objeto(interruptor, "off", typeof(MeshRenderer));
			Script<objectSwitcher>(interruptor).@object = puerta;
			disuelve = Pieza(n, "plataforma", "platformDisolve", 4, 0, typeof(objectPlatformDisolve));
		});
		Assert.Equal("bouncer", puerta.tag);
		Toca(interruptor);
		Assert.True(Script<objectGate>(puerta).open);
		Assert.True(interruptor.transform.Find("on").renderer.enabled);
		Engine.RunSeconds(2);
		Assert.Equal(2, puerta.transform.position.y, 2);
		Toca(interruptor);
		Assert.True(Script<objectGate>(puerta).open);

		Choca(disuelve);
		Assert.True(disuelve.collider2D.enabled);
		Engine.RunSeconds(1.1f);
		Assert.False(disuelve.collider2D.enabled);
	}

	[Fact]
	public void LaPlataformaDeUnSentidoDejaPasarDesdeAbajo()
	{
		GameObject plataforma = null;
		Juega("8", "Rebound", n => plataforma = Pieza(n, "plataforma", "platformOneWay", 1, 2, typeof(objectPlatformOneWay)));
		Engine.Frame();
		Assert.False(plataforma.collider2D.enabled);
		heroe.transform.position = new Vector3(1, 2.5f, 0);
		Engine.Frame();
		Assert.True(plataforma.collider2D.enabled);
		Choca(plataforma);
		Assert.True(Heroe.inGround);
	}

	static GameObject Enemigo(GameObject nivel, float x)
	{
		GameObject e = Pieza(nivel, "enemigo" + x, "enemy", x, 0, typeof(Rigidbody2D), typeof(enemy));
		Script<enemy>(e).velocity = new Vector2(-1, 0);
		return e;
	}

	[Fact]
	public void ElEnemigoMuereSiSeLeGolpeaYSiNoMataAlHeroe()
	{
		GameObject uno = null, otro = null;
		Juega("4", "Attack", n => { uno = Enemigo(n, 2); otro = Enemigo(n, 3); });
		uno.SendMessage("Activate");
		Engine.Frame();
		Assert.Equal(-1, uno.rigidbody2D.velocity.x);
		Engine.Click();
		Toca(uno);
		Assert.Equal("Untagged", uno.tag);
		Assert.Equal("play", Heroe.state);
		uno.renderer.isVisible = false;
		Engine.Frame();
		Assert.False(uno);
		Engine.RunSeconds(0.5f);
		Toca(otro);
		Assert.Equal("death", Heroe.state);
	}

	[Fact]
	public void ConLaBurbujaElEnemigoNoMata()
	{
		G._tokenInUseArray[G._token_burbuja] = true;
		GameObject uno = null;
		Juega("1", "Walk", n => uno = Enemigo(n, 2));
		Assert.True(heroe.transform.Find("burbuja").gameObject.activeSelf);
		Toca(uno);
		Assert.Equal("play", Heroe.state);
	}

	[Fact]
	public void CadaHeroeNuevoTomaElSiguientePersonajeYSeGuardaAlReiniciar()
	{
		GameObject pinchos = null;
		Juega("1", "Walk", n => pinchos = Pieza(n, "pinchos", "death", 2, 0));
		Assert.Equal("pjs/pack0/0", G.pj_path);
		Assert.Equal("0", Lee("numpj.txt"));
		Toca(pinchos);
		heroe.transform.position = new Vector3(1, -3, 0);
		Engine.Run(3);
		Assert.Equal("pjs/pack0/1", G.pj_path);
		Assert.Equal("1", Lee("numpj.txt"));

		Dispositivo(carpeta);
		G.pj_pack_available[2] = true;
		GameObject rebote = null;
		Juega("1", "Walk", n => rebote = Pieza(n, "rebote", "bouncer", 0, 0));
		Assert.Equal("pjs/pack2/0", G.pj_path);
		Assert.Equal("1", Lee("numpj.txt"));
		Choca(rebote);
		Engine.Press();
		Engine.Run(3);
		Assert.True(heroe.transform.Find("pj").localScale.x < 0);
	}
}
