// A stand-in for the Unity engine: the components and assets the scripts in src/ use, holding
// their state for the host to read; nothing is drawn or played.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUITexture : Component
	{
		public Texture2D texture;

		public Color color;

		public Rect pixelInset;

		/// <summary>
		/// True inside the rect that pixelInset covers, offset by the object's position as a fraction
		/// of the screen.
		/// </summary>
		public bool HitTest(Vector2 point)
		{
			float x = point.x - this.transform.position.x * Screen.width, y = point.y - this.transform.position.y * Screen.height;
			return x >= this.pixelInset.x && x < this.pixelInset.x + this.pixelInset.width
				&& y >= this.pixelInset.y && y < this.pixelInset.y + this.pixelInset.height;
		}
	}

	public class GUIText : Component
	{
		public string text = "";

		public Vector2 pixelOffset;
	}

	/// <summary>A blank placeholder with a name.</summary>
	public class Texture2D : Object
	{
		public Texture2D(string name)
		{
			this.name = name;
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Material : Object
	{
		public Color color = new Color(1f, 1f, 1f, 1f);

		private Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public Vector2 GetTextureOffset(string property) => this.offsets.GetValueOrDefault(property);

		public void SetTextureOffset(string property, Vector2 offset) => this.offsets[property] = offset;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class AudioSource : Component
	{
		public bool mute;
	}
}
