/// <summary>
/// A touch that begins on this GUITexture quits the application and sets the label to "QUIT". The n
/// and b keys load the "menu" and "loading" scenes.
/// </summary>
[System.Serializable]
public class close : UnityEngine.MonoBehaviour
{
	private UnityEngine.GUITexture gui;

	public UnityEngine.GUIText text;

	public virtual void Start()
	{
		this.gui = (UnityEngine.GUITexture)this.GetComponent(typeof(UnityEngine.GUITexture));
	}

	public virtual void Update()
	{
		int touchCount = UnityEngine.Input.touchCount;
		if (touchCount != 0)
		{
			for (int index = 0; index < touchCount; index++)
			{
				UnityEngine.Touch touch = UnityEngine.Input.GetTouch(index);
				if (this.gui.HitTest(touch.position) && touch.phase == UnityEngine.TouchPhase.Began)
				{
					// Application.Quit is ignored in the editor, so there only the label change is
					// visible.
					UnityEngine.Application.Quit();
					this.text.text = "QUIT";
				}
			}
		}
		if (UnityEngine.Input.GetKeyDown("n"))
		{
			UnityEngine.Application.LoadLevel("menu");
		}
		if (UnityEngine.Input.GetKeyDown("b"))
		{
			UnityEngine.Application.LoadLevel("loading");
		}
	}
}
