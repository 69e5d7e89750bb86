using UnityEngine;

/// <summary>
/// On Menus/CountrySelectionMenu; the map menu sets selectedMapNumber right after opening it.
/// </summary>
public class LevelSelectionManager : MonoBehaviour {

	public static LevelSelectionManager instance;
	public int selectedMapNumber;

	void Awake()
	{
		instance = this;
	}
}
