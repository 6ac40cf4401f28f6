// Stand-in for the Flurry analytics agent (analytics is not rebuilt): it records and prints the session
// and the events the game gives it, and sends nothing anywhere.
using System.Collections.Generic;

public class FlurryAgent
{
	static readonly FlurryAgent instance = new FlurryAgent();
	public static FlurryAgent Instance { get { return instance; } }

	/// <summary>Everything the game told the agent, in order: "start KEY", "end", or the event's name.</summary>
	public readonly List<string> log = new List<string>();

	public void onStartSession(string apiKey) { Record("start " + apiKey); }
	public void onEndSession() { Record("end"); }
	public void logEvent(string eventName) { Record(eventName); }

	void Record(string entry)
	{
		log.Add(entry);
		UnityEngine.Debug.Log("FLURRY " + entry);
	}
}
