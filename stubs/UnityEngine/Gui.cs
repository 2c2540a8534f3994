// Stand-in for Unity's GUI: cameras, GUITexture and GUIText elements with their hit tests, and immediate-mode GUI calls recorded for the screen.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get { return Engine.FindAll<Camera>().FirstOrDefault(c => c.enabled && c.gameObject.tag == "MainCamera"); }
		}
	}

	public class GUILayer : Behaviour
	{
		// The active GUITexture under the point with the highest z, the newest on a tie.
		public GUIElement HitTest(Vector3 screenPosition)
		{
			GUITexture hit = null;
			foreach (GUITexture t in Engine.FindAll<GUITexture>())
				if (t.enabled && t.HitTest(screenPosition) && (hit == null || t.transform.position.z >= hit.transform.position.z))
					hit = t;
			return hit;
		}
	}

	public class GUIElement : Behaviour { }

	public class GUITexture : GUIElement
	{
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		// Measured from the viewport position of the object, in pixels.
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}

		public bool HitTest(Vector3 screenPosition) { return GetScreenRect().Contains(screenPosition); }
	}

	// Without a font renderer a GUIText has no measured size and is never hit.
	public class GUIText : GUIElement
	{
		public string text = "";
		public int fontSize;
	}

	public static class GUI
	{
		public static readonly List<KeyValuePair<Rect, string>> sLabels = new List<KeyValuePair<Rect, string>>();
		public static readonly List<KeyValuePair<Rect, Texture>> sTextures = new List<KeyValuePair<Rect, Texture>>();

		public static void Label(Rect position, string text, GUIStyle style) { sLabels.Add(new KeyValuePair<Rect, string>(position, text)); }
		public static void DrawTexture(Rect position, Texture image) { sTextures.Add(new KeyValuePair<Rect, Texture>(position, image)); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) { DrawTexture(position, image); }
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class Texture : Object { }

	public enum ScaleMode
	{
		StretchToFill,
	}
}
