// Stand-in for NGUI's widgets, only what src/ calls: a sprite's fill and colour, a label's text. Nothing is drawn.
using UnityEngine;

public class UISprite : MonoBehaviour
{
	public float fillAmount;
	public Color color = new Color(1, 1, 1, 1);
}

public class UILabel : MonoBehaviour
{
	public string text;
}
