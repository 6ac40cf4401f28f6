using System.IO;
using UnityEngine;
using Xunit;
using static Escenas;

/// <summary>Purchases, the gift box and analytics.</summary>
public class TiendaTests : Prueba
{
	static GameObject Comprar(string producto, bool noConsumible = false)
	{
		GameObject b = Objeto(null, "comprar", typeof(BoxCollider2D), typeof(boton_comprar));
		Script<boton_comprar>(b).texto = Texto(b, "precio");
		Script<boton_comprar>(b).productId = producto;
		Script<boton_comprar>(b).noconsumable = noConsumible;
		return Engine.Enter(b);
	}

	[Fact]
	public void SoloUnaCompraPagadaDaVidasComodinesYPaquetes()
	{
		Arranca();
		Engine.RunSeconds(2.5f);
		GameObject vidas = Comprar("com.minovik.conquistador.vidas");
		GameObject burbuja = Comprar("com.minovik.conquistador.comodin_burbuja");
		GameObject pack = Comprar("com.minovik.conquistador.pack1", true);
		Engine.Frame();
		FBM._lives = "3";
		foreach (GameObject b in new[] { vidas, burbuja, pack }) Engine.Click(b);
		Assert.Equal("3", FBM._lives);
		Assert.Equal("0", FBM._tokensArray[G._token_burbuja]);
		Assert.False(G.pj_pack_available[1]);

		foreach (GameObject b in new[] { vidas, burbuja, pack }) IAP.MarkPaid(b.GetComponent<boton_comprar>().productId);
		foreach (GameObject b in new[] { vidas, burbuja, pack }) Engine.Click(b);
		Assert.Equal(G._vidas_max.ToString(), FBM._lives);
		Assert.Equal("6", FBM._tokensArray[G._token_burbuja]);
		Assert.Contains("lives=100/", Lee("jugador.txt"));
		Assert.Contains("tokens=0,0,0,6,", Lee("jugador.txt"));
		Assert.True(G.pj_pack_available[1]);
		Assert.True(File.Exists(Path.Combine(carpeta, "pack1.txt")));
		Assert.Equal("Comprado : com.minovik.conquistador.pack1", FlurryAgent.Instance.log[FlurryAgent.Instance.log.Count - 1]);
		GameObject otra = Comprar("com.minovik.conquistador.pack1", true);
		Engine.Frame();
		Assert.False(Script<boton_comprar>(otra).activo);

		Dispositivo(carpeta);
		Arranca();
		Engine.RunSeconds(2.5f);
		Assert.True(G.pj_pack_available[1]);
	}

	[Fact]
	public void RestaurarDesbloqueaLosPaquetesCompradosYLoDice()
	{
		Arranca();
		IAP.MarkBought("com.minovik.conquistador.pack2");
		GameObject restaurar = Engine.Enter(Objeto(null, "restaurar", typeof(BoxCollider2D), typeof(boton_restaurarCompra)));
		Engine.Click(restaurar);
		Assert.True(G.pj_pack_available[2]);
		Assert.False(G.pj_pack_available[3]);
		Assert.True(File.Exists(Path.Combine(carpeta, "pack2.txt")));
		Assert.NotNull(GameObject.Find("popupRestaurar(Clone)"));
	}

	/// <summary>The map with the gift box and its points, the box opening the draw popup.</summary>
	GameObject Caja()
	{
		Guarda("jugador.txt", "lives=100/level=5/tokens=0,2,2,2,2,0,0,0,0,0/scores=0,0,0,0,0,0,0/stars=0,0,0,0,0,0,0");
		Arranca();
		Mapa(6);
		GameObject mapa = GameObject.Find("mapa");
		for (int i = 1; i <= 3; i++) Objeto(mapa, "punto" + i).tag = "punto_caja";
		mapa.transform.Find("punto1").localPosition = new Vector3(200, -120, 0);
		mapa.transform.Find("punto2").localPosition = new Vector3(590, -170, 0);
		mapa.transform.Find("punto3").localPosition = new Vector3(900, -120, 0);
		Engine.Enter(mapa);
		GameObject caja = Objeto(null, "caja", typeof(BoxCollider2D), typeof(caja_sorteo));
		Script<caja_sorteo>(caja).sorteo_tiempoPorSorteo = 3600;
		GameObject popup = Popup("sorteo", typeof(load_random_token));
		load_random_token l = Script<load_random_token>(popup);
		l.token_text = Objeto(popup, "nombre", typeof(TextMesh));
		l.token_image = Objeto(popup, "imagen", typeof(MeshRenderer));
		l.boton_restaurar = Objeto(popup, "coger", typeof(BoxCollider2D), typeof(boton_sorte_updateTokens));
		Script<caja_sorteo>(caja).popup = popup;
		Engine.Enter(caja);
		Engine.Run(2);
		return caja;
	}

	[Fact]
	public void LaCajaDeRegaloSaleJuntoAlJugadorCuandoLeTocaYDaUnComodin()
	{
		Assert.False(Caja());
		Assert.InRange(double.Parse(Lee("sorteo_tiempo.txt")) - G.DameTiempo(), 3590, 3600);

		Guarda("sorteo_tiempo.txt", (G.DameTiempo() + 100).ToString());
		Dispositivo(carpeta);
		Assert.False(Caja());

		Guarda("sorteo_tiempo.txt", (G.DameTiempo() - 1).ToString());
		Dispositivo(carpeta);
		GameObject caja = Caja();
		Assert.Equal(new Vector3(590, -170, 0).ToString(), caja.transform.position.ToString());
		Engine.Click(caja);
		Assert.False(caja);
		Engine.Frame();
		Transform sorteo = GameObject.Find("sorteo(Clone)").transform;
		string nombre = sorteo.Find("nombre").GetComponent<TextMesh>().text;
		int comodin = System.Array.IndexOf(G._tokensName, nombre.Substring(1));
		Assert.InRange(comodin, 1, 4);
		Assert.Equal("Tokens/" + G._tokensName[comodin], sorteo.Find("imagen").renderer.material.mainTexture.name);
		Engine.Click(sorteo.Find("coger").gameObject);
		Assert.Equal("3", FBM._tokensArray[comodin]);
		Assert.Contains("tokens=", Lee("jugador.txt"));
	}

	[Fact]
	public void LaAnaliticaRecibeLaSesionYLosSucesos()
	{
		Arranca();
		GameObject.Find("flurryManager").GetComponent<FlurryManager>().LogEvent("menu");
		IAP.MarkPaid("com.minovik.conquistador.vidas");
		GameObject.Find("InappManager").GetComponent<inappManager>().PurchaseConsumable("com.minovik.conquistador.vidas");
		Application.Quit();
		Engine.Frame();
		Assert.Equal(new[] { "start ", "menu", "Comprado : com.minovik.conquistador.vidas", "end" }, FlurryAgent.Instance.log);
	}
}
