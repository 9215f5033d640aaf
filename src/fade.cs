/// <summary>
/// Starts the GUITexture fully transparent and raises alpha by 0.02 each frame until it reaches
/// 0.5, which takes about 25 frames. After that it holds.
/// </summary>
[System.Serializable]
public class fade : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUITexture gui;

	public virtual void Start()
	{
		this.gui = (UnityEngine.GUITexture)this.GetComponent(typeof(UnityEngine.GUITexture));
		UnityEngine.Color color = this.gui.color;
		color.a = 0f;
		this.gui.color = color;
	}

	public virtual void Update()
	{
		if (!(this.gui.color.a < 0.5f))
		{
			return;
		}
		UnityEngine.Color color = this.gui.color;
		color.a += 0.02f;
		this.gui.color = color;
	}
}
