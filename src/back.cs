/// <summary>
/// Watches the most recent touch. When that touch begins on this GUITexture, it sets closeMenu so
/// background_menu_ingame slides the in-game menu away.
/// </summary>
[System.Serializable]
public class back : UnityEngine.MonoBehaviour
{
	public background_menu_ingame scriptBackground;

	private UnityEngine.GUITexture gui;

	public virtual void Start()
	{
		this.gui = (UnityEngine.GUITexture)this.GetComponent(typeof(UnityEngine.GUITexture));
	}

	public virtual void Update()
	{
		int touchCount = UnityEngine.Input.touchCount;
		if (touchCount != 0)
		{
			// Only the last touch in the list is checked; earlier touches are ignored.
			UnityEngine.Touch touch = UnityEngine.Input.GetTouch(touchCount - 1);
			if (this.gui.HitTest(touch.position) && touch.phase == UnityEngine.TouchPhase.Began)
			{
				this.scriptBackground.closeMenu = true;
			}
		}
	}
}
