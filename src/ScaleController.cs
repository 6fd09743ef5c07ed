using UnityEngine;

public class ScaleController
{
	/// <summary>
	/// Scales a rect laid out for a 1280 x 800 screen to Screen.width x Screen.height, each axis on its own.
	/// </summary>
	public static Rect scaledRect(float x, float y, float width, float height)
	{
		float scaleX = Screen.width / 1280f;
		float scaleY = Screen.height / 800f;
		return new Rect(x * scaleX, y * scaleY, width * scaleX, height * scaleY);
	}
}
