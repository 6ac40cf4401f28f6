/*
 * Level play is checked through Juega and Modo. Juega runs Arranca and Niveles, stores the level
 * in G._selectedLevel and looks up its scene in G._levelScenesArray. Modo registers a builder for
 * that scene: it makes a level with Nivel in the given action mode, lets the caller add pieces,
 * enters the level and remembers its player child in heroe. Each fact then drives presses, clicks,
 * frames or seconds and hands triggers or collisions to the hero through Toca and Choca. It checks
 * velocities, tags, colliders, renderers, the hero's state, and values kept in G, FBM and saved
 * files.
 */
using System;
using UnityEngine;
using Xunit;
using static Escenas;

/// <summary>The hero and the goal, level objects, enemies and the hero's look.</summary>
public class NivelTests : Prueba
{
	/// <summary>
	/// Set by the scene builder on every load, so after a reload it refers to the new player. Heroe
	/// fetches the player script afresh on each access.
	/// </summary>
	GameObject heroe;
	player Heroe { get { return heroe.GetComponent<player>(); } }

	/// <summary>Plays the given level in its scene, built by the given pieces.</summary>
	GameObject Juega(string level, string accion, Action<GameObject> piezas = null)
	{
		Arranca();
		Niveles();
		G._selectedLevel = level;
		// int.Parse requires numeric level text. The entry at that index is cast to a scene name.
		return Modo((string)G._levelScenesArray[int.Parse(level)], accion, piezas);
	}

	/// <summary>Loads the scene anew, its hero in the given action mode.</summary>
	GameObject Modo(string escena, string accion, Action<GameObject> piezas = null)
	{
		// The builder is stored under the scene name, so any later load of that scene rebuilds the
		// level with the same mode and pieces. This includes the repeat after a fall, where a new
		// hero is built.
		Engine.scenes[escena] = () =>
		{
			GameObject nivel = Nivel(accion);
			if (piezas != null) piezas(nivel);
			Engine.Enter(nivel);
			heroe = nivel.transform.Find("player").gameObject;
		};
		Engine.Open(escena);
		// Two frames run before the hero must be in "play", so a setup that fails stops the fact
		// here. The level, the hero's parent, is returned for adding pieces later.
		Engine.Run(2);
		Assert.Equal("play", Heroe.state);
		return heroe.transform.parent.gameObject;
	}

	/// <summary>The level popup's choice: one token in use, the others not.</summary>
	static void EnUso(int comodin) { for (int i = 0; i < G._tokensName.Length; i++) G._tokenInUseArray[i] = i == comodin; }

	/// <summary>
	/// Triggers and collisions are sent straight to the hero with SendMessage rather than by moving
	/// bodies. One frame then runs before the caller checks the result.
	/// </summary>
	void Toca(GameObject otro) { heroe.SendMessage("OnTriggerEnter2D", otro.collider2D); Engine.Frame(); }
	void Choca(GameObject otro) { heroe.SendMessage("OnCollisionEnter2D", new Collision2D(otro)); Engine.Frame(); }

	[Fact]
	public void CaminarMientrasSeMantienePulsado()
	{
		Juega("1", "Walk", n => Objeto(n, "colliders").SetActive(false));
		// Walk mode: the hero starts at (1, 0.5, 0) and the gameplay camera at y 6. A press gives
		// x velocity 0.5 and a release gives 0, with G.clicks counting that one press.
		Assert.Equal(new Vector3(1, 0.5f, 0).ToString(), heroe.transform.position.ToString());
		Assert.NotNull(GameObject.Find("colliders"));
		Assert.Equal(6, GameObject.Find("Camera_gameplay").transform.position.y);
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
		// Touching the solid floor, a ten-frame press and release leaves the hero airborne with y
		// velocity above 1 and x above 0.5. A platformDinamic wall one unit to the right, met by
		// OnCollisionStay2D, does not set inGround.
		Choca(suelo);
		Engine.Press();
		Engine.Run(10);
		Engine.Release();
		Engine.Run(2);
		Assert.True(heroe.rigidbody2D.velocity.y > 1);
		Assert.True(heroe.rigidbody2D.velocity.x > 0.5f);
		Assert.False(Heroe.inGround);
		GameObject pared = Pieza(heroe.transform.parent.gameObject, "pared", "platformDinamic", 0, 0);
		pared.transform.position = heroe.transform.position + new Vector3(1, 0, 0);
		heroe.SendMessage("OnCollisionStay2D", new Collision2D(pared));
		Assert.False(Heroe.inGround);
	}

	[Fact]
	public void MorirCuestaUnaVidaYAlCaerSeRepiteElNivel()
	{
		GameObject pinchos = null;
		Juega("1", "Walk", n => pinchos = Pieza(n, "pinchos", "death", 2, 0));
		GameObject primero = heroe;
		Toca(pinchos);
		// Death costs a life: the lives text reads "99" and G.deaths is 1. Dropping the hero to y
		// -3 repeats the level, destroying the first hero and building a new one in play.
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
		// Thirty clicks leave "0" on the board. The next click removes the board, sets G._fracaso,
		// and shows the out-of-touches message with the gameover clip. The last logged event names
		// day 2, and two frames later the hero is still.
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
		EnUso(G._token_tiempo_1_2);
		Juega("1", "Walk");
		// With the half-time token, 59 seconds leave "30" on the board, and 60 more seconds run
		// out the time.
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
		// The gate carries the bouncer tag. Touching the switcher opens it and shows the on image,
		// and in two seconds the gate reaches its target's y of 2. A second touch leaves it open.
		Assert.Equal("bouncer", puerta.tag);
		Toca(interruptor);
		Assert.True(Script<objectGate>(puerta).open);
		Assert.True(interruptor.transform.Find("on").renderer.enabled);
		Engine.RunSeconds(2);
		Assert.Equal(2, puerta.transform.position.y, 2);
		Toca(interruptor);
		Assert.True(Script<objectGate>(puerta).open);

		// The dissolving platform keeps its collider just after the hero lands and has lost it
		// after 1.1 seconds.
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
		// The one-way platform at y 2 is off while the hero is below it. It turns on once the hero
		// is at y 2.5, and landing on it then grounds the hero.
		Engine.Frame();
		Assert.False(plataforma.collider2D.enabled);
		heroe.transform.position = new Vector3(1, 2.5f, 0);
		Engine.Frame();
		Assert.True(plataforma.collider2D.enabled);
		Choca(plataforma);
		Assert.True(Heroe.inGround);
	}

	/// <summary>
	/// An enemy-tagged piece moving left at -1. The x is added to the name so two enemies in one
	/// level differ.
	/// </summary>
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
		// Activate starts the enemy at its set velocity. Clicking before contact in Attack mode
		// untags the enemy and spares the hero, and the enemy is destroyed once not visible. Half
		// a second later, touching the other enemy without clicking kills the hero.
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
		EnUso(G._token_burbuja);
		GameObject uno = null;
		Juega("1", "Walk", n => uno = Enemigo(n, 2));
		// The burbuja token shows the hero's bubble child, and neither a trigger nor a collision
		// with an enemy kills the hero.
		Assert.True(heroe.transform.Find("burbuja").gameObject.activeSelf);
		Toca(uno);
		Choca(uno);
		Assert.Equal("play", Heroe.state);
	}

	[Fact]
	public void CadaHeroeNuevoTomaElSiguientePersonajeYSeGuardaAlReiniciar()
	{
		GameObject pinchos = null;
		Juega("1", "Walk", n => pinchos = Pieza(n, "pinchos", "death", 2, 0));
		// The first hero uses pack0 character 0 and saves "0". After a death and fall the rebuilt
		// hero takes character 1 and saves "1".
		Assert.Equal("pjs/pack0/0", G.pj_path);
		Assert.Equal("pjs/pack0/0", heroe.transform.Find("pj").renderer.material.mainTexture.name);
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
		// On a new device with pack 2 available, the hero takes pack2 character 0 while numpj.txt
		// still reads "1". Pressing after a bouncer hit flips the pj child to a negative x scale.
		Assert.Equal("pjs/pack2/0", G.pj_path);
		Assert.Equal("1", Lee("numpj.txt"));
		Choca(rebote);
		Engine.Press();
		Engine.Run(3);
		Assert.True(heroe.transform.Find("pj").localScale.x < 0);

		GameObject figura = Objeto(null, "figura", typeof(MeshRenderer), typeof(AudioSource), typeof(playerAnimator));
		Script<playerAnimator>(figura).@object = true;
		Engine.Enter(figura);
		Engine.RunSeconds(0.5f);
		// A standalone playerAnimator with @object set moves its texture offset into 0.25–0.375
		// within half a second.
		Assert.InRange(figura.renderer.material.mainTextureOffset.x, 0.25f, 0.375f);
	}

	[Fact]
	public void CadaModoRespondeAlToqueASuManera()
	{
		Juega("1", "Run");
		Engine.Click();
		// Run mode: a click gives x velocity 0.125. Each later Modo call rebuilds the "walk" scene
		// with a new mode and hero.
		Assert.Equal(0.125f, heroe.rigidbody2D.velocity.x);
		Modo("walk", "Road");
		Engine.Frame();
		// Road moves at y 0.25 and a click reverses it to -0.25. Puzzle gives (0, 0.5) one frame
		// after a click.
		Assert.Equal(0.25f, heroe.rigidbody2D.velocity.y);
		Engine.Click();
		Assert.Equal(-0.25f, heroe.rigidbody2D.velocity.y);
		Modo("walk", "Puzzle");
		Engine.Click();
		Engine.Frame();
		Assert.Equal(new Vector2(0, 0.5f).ToString(), heroe.rigidbody2D.velocity.ToString());
		Modo("walk", "Fly");
		Engine.Press();
		Engine.Run(2);
		// Fly rises at 2 while pressed and falls at -2 once released. Pause walks at 0.5 and stops
		// while pressed.
		Assert.Equal(2, heroe.rigidbody2D.velocity.y);
		Engine.Release();
		Engine.Run(2);
		Assert.Equal(-2, heroe.rigidbody2D.velocity.y);
		Modo("walk", "Pause");
		Engine.Frame();
		Assert.Equal(0.5f, heroe.rigidbody2D.velocity.x);
		Engine.Press();
		Engine.Run(2);
		Assert.Equal(0, heroe.rigidbody2D.velocity.x);
		Modo("walk", "Attack");
		Engine.Press();
		Engine.Frame();
		// Attack sets the hero's green channel to 0 while pressed, back to 1 half a second after
		// release. StepByStep takes one step at x 0.5 while falling, and stops within half a
		// second.
		Assert.Equal(0, heroe.renderer.material.color.g);
		Engine.Release();
		Engine.RunSeconds(0.5f);
		Assert.Equal(1, heroe.renderer.material.color.g);
		Modo("walk", "StepByStep");
		Engine.Click();
		Assert.Equal(0.5f, heroe.rigidbody2D.velocity.x);
		Assert.True(heroe.rigidbody2D.velocity.y < 0);
		Engine.RunSeconds(0.5f);
		Assert.Equal(0, heroe.rigidbody2D.velocity.x);
	}

	[Fact]
	public void LosPasosLlevanAlHeroeYElActivadorDespiertaLoQueEnlaza()
	{
		GameObject tunel = null, escalera = null, portal = null, activador = null, rata = null;
		Juega("1", "Tunnels", n =>
		{
			tunel = Pieza(n, "tunel", "tunnel", 2, 0, typeof(objectTunnel));
			escalera = Pieza(n, "escalera", "ladder", 3, 0, typeof(objectLadder));
			portal = Pieza(n, "portal", "teleport", 4, 0, typeof(colliderTeleport));
			rata = Pieza(n, "rata", "enemy", 6, 0, typeof(Rigidbody2D), typeof(enemyRata));
			activador = Pieza(n, "activador", "activator", 5, 0, typeof(colliderActivator));
			Script<objectTunnel>(tunel).target = Objeto(n, "salidaTunel");
			Script<objectLadder>(escalera).target = Objeto(n, "arriba");
			Script<colliderTeleport>(portal).target = Objeto(n, "destino");
			Script<colliderActivator>(activador).@object = rata;
			Script<enemyRata>(rata).velocity = new Vector2(-0.5f, 0);
			Script<objectTunnel>(tunel).target.transform.localPosition = new Vector3(7, 1, 0);
			Script<objectLadder>(escalera).target.transform.localPosition = new Vector3(3, 2, 0);
			Script<colliderTeleport>(portal).target.transform.localPosition = new Vector3(9, 3, 0);
		});
		// The teleport's renderer is hidden. A tunnel touch without a press leaves the hero at x
		// 1. With a press the hero moves to the tunnel target (7, 1, 0), and with a press on the
		// ladder to (3, 2, 0). The portal moves the hero to (9, 3, 0) with no press needed.
		Assert.False(portal.renderer.enabled);
		Toca(tunel);
		Assert.Equal(1, heroe.transform.position.x);
		Engine.Press();
		Toca(tunel);
		Assert.Equal(new Vector3(7, 1, 0).ToString(), heroe.transform.position.ToString());
		Engine.Press();
		Toca(escalera);
		Assert.Equal(new Vector3(3, 2, 0).ToString(), heroe.transform.position.ToString());
		Toca(portal);
		Assert.Equal(new Vector3(9, 3, 0).ToString(), heroe.transform.position.ToString());
		// The activator wakes its linked rat, which then moves at its set -0.5.
		Toca(activador);
		Engine.Frame();
		Assert.Equal(-0.5f, rata.rigidbody2D.velocity.x);
	}

	[Fact]
	public void LasPlataformasYLasTrampasSiguenSuCiclo()
	{
		GameObject parpadea = null, mueve = null, trampa = null, fondo = null;
		Juega("1", "Walk", n =>
		{
			parpadea = Pieza(n, "parpadea", "platformDinamic", 2, 0, typeof(objectPlatformBlink));
			mueve = Pieza(n, "mueve", "platformDinamic", 3, 0, typeof(Rigidbody2D), typeof(objectPlatformDinamic));
			Script<objectPlatformDinamic>(mueve).target = Objeto(n, "finRecorrido");
			Script<objectPlatformDinamic>(mueve).target.transform.localPosition = new Vector3(3, 4, 0);
			Script<objectPlatformDinamic>(mueve).stopTimeA = 0.5f;
			Script<objectPlatformDinamic>(mueve).stopTimeB = 2.5f;
			trampa = Pieza(n, "trampa", "tile", 4, 0, typeof(objectTile));
			Script<objectTile>(trampa).trapGate = Objeto(trampa, "compuerta");
			fondo = Pieza(n, "fondo", "", 0, 0, typeof(Rigidbody2D), typeof(objectScroll));
			Script<objectScroll>(fondo).player = n.transform.Find("player").gameObject;
		});
		Engine.RunSeconds(0.55f);
		// By 0.55 seconds the blinking platform's collider is off and the moving platform has left
		// its 0.5-second stopTimeA, rising at 1. By 1.05 seconds the collider is back on.
		Assert.False(parpadea.collider2D.enabled);
		Assert.Equal(1, mueve.rigidbody2D.velocity.y, 3);
		Engine.RunSeconds(0.5f);
		Assert.True(parpadea.collider2D.enabled);
		heroe.rigidbody2D.velocity = new Vector2(0.5f, 0);
		Engine.Frame();
		// The scroll background moves opposite the hero's x velocity.
		Assert.Equal(-heroe.rigidbody2D.velocity.x, fondo.rigidbody2D.velocity.x);
		Choca(mueve);
		Engine.Press();
		Engine.Run(2);
		// Pressing while on the moving platform gives the hero (0.5, 1), taking the platform's
		// rise.
		Assert.Equal(0.5f, heroe.rigidbody2D.velocity.x, 3);
		Assert.Equal(1, heroe.rigidbody2D.velocity.y, 3);
		Toca(trampa);
		// The trap tile spares the hero while closed and kills it once open.
		Assert.Equal("play", Heroe.state);
		Assert.True(Engine.RunUntil(() => Script<objectTile>(trampa).open, 100));
		Toca(trampa);
		Assert.Equal("death", Heroe.state);
		Assert.True(Engine.RunUntil(() => mueve.rigidbody2D.velocity.y == 0, 300));
		Engine.RunSeconds(2.4f);
		// At the end of its travel the platform stops for stopTimeB of 2.5 seconds: 2.4 seconds in
		// it is still at 0, and 0.2 seconds more (2.6 in all) it moves back at -1.
		Assert.Equal(0, mueve.rigidbody2D.velocity.y);
		Engine.RunSeconds(0.2f);
		Assert.Equal(-1, mueve.rigidbody2D.velocity.y, 3);
	}

	[Fact]
	public void LosEnemigosSiguenSuCicloYMuerenConSuHijo()
	{
		GameObject aplasta = null, pinchos = null, topo = null, arana = null, vapor = null;
		Juega("1", "Walk", n =>
		{
			aplasta = Pieza(n, "aplasta", "", 2, 5, typeof(enemyAplasta));
			Script<enemyAplasta>(aplasta).sprite = Objeto(aplasta, "sprite", typeof(Rigidbody2D));
			Script<enemyAplasta>(aplasta).target = Objeto(n, "suelo");
			pinchos = Pieza(n, "pinchos", "enemy", 3, 0, typeof(enemyPinchos));
			Script<enemyPinchos>(pinchos).move = true;
			topo = Pieza(n, "topo", "", 4, 0, typeof(enemyTopo));
			Script<enemyTopo>(topo).sprite = Pieza(topo, "sprite", "enemy", 0, 0, typeof(Rigidbody2D), typeof(enemyAnimator), typeof(dieChild));
			// Each animator frame is a MeshRenderer child named after its field, so the fact finds
			// it with transform.Find.
			foreach (string f in new[] { "framePause", "frame1", "frame2", "frameDie" })
				typeof(enemyAnimator).GetField(f).SetValue(Script<enemyAnimator>(Script<enemyTopo>(topo).sprite), Objeto(Script<enemyTopo>(topo).sprite, f, typeof(MeshRenderer)));
			arana = Pieza(n, "arana", "", 5, 4, typeof(enemySpider));
			Script<enemySpider>(arana).sprite = Objeto(arana, "sprite", typeof(Rigidbody2D), typeof(MeshRenderer));
			Script<enemySpider>(arana).cable = Objeto(arana, "cable", typeof(MeshRenderer));
			Script<enemySpider>(arana).target = Objeto(n, "bajo");
			vapor = Pieza(n, "vapor", "", 6, 0, typeof(enemyVapor));
			Script<enemyVapor>(vapor).sprite = Pieza(vapor, "chorro", "enemy", 0, 0);
		});
		Engine.RunSeconds(0.55f);
		// At 0.55 seconds the moving spikes are untagged with their collider off, and so is the
		// steam jet. By 1.05 seconds the spikes are tagged enemy again and the crusher's sprite
		// falls at -1.25.
		Assert.Equal("Untagged", pinchos.tag);
		Assert.False(pinchos.collider2D.enabled);
		Assert.Equal("Untagged", Script<enemyVapor>(vapor).sprite.tag);
		Engine.RunSeconds(0.5f);
		Assert.Equal("enemy", pinchos.tag);
		Assert.Equal(-1.25f, Script<enemyAplasta>(aplasta).sprite.rigidbody2D.velocity.y, 3);

		GameObject sprite = Script<enemyTopo>(topo).sprite;
		// The mole's sprite collider stays off until Activate. Its frames then go from frame1 to
		// frame2 within 0.2 seconds, and touching the sprite kills the hero.
		Assert.False(sprite.collider2D.enabled);
		topo.SendMessage("Activate");
		Engine.Frame();
		Assert.True(sprite.collider2D.enabled);
		Assert.True(sprite.transform.Find("frame1").renderer.enabled);
		Engine.RunSeconds(0.2f);
		Assert.True(sprite.transform.Find("frame2").renderer.enabled);
		heroe.SendMessage("OnTriggerEnter2D", sprite.collider2D);
		Engine.Frame();
		Assert.Equal("death", Heroe.state);
		// Die untags the sprite and shows frameDie.
		sprite.SendMessage("Die");
		Engine.Frame();
		Assert.Equal("Untagged", sprite.tag);
		Assert.True(sprite.transform.Find("frameDie").renderer.enabled);

		arana.SendMessage("Activate");
		// Activate sets the spider sprite falling at -1 at once, without a frame. After 4.05
		// seconds it has stopped.
		Assert.Equal(-1, Script<enemySpider>(arana).sprite.rigidbody2D.velocity.y, 3);
		Engine.RunSeconds(4.05f);
		Assert.Equal(0, Script<enemySpider>(arana).sprite.rigidbody2D.velocity.y);
	}

	[Fact]
	public void LasFlechasLosPajarosLasBolasYLasEstalactitasSeActivanYCaen()
	{
		GameObject flecha = null, pajaro = null, bola = null, estalactita = null;
		Juega("1", "Walk", n =>
		{
			flecha = Pieza(n, "flecha", "enemy", 2, 0, typeof(Rigidbody2D), typeof(enemyFlecha));
			Script<enemyFlecha>(flecha).velocity = new Vector2(-1, -0.5f);
			pajaro = Pieza(n, "pajaro", "enemy", 3, 0, typeof(Rigidbody2D), typeof(enemyPajaro));
			Script<enemyPajaro>(pajaro).velocity = new Vector2(-2, 0);
			bola = Pieza(n, "bola", "enemy", 4, 0, typeof(Rigidbody2D), typeof(enemyBall));
			estalactita = Pieza(n, "estalactita", "", 5, 3, typeof(enemyEstalactita));
			Script<enemyEstalactita>(estalactita).sprite = Pieza(estalactita, "roca", "enemy", 0, 0, typeof(Rigidbody2D));
			Script<enemyEstalactita>(estalactita).target = Objeto(n, "suelo");
		});
		foreach (GameObject e in new[] { flecha, pajaro, bola, estalactita }) e.SendMessage("Activate");
		Engine.Frame();
		// After one frame the arrow and bird keep their set velocities and the ball rolls at 0.5
		// with its sound playing. The stalactite's rock falls at -0.75.
		Assert.Equal(new Vector2(-1, -0.5f).ToString(), flecha.rigidbody2D.velocity.ToString());
		Assert.Equal(-2, pajaro.rigidbody2D.velocity.x);
		Assert.Equal(0.5f, bola.rigidbody2D.velocity.x);
		Assert.True(bola.audio.isPlaying);
		GameObject roca = Script<enemyEstalactita>(estalactita).sprite;
		Assert.Equal(-0.75f, roca.rigidbody2D.velocity.y, 3);
		Engine.RunSeconds(4.05f);
		// After 4.05 seconds the rock is untagged, a trigger and still.
		Assert.Equal("Untagged", roca.tag);
		Assert.True(roca.collider2D.isTrigger);
		Assert.Equal(0, roca.rigidbody2D.velocity.y);

		flecha.SendMessage("Die");
		pajaro.SendMessage("Die");
		Engine.Frame();
		// Die turns the arrow and bird kinematic and untags the bird. Moving the arrow to y -3
		// destroys it by the next frame.
		Assert.True(flecha.rigidbody2D.isKinematic && pajaro.rigidbody2D.isKinematic);
		Assert.Equal("Untagged", pajaro.tag);
		flecha.transform.position = new Vector3(2, -3, 0);
		Engine.Frame();
		Assert.False(flecha);
	}
}
