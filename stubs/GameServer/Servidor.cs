// Stand-in for the game's server (a game's server is not rebuilt): a small HTTP server on a loopback
// address that keeps in memory the accounts with their names and friends (read at start from
// cuentas.txt), each account's record and the messages between friends, and answers FBManager's
// requests in plain text: '|' between records, '/' between fields, ',' in lists.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

public class Servidor
{
	class Cuenta { public string nombre, registro; public List<string> amigos = new List<string>(); }
	class Mensaje { public int id; public string de, para, texto; }

	readonly Dictionary<string, Cuenta> cuentas = new Dictionary<string, Cuenta>();
	readonly List<Mensaje> mensajes = new List<Mensaje>();
	readonly HttpListener oyente = new HttpListener();
	int ultimo;

	/// <summary>Accounts as "id/name/friend,friend" records; friendship goes both ways.</summary>
	public Servidor(string datos)
	{
		foreach (string r in datos.Split('|', StringSplitOptions.RemoveEmptyEntries))
		{
			string[] f = r.Trim().Split('/');
			Alta(f[0]).nombre = f[1];
			foreach (string amigo in f[2].Split(',', StringSplitOptions.RemoveEmptyEntries))
			{
				if (!Alta(f[0]).amigos.Contains(amigo)) Alta(f[0]).amigos.Add(amigo);
				if (!Alta(amigo).amigos.Contains(f[0])) Alta(amigo).amigos.Add(f[0]);
			}
		}
	}

	Cuenta Alta(string id)
	{
		Cuenta c;
		if (!cuentas.TryGetValue(id, out c)) cuentas[id] = c = new Cuenta { nombre = id };
		return c;
	}

	public void Start(int puerto)
	{
		oyente.Prefixes.Add("http://127.0.0.1:" + puerto + "/");
		oyente.Start();
		new Thread(Atiende) { IsBackground = true }.Start();
	}

	public void Stop() { oyente.Close(); }

	void Atiende()
	{
		while (oyente.IsListening)
		{
			HttpListenerContext ctx;
			try { ctx = oyente.GetContext(); } catch (Exception) { return; }
			string respuesta;
			lock (this) respuesta = Responde(ctx.Request.Url.AbsolutePath.Trim('/'), ctx.Request.QueryString);
			if (respuesta == null) { ctx.Response.StatusCode = 404; respuesta = "unknown"; }
			byte[] bytes = Encoding.UTF8.GetBytes(respuesta);
			ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
			ctx.Response.Close();
		}
	}

	/// <summary>The answer to one request, or null for an unknown account or request.</summary>
	public string Responde(string peticion, NameValueCollection q)
	{
		Cuenta c;
		switch (peticion)
		{
			case "player":
				if (!cuentas.TryGetValue(q["id"], out c)) return null;
				return "name=" + c.nombre + (c.registro == null ? "" : "/" + c.registro);
			case "save":
				if (!cuentas.TryGetValue(q["id"], out c)) return null;
				c.registro = q["record"];
				return "ok";
			case "friends":
				if (!cuentas.TryGetValue(q["id"], out c)) return null;
				string nivel = q["level"];
				var lista = c.amigos.Select(a => Fila(a, nivel)).ToList();
				if (nivel != null) lista = lista.Append(Fila(q["id"], nivel)).OrderByDescending(f => long.Parse(f[3])).ToList();
				return string.Join("|", lista.Select(f => string.Join("/", f)));
			case "send":
				mensajes.Add(new Mensaje { id = ++ultimo, de = q["from"], para = q["to"], texto = q["text"] });
				return "ok";
			case "messages":
				return string.Join("|", mensajes.Where(m => m.para == q["id"]).Select(m => m.id + "/" + m.de + "/" + m.texto));
			case "delete":
				mensajes.RemoveAll(m => m.id.ToString() == q["id"]);
				return "ok";
		}
		return null;
	}

	/// <summary>An account's id, name, current level and score on the level ("0" when it has none).</summary>
	string[] Fila(string id, string nivel)
	{
		Cuenta c = Alta(id);
		string level = Campo(c.registro, "level") ?? "1";
		string[] scores = (Campo(c.registro, "scores") ?? "").Split(',');
		int n;
		string score = nivel != null && int.TryParse(nivel, out n) && n < scores.Length && scores[n] != "" ? scores[n] : "0";
		return new[] { id, c.nombre, level, score };
	}

	static string Campo(string registro, string clave)
	{
		if (registro == null) return null;
		foreach (string campo in registro.Split('/'))
			if (campo.StartsWith(clave + "=")) return campo.Substring(clave.Length + 1);
		return null;
	}

	/// <summary>Starts on the given port (8090 by default) with the accounts of the given file (cuentas.txt beside it).</summary>
	public static void Main(string[] args)
	{
		int puerto = args.Length > 0 ? int.Parse(args[0]) : 8090;
		string datos = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "cuentas.txt");
		var s = new Servidor(File.ReadAllText(datos));
		s.Start(puerto);
		Console.WriteLine("GameServer on http://127.0.0.1:" + puerto + "/");
		Thread.Sleep(Timeout.Infinite);
	}
}
