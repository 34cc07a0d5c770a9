/*
 * Holds a colour as four integer channels, set either directly from ints or from 0 to 1 floats
 * scaled by 255, and compares two colours exactly or within a tolerance on each channel.
 */
using UnityEngine;


public struct RGBColor 
{
	private int r;
	private int g;
	private int b;
	private int a;
	private string str;
	
	public RGBColor(int rr, int gg, int bb, int aa)
	{
		r = g = b = a = 0;
		str = string.Empty;
		SetColorInt(rr,gg,bb,aa);
	}
	
	public RGBColor(float rr, float gg, float bb, float aa)
	{
		r = g = b = a = 0;
		str = string.Empty;
		SetColorFloat(rr, gg, bb, aa);
	}
	
	public void SetColorInt(int rr, int gg, int bb, int aa)
	{
		r = rr;
		g = gg;
		b = bb;
		a = aa;
			
	}
	
	public void SetColorFloat(float rr, float gg, float bb, float aa)
	{
		// The cast truncates toward zero, so 0.5 becomes 127 and 1.0 becomes 255; values outside 0
		// to 1 pass through unclamped.
		r = (int)(rr * 255.0f);
		g = (int)(gg * 255.0f);
		b = (int)(bb * 255.0f);
		a = (int)(aa * 255.0f);
	}
	
	public void SetColorFromColor(Color clr)
	{
		SetColorFloat(clr.r, clr.g, clr.b, clr.a);	
	}
	
	/// <summary>
	/// This hides object.ToString rather than overriding it, so it runs only through an
	/// RGBColor-typed expression; it also caches the text in str.
	/// </summary>
	public new string ToString()
	{
		
		str = "R=" + r + " G=" + g + " B=" + b + " A=" + a;
		return str;
	}
	
	public bool IsEqualTo(RGBColor col)
	{
		if(col.r == r && col.g == g && col.b == b && col.a == a)
			return true;
		return false;
	}
	
	/// <summary>
	/// Each channel may differ by at most within in either direction, inclusive: with within 5, an
	/// r of 100 matches 95 through 105.
	/// </summary>
	public bool IsCloseTo(RGBColor col, int within)
	{
		if(col.r >= r - within && col.r <= r + within &&
			col.g >= g - within && col.g <= g + within &&
			col.b >= b - within && col.b <= b + within &&
			col.a >= a - within && col.a <= a + within)
			return true;
		return false;
	}
}
