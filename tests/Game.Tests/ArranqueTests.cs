using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Start-up and language.</summary>
public class ArranqueTests : Prueba
{
	[Fact]
	public void ElArranqueLlegaAlMenuConLosGestoresVivos()
	{
		Arranca();
		Engine.Run(5);
		foreach (string gestor in new[] { "facebookManager", "musicManager", "timeManager", "InappManager", "flurryManager", "androidButtonsManager" })
			Assert.NotNull(GameObject.Find(gestor));
		Assert.Null(GameObject.Find("intro"));
		Assert.Equal("start ", FlurryAgent.Instance.log[0]);
		Assert.Equal(G._vidas_max.ToString(), FBM._lives);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void SinTextoDelIdiomaDelSistemaSeGuardaElEspanol()
	{
		Arranca();
		Assert.Equal("Spanish", Lee("idioma.txt"));
		Assert.Equal("Tiempo", T.Find("*marcadortiempo"));
		Assert.Equal("*desconocida", T.Find("*desconocida"));
	}

	[Fact]
	public void ElIdiomaGuardadoSeCargaYElBotonLoCambiaYRecargaElMenu()
	{
		Guarda("idioma.txt", "English");
		Arranca();
		GameObject etiqueta = Engine.Build("etiqueta", typeof(TextMesh), typeof(ponTexto));
		etiqueta.GetComponent<TextMesh>().text = "*marcadorlleno";
		etiqueta.GetComponent<ponTexto>().sombra = Engine.Build(etiqueta, "sombra", typeof(TextMesh)).GetComponent<TextMesh>();
		GameObject boton = Engine.Build("idioma", typeof(BoxCollider2D), typeof(BotonIdioma));
		BotonIdioma b = boton.GetComponent<BotonIdioma>();
		b.files = new[] { "Spanish", "English" };
		b.idiomas = new[] { "Español", "English" };
		b.texto = Engine.Build(boton, "texto", typeof(TextMesh)).GetComponent<TextMesh>();
		GameObject cerrar = Engine.Build("cerrar", typeof(BoxCollider2D), typeof(boton_cerrarAjustes));
		cerrar.GetComponent<boton_cerrarAjustes>().panel = Engine.Build("panel", typeof(popup_inOut));
		Engine.Enter(etiqueta); Engine.Enter(boton); Engine.Enter(cerrar);
		Engine.Run(2);
		Assert.Equal("Full", etiqueta.GetComponent<TextMesh>().text);
		Assert.Equal("English", b.texto.text);

		Engine.Click(boton);
		Assert.Equal("Español", b.texto.text);
		Assert.Equal("Spanish", Lee("idioma.txt"));
		Assert.Equal("Lleno", T.Find("*marcadorlleno"));

		Engine.Click(cerrar);
		Assert.Null(GameObject.Find("idioma"));
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.False(G._cambio);
	}
}
