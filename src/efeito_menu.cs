/// <summary>
/// Pulses the GUITexture colour between corSim and corNao; one full cycle takes 2 * duration
/// seconds, and duration must be above zero.
/// </summary>
[System.Serializable]
public class efeito_menu : UnityEngine.MonoBehaviour
{
	public UnityEngine.Color corSim;

	public UnityEngine.Color corNao;

	public float duration;

	public virtual void Update()
	{
		// With duration 1, the colour is halfway at 0.5 s and fully corNao at 1 s.
		float lerp = UnityEngine.Mathf.PingPong(UnityEngine.Time.time, this.duration) / this.duration;
		((UnityEngine.GUITexture)this.GetComponent(typeof(UnityEngine.GUITexture))).color = UnityEngine.Color.Lerp(this.corSim, this.corNao, lerp);
	}
}
