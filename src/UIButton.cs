/*
 * A button made of a normal sprite and an optional selected sprite, with its clickState moving
 * from none to over on hover and to down on press. A release inside after a press fires OnClicked;
 * leaving or releasing elsewhere restores the visuals. When CanHighlight is set and
 * main.isHighScoreUp is false, the selected sprite, hidden at creation and drawn one layer higher,
 * replaces the normal one during hover or press. ScaleButton enlarges and tints the shown sprite
 * and UnscaleButton undoes this. Init and CreateNormal must run before any handler, since
 * hit-testing uses the normal sprite's mouseRect.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIButton
{	
	public Main				main;	
	public LinkedSpriteManager	sm;
	public ClickState			clickState;
	public string				sName;
	public bool					bRemove;
	public bool					HasSelected;
	public bool					ScaleClick;
	public bool					HilightClick;
	public bool					CanHighlight;
	public Color				hilightColor = new Color(1,1,0.6f);
	/// <summary>
	/// Pixels added to width and height when ScaleClick grows the hovered or pressed sprite.
	/// </summary>
	public int					clickSize = 15;
	public int					tag = -1;
	public int					tag2 = -1;
	public SpriteObject 		soNormal;
	public SpriteObject			soSelected;
	
	//local only
	private Color				clrSave;
	/// <summary>
	/// Set on release or Destroy so that ScaleButtonCR stops between steps.
	/// </summary>
	private bool				bCancelScale;
	private bool				hidden = false;
	/// <summary>
	/// Sprite last passed to ScaleButton; UnscaleButton restores it and Show checks it.
	/// </summary>
	private SpriteObject		soScaled;
	
	public UIButton()
	{
	}
	
	public virtual void Init(Main csMain, LinkedSpriteManager smManager, string strName)
	{
		main = csMain;
		sm = smManager;
		sName = strName;
	}

	//creating the sprite
	public void CreateNormal(int iScreenWidth,
		int iScreenHeight,
		int iTexX,
		int iTexY,
		int iScreenX,
		int iScreenY,
		int iZOrder)
	{	
		// Applies the same 32,64 iPad shift that SpriteObject.CreateMultiResSprite uses; sizes and
		// texture coordinates are used as given.
		if(main.isIpad)
		{
			iScreenX += 32;
			iScreenY += 64;
		}
		
		soNormal = new SpriteObject();
		soNormal.Init(main, sm);
		soNormal.CreateSprite(sName + "_Normal",
			main.emptyObjectPrefab,
			iScreenWidth,
			iScreenHeight,
			iTexX,
			iTexY,
			iScreenX,
			iScreenY,
			iZOrder,
			SpriteObject.Directions.None);


		// Seeds clrSave so that UnscaleButton restores the creation colour even when HilightClick
		// never saved one.
		clrSave = soNormal.sprMain.color;
	}
	
	//creates the selected sprite and keeps it hidden
	public void CreateSelected(int iScreenWidth,
		int iScreenHeight,
		int iTexX,
		int iTexY,
		int iScreenX,
		int iScreenY,
		int iZOrder)
	{	
		if(main.isIpad)
		{
			iScreenX += 32;
			iScreenY += 64;
		}
	
		// HasSelected gates every use of soSelected in the handlers, Hide and Destroy.
		HasSelected = true;
		soSelected = new SpriteObject();
		soSelected.Init(main, sm);
		// Drawn one layer above the normal sprite.
		soSelected.CreateSprite(sName + "_Selected", 
			main.emptyObjectPrefab,
			iScreenWidth, 
			iScreenHeight,
			iTexX,
			iTexY,
			iScreenX,
			iScreenY,
			iZOrder + 1,
			SpriteObject.Directions.None);
			
		sm.HideSprite(soSelected.sprMain);

	}
	
	/// <summary>
	/// Grows the sprite by clickSize pixels and saves its colour before highlighting, so the
	/// release handlers can restore that sprite through UnscaleButton.
	/// </summary>
	public void ScaleButton(SpriteObject so)
	{
		
		bCancelScale = false;
		soScaled = so;
		if(ScaleClick)
		{
			so.sprMain.SetSizeXY(so.screenWidth + clickSize, so.screenHeight + clickSize);
		}	
		if(HilightClick) 
		{
			clrSave = so.sprMain.color;
			so.sprMain.SetColor(hilightColor);
		}
	}
	
	/// <summary>
	/// Grows in five steps of clickSize/5 with 10 ms waits, so clickSize 15 gives +0, +3, +6, +9,
	/// +12; it stops early on bCancelScale or once soNormal is null.
	/// </summary>
	IEnumerator ScaleButtonCR(SpriteObject so)
	{
		float step = clickSize / 5.0f;
		for(int i = 0; i < 5; ++i)
		{
			if(soNormal == null)
				break;
			if(bCancelScale)
				break;
			so.sprMain.SetSizeXY(so.screenWidth + (step * i), so.screenHeight + (step * i));
			yield return new WaitForSeconds(0.01f);
		}
	}
	
	//undoes ScaleButton on the sprite it was given
	void UnscaleButton()
	{
		if(ScaleClick)
			soScaled.ResetSize();
		// Restores clrSave, which is the normal sprite's creation colour unless HilightClick saved
		// a later one.
		soScaled.sprMain.SetColor(clrSave);
	}

	/// <summary>
	/// Returns whether the pointer is inside. Entering from none starts the hover visuals; leaving
	/// from over or down undoes them, and outside the state always becomes none.
	/// </summary>
	public virtual bool OnMouseMove(Vector3 xy)
	{
		if(clickState == ClickState.disabled || hidden) return false;
		if(Contains(xy))
		{
			if(clickState == ClickState.none)
			{
				clickState = ClickState.over;				
				if(HasSelected && CanHighlight && !main.isHighScoreUp)
				{
					sm.ShowSprite(soSelected.sprMain);
					sm.HideSprite(soNormal.sprMain);
					ScaleButton(soSelected);
				}
				else
					ScaleButton(soNormal);
				
			}
			return true;
		}
		else
		{
			if(clickState == ClickState.down || clickState == ClickState.over)
			{
				UnscaleButton();
				if(HasSelected)
				{					
					sm.HideSprite(soSelected.sprMain);
					sm.ShowSprite(soNormal.sprMain);
				}
			}
			
			clickState = ClickState.none;
			return false;
		}
	}
	
	
	/// <summary>
	/// A press straight from none applies the hover visuals first, while a press from over keeps
	/// them; it returns true only when the state moves to down.
	/// </summary>
	public virtual bool OnMouseDown(Vector3 xy)
	{
		if(clickState == ClickState.disabled || hidden) return false;
		if(Contains(xy))
		{
			if(clickState == ClickState.none ||
				clickState == ClickState.over)
			{
				if(clickState == ClickState.none)
				{
					if(HasSelected && CanHighlight && !main.isHighScoreUp)
					{
						sm.ShowSprite(soSelected.sprMain);
						sm.HideSprite(soNormal.sprMain);
						ScaleButton(soSelected);
						
					}
					else
						ScaleButton(soNormal);
					
					
					

				}

				clickState = ClickState.down;
			return true;
			}
		}
		return false;
		
	}
	
	
	public virtual bool OnMouseUp(Vector3 xy)
	{
		// Set before the disabled check, so a running scale animation stops even on a disabled or
		// hidden button.
		bCancelScale = true;
		if(clickState == ClickState.disabled || hidden) return false;
		// A release inside after a press restores the visuals before OnClicked runs; buttons with
		// a selected sprite then stay in selected, and others return to none.
		if(Contains(xy) && clickState == ClickState.down)
		{
					if(HasSelected)
					{
						clickState = ClickState.selected;
                        UnscaleButton();
						sm.HideSprite(soSelected.sprMain); sm.ShowSprite(soNormal.sprMain);
					}
					else
					{
						clickState = ClickState.none;
                        UnscaleButton();
					}
				
				OnClicked(xy);
				return true;
		}
		// A release elsewhere undoes any hover or press visuals.
		if(clickState == ClickState.down || clickState == ClickState.over)
		{
			UnscaleButton();
			if(HasSelected)
			{					
				sm.HideSprite(soSelected.sprMain);
				sm.ShowSprite(soNormal.sprMain);
			}
		}
		
		clickState = ClickState.none;
		return false;
	}
	
	//removing objects
	public void Destroy()
	{	
		// Stops any scale animation and frees both sprites; the handlers dereference soNormal, so
		// the button cannot be used afterwards.
		bCancelScale = true;
		soNormal.DestroySprite();
		if(HasSelected)
			soSelected.DestroySprite();
		soNormal = null;
		soSelected = null;
	}
	
	public void Hide()
	{
		if(hidden) return;
		hidden = true;
		sm.HideSprite(soNormal.sprMain);
		if(HasSelected)
			sm.HideSprite(soSelected.sprMain);	
	}
	
	public void Show()
	{
		if(!hidden) return;
		hidden = false;
		// Brings back what Hide hid: the selected sprite only while it stands in for a hover or
		// press.
		if(HasSelected && soScaled == soSelected && (clickState == ClickState.over || clickState == ClickState.down))
			sm.ShowSprite(soSelected.sprMain);
		else
			sm.ShowSprite(soNormal.sprMain);
	}
	
	/// <summary>
	/// Empty hook called after a completed click; subclasses override it to act.
	/// </summary>
	public virtual void OnClicked(Vector3 xy)
	{

		
	}
	
	public bool Contains(Vector3 xy)
	{
		if(sName == "play1")
		{
			Debug.Log("MouseRect: " + soNormal.mouseRect);
		    
			Debug.Log("Click: " + xy);
		}
		// Only the normal sprite's rect is tested, even while the selected sprite is shown.
		return soNormal.mouseRect.Contains(xy);
		
	}	
		
	/// <summary>
	/// Call after the camera or the sprites move so that hit-testing follows them.
	/// </summary>
	public void UpdateRects()
	{
		soNormal.UpdateRects();
		if(HasSelected)
			soSelected.UpdateRects();
	}
}
