/// <summary>
/// Toggles between pad and tilt mode in the same way as change_controls, but only swaps its own
/// texture: imgs[1] in tilt mode and imgs[0] otherwise, so imgs needs at least two entries. Every
/// frame it sizes itself from the screen width and anchors itself to the right edge.
/// </summary>
[System.Serializable]
public class control : UnityEngine.MonoBehaviour
{
	private UnityEngine.GUITexture gui;

	public UnityEngine.GUIText text;

	public UnityEngine.Texture2D[] imgs;

	public bool tilt;

	public bool trocar;

	public virtual void Start()
	{
		this.gui = (UnityEngine.GUITexture)this.GetComponent(typeof(UnityEngine.GUITexture));
	}

	public virtual void Update()
	{
		if (this.tilt)
		{
			this.gui.texture = this.imgs[1];
		}
		else
		{
			this.gui.texture = this.imgs[0];
		}
		int width = UnityEngine.Screen.width;
		UnityEngine.Rect inset = this.gui.pixelInset;
		// On a 480-pixel-wide screen, the height is 480 / 6.666, about 72, and the width is 96, so
		// x = 384 puts the right edge at the screen edge.
		inset.height = width / 6.666f;
		this.gui.pixelInset = inset;
		inset = this.gui.pixelInset;
		// Integer division truncates the width, so a 482-pixel-wide screen also gives 96.
		inset.width = width / 5;
		this.gui.pixelInset = inset;
		inset = this.gui.pixelInset;
		inset.x = width - this.gui.pixelInset.width;
		this.gui.pixelInset = inset;
		int touchCount = UnityEngine.Input.touchCount;
		if (touchCount != 0)
		{
			for (int index = 0; index < touchCount; index++)
			{
				UnityEngine.Touch touch = UnityEngine.Input.GetTouch(index);
				if (this.gui.HitTest(touch.position) && touch.phase == UnityEngine.TouchPhase.Began)
				{
					this.trocar = true;
					this.text.text = "CONTROL";
				}
			}
		}
		if (this.trocar && this.tilt)
		{
			this.trocar = false;
			this.tilt = false;
		}
		if (this.trocar && !this.tilt)
		{
			this.trocar = false;
			this.tilt = true;
		}
	}
}
