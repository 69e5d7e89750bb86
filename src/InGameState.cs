using UnityEngine;

/// <summary>
/// On the match's main camera: the score the match keeps.
/// </summary>
public class InGameState : MonoBehaviour {

	public int score_local;
	public int score_visiting;
}
