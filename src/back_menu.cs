/// <summary>
/// When a touch begins on this GUITexture, it shows the loading image, loads the "main_menu" scene
/// and sets the time scale back to 1.
/// </summary>
[System.Serializable]
public class back_menu : UnityEngine.MonoBehaviour
{
	private UnityEngine.GUITexture gui;

	public UnityEngine.GameObject loadImage;

	public virtual void Start()
	{
		this.gui = (UnityEngine.GUITexture)this.GetComponent(typeof(UnityEngine.GUITexture));
	}

	public virtual void Update()
	{
		int touchCount = UnityEngine.Input.touchCount;
		if (touchCount != 0)
		{
			UnityEngine.Touch touch = UnityEngine.Input.GetTouch(touchCount - 1);
			if (this.gui.HitTest(touch.position) && touch.phase == UnityEngine.TouchPhase.Began)
			{
				this.loadImage.active = true;
				UnityEngine.Application.LoadLevel("main_menu");
				// Time.timeScale carries across scene loads, so any paused or slowed value would
				// reach the next scene if it were not reset here.
				UnityEngine.Time.timeScale = 1f;
			}
		}
	}
}
