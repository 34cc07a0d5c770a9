// Stand-in for the Unity engine: camera, light, renderer, textures, text and sound. Nothing is
// drawn or heard; the values are kept for the game and the host to read.
using System;

namespace UnityEngine
{
	/// <summary>An orthographic camera looking along +z.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		float fixedAspect;

		/// <summary>The first camera of the scene.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.scene)
				{
					Camera c = go.destroyed ? null : (Camera)go.GetComponent(typeof(Camera));
					if (c) return c;
				}
				return null;
			}
		}

		/// <summary>Follows the screen unless set.</summary>
		public float aspect
		{
			get { return fixedAspect > 0 ? fixedAspect : (float)Screen.width / Screen.height; }
			set { fixedAspect = value; }
		}

		public void ResetAspect() { fixedAspect = 0; }

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 eye = transform.position;
			float halfWidth = Screen.width / 2f, halfHeight = Screen.height / 2f;
			return new Vector3((position.x - eye.x) / (orthographicSize * aspect) * halfWidth + halfWidth,
				(position.y - eye.y) / orthographicSize * halfHeight + halfHeight,
				position.z - eye.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 eye = transform.position;
			float halfWidth = Screen.width / 2f, halfHeight = Screen.height / 2f;
			return new Ray(new Vector3(eye.x + (position.x - halfWidth) / halfWidth * orthographicSize * aspect,
				eye.y + (position.y - halfHeight) / halfHeight * orthographicSize, eye.z), new Vector3(0, 0, 1));
		}
	}

	public enum LightType { Point }

	public class Light : Behaviour
	{
		public LightType type = LightType.Point;
		public Color color = Color.white;
		public float intensity = 1;
		public float range = 10;
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class Material : Object { }

	public class Texture : Object
	{
		public int width;
		public int height;
	}

	public enum TextureFormat { ARGB32 }

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
		}

		/// <summary>Takes the size of a PNG or JPEG image; its pixels are not needed.</summary>
		public bool LoadImage(byte[] data)
		{
			if (data.Length > 24 && data[0] == 0x89 && data[1] == 'P')
			{
				width = Big(data, 16, 4);
				height = Big(data, 20, 4);
				return true;
			}
			for (int i = 2; data.Length > 1 && data[0] == 0xFF && data[1] == 0xD8 && i + 9 < data.Length; i += 2 + Big(data, i + 2, 2))
			{
				if (data[i] == 0xFF && data[i + 1] >= 0xC0 && data[i + 1] <= 0xC2)
				{
					height = Big(data, i + 5, 2);
					width = Big(data, i + 7, 2);
					return true;
				}
			}
			return false;
		}

		static int Big(byte[] data, int at, int count)
		{
			int value = 0;
			for (int i = 0; i < count; i++) value = value << 8 | data[at + i];
			return value;
		}
	}

	public class GUIText : Component
	{
		public string text = string.Empty;
	}

	public class AudioClip : Object { }

	/// <summary>Plays nothing; keeps the clip, the state and the position, which runs while
	/// playing, except while the application is paused.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool mute;
		public float time;
		public bool isPlaying { get; private set; }

		/// <summary>Starts the clip over while it plays; resumes it after Pause.</summary>
		public void Play()
		{
			if (isPlaying) time = 0;
			isPlaying = clip != null;
		}

		public void Pause() { isPlaying = false; }
		public void Stop() { isPlaying = false; time = 0; }
		public void PlayOneShot(AudioClip clip) { }

		internal void Step(float dt) { if (isPlaying && !Engine.ApplicationPaused) time += dt; }
	}
}
