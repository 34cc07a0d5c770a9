// Replacement for the SpriteManager community script (LinkedSpriteManager and Sprite), written
// from the game's calls: it keeps each sprite's size, texture rectangle, colour, layer and
// visibility and the transform of its client object. Drawing is left out.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Sprite
{
	public GameObject client;
	public float width;
	public float height;
	public int drawLayer;
	public bool hidden;
	public Color color = Color.white;
	public Vector2 lowerLeftUV;
	public Vector2 uvDimensions;
	public Vector3 position;
	public Quaternion rotation;
	public Vector3 scale;

	public void SetColor(Color c) { color = c; }

	public void SetSizeXY(float width, float height)
	{
		this.width = width;
		this.height = height;
	}

	/// <summary>Takes the client's current position, rotation and scale.</summary>
	public void Transform()
	{
		position = client.transform.position;
		rotation = client.transform.rotation;
		scale = client.transform.localScale;
	}
}

public class LinkedSpriteManager : MonoBehaviour
{
	/// <summary>The atlas size the game's pixel coordinates imply, used while the material has no
	/// texture.</summary>
	const float AtlasSize = 1024;

	public Material material;
	readonly List<Sprite> sprites = new List<Sprite>();

	public Sprite AddSprite(GameObject client, float width, float height, int leftPixelX, int bottomPixelY, int pixelWidth, int pixelHeight, bool billboarded)
	{
		Sprite s = new Sprite();
		s.client = client;
		s.SetSizeXY(width, height);
		s.lowerLeftUV = PixelCoordToUVCoord(new Vector2(leftPixelX, bottomPixelY));
		s.uvDimensions = PixelSpaceToUVSpace(pixelWidth, pixelHeight);
		s.Transform();
		sprites.Add(s);
		return s;
	}

	public void RemoveSprite(Sprite sprite) { sprites.Remove(sprite); }
	public void HideSprite(Sprite sprite) { sprite.hidden = true; }
	public void ShowSprite(Sprite sprite) { sprite.hidden = false; }

	/// <summary>Orders the sprites by draw layer, keeping the order of equal layers.</summary>
	public void SortDrawingOrder()
	{
		List<Sprite> sorted = sprites.OrderBy(s => s.drawLayer).ToList();
		sprites.Clear();
		sprites.AddRange(sorted);
	}

	/// <summary>Pixels of the atlas to UV, y counted from the bottom.</summary>
	public Vector2 PixelCoordToUVCoord(Vector2 xy) { return new Vector2(xy.x / AtlasSize, 1 - xy.y / AtlasSize); }

	public Vector2 PixelSpaceToUVSpace(int width, int height) { return new Vector2(width / AtlasSize, height / AtlasSize); }
}
