/// <summary>
/// On-screen pad that swaps its texture to show a left, centre or right press from the touch's x
/// position. Start sizes it to width/2.5 by width/6.666. imgDirecional[0] is the resting image. The
/// tests compare screen x against pad widths, so the regions line up only when the pad's left edge
/// is at x = 0.
/// </summary>
[System.Serializable]
public class direcional : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture2D[] imgDirecional;

	private UnityEngine.GUITexture gui;

	public UnityEngine.GUIText text;

	public virtual void Start()
	{
		this.gui = (UnityEngine.GUITexture)this.GetComponent(typeof(UnityEngine.GUITexture));
		int width = UnityEngine.Screen.width;
		UnityEngine.Rect inset = this.gui.pixelInset;
		inset.width = width / 2.5f;
		this.gui.pixelInset = inset;
		inset = this.gui.pixelInset;
		inset.height = width / 6.666f;
		this.gui.pixelInset = inset;
	}

	public virtual void Update()
	{
		int touchCount = UnityEngine.Input.touchCount;
		if (touchCount == 0)
		{
			this.gui.texture = this.imgDirecional[0];
		}
		else
		{
			// With three or more touches this keeps its default value and is not read from input.
			UnityEngine.Touch touch = default(UnityEngine.Touch);
			// With two touches, the second one is used if it is on the pad; otherwise the first
			// one is used.
			if (touchCount == 2)
			{
				touch = UnityEngine.Input.GetTouch(touchCount - 2);
				if (this.gui.HitTest(UnityEngine.Input.GetTouch(touchCount - 1).position))
				{
					touch = UnityEngine.Input.GetTouch(touchCount - 1);
				}
			}
			else if (touchCount == 1)
			{
				touch = UnityEngine.Input.GetTouch(touchCount - 1);
			}
			if (this.gui.HitTest(touch.position))
			{
				this.text.text = "TRUE-";
				float padWidth = this.gui.pixelInset.width;
				// With a pad 192 wide, [1] shows for x below about 84.0 and [2] for x between
				// about 108.5 and 192. At an exact boundary no branch runs, so the previous
				// texture stays.
				if (touch.position.x > padWidth / 1.77f && touch.position.x < padWidth)
				{
					this.gui.texture = this.imgDirecional[2];
				}
				else if (touch.position.x < padWidth / 2.285f)
				{
					this.gui.texture = this.imgDirecional[1];
				}
				else if (touch.position.x > padWidth / 2.285f && touch.position.x < padWidth / 1.77f)
				{
					this.gui.texture = this.imgDirecional[0];
				}
			}
			else
			{
				this.gui.texture = this.imgDirecional[0];
				this.text.text = "FALSE-";
			}
			// Lifting a finger on the pad returns it to the resting image.
			if (this.gui.HitTest(touch.position) && touch.phase == UnityEngine.TouchPhase.Ended)
			{
				this.gui.texture = this.imgDirecional[0];
			}
		}
	}
}
