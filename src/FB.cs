/*
 * Simulates timed requests as step machines that share one string state and one tick counter, and
 * each call advances at most one step. A caller repeats a method, for example once per frame,
 * until it returns true, and every state change is written to the log. Every sequence starts from
 * "wait" and ends there, so one must finish before another can start.
 */
using System;
using UnityEngine;

[Serializable]
public class FB : UnityEngine.MonoBehaviour
{
	[NonSerialized]
	public static bool autoLogin;
	[NonSerialized]
	public static string state = "wait";
	[NonSerialized]
	public static int cont;

	/// <summary>
	/// From "wait" the first call only enters loginInProgress, and each of the six timed stages
	/// then takes 121 calls, so true comes on call 1 + 6 × 121 = 727.
	/// </summary>
	public static bool connect()
	{
		string currentState = state;
		if (currentState == "wait")
		{
			state = "loginInProgress";
			print(state);
		}
		else if (currentState == "loginInProgress")
		{
			// Calls made with cont from 0 through 119 only count; the call that finds 120 moves
			// on.
			if (cont < 120)
			{
				cont++;
			}
			else
			{
				cont = 0;
				state = "loginOK";
				print(state);
			}
		}
		else if (currentState == "loginOK")
		{
			if (cont < 120)
			{
				cont++;
			}
			else
			{
				cont = 0;
				state = "graphMeInProgress";
				print(state);
			}
		}
		else if (currentState == "graphMeInProgress")
		{
			if (cont < 120)
			{
				cont++;
			}
			else
			{
				cont = 0;
				state = "graphMeOK";
				print(state);
			}
		}
		else if (currentState == "graphMeOK")
		{
			if (cont < 120)
			{
				cont++;
			}
			else
			{
				cont = 0;
				state = "graphFriendsInProgress";
				print(state);
			}
		}
		else if (currentState == "graphFriendsInProgress")
		{
			if (cont < 120)
			{
				cont++;
			}
			else
			{
				cont = 0;
				state = "graphFriendsOK";
				print(state);
			}
		}
		else if (currentState == "graphFriendsOK")
		{
			if (cont < 120)
			{
				cont++;
			}
			else
			{
				cont = 0;
				state = "wait";
				print(state);
				return true;
			}
		}
		// Reached while waiting, mid-stage, or when state holds another method's step, which this
		// method leaves untouched.
		return false;
	}

	/// <summary>
	/// There are two timed stages here, so true arrives on call 1 + 2 × 121 = 243; the three
	/// methods below behave the same way.
	/// </summary>
	public static bool getFriends()
	{
		string currentState = state;
		if (currentState == "wait")
		{
			state = "getFriendsInProgress";
			print(state);
		}
		else if (currentState == "getFriendsInProgress")
		{
			if (cont < 120)
			{
				cont++;
			}
			else
			{
				cont = 0;
				state = "getFriendsOK";
				print(state);
			}
		}
		else if (currentState == "getFriendsOK")
		{
			if (cont < 120)
			{
				cont++;
			}
			else
			{
				cont = 0;
				state = "wait";
				print(state);
				return true;
			}
		}
		return false;
	}

	public static bool getPlayer()
	{
		string currentState = state;
		if (currentState == "wait")
		{
			state = "getPlayerInProgress";
			print(state);
		}
		else if (currentState == "getPlayerInProgress")
		{
			if (cont < 120)
			{
				cont++;
			}
			else
			{
				cont = 0;
				state = "getPlayerOK";
				print(state);
			}
		}
		else if (currentState == "getPlayerOK")
		{
			if (cont < 120)
			{
				cont++;
			}
			else
			{
				cont = 0;
				state = "wait";
				print(state);
				return true;
			}
		}
		return false;
	}

	public static bool updatePlayer()
	{
		string currentState = state;
		if (currentState == "wait")
		{
			state = "updatePlayerInProgress";
			print(state);
		}
		else if (currentState == "updatePlayerInProgress")
		{
			if (cont < 120)
			{
				cont++;
			}
			else
			{
				cont = 0;
				state = "updatePlayerOK";
				print(state);
			}
		}
		else if (currentState == "updatePlayerOK")
		{
			if (cont < 120)
			{
				cont++;
			}
			else
			{
				cont = 0;
				state = "wait";
				print(state);
				return true;
			}
		}
		return false;
	}

	public static bool updatePlayerLives()
	{
		string currentState = state;
		if (currentState == "wait")
		{
			state = "updatePlayerLivesInProgress";
			print(state);
		}
		else if (currentState == "updatePlayerLivesInProgress")
		{
			if (cont < 120)
			{
				cont++;
			}
			else
			{
				cont = 0;
				state = "updatePlayerLivesOK";
				print(state);
			}
		}
		else if (currentState == "updatePlayerLivesOK")
		{
			if (cont < 120)
			{
				cont++;
			}
			else
			{
				cont = 0;
				state = "wait";
				print(state);
				return true;
			}
		}
		return false;
	}

}
