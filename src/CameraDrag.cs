using UnityEngine;

/// <summary>
/// Drags the camera over the multi-screen levels: while the left button is held, everything in
/// main.alMovesWithCamera follows the pointer along the level's own axis, within 272 * gameScale
/// of home in x on wide levels and 224 * gameScale in y on tall ones. The hit rects are then
/// rebuilt so taps land on what is shown.
/// </summary>
public class CameraDrag : MonoBehaviour
{
	public Main main;
	
	bool bDragging;
	Vector3 lastMouse;
	int cdi;
	
	void Update()
	{
		if(!main.isMultiScreenHoriz && !main.isMultiScreenVert || !main.bDraggable || main.isIntroScrolling || main.bMenuUp || main.isMenuAnimating)
		{
			bDragging = false;
			return;
		}
		if(Input.GetMouseButtonDown(0))
		{
			bDragging = true;
			lastMouse = Input.mousePosition;
			return;
		}
		// The press is known to be on a UI button only once Main has handled it, so it is checked
		// from the next frame on.
		if(!Input.GetMouseButton(0) || main.gameLevel.bOverUIButton)
		{
			bDragging = false;
		}
		if(!bDragging) return;
		
		Transform cam = Camera.main.transform;
		// One screen pixel is this many world units.
		float unitsPerPixel = Camera.main.orthographicSize * 2 / Screen.height;
		float homeX = 480;
		float homeY = 320;
		if(main.isIphone) { homeX = 240; homeY = 160; }
		if(main.isIpad) { homeX = 512; homeY = 384; }
		
		Vector3 move = new Vector3(0, 0, 0);
		if(main.isMultiScreenHoriz)
			move.x = Mathf.Clamp(cam.position.x - (Input.mousePosition.x - lastMouse.x) * unitsPerPixel, homeX - 272 * main.gameScale, homeX + 272 * main.gameScale) - cam.position.x;
		if(main.isMultiScreenVert)
			move.y = Mathf.Clamp(cam.position.y - (Input.mousePosition.y - lastMouse.y) * unitsPerPixel, homeY - 224 * main.gameScale, homeY + 224 * main.gameScale) - cam.position.y;
		lastMouse = Input.mousePosition;
		if(move.x == 0 && move.y == 0) return;
		
		for(cdi = 0; cdi < main.alMovesWithCamera.Count; cdi++)
		{
			Transform t = (Transform)main.alMovesWithCamera[cdi];
			t.position = t.position + move;
		}
		main.SetGemRects();
		main.SetUIRects();
	}
}
