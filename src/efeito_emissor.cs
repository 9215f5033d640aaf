[System.Serializable]
public class efeito_emissor : UnityEngine.MonoBehaviour
{
	public UnityEngine.Color corSim;

	public UnityEngine.Color corNao;

	public float duration;

	/// <summary>
	/// The emitter's effect while it lives: the material colour swings between corSim and corNao
	/// over duration, as efeito_menu does for a GUITexture. It writes the colour every frame, so
	/// destroyEmissor removes it before fade_emissor can fade the colour out.
	/// </summary>
	public virtual void Update()
	{
		float lerp = UnityEngine.Mathf.PingPong(UnityEngine.Time.time, this.duration) / this.duration;
		this.renderer.material.color = UnityEngine.Color.Lerp(this.corSim, this.corNao, lerp);
	}
}
