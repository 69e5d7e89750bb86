// Stand-in for the NGUI widgets: plain components holding what the menus set on them.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = string.Empty;
}

public class UISprite : MonoBehaviour
{
	public string spriteName = string.Empty;
	public float alpha = 1;
}

public class UIButton : MonoBehaviour
{
	public string normalSprite = string.Empty;
}
