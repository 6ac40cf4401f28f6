/*
 * Holds game-wide state in static fields that every scene reads and writes: settings, login flags,
 * level objectives, the current attempt's counters, power-up ids and the character rotation.
 * resetGlobals clears an attempt's counters, DameTiempo gives a seconds count for timers, and
 * GetPJ picks the next character path by cycling through the available packs.
 */
using System;
using UnityEngine;

[Serializable]
public class G : MonoBehaviour
{
	[NonSerialized] public static String _idioma = "ES";
	[NonSerialized] public static bool _sonido = true;
	[NonSerialized] public static bool _musica = true;
	[NonSerialized] public static bool _cambio = false;
	[NonSerialized] public static bool _notificacion_vidas = true;
	[NonSerialized] public static bool _notificacion_etb = false;
	[NonSerialized] public static bool _notificacion_mision = false;
	[NonSerialized] public static bool _autoLogin =false;
	[NonSerialized] public static bool _playerLogged =false;
	[NonSerialized] public static bool _messagesListed =false;
	[NonSerialized] public static bool _manualLogin =false;
	[NonSerialized] public static bool _infoLoaded =false;
	[NonSerialized] public static string _banner_url_ios="https://itunes.apple.com/us/app/the-rivers-of-alice/id724594491";
	[NonSerialized] public static string _banner_url_android="market://details?id=com.example.losriosdealice";
	[NonSerialized] public static string _banner_image="";
	[NonSerialized] public static String _semana;

	[NonSerialized] public static long _player_horaVidas = 123;
	[NonSerialized] public static int _vidas_max =100;
	[NonSerialized] public static bool _playerMapLoaded = false;

	[NonSerialized] public static bool _endLevel = false;
	[NonSerialized] public static bool _fracaso = false;
	[NonSerialized] public static int _num_levels = 66;
	[NonSerialized] public static UnityScript.Lang.Array _levelObjetiveTypeArray = new UnityScript.Lang.Array();
	[NonSerialized] public static UnityScript.Lang.Array _levelObjetiveValueArray = new UnityScript.Lang.Array();
	[NonSerialized] public static UnityScript.Lang.Array _levelObjetiveParArray = new UnityScript.Lang.Array();
	[NonSerialized] public static UnityScript.Lang.Array _levelScenesArray = new UnityScript.Lang.Array();
	[NonSerialized] public static string _selectedLevel = "1";
	[NonSerialized] public static bool fakeGame = false;
	[NonSerialized] public static int clicks = 0;
	[NonSerialized] public static float time = 0;
	[NonSerialized] public static int deaths = 0;
	[NonSerialized] public static int coins = 0;
	[NonSerialized] public static int levelScore = 0;
	[NonSerialized] public static int levelStars = 0;

	/// <summary>
	/// Power-up ids from 1 to 9; each also serves as an index into _tokensName.
	/// </summary>
	[NonSerialized] public static int _token_tiempo_1_2 = 1;
	[NonSerialized] public static int _token_click_1_2 = 2;
	[NonSerialized] public static int _token_burbuja = 3;
	[NonSerialized] public static int _token_salto = 4;
	[NonSerialized] public static int _token_tiempo_15 = 5;
	[NonSerialized] public static int _token_click_10 = 6;
	[NonSerialized] public static int _token_personajes_5 = 7;
	[NonSerialized] public static int _token_proteccion = 8;
	[NonSerialized] public static int _token_saltar_pantalla = 9;

	[NonSerialized] public static UnityScript.Lang.Array _tokenInUseArray = new UnityScript.Lang.Array();
	[NonSerialized] public static UnityScript.Lang.Array _levelATokens = new UnityScript.Lang.Array();
	[NonSerialized] public static UnityScript.Lang.Array _levelBTokens = new UnityScript.Lang.Array();
	/// <summary>
	/// Index 0 is empty so each id above reads its own name, e.g. _token_burbuja = 3 gives
	/// "comodin_burbuja".
	/// </summary>
	[NonSerialized] public static string[] _tokensName = new string[]{"", "comodin_tiempo_1_2", "comodin_click_1_2", "comodin_burbuja", "comodin_salto", "comodin_tiempo_15", "comodin_click_10", "comodin_personajes_5", "comodin_proteccion", "comodin_saltar_pantalla"};
	[NonSerialized] public static string pj_path = string.Empty;
	/// <summary>
	/// Per-pack number of the last character used; -1 makes the first pick in a pack 0.
	/// </summary>
	[NonSerialized] public static int[] pj_n = new int[]{-1,-1,-1,-1};
	/// <summary>
	/// Highest character number per pack; a counter past it wraps to 0, so pack 1 cycles 0 to 14.
	/// </summary>
	[NonSerialized] public static int[] pj_n_max = new int[]{999,14,9,9};
	[NonSerialized] public static bool[] pj_pack_available = new bool[] { true, false, false, false };
	/// <summary>
	/// Starts at the last pack index, 3; pj_n must be declared above this field, since static
	/// initializers run in order.
	/// </summary>
	[NonSerialized] public static int pj_pack = (pj_n as Array).Length - 1;
	/// <summary>
	/// When set, the next GetPJ call picks a new character instead of returning the cached one.
	/// </summary>
	[NonSerialized] public static bool pj_die = false;

	public static void SetIdioma(){
		_idioma = Application.systemLanguage.ToString();
	}
	/// <summary>
	/// Clears one attempt's counters and end flags; levelScore and levelStars keep their values.
	/// </summary>
	public static void resetGlobals() {
		print (">>>>>>>>>>>>>>>>>>>>>> RESET SCOREBOARD");
		clicks = 0;
		time = 0;
		deaths = 0;
		coins = 0;
		_endLevel = false;
		_fracaso = false;
	}
	/// <summary>
	/// Seconds from the local clock, counted by the calendar, so values compare as real elapsed
	/// time across months and years. E.g. one minute later adds exactly 60.
	/// </summary>
	public static double DameTiempo(){
		var anio = DateTime.Now.Year;
		double _valor0a = anio;
		var mes = DateTime.Now.Month;
		double _valor1a = mes;
		var dia = DateTime.Now.Day;
		double _valor2a = dia;
		var hora = DateTime.Now.Hour;
		double _valor3a = hora;
		var minuto = DateTime.Now.Minute;
		double _valor4a = minuto;
		var segundo = DateTime.Now.Second;
		double _valor5a = segundo;
        // The year and the month count the calendar's days before them (year 2014 starts at about
        // 6.35e10); double keeps this exact, while an int cast of the total overflows.
        _valor0a = (new DateTime(anio, 1, 1) - DateTime.MinValue).TotalSeconds;
        // E.g. for March in a non-leap year, March 1 is day 60, giving 59 * 86400 = 5097600
        // seconds.
        _valor1a = (new DateTime(anio, mes, 1).DayOfYear - 1) * 24 * 60 * 60;
        // The day is not reduced by one; that constant offset cancels when two values are
        // subtracted.
        _valor2a = (_valor2a * 24 * 60 * 60);
        _valor3a = (_valor3a * 60 * 60);
        _valor4a = (_valor4a * 60);
		return _valor0a+_valor1a+_valor2a+_valor3a+_valor4a+_valor5a;
	}
	/// <summary>
	/// Returns the cached path unless pj_die is set or none was picked yet; then it walks packs
	/// downward from pj_pack, wrapping to the last, until an available one is found.
	/// </summary>
	public static string GetPJ(){
		if (pj_die || pj_path == string.Empty) {
			pj_die = false;
			string _path = string.Empty;
			while (_path == string.Empty) {
				// With the defaults, packs 3, 2 and 1 are skipped, and pack 0 advances from -1 to
				// 0, yielding "pjs/pack0/0".
				if (pj_pack_available [pj_pack]) {
					pj_n [pj_pack]++;
					if (pj_n [pj_pack] > pj_n_max [pj_pack])
						pj_n [pj_pack] = 0;
					_path = "pjs/pack" + pj_pack + "/" + pj_n [pj_pack];
				}
				// pj_pack moves down even after a hit, so the next pick starts one pack lower;
				// from 0 it wraps to 3.
				pj_pack--;
				if (pj_pack < 0)
					pj_pack = (pj_n as Array).Length - 1;
			}
			pj_path = _path;
		}
		print(pj_path);
		return pj_path;
	}
}
