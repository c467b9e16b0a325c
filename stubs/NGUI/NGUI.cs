// A small replacement for NGUI's widgets: only the values that the game's scripts set and read.
// Nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = string.Empty;
}

public class UISprite : MonoBehaviour
{
	public string spriteName = string.Empty;
	public float alpha = 1f;
	public float fillAmount = 1f;
}

public class UITexture : MonoBehaviour
{
	public float alpha = 1f;
}

public class TweenScale : MonoBehaviour
{
	public Vector3 from = new Vector3 (1f, 1f, 1f);
}
