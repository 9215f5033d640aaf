/// <summary>
/// A touch beginning on this GUITexture, or the d key, sets background_menu_ingame.controle to
/// "direcional". It then highlights this button at alpha 0.5 and dims tilt_menu to 0.125.
/// </summary>
[System.Serializable]
public class direcional_menu : UnityEngine.MonoBehaviour
{
	public background_menu_ingame scriptBackground;

	public UnityEngine.GameObject tilt_menu;

	private UnityEngine.GUITexture gui;

	public virtual void Start()
	{
		this.gui = (UnityEngine.GUITexture)this.GetComponent(typeof(UnityEngine.GUITexture));
	}

	public virtual void Update()
	{
		int touchCount = UnityEngine.Input.touchCount;
		UnityEngine.Color color;
		if (touchCount != 0)
		{
			// Only the most recent touch is checked.
			UnityEngine.Touch touch = UnityEngine.Input.GetTouch(touchCount - 1);
			if (this.gui.HitTest(touch.position) && touch.phase == UnityEngine.TouchPhase.Began)
			{
				this.scriptBackground.controle = "direcional";
				color = this.gui.color;
				color.a = 0.5f;
				this.gui.color = color;
				color = this.tilt_menu.guiTexture.color;
				color.a = 0.125f;
				this.tilt_menu.guiTexture.color = color;
			}
		}
		// The d key runs the same steps as a tap.
		if (UnityEngine.Input.GetKeyDown("d"))
		{
			this.scriptBackground.controle = "direcional";
			color = this.gui.color;
			color.a = 0.5f;
			this.gui.color = color;
			color = this.tilt_menu.guiTexture.color;
			color.a = 0.125f;
			this.tilt_menu.guiTexture.color = color;
		}
	}
}
