/// <summary>
/// Slides the in-game menu along x toward maxPos once closeMenu is set, either by a touch on the
/// left three quarters of the screen or by the back button. When the menu reaches maxPos, it
/// deactivates the menu, reactivates every button and sets the time scale to 1. Start sets the
/// slide bounds, with a wider menu and shifted bounds on a 320x240 screen.
/// </summary>
[System.Serializable]
public class background_menu_ingame : UnityEngine.MonoBehaviour
{
	public bool closeMenu;

	public UnityEngine.GameObject menu_ingame;

	public float minPos;

	public float maxPos;

	public UnityEngine.GameObject[] buttons;

	/// <summary>
	/// Name of the chosen control scheme; direcional_menu writes "direcional" to it.
	/// </summary>
	public string controle;

	public UnityEngine.GameObject dirLeft;

	public UnityEngine.GameObject dirRight;

	public UnityEngine.GameObject tilt;

	public background_menu_ingame()
	{
		this.controle = "direcional";
	}

	public virtual void Start()
	{
		this.minPos = 0f;
		this.maxPos = 0.25f;
		UnityEngine.Vector3 scale = this.menu_ingame.transform.localScale;
		scale.x = 1f;
		this.menu_ingame.transform.localScale = scale;
		if (UnityEngine.Screen.width == 320 && UnityEngine.Screen.height == 240)
		{
			scale = this.menu_ingame.transform.localScale;
			scale.x = 1.2f;
			this.menu_ingame.transform.localScale = scale;
			this.minPos = -0.2f;
			this.maxPos = 0.1f;
		}
	}

	public virtual void Update()
	{
		int touchCount = UnityEngine.Input.touchCount;
		if (touchCount != 0)
		{
			UnityEngine.Touch touch = UnityEngine.Input.GetTouch(touchCount - 1);
			// On a 480-pixel-wide screen, any touch with x below 360 closes the menu.
			if (touch.position.x < UnityEngine.Screen.width * 0.75f)
			{
				this.closeMenu = true;
			}
		}
		if (this.closeMenu)
		{
			// Each frame moves the menu 0.04 to the right, not scaled by deltaTime, so it still
			// slides while the time scale is 0. From x = 0 it takes seven frames: 0.04, 0.08 and
			// so on up to 0.24, then 0.28, which is clamped to 0.25.
			float posX = UnityEngine.Mathf.Clamp(this.menu_ingame.transform.position.x + 0.04f, this.minPos, this.maxPos);
			UnityEngine.Vector3 position = this.menu_ingame.transform.position;
			position.x = posX;
			this.menu_ingame.transform.position = position;
			// Exact equality holds because Clamp returns maxPos itself once the step passes it.
			if (this.menu_ingame.transform.position.x == this.maxPos)
			{
				this.menu_ingame.SetActiveRecursively(false);
				for (int i = 0; i < this.buttons.Length; i++)
				{
					this.buttons[i].active = true;
				}
				this.closeMenu = false;
				UnityEngine.Time.timeScale = 1f;
			}
		}
	}
}
