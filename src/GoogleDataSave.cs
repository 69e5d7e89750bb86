using UnityEngine;

/// <summary>
/// Opens the game's Facebook page.
/// </summary>
public class GoogleDataSave {

	public const string facebookPageUrl = "https://www.facebook.com/";

	public static void OpenFacebookPage() {
		Application.OpenURL(facebookPageUrl);
	}
}
