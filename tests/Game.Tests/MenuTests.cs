/*
 * Menu behaviour is checked through the Prueba base and Engine. Each fact builds objects with
 * Objeto, enters them, and drives frames, clicks, seconds or key presses. It then checks saved
 * files read with Lee, flags on G, which child renderer is enabled, the loaded level name, the
 * musicManager audio source, or the URLs Engine recorded as opened. Interruptor builds the
 * two-frame toggles used by the first two facts.
 */
using System.IO;
using UnityEngine;
using Xunit;
using static Escenas;

/// <summary>Settings, music, panels, rate prompt, cross-promotion and the back key.</summary>
public class MenuTests : Prueba
{
	/// <summary>
	/// Builds a toggle of any script type with public onFrame and offFrame fields, filling both by
	/// reflection with MeshRenderer children named "on" and "off". The facts find those children by
	/// name to see which frame shows. The entered object is returned.
	/// </summary>
	static GameObject Interruptor(System.Type tipo)
	{
		GameObject b = Objeto(null, tipo.Name, typeof(BoxCollider2D), tipo);
		tipo.GetField("onFrame").SetValue(b.GetComponent(tipo), Objeto(b, "on", typeof(MeshRenderer)));
		tipo.GetField("offFrame").SetValue(b.GetComponent(tipo), Objeto(b, "off", typeof(MeshRenderer)));
		return Engine.Enter(b);
	}

	[Fact]
	public void ApagarElSonidoSeGuardaYSilenciaAlOyente()
	{
		GameObject cam = Objeto(null, "Camera_gameplay", typeof(Camera), typeof(camara));
		Script<camara>(cam).textura = Objeto(cam, "textura");
		Engine.Enter(cam);
		GameObject sonido = Interruptor(typeof(boton_onoff_sonido));
		// Two frames with nothing saved leave "Yes" in sonido.txt and the listener at volume 1.
		// One click writes "No", sets volume 0 and shows the off frame in place of the on frame.
		Engine.Run(2);
		Assert.Equal("Yes", Lee("sonido.txt"));
		Assert.Equal(1, AudioListener.volume);
		Engine.Click(sonido);
		Assert.Equal("No", Lee("sonido.txt"));
		Assert.Equal(0, AudioListener.volume);
		Assert.True(sonido.transform.Find("off").renderer.enabled);
		Assert.False(sonido.transform.Find("on").renderer.enabled);

		// After Dispositivo on the same folder, a fresh toggle reads G._sonido as false one frame
		// later, so the "No" saved by the click is what it starts from.
		Dispositivo(carpeta);
		Interruptor(typeof(boton_onoff_sonido));
		Engine.Run(1);
		Assert.False(G._sonido);
	}

	[Fact]
	public void LosAvisosCambianSuBanderaYSusDosMarcos()
	{
		GameObject vidas = Interruptor(typeof(boton_onoff_vidas));
		GameObject etb = Interruptor(typeof(boton_onoff_etb));
		GameObject mision = Interruptor(typeof(boton_onoff_mision));
		GameObject simple = Interruptor(typeof(boton_onoff));
		// With nothing saved, vidas starts with its on frame shown and etb with it hidden. One
		// click on each inverts this, leaving the vidas flag false and the etb and mision flags
		// true.
		Engine.Run(1);
		Assert.True(vidas.transform.Find("on").renderer.enabled);
		Assert.False(etb.transform.Find("on").renderer.enabled);
		foreach (GameObject b in new[] { vidas, etb, mision, simple }) Engine.Click(b);
		Assert.False(G._notificacion_vidas);
		Assert.True(G._notificacion_etb);
		Assert.True(G._notificacion_mision);
		Assert.False(vidas.transform.Find("on").renderer.enabled);
		Assert.True(vidas.transform.Find("off").renderer.enabled);
		Assert.True(etb.transform.Find("on").renderer.enabled);
		Assert.False(simple.transform.Find("on").renderer.enabled);
	}

	[Fact]
	public void CadaEscenaTieneSuMusica()
	{
		Arranca();
		// After Arranca the source plays "menu" in a loop. The same AudioSource reference is
		// checked again after the scene changes.
		AudioSource musica = GameObject.Find("musicManager").audio;
		Assert.Equal("menu", musica.clip.name);
		Assert.True(musica.loop);
		GameObject boton = Objeto(null, "jugar", typeof(BoxCollider2D), typeof(loadScene));
		Script<loadScene>(boton).escena = "walk";
		Script<loadScene>(boton).musica = "level1";
		Engine.Enter(boton);
		// A loadScene click loads its escena and swaps the music to its musica clip, playing in a
		// loop at volume 0.5.
		Engine.Click(boton);
		Assert.Equal("walk", Application.loadedLevelName);
		Assert.Equal("level1", musica.clip.name);
		Assert.Equal(0.5f, musica.volume);
		Assert.True(musica.loop && musica.isPlaying);
		// Play with "gameover" gives a clip that does not loop, at volume 1. Play with an empty
		// name leaves nothing playing.
		GameObject.Find("musicManager").GetComponent<MusicManager>().Play("gameover");
		Assert.False(musica.loop);
		Assert.Equal(1, musica.volume);
		GameObject.Find("musicManager").GetComponent<MusicManager>().Play("");
		Assert.False(musica.isPlaying);
	}

	[Fact]
	public void ElPanelDeOpcionesEntraYSale()
	{
		GameObject panel = Objeto(null, "opciones", typeof(popup_opcionesInOut));
		GameObject boton = Objeto(null, "botonOpciones", typeof(BoxCollider2D), typeof(boton_opciones));
		Script<boton_opciones>(boton).panel = panel;
		Engine.Enter(panel); Engine.Enter(boton);
		Engine.Run(1);
		// The panel starts closed at scale y 0. Each click toggles it, and two seconds let it
		// finish opening (a scale near 1) or closing.
		Assert.Equal(0, panel.transform.localScale.y);
		Engine.Click(boton);
		Engine.RunSeconds(2);
		Assert.InRange(panel.transform.localScale.y, 0.9f, 1.1f);
		Engine.Click(boton);
		Engine.RunSeconds(2);
		Assert.Equal(0, panel.transform.localScale.y);
	}

	[Fact]
	public void UnPopupPedidoDosVecesEnUnSegundoSaleUnaVezYSeCierra()
	{
		GameObject popup = Objeto(null, "popup", typeof(popup_inOut));
		GameObject cerrar = Objeto(popup, "cerrar", typeof(BoxCollider2D), typeof(boton_cerrar));
		Script<boton_cerrar>(cerrar).panel = popup;
		GameObject boton = Engine.Enter(Objeto(null, "abre", typeof(BoxCollider2D), typeof(createPopup)));
		Script<createPopup>(boton).popup = popup;
		Engine.Click(boton);
		Engine.Click(boton);
		// Two clicks in the same instant yield one popup_inOut, so the second request is dropped.
		// The counts of 1, then 2, then 1 show the unentered template is not counted.
		Assert.Single(GameObject.FindObjectsOfType(typeof(popup_inOut)));
		Engine.RunSeconds(1);
		// After a second, a click is accepted again and adds a second clone. Clicking the cerrar
		// child of one clone removes it within three seconds.
		Engine.Click(boton);
		Assert.Equal(2, GameObject.FindObjectsOfType(typeof(popup_inOut)).Length);
		Engine.Click(GameObject.Find("popup(Clone)").transform.Find("cerrar").gameObject);
		Engine.RunSeconds(3);
		Assert.Single(GameObject.FindObjectsOfType(typeof(popup_inOut)));
	}

	[Fact]
	public void LasDiapositivasYLaTiendaDanLaVuelta()
	{
		GameObject slides = Objeto(null, "comoJugar", typeof(BoxCollider2D), typeof(popup_comojugar));
		popup_comojugar c = Script<popup_comojugar>(slides);
		c.img = new[] { Objeto(slides, "a", typeof(MeshRenderer)), Objeto(slides, "b", typeof(MeshRenderer)) };
		c.txt_titulo = Objeto(slides, "titulo", typeof(TextMesh));
		c.txt_explicativo = Objeto(slides, "texto", typeof(TextMesh));
		c.txt_cont = Objeto(slides, "cont", typeof(TextMesh));
		c.txt_title = new[] { "A", "B" };
		c.txt = new[] { "uno", "dos" };
		Engine.Enter(slides);
		Engine.Click(slides);
		// With two slides, the first click advances to "2/2" and the second wraps to "1/2",
		// showing image a and hiding b.
		Assert.Equal("2/2", c.txt_cont.GetComponent<TextMesh>().text);
		Engine.Click(slides);
		Assert.Equal("1/2", c.txt_cont.GetComponent<TextMesh>().text);
		Assert.True(c.img[0].renderer.enabled && !c.img[1].renderer.enabled);

		GameObject tienda = Objeto(null, "tienda", typeof(tiendaManager));
		Script<tiendaManager>(tienda).packs = new[] { Objeto(tienda, "p0"), Objeto(tienda, "p1"), Objeto(tienda, "p2") };
		GameObject mas = Objeto(tienda, "mas", typeof(BoxCollider2D), typeof(boton_tiendaMasMenos));
		GameObject menos = Objeto(tienda, "menos", typeof(BoxCollider2D), typeof(boton_tiendaMasMenos));
		Script<boton_tiendaMasMenos>(mas).valor = 1;
		Script<boton_tiendaMasMenos>(menos).valor = -1;
		Engine.Enter(tienda);
		Engine.Run(1);
		// After one frame p2 sits at x 0. mas adds 1 and wraps index 2 to 0, pushing p2 to x
		// 100000. Two menos clicks go 0 to 2 to 1, so p1 ends at x 0.
		Assert.Equal(0, tienda.transform.Find("p2").localPosition.x);
		Engine.Click(mas);
		Assert.Equal(0, tienda.transform.Find("p0").localPosition.x);
		Assert.Equal(100000, tienda.transform.Find("p2").localPosition.x);
		Engine.Click(menos);
		Engine.Click(menos);
		Assert.Equal(0, tienda.transform.Find("p1").localPosition.x);
	}

	[Fact]
	public void LosBotonesDeEscenaCarganSuEscenaYLimpianElMarcador()
	{
		GameObject boton = Engine.Enter(Objeto(null, "volver", typeof(BoxCollider2D), typeof(LoadScene2)));
		Script<LoadScene2>(boton).escena = "mapa";
		Script<LoadScene2>(boton).reset = true;
		// With reset set, the click zeroes G.clicks (7 to 0) and loads mapa. A _gameover button
		// with no fields set loads walk.
		G.clicks = 7;
		Engine.Click(boton);
		Assert.Equal(0, G.clicks);
		Assert.Equal("mapa", Application.loadedLevelName);
		GameObject otra = Engine.Enter(Objeto(null, "otra", typeof(BoxCollider2D), typeof(_gameover)));
		Engine.Click(otra);
		Assert.Equal("walk", Application.loadedLevelName);
	}

	[Fact]
	public void ElAvisoDeValorarSaleUnaVezAlDiaHastaVotar()
	{
		GameObject gestor = Objeto(null, "lopasasbien", typeof(lopasasbienManager));
		Script<lopasasbienManager>(gestor).popup = Objeto(null, "valorar");
		Engine.Enter(gestor);
		Engine.Run(1);
		// A first run with nothing saved writes tiempovoto.txt and shows no popup.
		Assert.True(File.Exists(Path.Combine(carpeta, "tiempovoto.txt")));
		Assert.Null(GameObject.Find("valorar(Clone)"));

		int ahora = Script<lopasasbienManager>(gestor).DameTiempo();
		// Moving the stored time 86402 below DameTiempo makes the next manager show the popup.
		Guarda("tiempovoto.txt", (ahora - 86402).ToString());
		Engine.Enter(Engine.Build("otro", typeof(lopasasbienManager))).GetComponent<lopasasbienManager>().popup = Objeto(null, "valorar");
		Engine.Run(1);
		Assert.NotNull(GameObject.Find("valorar(Clone)"));

		GameObject tienda = Engine.Enter(Objeto(null, "votar", typeof(BoxCollider2D), typeof(boton_lopasasbien)));
		Script<boton_lopasasbien>(tienda).linkAndroid = "market://details?id=juego";
		Engine.Click(tienda);
		Assert.Equal("market://details?id=juego", Engine.openedUrls[0]);

		// The stored time is pushed back again, yet a manager built after the vote shows no popup.
		Guarda("tiempovoto.txt", (ahora - 86402).ToString());
		Object.Destroy(GameObject.Find("valorar(Clone)"));
		Engine.Run(1);
		Engine.Enter(Engine.Build("tercero", typeof(lopasasbienManager))).GetComponent<lopasasbienManager>().popup = Objeto(null, "valorar");
		Engine.Run(1);
		Assert.Null(GameObject.Find("valorar(Clone)"));
	}

	[Fact]
	public void LosOtrosJuegosRotanCadaCuatroSegundosYAbrenElEnlaceMostrado()
	{
		GameObject banner = Engine.Enter(Objeto(null, "banner", typeof(MeshRenderer), typeof(load_banner)));
		GameObject juegos = Objeto(null, "juegos", typeof(BoxCollider2D), typeof(boton_descargarJuego));
		boton_descargarJuego d = Script<boton_descargarJuego>(juegos);
		d.img = new[] { Objeto(juegos, "a", typeof(MeshRenderer)), Objeto(juegos, "b", typeof(MeshRenderer)), Objeto(juegos, "c", typeof(MeshRenderer)) };
		d.linkAndroid = new[] { "enlace-a", "enlace-b", "enlace-c" };
		Engine.Enter(juegos);
		Engine.Run(2);
		// Four seconds after the starting selection, it has moved on by one modulo 3 (for example
		// 2 to 0); the new image is shown and the old one hidden.
		int primero = d.selected;
		Engine.RunSeconds(4);
		Assert.Equal((primero + 1) % 3, d.selected);
		Assert.True(d.img[d.selected].renderer.enabled);
		Assert.False(d.img[primero].renderer.enabled);
		// A click opens the link of the game shown. The banner's material has no texture, and
		// Engine logged no errors.
		Engine.Click(juegos);
		Assert.Equal(d.linkAndroid[d.selected], Engine.openedUrls[0]);
		Assert.Null(banner.renderer.material.mainTexture);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void LaTeclaAtrasVuelveDelMapaAlMenuYDesdeElMenuSale()
	{
		Arranca();
		Engine.Open("mapa");
		// Escape in mapa loads menu on the next frame. Escape in menu sets Engine.quit, and "end"
		// is the last logged event.
		Engine.PressKey(KeyCode.Escape);
		Engine.Frame();
		Assert.Equal("menu", Application.loadedLevelName);
		Engine.PressKey(KeyCode.Escape);
		Engine.Frame();
		Assert.True(Engine.quit);
		Assert.Equal("end", FlurryAgent.Instance.log[FlurryAgent.Instance.log.Count - 1]);
	}
}
