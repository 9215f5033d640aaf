[System.Serializable]
public class fade_emissor : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Lowers the material's alpha by deltaTime each frame, so the object has faded out when
	/// destroyEmissor destroys it 1 second later.
	/// </summary>
	public virtual void Update()
	{
		UnityEngine.Color color = this.renderer.material.color;
		color.a -= UnityEngine.Time.deltaTime;
		this.renderer.material.color = color;
	}
}
