// Stand-in for the Chartboost, Unity Ads, AdColony, PlayHaven and Vungle SDKs: an ad requested for a
// placement is ready from the next frame, showing it uses it up, and every show is kept in order.
using System.Collections.Generic;
using UnityEngine;

public class AdNetwork
{
	public static AdNetwork Chartboost = new AdNetwork("Chartboost");
	public static AdNetwork UnityAds = new AdNetwork("Unity Ads");
	public static AdNetwork AdColony = new AdNetwork("AdColony");
	public static AdNetwork PlayHaven = new AdNetwork("PlayHaven");
	public static AdNetwork Vungle = new AdNetwork("Vungle");

	/// <summary>Every ad shown by any network, as "network placement", e.g. "Chartboost interstitial".</summary>
	public static List<string> shown = new List<string>();

	public string name;
	HashSet<string> ready = new HashSet<string>();

	public AdNetwork(string name)
	{
		this.name = name;
	}

	public void Request(string placement)
	{
		Debug.Log(name + " request: " + placement);
		Engine.Queue(() => ready.Add(placement));
	}

	public bool IsReady(string placement)
	{
		return ready.Contains(placement);
	}

	public void Show(string placement)
	{
		Debug.Log(name + " shows: " + placement);
		ready.Remove(placement);
		shown.Add(name + " " + placement);
	}
}
