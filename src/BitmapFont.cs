/*
 * Draws text and numbers from a sprite atlas as one sprite per glyph, using SpriteObject sprites
 * in the main icon sprite manager. The number display keeps a fixed pool of digit sprites made by
 * CreateNumberFont and rewrites their atlas rectangles in place on each DisplayNumber call. The
 * text display needs CreateAlphaFont first. DisplayString then starts a coroutine on Main that
 * splits the text into lines with CalculateLine and creates one sprite per non-space character,
 * waiting typeSpeed seconds between them. Loop counters and pen positions are fields shared by
 * these methods, so the order of calls matters.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class BitmapFont
{
	public Main main;
	private LinkedSpriteManager smUI;
	
	//Number Display
	private bool bNumberFont = false;
	/// <summary>
	/// One sprite per digit slot; slot 0 shows the leftmost digit.
	/// </summary>
	public SpriteObject[] soNums;
	/// <summary>
	/// Last string passed to DisplayNumber, stored before truncation; it is used to skip repeat
	/// calls, and Show uses it to decide how many slots to reveal.
	/// </summary>
	private string currentNum;
	private int numDigits;
	
	//AlphaFont Display
	public TextJustify textJustify = TextJustify.left;
	public bool VCenter;
						
	private int texX;
	private int texY;
	private int cellWidth;
	private int cellHeight;
	/// <summary>
	/// Sprites of the current DisplayString text; ClearLetters destroys them, and Hide and Show
	/// toggle them.
	/// </summary>
	private ArrayList letters;
	/// <summary>
	/// Fixed horizontal advance per character, spaces and newlines included, independent of
	/// cellWidth.
	/// </summary>
	private int charSpace;
	
	public float typeSpeed = 0.05f;
	public bool hidden;
	public bool rendering;
	
	/// <summary>
	/// A width of 0 turns off word wrap in CalculateLine and leaves no room for center
	/// justification; the height is used only for vertical centering.
	/// </summary>
	private int boundWidth = 0;
	private int boundHeight = 0;

	//private loop variables
	private int i,di; private float w;
	private char c;

	private int si;
	/// <summary>
	/// Pen state for line layout: sx is the pen x after the current character, sx2 the x reached by
	/// the last kept letter of the line, sxTemp the look-ahead end of the current word, and ox the
	/// justification offset.
	/// </summary>
	private int sx,sy,sx2,sxTemp,ox;
	private int j,y,lines;
	private string sLine;
	private int screenX;
	private int screenY;
	
	private SpriteObject so;
	
	public float spacingWidth;
	/// <summary>
	/// Spacing at scale 1, taken in CreateNumberFont, so ScaleXY can rescale without compounding.
	/// </summary>
	private float baseSpacingWidth;
	/// <summary>
	/// Incremented by each DisplayString; a running coroutine compares it with the value it
	/// captured to learn that it was replaced.
	/// </summary>
	private int displayID;
	
	public void Init(Main csMain) 
	{
		main = csMain;
		smUI = main.smIconMap;
	}
	public void DisplayNumber(string sNum, float screenX, float screenY)
	{
		// The check uses the untruncated string. A call made while hidden is dropped without
		// updating currentNum, so Show afterward reveals the digits of the last call made while
		// visible.
		if(sNum == currentNum || hidden) return;
		currentNum = sNum;
		
		// Keeps the leftmost digits: with 3 slots, "12345" shows as "123".
		if(sNum.Length > numDigits)
			sNum = sNum.Substring(0, numDigits);
		
	    i = 0;
		w = screenX;
		// Right justify pads each missing digit by the digit spacing, so the last digit keeps its
		// place.
		if(textJustify == TextJustify.right)
			w += ((numDigits - sNum.Length) * spacingWidth);
		// Example: with 5 slots, spacing 20 and screenX 100, a right justified "42" starts at 100
		// + 3 * 20 = 160, so the 4 lands at 160 and the 2 at 180.
		di = 0;
		while(di < sNum.Length) {
			 c = sNum[di];
		
			 // The two platform checks are separate ifs, so when both flags are set the second
			 // switch's rectangle wins. A character outside 0 to 9 keeps the slot's previous
			 // rectangle but still takes up a position.
			 if(main.isIphone) {
				switch(c) {
					case '1': soNums[i].ChangeUVMap(20,30,386,80); break;
					case '2': soNums[i].ChangeUVMap(20,30,406,80); break;
					case '3': soNums[i].ChangeUVMap(20,30,427,80); break;
					case '4': soNums[i].ChangeUVMap(22,30,448,80); break;
					case '5': soNums[i].ChangeUVMap(20,30,469,80); break;
					case '6': soNums[i].ChangeUVMap(20,30,491,80); break;
					case '7': soNums[i].ChangeUVMap(20,30,512,80); break;
					case '8': soNums[i].ChangeUVMap(20,30,533,80); break;
					case '9': soNums[i].ChangeUVMap(20,30,554,80); break;
					case '0': soNums[i].ChangeUVMap(20,30,575,80); break;
				}
			 }
			 if(main.isIphone4 || main.isIpad) {
				switch(c) {
					case '1': soNums[i].ChangeUVMap(42,60,007,847); break;
					case '2': soNums[i].ChangeUVMap(42,60,047,847); break;
					case '3': soNums[i].ChangeUVMap(42,60,090,847); break;
					case '4': soNums[i].ChangeUVMap(42,60,132,847); break;
					case '5': soNums[i].ChangeUVMap(42,60,174,847); break;
					case '6': soNums[i].ChangeUVMap(42,60,216,847); break;
					case '7': soNums[i].ChangeUVMap(42,60,259,847); break;
					case '8': soNums[i].ChangeUVMap(42,60,300,847); break;
					case '9': soNums[i].ChangeUVMap(42,60,341,847); break;
					case '0': soNums[i].ChangeUVMap(42,60,383,847); break;
				}
			}
			// A slot attached by SetParent is not moved here, so its placement comes from the
			// parent transform instead of screen coordinates.
			if(soNums[i].trnMain.parent == null)
 				soNums[i].MoveXYScreen(w, screenY, true);
			w += spacingWidth;
			 i++;
			 di++;
		}
		// Slots past the last digit are hidden, so a shorter number leaves no stale digits behind.
		while(i < soNums.Length) {
			soNums[i].Hide();
			i++;
		}
	}
	public void Hide()
	{
		hidden = true;
		// Both displays are optional, so each is null-checked; this lets one object serve as
		// either a number font or a text font.
		if(soNums != null) {
			for (int i=0; i<soNums.Length; i++) soNums[i].Hide();
		}
		if(letters != null) {
			si = 0;
			while( si < letters.Count ) {
				so = (SpriteObject)letters[(si)];
				so.Hide();
				si++;
			}
		}
	}
	/// <summary>
	/// Scale applies to each sprite's own transform, so glyphs grow around their own origins and
	/// their positions stay where they are.
	/// </summary>
	public void ScaleXY(float fx, float fy)
	{
		if(soNums != null) {
			for (int i=0; i<soNums.Length; i++) soNums[i].trnMain.localScale = new Vector3(fx,fy, soNums[i].trnMain.localScale.z);
		}
		if(letters != null) {
			si = 0;
			while( si < letters.Count ) {
				so = (SpriteObject)letters[(si)];
				so.trnMain.localScale = new Vector3(fx,fy, so.trnMain.localScale.z);
				si++;
			}
		}
		// Spacing follows horizontal scale so scaled digits do not overlap or drift apart; like the
		// scale it is set, not multiplied.
		spacingWidth = baseSpacingWidth * fx;
	}
	public void Show()
	{
		hidden = false;
		if(soNums != null && currentNum != null) {
			for (int i=0; i<soNums.Length; i++) soNums[i].Show();
			// After revealing every slot, this hides those past the last number's length; if that
			// length is at least the slot count, the loop does nothing.
			for(int i2=currentNum.Length; i2<soNums.Length; i2++)
				soNums[i2].Hide();
			
		}
		if(letters != null) {
			si = 0;
			while( si < letters.Count ) {
				so = (SpriteObject)letters[(si)];
				so.Show();
				si++;
			}
		}
	}
	public void SetParent(Transform parentTransform)
	{
		// Needs CreateNumberFont first, because soNums is read without a null check.
		for (int i=0; i<soNums.Length; i++) soNums[i].trnMain.parent = parentTransform;
	}
	public void CreateNumberFont(int digits)
	{
		numDigits = digits;
		// Each slot is created hidden; digits must be at least 1, because the spacing is read from
		// slot 0.
		soNums = new SpriteObject[digits];
		for (int i=0; i<soNums.Length; i++) {
			soNums[i] = new SpriteObject();
			soNums[i].Init(main, smUI);
			soNums[i].CreateSprite("bfNumPos"+i,main.emptyObjectPrefab, 20*main.gameScale,16,241,130,-50, -50, main.uiNumbers.Count+4, SpriteObject.Directions.None);
			soNums[i].Hide();
		}
		// The digit advance equals the sprite width, so digits sit edge to edge.
		spacingWidth = soNums[0].sprMain.width;
		baseSpacingWidth = spacingWidth;
	}
	public void Destroy()
	{
		if(soNums != null) {
			for (int i=0; i<soNums.Length; i++) soNums[i].DestroySprite();
			soNums = null;
		}
		if(letters != null) {
			si = 0;
			while( si < letters.Count ) {
				so = (SpriteObject)letters[(si)];
				so.DestroySprite();
				si++;
			}
		}
	}
	/***********************************************************
	 * 
	 * ALPHABET SPRITE DISPLAY
	 * 
	 **********************************************************/
	public void CreateAlphaFont(int texX, int texY, int cellWidth, int cellHeight) {
		this.texX = texX;
		this.texY = texY;
		this.cellWidth = cellWidth;
		this.cellHeight = cellHeight;
			
		//single space character
		charSpace = 9;
		// Must run before DisplayString, whose ClearLetters reads this list.
		letters = new  ArrayList();
	}
	 
	public void SetBounds(int width, int height) {
		this.boundWidth = width;
		this.boundHeight = height;
	}
	
	private void ClearLetters() {
		//destroy sprites
		si = 0;
		while( si < letters.Count ) {
			so = (SpriteObject)letters[(si)];
			so.DestroySprite();
			si++;
		}
		letters.Clear();
	}
	
	public void DisplayString(string str, int screenX, int screenY, Color clr) {
		// Old letters are destroyed before the coroutine starts, so calling again replaces the
		// text; a still running coroutine stops at its next letter.
		ClearLetters();
		rendering = true;
		displayID++;
		main.StartCoroutine(DisplayStringCR( str, screenX, screenY, clr));
	}
	
	BitmapFontOffset bfo = new BitmapFontOffset();
	/// <summary>
	/// Reads characters from the shared cursor i into sLine until a newline, a word wrap or the end
	/// of str, adding charSpace to sx per character; it returns true only at the end of str.
	/// Example with screenX 0, boundWidth 50 and "abc def": a, b, c and the space bring sx to 36,
	/// and d brings it to 45. The look-ahead for d's word ends past 50, so d is dropped, sLine
	/// becomes "abc", sx2 falls to 27, and i stays on d for the next line.
	/// </summary>
	private bool CalculateLine(string str) {
		sLine = string.Empty;
		while(i<str.Length) {
			  sx += charSpace;
			  if(str[i] == '\n') {//new line character
				  // The newline is consumed but never added to sLine, so it never becomes a
				  // sprite.
				  i++; 
				  return false;
			  }
			  sLine += str[i];
			  if(str[i] == ' ') {//next character
				  i++;
			  }
			  else {
				  //look ahead for line wrap
				  j = i;
				  sxTemp = sx;
				  // sx2 follows the x after the latest letter; center justification measures the
				  // line with it.
				  sx2 = sx;//calculate full width
				  // Measures from the current character to the next space, giving the x where the
				  // word would end.
				  while(j<str.Length) {
					  if(str[j] == ' ') break;
					  sxTemp += charSpace;
					  j++;
				  }
				  //if next char is off limits, drop this character and return
				  // The overflowing word starts the next line; a word that already starts its line
				  // stays on it, even wider than the bound.
				  if(boundWidth > 0 && sxTemp-screenX > boundWidth && sLine.Length >= 2 && sLine[sLine.Length-2] == ' ') 
				  {
				      sLine = sLine.Remove(sLine.Length-2);//remove two characters, to account for automatic increment, 
					  // Moves sx2 back past the removed space and letter, so it marks the end of
					  // the last kept letter.
					  sx2 -= charSpace*2;
					  return false;
				  }
				  i++;
			  }
		}
		return true;
	}
	 //screenX,screenY correspond to the bottom left corner of the character
	public void RenderStringSprites(string str, int screenX, int screenY, Color clr, ArrayList renderLetters) {
		// Lays out str as a single line, with no wrapping, trimming, lowercasing or delay. The
		// sprites go into the caller's list instead of letters, so Hide, Show and Destroy do not
		// touch them.
		sx = screenX; sy = screenY;
		j=0; ox = 0;
		for (y=0; y<str.Length; y++) {
			sx += charSpace;//ignore first character. profit!
			if(str[y] == ' ') continue;
			
			CharOffset(str[y]);
			so = new SpriteObject();
			so.Init(main, smUI);
            // sx was advanced before placement, so sx - charSpace is this glyph's left edge; the
            // first glyph lands at screenX plus ox.
            so.CreateSprite("bfAlpha_" + str[y], main.emptyObjectPrefab, cellWidth, cellHeight, texX+bfo.x, texY+bfo.y, sx-charSpace+ox, sy, 10, SpriteObject.Directions.None);
			smUI.SortDrawingOrder();
			so.sprMain.SetColor(clr);
			renderLetters.Add(so);
		}
	}
	
	/// <summary>
	/// Calls Transform on each visible digit's sprite and skips hidden slots.
	/// </summary>
	public void Transform() {
        for (int i = 0; i < soNums.Length; i++)
        {
            if (!soNums[i].sprMain.hidden)
            {
                soNums[i].sprMain.Transform();
            }
        }
	}
	 //screenX,screenY correspond to the bottom left corner of the character
	private IEnumerator DisplayStringCR(string str, int screenX, int screenY, Color clr) {
		// Captures the generation, so the coroutine can detect a newer DisplayString after each
		// wait.
		int id = displayID;
		this.screenX = screenX; this.screenY = screenY;
		sx = screenX; sy = screenY;
		j=0; sxTemp=0;
		lines = 0;
		ox = 0;
		i = 0;
		
		// Lowercasing lets upper-case input use the lowercase glyphs, the only letters CharOffset
		// maps.
		str = str.Trim();
		str = str.ToLower();
		
		bool bEOF = false;
		// Vertical centering needs the line count first, so a dry pass runs CalculateLine to the
		// end, and then the cursor and pen are reset for the real pass. Example: boundHeight 100,
		// cellHeight 20 and 3 lines add (100 - 60) / 2 = 20 to sy.
		if(VCenter) {
			while(!bEOF)  {
				bEOF = CalculateLine(str);
				sx = screenX;
				lines++;
			}
			//center vertically
			sy += (boundHeight - lines*cellHeight)/2;
			bEOF = false;
			
			sx = screenX;
			j=0; sxTemp=0;
			lines = 0;
			ox = 0;
			i = 0;
		}
		
		while(!bEOF) {
			bEOF = CalculateLine(str);
			if(textJustify == TextJustify.center) {
				// Centers the line inside boundWidth using its measured width sx2 - screenX. With
				// boundWidth 100 and the line "hi" starting at screenX 0, sx2 is 18 and ox is 41.
				ox = (boundWidth-(sx2-screenX))/2;
			}
			else
				ox = 0;
			sx = screenX;
			for (y=0; y<sLine.Length; y++) {
			  sx += charSpace;//ignore first character. profit!
			  // Spaces advance the pen but create no sprite and cost no delay.
			  if(sLine[y] == ' ') continue;
			  
			  CharOffset(sLine[y]);
				//create sprite
				so = new SpriteObject();
				so.Init(main, smUI);
	            so.CreateSprite("bfAlpha_" + sLine[y], main.emptyObjectPrefab, cellWidth, cellHeight, texX+bfo.x, texY+bfo.y, sx-charSpace+ox, sy, 10, SpriteObject.Directions.None);
				smUI.SortDrawingOrder();
				so.sprMain.SetColor(clr);
				letters.Add(so);
			
				// A negative typeSpeed skips the wait, so the whole text is built in one frame.
				if(typeSpeed >= 0)
					yield return new WaitForSeconds(typeSpeed);
				// A newer DisplayString took over the shared state.
				if(id != displayID) yield break;

			}
			sx = screenX;
			// Each new line sits cellHeight further along positive y.
			sy += cellHeight;
			lines++;
		}
		// Cleared only when the text finishes; a replaced coroutine exits earlier, which leaves
		// the newer call's true in place.
		rendering = false;
		yield return true;
	}
	
	/// <summary>
	/// Writes a character's atlas cell into bfo, measured from texX and texY. The x offset is the
	/// column times cellWidth, and punctuation and digits sit one cellWidth lower. Example: with
	/// cellWidth 16, 'm' gives x 192, y 0, and '5' gives x 80, y 16. An unmapped character leaves
	/// both offsets at 0, which is the cell of 'a'.
	/// </summary>
	private void CharOffset(char c) {
		bfo.x = 0;
		bfo.y = 0;
		int xOffset=0;
		switch(c) {
			//first line
		case 'a': xOffset=0; break;
		case 'b': xOffset=1; break;
		case 'c': xOffset=2; break;
		case 'd': xOffset=3; break;
		case 'e': xOffset=4; break;
		case 'f': xOffset=5; break;
		case 'g': xOffset=6; break;
		case 'h': xOffset=7; break;
		case 'i': xOffset=8; break;
		case 'j': xOffset=9; break;
		//second line
		case 'k': xOffset=10; break;
		case 'l': xOffset=11; break;
		case 'm': xOffset=12; break;
		case 'n': xOffset=13; break;
		case 'o': xOffset=14; break;
		case 'p': xOffset=15; break;
		case 'q': xOffset=16; break;
		case 'r': xOffset=17; break;
		case 's': xOffset=18; break;
		case 't': xOffset=19; break;
		//third line
		case 'u': xOffset=20; break;
		case 'v': xOffset=21; break;
		case 'w': xOffset=22; break;
		case 'x': xOffset=23; break;
		case 'y': xOffset=24; break;
		case 'z': xOffset=25; break;
		
		//start second group, row 1 of 2
		case '.': xOffset=11; bfo.y=cellWidth; break;
		case '\'': xOffset=16; bfo.y=cellWidth; break;
		case '!': xOffset=17; bfo.y=cellWidth; break;
		case '?': xOffset=22; bfo.y=cellWidth; break;
		case ',': xOffset=27; bfo.y=cellWidth; break;
		//row2
		case '0': xOffset=0; bfo.y=cellWidth; break;
		case '1': xOffset=1; bfo.y=cellWidth; break;
		case '2': xOffset=2; bfo.y=cellWidth; break;
		case '3': xOffset=3; bfo.y=cellWidth; break;
		case '4': xOffset=4; bfo.y=cellWidth; break;
		case '5': xOffset=5; bfo.y=cellWidth; break;
		case '6': xOffset=6; bfo.y=cellWidth; break;
		case '7': xOffset=7; bfo.y=cellWidth; break;
		case '8': xOffset=8; bfo.y=cellWidth; break;
		case '9': xOffset=9; bfo.y=cellWidth; break;
		case ':': xOffset=12; bfo.y=cellWidth; break;
		case '/': xOffset=21; bfo.y=cellWidth; break;
		case '-': xOffset=15; bfo.y=cellWidth; break;
		}
		bfo.x = xOffset*cellWidth;
	}
}
