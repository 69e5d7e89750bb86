/*
 * Shows a dialog with one message, whose text and close-button visibility come from static fields
 * set before the prefab is instantiated; Start copies them once. Confirm and cancel first raise
 * their static events and then destroy the dialog's whole root, while close destroys it without
 * raising anything. Nothing here unsubscribes the handlers, so they remain attached after the
 * dialog is gone.
 */
using UnityEngine;

/// <summary>
/// On SubMenus/AlertDialog: the caller sets the text and its handlers before opening it.
/// </summary>
public class AlertDialogManager : MonoBehaviour {

	public delegate void OnClickEvent();
	public static event OnClickEvent AlertDialogConfirmButtonClicked;
	public static event OnClickEvent AlertDialogCancelButtonClicked;

	public static string descriptionText;
	public static bool enableCloseButton;

	public UILabel descriptionLabel;
	public GameObject closeButton;

	void Start()
	{
		descriptionLabel.text = descriptionText;
		closeButton.SetActive(enableCloseButton);
	}

	public void confirmButtonClicked()
	{
		if (AlertDialogConfirmButtonClicked != null)
			AlertDialogConfirmButtonClicked();
		Destroy(transform.root.gameObject);
	}

	public void cancelButtonClicked()
	{
		if (AlertDialogCancelButtonClicked != null)
			AlertDialogCancelButtonClicked();
		Destroy(transform.root.gameObject);
	}

	public void closeButtonClicked()
	{
		Destroy(transform.root.gameObject);
	}
}
