// Stand-in for Unity's renderers, sprites, materials, audio and immediate-mode GUI: blank placeholders that
// hold their values. GUI.labels is the stand-in's screen: the labels drawn in the last frame's OnGUI.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material
	{
		public Color color = Color.white;
	}

	public class Sprite : Object
	{
	}

	public class Renderer : Component
	{
		public Material material = new Material();

		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = Color.white;

		public Sprite sprite;
	}

	public class AudioSource : Behaviour
	{
		public float pitch = 1f;

		public float time;

		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin
	{
		public GUIStyle label = new GUIStyle();
	}

	public static class GUI
	{
		static GUISkin current;

		static readonly GUISkin defaultSkin = new GUISkin();

		// Stand-in only: this frame's labels, with their place, text and font size.
		public static List<(Rect rect, string text, int fontSize)> labels = new List<(Rect, string, int)>();

		// Null means the default skin.
		public static GUISkin skin
		{
			get { return current ?? defaultSkin; }
			set { current = value; }
		}

		// A rect with no height shows nothing.
		public static void Label(Rect position, string text)
		{
			if (position.height > 0f)
				labels.Add((position, text, skin.label.fontSize));
		}
	}
}
