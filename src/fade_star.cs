/// <summary>
/// Raises the GUITexture alpha by 0.03 each frame until it is at least 0.5, which takes about 17
/// frames from 0.
/// </summary>
[System.Serializable]
public class fade_star : UnityEngine.MonoBehaviour
{
	public virtual void Update()
	{
		if (!(this.guiTexture.color.a >= 0.5f))
		{
			UnityEngine.Color color = this.guiTexture.color;
			color.a += 0.03f;
			this.guiTexture.color = color;
		}
	}
}
