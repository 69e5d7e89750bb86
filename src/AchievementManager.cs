/*
 * Stores achievement unlocks as PlayerPrefs ints under "achievement" plus the enum name, such as
 * achievementWINKNOCKOUT, where 1 means unlocked.
 */
using UnityEngine;

public class AchievementManager {

	public enum AchievementNames { WINKNOCKOUT }

	public static bool IsAchievementUnlock(AchievementNames achievement)
	{
		return PlayerPrefs.GetInt("achievement" + achievement, 0) == 1;
	}

	public static void UnlockAchievement(AchievementNames achievement)
	{
		PlayerPrefs.SetInt("achievement" + achievement, 1);
	}
}
