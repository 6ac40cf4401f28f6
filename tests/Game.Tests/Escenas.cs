using System;
using UnityEngine;

/// <summary>
/// The scenes' objects and prefabs that the tests need, built as the game's scenes hold them (engine
/// scenes are not written).
/// </summary>
public static class Escenas
{
	public static GameObject Objeto(GameObject padre, string nombre, params Type[] componentes) { return Engine.Build(padre, nombre, componentes); }
	public static TextMesh Texto(GameObject padre, string nombre) { return Objeto(padre, nombre, typeof(TextMesh)).GetComponent<TextMesh>(); }
	public static T Script<T>(GameObject go) where T : Component { return go.GetComponent<T>(); }

	/// <summary>A popup that comes in and goes away, with the given scripts.</summary>
	public static GameObject Popup(string nombre, params Type[] componentes)
	{
		GameObject p = Objeto(null, nombre, typeof(MeshRenderer), typeof(popup_inOut));
		foreach (Type t in componentes) p.AddComponent(t);
		return p;
	}

	/// <summary>A player's tile on the map, with its picture.</summary>
	public static GameObject FichaJugador()
	{
		GameObject f = Objeto(null, "fichaJugador", typeof(ficha_info));
		Script<ficha_info>(f).fotoObject = Objeto(f, "foto", typeof(MeshRenderer));
		return f;
	}

	/// <summary>The footprints with up to three stars under a finished level.</summary>
	public static GameObject Huellas()
	{
		GameObject h = Objeto(null, "huellas", typeof(info_huellas));
		info_huellas i = Script<info_huellas>(h);
		i.huella1 = Objeto(h, "h1", typeof(MeshRenderer)); i.huella1Sombra = Objeto(h, "s1", typeof(MeshRenderer));
		i.huella2 = Objeto(h, "h2", typeof(MeshRenderer)); i.huella2Sombra = Objeto(h, "s2", typeof(MeshRenderer));
		i.huella3 = Objeto(h, "h3", typeof(MeshRenderer)); i.huella3Sombra = Objeto(h, "s3", typeof(MeshRenderer));
		foreach (GameObject o in new[] { i.huella1, i.huella1Sombra, i.huella2, i.huella2Sombra, i.huella3, i.huella3Sombra }) o.renderer.enabled = false;
		return h;
	}

	/// <summary>
	/// The map scene: the map with tiles ficha001..fichaN spread 100 apart, each labelled with its level
	/// and opening the given level popups; loadFriends places the players on it.
	/// </summary>
	public static GameObject Mapa(int fichas, GameObject popupConConexion = null, GameObject popupSinConexion = null)
	{
		GameObject mapa = Objeto(null, "mapa", typeof(BoxCollider2D));
		for (int i = 1; i <= fichas; i++)
		{
			GameObject f = Objeto(mapa, "ficha" + i.ToString("000"), typeof(CircleCollider2D), typeof(feedback), typeof(ficha));
			f.transform.localPosition = new Vector3(100 + i * 100, -150, 0);
			Texto(f, "texto").text = i.ToString();
			Script<ficha>(f).popupConConexion = popupConConexion;
			Script<ficha>(f).popupSinConexion = popupSinConexion;
		}
		Engine.Enter(mapa);
		GameObject amigos = Objeto(null, "loadFriends", typeof(loadFriends));
		Script<loadFriends>(amigos).typeToInstantiate = FichaJugador();
		Script<loadFriends>(amigos).huellasToInstantiate = Huellas();
		Engine.Enter(amigos);
		return mapa;
	}

	/// <summary>The tiles of the players that are on a level's tile.</summary>
	public static int Jugadores(GameObject ficha)
	{
		int n = 0;
		foreach (Transform t in ficha.transform) if (t.GetComponent<ficha_info>()) n++;
		return n;
	}

	/// <summary>The level definitions, read as the map scene reads them.</summary>
	public static void Niveles()
	{
		Engine.Enter(Objeto(null, "loadLevelInfo", typeof(loadLevelInfo)));
		Engine.Frame();
	}

	/// <summary>
	/// The level popup: target, stars, help text, the level's token buttons and the play button with
	/// its no-lives popups.
	/// </summary>
	public static GameObject PopupNivel()
	{
		GameObject p = Popup("popupNivel", typeof(info_target), typeof(info_starsLevel), typeof(popup_c_ayuda), typeof(info_tokens));
		info_target t = Script<info_target>(p);
		t.objetivoTipo = Texto(p, "tipo"); t.objetivoValor = Texto(p, "valor"); t.objetivoPar = Texto(p, "par");
		info_starsLevel e = Script<info_starsLevel>(p);
		e.levelObject = Objeto(p, "dia", typeof(TextMesh));
		e.huella1 = Objeto(p, "h1", typeof(MeshRenderer)); e.huella2 = Objeto(p, "h2", typeof(MeshRenderer)); e.huella3 = Objeto(p, "h3", typeof(MeshRenderer));
		foreach (GameObject h in new[] { e.huella1, e.huella2, e.huella3 }) h.renderer.enabled = false;
		popup_c_ayuda a = Script<popup_c_ayuda>(p);
		a.texto1 = Texto(p, "ayuda1"); a.texto2 = Texto(p, "ayuda2"); a.texto3 = Texto(p, "ayuda3");
		info_tokens i = Script<info_tokens>(p);
		i.parentObject = Objeto(p, "comodines");
		i.typeToInstantiate = Comodin();
		GameObject jugar = Objeto(p, "jugar", typeof(BoxCollider2D), typeof(boton_jugar_update_tokens));
		Script<boton_jugar_update_tokens>(jugar).popUpNoLivesConnected = Popup("sinVidasConectado");
		Script<boton_jugar_update_tokens>(jugar).popUpNoLivesNotConnected = Popup("sinVidas");
		return p;
	}

	/// <summary>A token's button, with its buy popup for when none are left.</summary>
	static GameObject Comodin()
	{
		GameObject c = Objeto(null, "comodin", typeof(BoxCollider2D), typeof(tokenButton_info));
		tokenButton_info t = Script<tokenButton_info>(c);
		t.tokenTextObject = Texto(c, "cuenta");
		t.fotoToken = Objeto(c, "foto", typeof(MeshRenderer));
		t.tickObject = Objeto(c, "tick", typeof(MeshRenderer));
		GameObject compra = Popup("comprarComodin", typeof(buy_token_info));
		buy_token_info b = Script<buy_token_info>(compra);
		b.fotoTokenImage = Objeto(compra, "foto1", typeof(MeshRenderer));
		b.fotoTokenImage2 = Objeto(compra, "foto2", typeof(MeshRenderer));
		b.titulo = Texto(compra, "titulo");
		b.precio = Texto(compra, "precio");
		b.botonComprar = Objeto(compra, "comprar", typeof(BoxCollider2D), typeof(boton_comprar));
		Script<boton_comprar>(b.botonComprar).texto = Texto(b.botonComprar, "texto");
		t.popupComodin = compra;
		return c;
	}

	/// <summary>
	/// A level scene in the given action mode: the start, the hero with its look, the scoreboard and its
	/// failure popup, and the gameplay camera, under the root that prepares them for play.
	/// </summary>
	public static GameObject Nivel(string accion)
	{
		GameObject nivel = Objeto(null, "nivel", typeof(prepareForGamePlay));
		nivel.transform.localScale = new Vector3(100, 100, 1);
		Objeto(nivel, "colliderStart", typeof(MeshRenderer), typeof(BoxCollider2D), typeof(colliderStart)).transform.localPosition = new Vector3(1, 0.5f, 0);
		GameObject heroe = Objeto(nivel, "player", typeof(Rigidbody2D), typeof(BoxCollider2D), typeof(AudioSource), typeof(MeshRenderer), typeof(player));
		player p = Script<player>(heroe);
		typeof(player).GetField("action" + accion).SetValue(p, true);
		p.powerBar = Objeto(heroe, "powerBar", typeof(MeshRenderer));
		p.powerFrame = Objeto(heroe, "powerFrame", typeof(MeshRenderer));
		p.burbuja = Objeto(heroe, "burbuja", typeof(MeshRenderer));
		p.jumpArch = Objeto(heroe, "jumpArch", typeof(MeshRenderer));
		p.burbuja.SetActive(false);
		p.jumpArch.SetActive(false);
		GameObject pj = Objeto(heroe, "pj", typeof(MeshRenderer), typeof(AudioSource), typeof(playerAnimator));
		Script<playerAnimator>(pj).playerParent = heroe;
		GameObject marcador = Objeto(nivel, "objectScoreBoard2", typeof(objectScoreBoard));
		objectScoreBoard m = Script<objectScoreBoard>(marcador);
		m.tipo = Texto(marcador, "tipo"); m.valor = Texto(marcador, "valor"); m.action = Texto(marcador, "accion");
		m.popup = Popup("fracaso", typeof(popup_b_fracasoAlternativo));
		Script<popup_b_fracasoAlternativo>(m.popup).texto = Texto(m.popup, "texto");
		GameObject cam = Objeto(nivel, "Camera_gameplay", typeof(Camera), typeof(camara));
		Script<camara>(cam).textura = Objeto(cam, "textura");
		return nivel;
	}

	/// <summary>An object of the level with a collider and a tag, placed in the level's units.</summary>
	public static GameObject Pieza(GameObject nivel, string nombre, string etiqueta, float x, float y, params Type[] componentes)
	{
		GameObject o = Objeto(nivel, nombre, componentes);
		if (!o.collider2D) o.AddComponent<BoxCollider2D>();
		if (!o.renderer) o.AddComponent<MeshRenderer>();
		if (!o.audio) o.AddComponent<AudioSource>();
		o.tag = etiqueta;
		o.transform.localPosition = new Vector3(x, y, 0);
		return o;
	}
}
