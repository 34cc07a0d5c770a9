using UnityEngine;

/// <summary>
/// Fades the screen through a black overlay drawn over everything. FadeOut takes the overlay to
/// opaque and FadeIn to clear, each from wherever it is, over the given seconds.
/// </summary>
public class CameraFadeNew : MonoBehaviour
{
	public bool bFading;
	
	float alpha;
	float fromAlpha;
	float toAlpha;
	float fadeStart;
	float fadeSeconds;
	Texture2D texBlack;
	
	void Start()
	{
		texBlack = new Texture2D(1, 1, TextureFormat.ARGB32, false);
	}
	
	public void FadeOut(float seconds)
	{
		StartFade(1, seconds);
	}
	
	public void FadeIn(float seconds)
	{
		StartFade(0, seconds);
	}
	
	void StartFade(float target, float seconds)
	{
		fromAlpha = alpha;
		toAlpha = target;
		fadeStart = Time.time;
		fadeSeconds = seconds;
		bFading = true;
	}
	
	void Update()
	{
		if(!bFading) return;
		float t = (Time.time - fadeStart) / fadeSeconds;
		if(t >= 1)
		{
			alpha = toAlpha;
			bFading = false;
		}
		else
			alpha = fromAlpha + (toAlpha - fromAlpha) * t;
	}
	
	void OnGUI()
	{
		if(alpha <= 0) return;
		GUI.color = new Color(0, 0, 0, alpha);
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBlack);
		GUI.color = Color.white;
	}
}
