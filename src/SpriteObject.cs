/*
 * Wraps one sprite: it instantiates a prefab transform, registers it as a quad with the
 * LinkedSpriteManager, and keeps pixel screen coordinates (y measured down from the top) in step
 * with the world transform (y up). Init must run before any CreateSprite overload, because
 * creation reads main for device flags, screen height and UID. The CreateSprite overloads forward
 * to the fourteen-parameter version, which sets rotation from direction and boxAngle and a
 * constant physics force along direction. The Move methods update the transform, screenX/screenY
 * and, through UpdateRects, both rectangles. Colour and size helpers work from clrOriginal and the
 * stored screen size, and DestroySprite releases the sprite and transform.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpriteObject
{
	public enum Directions
	{
		Up,
		Down,
		Left,
		Right,
		None
	};
	
	public Directions		direction;
	/// <summary>
	/// Z rotation in degrees applied at creation for Down and None; a value of 90 or 270 also swaps
	/// the stored screen width and height.
	/// </summary>
	public int					boxAngle;
	
	public Main 				main;
	public LinkedSpriteManager	sm;
	public Transform			trnMain;
	public Sprite				sprMain;
	public bool					bRemove = false;
	public bool					bGreen = false;
	public bool					bRed = false;
	public bool					bBox = false;
	public bool					bBall = false;
	public bool					bDisintegratable = false;
	public bool					bFlingable = false;
	public bool					bWiggleable = false;
	public bool					bBomb = false;
	public bool					bChain = false;
	public bool					bMovingPlatform = false;
	public bool					bDestructable = true;
	public bool					bPairedBlock = false;
	public bool					noClick = false;
	public bool					bClicked = false;
	public bool					bHidesGem;
	public bool					bGem = false;
	public bool					bBoxCollider = false;
	public bool					bSphereCollider = false;
	public bool					movingPlatformClicked = false;
	public bool					bStationary;
	public bool					bFlung;
	public Main.typeOfBox		boxType;
	public string				sName;
	public GameObject 			sPrefab;
	public SpriteObject			pairedSO = null;
	public Block 				blkMain;
	public int					texWidth; //pixel width of the texture on the spritesheet
	public int 					screenWidth;  //pixel width of the sprite on screen
	public int					texHeight;
	public int					screenHeight;
	public int 					texX;
	public int					texY;
	public int					screenX;
	public int					screenY;
	public int 					zorder;
	/// <summary>
	/// Hit-test rectangle in y-up coordinates; at creation it is centred on screenX/screenY, and
	/// UpdateRects later rebuilds it from the transform position.
	/// </summary>
	public Rect					mouseRect;
	public Rect					screenRect;
    /// <summary>
    /// Magnitude of the constant force along direction; CreateSprite raises it to 400 on iPhone4
    /// and iPad, whose coordinates are doubled.
    /// </summary>
    public float gravityRate = 200f;
    /// <summary>
    /// iConvertX/Y are the lower-left texel handed to the sprite manager; iConvertScreenX/Y are the
    /// sprite centre with y flipped to measure from the bottom.
    /// </summary>
    public int iConvertX;
    public int iConvertY;
    public int iConvertScreenX;
    public int iConvertScreenY;
			
	/// <summary>
	/// Colour right after creation; RemoveColor, RemoveAlpha and ResetColor start from it, so their
	/// effects do not stack unless RemoveAlpha saves.
	/// </summary>
	public Color 				clrOriginal;
	
	//local only
	private int 		ax, ay;
	/// <summary>
	/// Kept so that UpdateRects can apply the enlargement again after it rebuilds mouseRect at
	/// plain size.
	/// </summary>
	private float 		mouseRectIncreaseW;
	private float 		mouseRectIncreaseH;
	private Color 		clrNew;
	
	/// <summary>
	/// Must run before any CreateSprite, move or colour call, since all of them dereference main or
	/// sm.
	/// </summary>
	public void Init(Main csMain, LinkedSpriteManager smManager)
	{
		main = csMain;
		sm = smManager;
	}
	
	/// <summary>
	/// Adapts base-resolution values to the device: unchanged on iPhone, doubled on iPhone4,
	/// doubled plus 32,64 on iPad, so a position of 10,20 becomes 52,104 on iPad. If none of the
	/// three flags is set, no sprite is created.
	/// </summary>
	public void CreateMultiResSprite(string strName, GameObject iPrefab, int iScreenWidth, int iScreenHeight, int iTexX, int iTexY, int iScreenX, int iScreenY, int iZOrder, Directions iDirection)
	{
		if(main.isIphone)
			CreateSprite(strName, iPrefab, iScreenWidth, iScreenHeight, iTexX, iTexY, iScreenX, iScreenY, iZOrder, iScreenWidth, iScreenHeight, iDirection, boxAngle);
		else if(main.isIphone4)
			CreateSprite(strName, iPrefab, iScreenWidth*2, iScreenHeight*2, iTexX*2, iTexY*2, iScreenX*2, iScreenY*2, iZOrder, iScreenWidth*2, iScreenHeight*2, iDirection, boxAngle);
		else if(main.isIpad)
			CreateSprite(strName, iPrefab, iScreenWidth*2, iScreenHeight*2, iTexX*2, iTexY*2, iScreenX*2+32, iScreenY*2+64, iZOrder, iScreenWidth*2, iScreenHeight*2, iDirection, boxAngle);
	}
	
	/// <summary>
	/// Uses the screen size as the texture size and the current boxAngle field.
	/// </summary>
	public void CreateSprite(string strName, GameObject iPrefab, int iScreenWidth, int iScreenHeight, int iTexX, int iTexY, int iScreenX, int iScreenY, int iZOrder, Directions iDirection)
	{
		CreateSprite(strName, iPrefab, iScreenWidth, iScreenHeight, iTexX, iTexY, iScreenX, iScreenY, iZOrder, iScreenWidth, iScreenHeight, iDirection, boxAngle);
	}
	
	/// <summary>
	/// Forwards with zPosition -1, the world z at which the transform is instantiated.
	/// </summary>
	public void CreateSprite(string strName, GameObject iPrefab, int iScreenWidth, int iScreenHeight, int iTexX, int iTexY, int iScreenX, int iScreenY, int iZOrder, int iTexWidth, int iTexHeight, Directions iDirection, int qBoxAngle)
	{
		CreateSprite(strName, iPrefab, iScreenWidth, iScreenHeight, iTexX, iTexY, iScreenX, iScreenY, iZOrder, iScreenWidth, iScreenHeight, iDirection, qBoxAngle, -1);
	}

	public void CreateSprite(string strName, GameObject iPrefab, int iScreenWidth, int iScreenHeight, int iTexX, int iTexY, int iScreenX, int iScreenY, int iZOrder, int iTexWidth, int iTexHeight, Directions iDirection, int qBoxAngle, int zPosition)
	{
		//shrink the texture area by a pixel on large screens to avoid texture bleeding
		if(Application.platform != RuntimePlatform.IPhonePlayer)
		{
			// The sampled region starts one texel right and down and is one texel smaller: a 64x64
			// region at 0,0 samples 63x63 at 1,1, while the on-screen size stays 64x64.
			if(Screen.width >= 960)
			{
				iTexX++;
				iTexY++;
				iTexHeight--;
				iTexWidth--;
				
			}
		}

		
		sName = strName;
		sPrefab = iPrefab;
		texWidth = iTexWidth;
		texHeight = iTexHeight;
		screenWidth = iScreenWidth;
		screenHeight = iScreenHeight;
		texX = iTexX;
		texY = iTexY;
		screenX = iScreenX;
		screenY = iScreenY;
		zorder = iZOrder;
		direction = iDirection;
		boxAngle = qBoxAngle;
        // Sprite centre with y up: a 40x40 sprite at 100,50 on a 320-high screen gives 120,250.
        iConvertScreenX = screenWidth / 2 + iScreenX;
        iConvertScreenY = main.globals.screenheight - (screenHeight/2 + iScreenY);
        iConvertX = texX;
        // The manager expects the lower-left texel, and since texY is the top edge, the bottom
        // edge is texY plus texHeight.
        iConvertY = texY + texHeight;
		// mouseRect is centred on screenX/screenY, while screenRect starts there as its corner.
		mouseRect = new Rect(screenX-screenWidth/2, screenY-screenHeight/2, screenWidth, screenHeight);
		screenRect = new Rect(screenX, screenY, screenWidth, screenHeight);


		// sName gets main.UID appended, so the transform name below includes it.
		sName += main.UID;
		if(main.isIphone4 || main.isIpad)
		{
			gravityRate = 400f;	
		}
		
		
		// The transform starts at the raw iScreenX, iScreenY with the given z, not at the
		// converted centre.
		trnMain = (Transform)Object.Instantiate(sPrefab.transform, new Vector3(iScreenX, iScreenY, zPosition), Quaternion.identity);
		trnMain.name = "so_trn_" + sName;
		
		// Up turns 180 degrees, Left 270 and Right 90, each with a force along that direction;
		// Down turns by boxAngle with a downward force. None turns by boxAngle and makes the body
		// kinematic so physics leaves it in place. This requires the prefab to carry a rigidbody
		// with a ConstantForce.
		switch(direction)
		{
		case Directions.Up:
			trnMain.Rotate(0, 0, 180);
			trnMain.rigidbody.constantForce.force = Vector3.up * gravityRate;
			break;
		case Directions.Down:
			trnMain.Rotate(0,0,0 + boxAngle);
			trnMain.rigidbody.constantForce.force = Vector3.down * gravityRate;
			break;
		case Directions.Left:
			trnMain.Rotate(0, 0, 270);
			trnMain.rigidbody.constantForce.force = Vector3.left * gravityRate;
			break;
		case Directions.Right:
			trnMain.Rotate(0, 0, 90);
			trnMain.rigidbody.constantForce.force = Vector3.right * gravityRate;
			break;
		case Directions.None:
			trnMain.Rotate(0, 0, boxAngle);
			trnMain.rigidbody.isKinematic = true;
			break;
		default:
			trnMain.Rotate(0,0,0);
			trnMain.rigidbody.constantForce.enabled = false;
			break;
		}
		
			
		// Acts on the prefab rather than the new instance, so later instances from it start
		// non-kinematic.
		sPrefab.rigidbody.isKinematic = false;
		// Registers the quad at the stored screen size, sampling texWidth by texHeight texels up
		// from the lower-left corner at iConvertX, iConvertY.
		sprMain = sm.AddSprite(trnMain.gameObject, 
			screenWidth, 
			screenHeight, 
			iConvertX, 
			iConvertY, 
			texWidth, 
			texHeight,
			false);

		// clrOriginal is read after registration, so it holds the colour the manager assigned.
		sprMain.drawLayer = zorder;
		clrOriginal = sprMain.color;
		
		// Sideways sprites store their width and height swapped, so the rects, SetSize and
		// ResetSize use the rotated footprint; the quad itself was registered with the unswapped
		// size above.
		if(direction == Directions.Left || direction == Directions.Right || boxAngle == 90 || boxAngle == 270)
		{
			screenWidth = iScreenHeight;
			screenHeight = iScreenWidth;
		}
		

	}
	
	public void IncreaseMouseRect(float percent)
	{
		IncreaseMouseRect(percent,percent);
	}
	
	/// <summary>
	/// Grows mouseRect on every side by a fraction of the sprite size: 0.25 on a 40x20 sprite adds
	/// 10 and 5 pixels per side, which gives 60x30. Each call expands the current rect.
	/// </summary>
	public void IncreaseMouseRect(float percentWidth, float percentHeight)
	{
		mouseRectIncreaseW = percentWidth;
		mouseRectIncreaseH = percentHeight;
		ax = (int)(screenWidth * percentWidth);
		ay = (int)(screenHeight * percentHeight);
		mouseRect = new Rect(mouseRect.xMin - ax, mouseRect.yMin - ay, 
		mouseRect.width + (ax*2), mouseRect.height + (ay * 2));	
		boxAngle = 0;
	}
	
	/// <summary>
	/// Darkens each RGB channel of clrOriginal by the fraction fc, so fc 0.25 turns a red of 0.8
	/// into 0.6; fa fades alpha the same way, and an fa of 0 leaves alpha alone.
	/// </summary>
	public void RemoveColor(float fc, float fa)
	{
		clrNew = clrOriginal;

		clrNew.r -= clrNew.r * fc;
		clrNew.g -= clrNew.g * fc;
		clrNew.b -= clrNew.b * fc;
		if(fa != 0)
			clrNew.a -= clrNew.a * fa;
		
		sprMain.SetColor(clrNew);
	}
	
	public void RemoveColor(float fc)
	{
		RemoveColor(fc, 0);
	}
	
	public void RemoveAlpha(float fc)
	{
		RemoveAlpha(fc, false);
	}
	
	/// <summary>
	/// With bSave the faded colour becomes clrOriginal, so later fades and ResetColor build on it
	/// and fades then stack.
	/// </summary>
	public void RemoveAlpha(float fc, bool bSave)
	{
		clrNew = clrOriginal;
		clrNew.a -= clrNew.a * fc;
		if(bSave)
		{
			clrOriginal = clrNew;
		}
		sprMain.SetColor(clrNew);
	}
	
	/// <summary>
	/// Rebuilds mouseRect from the transform, offset by the half-screen point (240,160 on iPhone,
	/// 512,384 on iPad, 480,320 on iPhone4) minus the camera position, so the rect tracks camera
	/// scrolling. With an iPhone camera at 240,160, a 40-wide sprite centred at x 100 gets a left
	/// edge of 80.
	/// </summary>
	public void UpdateRects()
	{
		if(main.isIphone)
			mouseRect = new Rect(trnMain.position.x - screenWidth / 2 + (240f - Camera.main.transform.position.x), 
				trnMain.position.y - screenHeight / 2 + (160f - Camera.main.transform.position.y), 
				screenWidth, 
				screenHeight);
		if(main.isIpad)
			mouseRect = new Rect(trnMain.position.x - screenWidth / 2 + (512f - Camera.main.transform.position.x), 
				trnMain.position.y - screenHeight / 2 + (384f - Camera.main.transform.position.y),
				screenWidth,
				screenHeight);
		if(main.isIphone4)
			mouseRect = new Rect(trnMain.position.x - screenWidth / 2 + (480f - Camera.main.transform.position.x), 
				trnMain.position.y - screenHeight / 2 + (320f - Camera.main.transform.position.y), 
				screenWidth, 
				screenHeight);
		// The rebuilt rect has the plain sprite size, so the stored enlargement is applied again.
		if(mouseRectIncreaseW != 0 || mouseRectIncreaseH != 0)
			IncreaseMouseRect(mouseRectIncreaseW, mouseRectIncreaseH);
		

		// The same rect with y flipped to measure from the top: top = screenheight minus yMin
		// minus height.
		screenRect = new Rect(mouseRect.left, 
			main.globals.screenheight - mouseRect.top - mouseRect.height,  
			mouseRect.width, 
			mouseRect.height);	
	}
	
	/// <summary>
	/// Truncates to whole pixels before the screen-space move.
	/// </summary>
	public void MoveXYScreenInt(float fx, float fy, bool bTransform)
	{
		MoveXYScreen((int)fx, (int)fy, bTransform);
	}
	
	/// <summary>
	/// Keeps the current screenY.
	/// </summary>
	public void MoveXScreenInt(float fx, bool bTransform)
	{
		MoveXYScreenInt(fx, screenY, bTransform);
	}
	
	public void MoveXScreen(float fx, bool bTransform)
	{
		MoveXYScreen(fx, screenY, bTransform);
	}

	/// <summary>
	/// Positions by the top-left screen pixel and puts the transform at the sprite centre with y
	/// up: fx 100, fy 50 for a 40x40 sprite on a 320-high screen places it at 120,250.
	/// </summary>
	public void MoveXYScreen(float fx, float fy, bool bTransform)
	{
		screenX = (int)fx;
		screenY = (int)fy;
		UpdateRects();
		trnMain.position = new Vector3(fx + sprMain.width/2.0f, main.globals.screenheight - fy - sprMain.height/2.0f, trnMain.position.z);
		// Without bTransform the manager does not recompute the quad here.
		if(bTransform)
			sprMain.Transform();
	}



	/// <summary>
	/// Positions by world centre and derives the top-left screen pixel, the inverse of
	/// MoveXYScreen: a centre of 120,250 for a 40x40 sprite on a 320-high screen gives screenX 100,
	/// screenY 50.
	/// </summary>
	public void MoveXY(float fx, float fy, bool bTransform)
	{
		trnMain.position = new Vector3(fx, fy, trnMain.position.z);
		screenX = (int)(fx - sprMain.width/2.0f);
		screenY = (int)(main.globals.screenheight - fy - sprMain.height/2.0f);
		UpdateRects();
		if(bTransform)
			sprMain.Transform();
	}
	
	/// <summary>
	/// Truncates the centre to whole units before the move.
	/// </summary>
	public void MoveXYInt(float fx, float fy, bool bTransform)
	{
		MoveXY((int)fx, (int)fy, bTransform);
	}
	
	/// <summary>
	/// Keeps the current world y.
	/// </summary>
	public void MoveXInt(float fx, bool bTransform)
	{
		MoveXYInt(fx, trnMain.position.y, bTransform);
	}
	
	public void MoveYInt(float fy, bool bTransform)
	{
		MoveXYInt(trnMain.position.x, fy, bTransform);
	}
	
	public void MoveX(float fx, bool bTransform)
	{
		MoveXY(fx, trnMain.position.y, bTransform);
	}
	
	public void MoveY(float fy, bool bTransform)
	{
		MoveXY(trnMain.position.x, fy, bTransform);
	}
	
	public void ResetColor()
	{
		sprMain.SetColor(clrOriginal);
	}
	
	public void ScaleXY(float fx, float fy)
	{
		trnMain.localScale = new Vector3(fx, fy, trnMain.localScale.z);
	}
	
	public void ScaleX(float fx)
	{
		trnMain.localScale = new Vector3(fx, trnMain.localScale.y, trnMain.localScale.z);
	}
	
	public void ScaleY(float fy)
	{
		trnMain.localScale = new Vector3(trnMain.localScale.x, fy, trnMain.localScale.z);
	}

	/// <summary>
	/// Clearing the z component first means that, for a sprite rotated only about z, fr becomes the
	/// new angle rather than an increment.
	/// </summary>
	public void Rotate(float fr, bool bTransform)
	{
		trnMain.rotation = new Quaternion(trnMain.rotation.x, trnMain.rotation.y, 0, trnMain.rotation.w);
		trnMain.Rotate(new Vector3(0,0, fr));
		
		if(bTransform)
			sprMain.Transform();
	}
	
	/// <summary>
	/// Same approach as Rotate, applied to the x axis.
	/// </summary>
	public void RotateX(float fr, bool bTransform)
	{
		trnMain.rotation = new Quaternion(0, trnMain.rotation.y, trnMain.rotation.z, trnMain.rotation.w);
		trnMain.Rotate(new Vector3(fr, 0, 0));
		if(bTransform)
			sprMain.Transform();
	}

	public void RotateY(float fr, bool bTransform)
	{
		trnMain.rotation = new Quaternion(trnMain.rotation.x, 0, trnMain.rotation.z, trnMain.rotation.w);
		trnMain.Rotate(new Vector3(0, fr, 0));
		if(bTransform)
			sprMain.Transform();
	}
	
	/// <summary>
	/// Sets the z angle to 180 through Rotate, turning the sprite upside down.
	/// </summary>
	public void FlipVertical(bool bTransform)
	{
		Rotate(180.0f, bTransform);
	}
	
	/// <summary>
	/// A 180-degree turn about y mirrors the sprite left to right.
	/// </summary>
	public void FlipHorizontal(bool bTransform)
	{
		RotateY(180.0f, bTransform);
	}

	/// <summary>
	/// Scales from the stored screen size, so fp 1.5 on a 40x20 sprite gives 60x30, repeated calls
	/// do not compound, and ResetSize undoes it.
	/// </summary>
	public void SetSize(float fp)
	{
		sprMain.SetSizeXY(screenWidth * fp, screenHeight * fp);
	}
	
	
	public void SetSizeXY(float fx, float fy)
	{
		
		// Skips the manager call when the size is already fx by fy.
		if(sprMain.width != fx || sprMain.height != fy)
		{
			sprMain.SetSizeXY(fx, fy);
		}
		
	}
	
	public void ResetSize()
	{
		sprMain.SetSizeXY(screenWidth, screenHeight);
	}
	
	//recalculate the uvdimensions and positions given pixel dimensions and pixel location on spritesheet
	public void ChangeUVMap(int iwidth, int iheight, int leftPixelX, int topPixelY)
	{
		// Sheet y grows downward, so the lower-left corner is at topPixelY plus iheight; all
		// stored size fields take the new frame so that SetSize and ResetSize follow it.
		sprMain.lowerLeftUV = sm.PixelCoordToUVCoord(new Vector2(leftPixelX, topPixelY + iheight));
		sprMain.uvDimensions = sm.PixelSpaceToUVSpace(iwidth, iheight);
		sprMain.SetSizeXY(iwidth, iheight);
		screenWidth = iwidth;
		screenHeight = iheight;
		texWidth = iwidth;
		texHeight = iheight;
	}
	
	//flips the frame from BL to TR. Uses same dimensions for width and height. Use ChangeUVMap instead.
	public void ChangeFrame(int x, int y)
	{
		// Keeps uvDimensions and uses screenHeight to find the bottom edge below y.
		sprMain.lowerLeftUV = sm.PixelCoordToUVCoord(new Vector2(x, y + screenHeight));
	}
	
	public void Hide()
	{
		sm.HideSprite(sprMain);
	}
	
	public void Show()
	{
		sm.ShowSprite(sprMain);
	}
	
	/// <summary>
	/// Leaves both references null, so a second call does nothing more; the object needs a new
	/// CreateSprite before any other use.
	/// </summary>
	public void DestroySprite()
	{
		
		if(sprMain != null)
		{
			sm.RemoveSprite(sprMain);
		}
		if(trnMain != null)
			Object.Destroy(trnMain.gameObject);
		sprMain = null;
		trnMain = null;
	}

	public void TestYield()
	{
		main.StartCoroutine(WaitAndPrint(2));
	}

	/// <summary>
	/// Runs on main's coroutine scheduler and logs once after waitTime seconds, if main's object is
	/// still active.
	/// </summary>
	IEnumerator WaitAndPrint(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		Debug.Log(this.sName + " - WaitAndPrint2 " + main.time);
	}
}
