using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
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

	/// <summary>The game's static fields as a fresh start leaves them, taken before any test runs.</summary>
	static readonly Dictionary<FieldInfo, object> iniciales = new Dictionary<FieldInfo, object>();

	static Prueba()
	{
		foreach (Type t in new[] { typeof(G), typeof(T), typeof(FB) })
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral) iniciales[f] = Copia(f.GetValue(null));
	}

	static object Copia(object valor)
	{
		if (valor is UnityScript.Lang.Array) return new UnityScript.Lang.Array(((IEnumerable)valor).Cast<object>().ToArray());
		if (valor is Array) return ((Array)valor).Clone();
		return valor;
	}

	protected Prueba() { Dispositivo(carpeta); }

	/// <summary>A device with its own save folder: the game starts there anew.</summary>
	protected static void Dispositivo(string guardado)
	{
		Engine.Reset();
		Engine.log = Environment.GetEnvironmentVariable("GAME_LOG") != null ? Console.Out : TextWriter.Null;
		Directory.CreateDirectory(guardado);
		Engine.persistentDataPath = guardado;
		foreach (var inicial in iniciales) inicial.Key.SetValue(null, Copia(inicial.Value));
		FlurryAgent.Instance.log.Clear();
		IAP.Clear();
		CultureInfo.CurrentUICulture = CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("fr-FR");
	}

	/// <summary>No script may have thrown: Unity would only have logged it.</summary>
	public virtual void Dispose()
	{
		Directory.Delete(carpeta, true);
		Assert.Empty(Engine.errors);
	}

	protected static FBManager FBM { get { return GameObject.Find("facebookManager").GetComponent<FBManager>(); } }

	/// <summary>The first scene, run until the menu is loaded.</summary>
	protected static void Arranca(string servidor = "", string cuenta = "")
	{
		Program.PrimeraEscena(servidor, cuenta);
		Assert.True(Engine.RunUntil(() => Application.loadedLevelName == "menu", 1000));
	}

	protected void Guarda(string fichero, string texto) { File.WriteAllText(Path.Combine(carpeta, fichero), texto); }
	protected string Lee(string fichero) { return File.ReadAllText(Path.Combine(carpeta, fichero)); }
}
