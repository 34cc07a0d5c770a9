/*
 * Draws numbers and text from a sprite atlas with one sprite per glyph, with 12 by 16 digit slots.
 * DisplayNumber rewrites a pool of digit sprites made by CreateNumberFont. After CreateAlphaFont,
 * DisplayString starts a coroutine on Main that wraps the text with CalculateLine and creates a
 * sprite per letter. Digits are always placed in screen coordinates and advance by each sprite's
 * own width. Loop counters and pen positions live in fields shared by these methods.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class BitmapFontSmall
{
	public Main main;
	private LinkedSpriteManager smUI;
	
	//Number Display
	private bool bNumberFont = false;
	/// <summary>
	/// One sprite per digit slot, leftmost digit first.
	/// </summary>
	public SpriteObject[] soNums;
	/// <summary>
	/// Last string passed to DisplayNumber, stored before truncation.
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
	/// Sprites created by DisplayString; Hide, Show, ClearLetters and Destroy walk this list.
	/// </summary>
	private ArrayList letters;
	/// <summary>
	/// Advance per character, spaces and newlines included.
	/// </summary>
	private int charSpace;
	
	public float typeSpeed = 0.05f;
	public bool hidden;
	public bool rendering;
	
	/// <summary>
	/// A width of 0 disables wrapping; the height feeds vertical centering only.
	/// </summary>
	private int boundWidth = 0;
	private int boundHeight = 0;
	
	private int i,di;private float w;
	private char c;
	private int si;
	private int j,y,lines;
	private int screenX;
	private int screenY;
	/// <summary>
	/// Bumped by each DisplayString, so an older coroutine can see that it was replaced.
	/// </summary>
	private int displayID;
	
	private SpriteObject so;
	
	public void Init(Main csMain) 
	{
		main = csMain;
		smUI = main.smIconMap;
	}
	public void DisplayNumber(string sNum, float screenX, float screenY)
	{
		// Repeats and calls made while hidden are ignored; currentNum holds the untruncated
		// string.
		if(sNum == currentNum || hidden) return;
		currentNum = sNum;
		
		// Keeps the leftmost numDigits characters.
		if(sNum.Length > numDigits)
			sNum = sNum.Substring(0, numDigits);
		
		i = 0;
		w = screenX;
		// Right justification pads 12 per missing digit, the width CreateNumberFont gives each
		// slot: with 4 slots, "7" starts at screenX + 36.
		if(textJustify == TextJustify.right)
			w += ((numDigits - sNum.Length) * 12);
		di = 0;
		while(di < sNum.Length) {
			 c = sNum[di];
			// These are separate ifs, so when both flags are set the second rectangle is the one
			// kept; characters other than 0 to 9 keep the slot's old rectangle.
			if(main.isIphone) {
				switch(c) {
					case '1': soNums[i].ChangeUVMap(6,10,940,110); break;
					case '2': soNums[i].ChangeUVMap(6,10,949,110); break;
					case '3': soNums[i].ChangeUVMap(6,10,957,110); break;
					case '4': soNums[i].ChangeUVMap(8,10,964,110); break;
					case '5': soNums[i].ChangeUVMap(6,10,974,110); break;
					case '6': soNums[i].ChangeUVMap(6,10,982,110); break;
					case '7': soNums[i].ChangeUVMap(6,10,990,110); break;
					case '8': soNums[i].ChangeUVMap(6,10,999,110); break;
					case '9': soNums[i].ChangeUVMap(6,10,1007,110); break;
					case '0': soNums[i].ChangeUVMap(8,10,1015,110); break;
				}
			}
			if(main.isIphone4 || main.isIpad) {
				switch(c) {
					case '1': soNums[i].ChangeUVMap(12,16,852,771); break;
					case '2': soNums[i].ChangeUVMap(12,16,868,771); break;
					case '3': soNums[i].ChangeUVMap(12,16,885,771); break;
					case '4': soNums[i].ChangeUVMap(12,16,902,771); break;
					case '5': soNums[i].ChangeUVMap(12,16,918,771); break;
					case '6': soNums[i].ChangeUVMap(12,16,935,771); break;
					case '7': soNums[i].ChangeUVMap(12,16,952,771); break;
					case '8': soNums[i].ChangeUVMap(12,16,969,771); break;
					case '9': soNums[i].ChangeUVMap(12,16,985,771); break;
					case '0': soNums[i].ChangeUVMap(12,16,1002,771); break;
				}
			}
			// Every slot is moved on each call, regardless of any parent transform.
			soNums[i].MoveXYScreen(w, screenY, true);
			 // Advances by this sprite's reported width instead of a fixed spacing.
			 w += soNums[i].sprMain.width;
			 i++;
			 di++;
		}
		// Hides unused slots, so a shorter number leaves no stale digits.
		while(i < soNums.Length) {
			soNums[i].Hide();
			i++;
		}
	}
	public void Hide() 
	{
		hidden = true;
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
	public void Show()
	{
		hidden = false;
		if(soNums != null && currentNum != null) {
			for (int i=0; i<soNums.Length; i++) soNums[i].Show();
			// Hides slots past the last number's length; nothing is hidden when that length fills
			// every slot.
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
	public void CreateNumberFont(int digits)
	{
		numDigits = digits;
		soNums = new SpriteObject[digits];
		// Slots start hidden; Show reveals them.
		for (int i=0; i<soNums.Length; i++) {
			soNums[i] = new SpriteObject();
			soNums[i].Init(main, smUI);
			soNums[i].CreateSprite("bfNumPosSM"+i,main.emptyObjectPrefab, 12,16,241,130,-50, -50, main.uiNumbers.Count+4, SpriteObject.Directions.None);
			soNums[i].Hide();
		}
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
		// Must exist before DisplayString, whose ClearLetters reads it.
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
		// Replaces the previous text; a still running coroutine stops at its next letter.
		ClearLetters();
		rendering = true;
		displayID++;
		main.StartCoroutine(DisplayStringCR( str, screenX, screenY, clr));
	}
	
	BitmapFontOffset bfo = new BitmapFontOffset();
	int sx,sy,sx2,sxTemp,ox;
	/// <summary>
	/// Fills sLine from the shared cursor i until a newline, a wrap or the end of str, adding
	/// charSpace to sx per character; it returns true only at the end. Example with screenX 0,
	/// boundWidth 50 and "abc def": sx is 45 at d and the look-ahead runs past 50, so d is dropped,
	/// sLine is "abc", sx2 becomes 27, and i stays on d.
	/// </summary>
	private bool CalculateLine(string str) {
		sLine = string.Empty;
		while(i<str.Length) {
			  sx += charSpace;
			  if(str[i] == '\n') {//new line character
				  // The newline is consumed without entering sLine.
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
				  // sx2 is the x after the latest letter; center justification measures the line
				  // with it.
				  sx2 = sx;//calculate full width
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
					  // Pulls sx2 back over the dropped space and letter.
					  sx2 -= charSpace*2;
					  return false;
				  }
				  i++;
			  }
		}
		return true;
	}
	string sLine;
	 //screenX,screenY correspond to the bottom left corner of the character
	public void RenderStringSprites(string str, int screenX, int screenY, Color clr, ArrayList renderLetters) {
		// Single line only, with no wrap, trim, lowercase or delay; the sprites go into the
		// caller's list rather than letters.
		sx = screenX; sy = screenY;
		j=0; ox = 0;
		for (y=0; y<str.Length; y++) {
			sx += charSpace;//ignore first character. profit!
			if(str[y] == ' ') continue;
			
			CharOffset(str[y]);
			so = new SpriteObject();
			so.Init(main, smUI);
            // sx was advanced first, so sx - charSpace is this glyph's left edge.
            so.CreateSprite("bfAlpha_" + str[y], main.emptyObjectPrefab, cellWidth, cellHeight, texX+bfo.x, texY+bfo.y, sx-charSpace+ox, sy, 10, SpriteObject.Directions.None);
			smUI.SortDrawingOrder();
			so.sprMain.SetColor(clr);
			renderLetters.Add(so);
		}
	}
	 //screenX,screenY correspond to the bottom left corner of the character
	private IEnumerator DisplayStringCR(string str, int screenX, int screenY, Color clr) {
		// Generation captured for the replacement check after each wait.
		int id = displayID;
		this.screenX = screenX; this.screenY = screenY;
		sx = screenX; sy = screenY;
		j=0; sxTemp=0;
		lines = 0;
		ox = 0;
		i = 0;
		
		// Lowercased because CharOffset maps only lowercase letters.
		str = str.Trim();
		str = str.ToLower();
		
		bool bEOF = false;
		// A dry pass counts the lines, and then the cursor and pen are reset. With boundHeight 90,
		// cellHeight 20 and 2 lines, sy grows by 25.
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
				// Half the free width: boundWidth 100 and a line with sx2 - screenX of 36 give an
				// ox of 32.
				ox = (boundWidth-(sx2-screenX))/2;
			}
			else
				ox = 0;
			sx = screenX;
			for (y=0; y<sLine.Length; y++) {
			  sx += charSpace;//ignore first character. profit!
			  // Spaces only move the pen: no sprite and no wait.
			  if(sLine[y] == ' ') continue;
			  
			  CharOffset(sLine[y]);
				//create sprite
				so = new SpriteObject();
				so.Init(main, smUI);
	            so.CreateSprite("bfAlpha_" + sLine[y], main.emptyObjectPrefab, cellWidth, cellHeight, texX+bfo.x, texY+bfo.y, sx-charSpace+ox, sy, 10, SpriteObject.Directions.None);
				smUI.SortDrawingOrder();
				so.sprMain.SetColor(clr);
			  letters.Add(so);
			
				// A negative typeSpeed builds the text in a single frame.
				if(typeSpeed >= 0)
					yield return new WaitForSeconds(typeSpeed);
				// A newer DisplayString took over the shared state.
				if(id != displayID) yield break;

			}
			sx = screenX;
			// The next line sits cellHeight further along y.
			sy += cellHeight;
			lines++;
		}
		// Reached only when the text completes; a replaced coroutine has already exited.
		rendering = false;
		yield return true;
	}
	
	/// <summary>
	/// Maps a character to its atlas cell in bfo: the column times cellWidth across, and one
	/// cellWidth down for digits and punctuation. With cellWidth 10, 'z' gives x 250, and an
	/// unmapped character falls back to the cell of 'a'.
	/// </summary>
	private void CharOffset(char c) {
		bfo.x = 0;
		bfo.y = 0;
		
		int xOffset=0;
		switch(c) {
			//row 1 of 2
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
		//row2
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
		//row3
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
