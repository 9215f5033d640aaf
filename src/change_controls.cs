/// <summary>
/// Switches between the directional-pad object and the tilt object. A touch that begins on this
/// GUITexture sets trocar, and the same frame then flips tilt. The two objects' active states are
/// applied at the start of the next Update.
/// </summary>
[System.Serializable]
public class change_controls : UnityEngine.MonoBehaviour
{
	public bool tilt;

	public bool trocar;

	public UnityEngine.GameObject direcional;

	public UnityEngine.GameObject scripttilt;

	private UnityEngine.GUITexture gui;

	public virtual void Start()
	{
		this.gui = (UnityEngine.GUITexture)this.GetComponent(typeof(UnityEngine.GUITexture));
	}

	public virtual void Update()
	{
		if (this.tilt)
		{
			this.direcional.active = false;
			this.scripttilt.active = true;
		}
		else
		{
			this.direcional.active = true;
			this.scripttilt.active = false;
		}
		int touchCount = UnityEngine.Input.touchCount;
		if (touchCount != 0)
		{
			// Every touch is checked, but several taps beginning in the same frame still flip the
			// mode only once.
			for (int index = 0; index < touchCount; index++)
			{
				UnityEngine.Touch touch = UnityEngine.Input.GetTouch(index);
				if (this.gui.HitTest(touch.position) && touch.phase == UnityEngine.TouchPhase.Began)
				{
					this.trocar = true;
				}
			}
		}
		if (this.trocar && this.tilt)
		{
			this.trocar = false;
			this.tilt = false;
		}
		// The block above clears trocar, so at most one of these two blocks runs in a frame.
		if (this.trocar && !this.tilt)
		{
			this.trocar = false;
			this.tilt = true;
		}
	}
}
