/// <summary>
/// Starts the GUITexture opaque and lowers alpha by 0.02 each frame. Once alpha reaches 0 or below,
/// it destroys its GameObject, after about 50 frames.
/// </summary>
[System.Serializable]
public class unfade : UnityEngine.MonoBehaviour
{
	private UnityEngine.GUITexture gui;

	public virtual void Start()
	{
		this.gui = (UnityEngine.GUITexture)this.GetComponent(typeof(UnityEngine.GUITexture));
		UnityEngine.Color color = this.gui.color;
		color.a = 1f;
		this.gui.color = color;
	}

	public virtual void Update()
	{
		if (!(this.gui.color.a > 0f))
		{
			UnityEngine.Object.Destroy(this.gameObject);
		}
		else
		{
			UnityEngine.Color color = this.gui.color;
			color.a -= 0.02f;
			this.gui.color = color;
		}
	}
}
