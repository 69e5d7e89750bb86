/*
 * Purchase flags kept as PlayerPrefs ints, each reading 0 when unset. Ads show by default and stop
 * once turnOffAds stores 1 under adsTurnedOff.
 */
using UnityEngine;

/// <summary>
/// What the player has bought, kept in PlayerPrefs.
/// </summary>
public class StoreItemsManagerScript {

	public static bool isUnlimitedEnergyUnlocked()
	{
		return PlayerPrefs.GetInt("unlimitedEnergyUnlocked", 0) == 1;
	}

	public static void unlockUnlimitedEnergy()
	{
		PlayerPrefs.SetInt("unlimitedEnergyUnlocked", 1);
	}

	public static bool isPerfectSnatchUnlocked()
	{
		return PlayerPrefs.GetInt("perfectSnatchUnlocked", 0) == 1;
	}

	public static bool shouldDisplayAds()
	{
		return PlayerPrefs.GetInt("adsTurnedOff", 0) == 0;
	}

	public static void turnOffAds()
	{
		PlayerPrefs.SetInt("adsTurnedOff", 1);
	}
}
