using UnityEngine;

/// <summary>
/// On the same object as a UILabel: counts its text up from 0 to endingValue over frames.
/// </summary>
public class NGUICountingLabelScript : MonoBehaviour {

	public int endingValue;
	private int countedValue;

	void Update()
	{
		if (countedValue >= endingValue)
			return;
		countedValue = System.Math.Min(countedValue + System.Math.Max(1, endingValue / 20), endingValue);
		GetComponent<UILabel>().text = countedValue.ToString();
	}
}
