/*
 * When the Menu scene starts, this applies the saved sound setting to the global volume and
 * instantiates the menu prefab that the static state names. Because state is static, a value set
 * before the Menu scene loads decides which menu opens; it starts as MAIN_MENU. SETTING_MENU is
 * the one state that opens two prefabs.
 */
using UnityEngine;

/// <summary>
/// On the MenuManager object of scene "Menu": opens the menu that state names.
/// </summary>
public class MenuManager : MonoBehaviour {

	public enum MenuState { MAIN_MENU, SELECTION_MENU, TEAM_SELECTION_MENU, STADIUM_SELECTION_MENU, STORE_MENU, SETTING_MENU, ACHIEVEMENT_MENU, VERSUS_MENU }

	public static MenuState state = MenuState.MAIN_MENU;
	public static MenuState previousState;

	void Start()
	{
		// Applying the volume here means the saved setting takes effect on every Menu load, not
		// only when it is toggled.
		AudioListener.volume = ControllerScript.isSoundOn() ? 1 : 0;
		switch (state) {
		case MenuState.MAIN_MENU:
			Instantiate(Resources.Load("Menus/MainMenu"));
			break;
		case MenuState.SELECTION_MENU:
			Instantiate(Resources.Load("Menus/SelectionMenu"));
			break;
		case MenuState.TEAM_SELECTION_MENU:
			Instantiate(Resources.Load("Menus/TeamSelectMenu"));
			break;
		case MenuState.STADIUM_SELECTION_MENU:
			Instantiate(Resources.Load("Menus/StadiumSelectMenu"));
			break;
		case MenuState.STORE_MENU:
			Instantiate(Resources.Load("Menus/StoreMenu"));
			break;
		case MenuState.SETTING_MENU:
			// Settings opens over the main menu.
			Instantiate(Resources.Load("SubMenus/SettingsMenu"));
			Instantiate(Resources.Load("Menus/MainMenu"));
			break;
		case MenuState.ACHIEVEMENT_MENU:
			Instantiate(Resources.Load("Menus/PlayerAchievementsMenu"));
			break;
		case MenuState.VERSUS_MENU:
			Instantiate(Resources.Load("Menus/VersusMenu"));
			break;
		}
	}

	/// <summary>
	/// Uses iTween to grow the widget from zero scale back to its current scale, so the widget must
	/// already have its final scale when this is called.
	/// </summary>
	public static void setVisibleAnimated(GameObject widget)
	{
		iTween.ScaleFrom(widget, iTween.Hash("x", 0, "y", 0, "z", 0, "Time", 0.5f));
	}
}
