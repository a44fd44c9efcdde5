// Stand-in for the Google Analytics plug-in (GoogleAnalyticsV4), which no registry serves. A plain
// stand-in: each hit is printed as a log line instead of being sent.
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour
{
	public static GoogleAnalyticsV4 instance;

	void Awake() { instance = this; }

	public void LogScreen(AppViewHitBuilder builder) { Debug.Log("Analytics screen: " + builder.screenName); }
	public void LogEvent(EventHitBuilder builder) { Debug.Log("Analytics event: " + builder.category + " / " + builder.action); }
}

public class AppViewHitBuilder
{
	internal string screenName;
	public AppViewHitBuilder SetScreenName(string screenName) { this.screenName = screenName; return this; }
}

public class EventHitBuilder
{
	internal string category, action;
	public EventHitBuilder SetEventCategory(string category) { this.category = category; return this; }
	public EventHitBuilder SetEventAction(string action) { this.action = action; return this; }
}

