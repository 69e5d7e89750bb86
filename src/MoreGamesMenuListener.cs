/*
 * Runs a more-games and share panel: each button opens a link held in AdConstants or GameConstants
 * through Application.OpenURL, and Close removes the whole panel by destroying its root. On Start
 * the featured game tile is chosen from a number stored as text.
 */
using UnityEngine;

public class MoreGamesMenuListener : MonoBehaviour {

	public  UISprite moreGamesSprite;

	void Start(){
		MoreGamesFeatureSprite ();
	}

	void Update(){

	}

	public void Close(){
		Destroy (transform.root.gameObject);
	}

	public void FeatureGameClicked(){
		Application.OpenURL (AdConstants.moreGamesFeatureLink);
	}

	public void GameLink1Clicked(){
		Application.OpenURL (AdConstants.moreGamesLink1);
	}
	
	public void GameLink2Clicked(){
		Application.OpenURL (AdConstants.moreGamesLink2);
	}
	
	public void GameLink3Clicked(){
		Application.OpenURL (AdConstants.moreGamesLink3);
	}
	
	public void GameLink4Clicked(){
		Application.OpenURL (AdConstants.moreGamesLink4);
	}

	public void GameLink5Clicked(){
		Application.OpenURL (AdConstants.moreGamesLink5);
	}

	public void ShareFacebook(){
		Application.OpenURL (GameConstants.shareFacebook);
	}
	
	public void ShareTwitter(){
		Application.OpenURL (GameConstants.shareTwitter);
	}
	
	public void ShareGooglePlus(){
		Application.OpenURL (GameConstants.shareGooglePlus);
	}
	
	public void ShareWebsite(){
		Application.OpenURL (GameConstants.shareWebsite);
	}

	private void MoreGamesFeatureSprite(){
		// int.Parse throws if the stored text is not a whole number, which ends Start before any
		// sprite is set.
		int spriteNumber = int.Parse (AdConstants.moreGamesFeatureSprite);

		// Values 1 to 5 set both the shown sprite and the button's normal sprite, so the picture
		// comes back after hover or press; 0 and 6 clear only the sprite name, and any other
		// number leaves the tile as placed in the scene.
		switch (spriteNumber) {
		case 0:
			moreGamesSprite.spriteName = string.Empty;
			break;
		case 1:
			moreGamesSprite.spriteName = "boat144";
			moreGamesSprite.GetComponent<UIButton>().normalSprite = "boat144";

			break;
		case 2:
			moreGamesSprite.spriteName = "cup144";
			moreGamesSprite.GetComponent<UIButton>().normalSprite = "cup144";
			break;
		case 3:
			moreGamesSprite.spriteName = "kicks144";
			moreGamesSprite.GetComponent<UIButton>().normalSprite = "kicks144";
			break;
		case 4:
			moreGamesSprite.spriteName = "kits144";
			moreGamesSprite.GetComponent<UIButton>().normalSprite = "kits144";
			break;
		case 5:
			moreGamesSprite.spriteName = "players144";
			moreGamesSprite.GetComponent<UIButton>().normalSprite = "players144";
			break;
		case 6:
			moreGamesSprite.spriteName = string.Empty;
			break;
		default:
			break;
		}
	}
}
