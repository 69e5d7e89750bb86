using UnityEngine;

/// <summary>
/// On SubMenus/Toast: shows message and closes itself after two seconds.
/// </summary>
public class ToastDialogManager : MonoBehaviour {

	public static string message;

	public UILabel messageLabel;

	void Start()
	{
		messageLabel.text = message;
		Invoke("closeToast", 2f);
	}

	void closeToast()
	{
		Destroy(transform.root.gameObject);
	}
}
