/*
 * Fits the attached camera's viewport once at start to a centered 16:9 area, adding bars on the
 * mismatched axis.
 */
using UnityEngine;

public class Latterbox : MonoBehaviour
{
	#pragma warning disable 0168
	// Use this for initialization
	void Start () 
	{
		float targetAspectX = 16f;
		float targetAspectY = 9f;

		float targetAspect = targetAspectX / targetAspectY;
		float windowAspect = (float)Screen.width / (float)Screen.height;
		float scaleHeight = windowAspect / targetAspect;

		Camera camera = GetComponent<Camera>();

		// A window narrower than 16:9 gets bars above and below; 4:3 gives 1.333 / 1.778 = 0.75,
		// so height 0.75, y 0.125.
		if (scaleHeight < 1.0f)
		{
			Rect rect = camera.rect;
			rect.width = 1.0f;
			rect.height = scaleHeight;
			rect.x = 0;
			rect.y = (1.0f - scaleHeight) / 2.0f;
			camera.rect = rect;
		}

		else
		{
			// A 32:9 window gives scaleHeight 2, so width 0.5 and x 0.25.
			float scaleWidth = 1.0f / scaleHeight;

			Rect rect = camera.rect;
			rect.width = scaleWidth;
			rect.height = 1.0f;
			rect.x = (1.0f - scaleWidth) / 2.0f;
			rect.y = 0;
			camera.rect = rect;
		}
	}
	#pragma warning restore 0168
}
