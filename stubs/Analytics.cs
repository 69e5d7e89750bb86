// Stand-in for the analytics service: prints each custom event and keeps them in order.
using System.Collections.Generic;
using UnityEngine;

public class Analytics {

	public static List<string> events = new List<string>();

	public static void SendEvent(string name) {
		Debug.Log("Analytics: " + name);
		events.Add(name);
	}
}
