// Stand-in for the Unity engine's runtime services (UnityEngine.dll): application, time, input,
// resources, downloads and the log, as the game's scripts use them. Engine.cs sets what the host decides.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Http;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public enum KeyCode { None, Escape }

	public enum SystemLanguage { Unknown, English, Spanish, French, German, Italian, Portuguese, Catalan, Basque, Dutch, Russian, Japanese, Chinese, Korean }

	public static class Application
	{
		/// <summary>The save folder, a setting of the host.</summary>
		public static string persistentDataPath { get { return Engine.persistentDataPath; } }
		public static string loadedLevelName { get { return Engine.levelName; } }
		/// <summary>The machine's language, from its culture.</summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				var names = new Dictionary<string, SystemLanguage> {
					{ "en", SystemLanguage.English }, { "es", SystemLanguage.Spanish }, { "fr", SystemLanguage.French },
					{ "de", SystemLanguage.German }, { "it", SystemLanguage.Italian }, { "pt", SystemLanguage.Portuguese },
					{ "ca", SystemLanguage.Catalan }, { "eu", SystemLanguage.Basque }, { "nl", SystemLanguage.Dutch },
					{ "ru", SystemLanguage.Russian }, { "ja", SystemLanguage.Japanese }, { "zh", SystemLanguage.Chinese },
					{ "ko", SystemLanguage.Korean } };
				SystemLanguage l;
				return names.TryGetValue(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName, out l) ? l : SystemLanguage.Unknown;
			}
		}
		/// <summary>Loads the scene at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.levelToLoad = name; }
		/// <summary>Records the address and prints it; nothing is opened here.</summary>
		public static void OpenURL(string url) { Engine.openedUrls.Add(url); Debug.Log("OpenURL " + url); }
		/// <summary>Ends the host's loop at the end of the frame.</summary>
		public static void Quit() { Engine.quitting = true; }
	}

	public static class Time
	{
		/// <summary>Every frame lasts the same, so runs repeat.</summary>
		public const float deltaTime = 0.02f;
		public static float time { get; internal set; }
	}

	public static class Input
	{
		internal static bool down, held, up;
		internal static KeyCode keyDown;
		public static Vector3 mousePosition;
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetKeyDown(KeyCode key) { return key == keyDown; }
	}

	public static class Resources
	{
		public static Object Load(string path) { return Load(path, typeof(Object)); }
		/// <summary>
		/// Text files under the Resources folder load as TextAsset. The art is not there: a texture or an
		/// audio clip loads as a blank placeholder named by its path.
		/// </summary>
		public static Object Load(string path, Type type)
		{
			string file = Path.Combine(Engine.resourcesPath, path + ".txt");
			if (type.IsAssignableFrom(typeof(TextAsset)) && File.Exists(file)) return new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file) };
			if (type.IsAssignableFrom(typeof(Texture2D))) return new Texture2D { name = path };
			if (type.IsAssignableFrom(typeof(AudioClip))) return new AudioClip { name = path };
			return null;
		}
		/// <summary>The scene objects' components of the type, inactive ones too; the stand-in holds no assets.</summary>
		public static Object[] FindObjectsOfTypeAll(Type type) { return Object.FindObjectsOfType(type, Engine.objects); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>
	/// A GET to a loopback address, made at once; any other host answers with an error without
	/// sending anything, since these machines have no network.
	/// </summary>
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		public string url { get; private set; }
		public string text { get; private set; }
		public string error { get; private set; }
		public byte[] bytes { get; private set; }
		public bool isDone { get { return true; } }
		public Texture2D texture { get { return error == null && bytes != null && bytes.Length > 0 ? new Texture2D { bytes = bytes, name = url } : null; } }

		public WWW(string url)
		{
			this.url = url;
			Uri uri;
			if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || !uri.IsLoopback)
			{
				error = "no network: " + url;
				return;
			}
			try
			{
				HttpResponseMessage answer = client.GetAsync(uri).GetAwaiter().GetResult();
				bytes = answer.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
				text = System.Text.Encoding.UTF8.GetString(bytes);
				if (!answer.IsSuccessStatusCode) error = (int)answer.StatusCode + " " + answer.ReasonPhrase;
			}
			catch (Exception e)
			{
				error = e.Message;
			}
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.log.WriteLine(message); }
	}
}
