using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game anew: an empty scene, its own save folder, and the game's static state as
/// a fresh start leaves it.
/// </summary>
public abstract class Prueba : IDisposable
{
	protected readonly string carpeta = Path.Combine(Path.GetTempPath(), "prueba-" + Guid.NewGuid());

	protected Prueba()
	{
		Engine.Reset();
		Engine.log = TextWriter.Null;
		Directory.CreateDirectory(carpeta);
		Engine.persistentDataPath = carpeta;
		foreach (Type t in new[] { typeof(G), typeof(T), typeof(FB) }) t.TypeInitializer.Invoke(null, null);
		FlurryAgent.Instance.log.Clear();
		IAP.Clear();
		CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
	}

	public void Dispose() { Directory.Delete(carpeta, true); }

	protected static FBManager FBM { get { return GameObject.Find("facebookManager").GetComponent<FBManager>(); } }

	/// <summary>The first scene, run until the menu is loaded.</summary>
	protected static void Arranca()
	{
		Program.PrimeraEscena();
		Assert.True(Engine.RunUntil(() => Application.loadedLevelName == "menu", 1000));
	}

	protected void Guarda(string fichero, string texto) { File.WriteAllText(Path.Combine(carpeta, fichero), texto); }
	protected string Lee(string fichero) { return File.ReadAllText(Path.Combine(carpeta, fichero)); }
}
