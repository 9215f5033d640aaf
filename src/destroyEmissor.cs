/// <summary>
/// In Start it disables the collider and replaces "efeito_emissor" with "fade_emissor" on this
/// object and on emissorLight. It then spawns sparks at posicaoSpark and destroys both objects
/// after one second.
/// </summary>
[System.Serializable]
public class destroyEmissor : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject sparks;

	public UnityEngine.GameObject posicaoSpark;

	public UnityEngine.GameObject emissorLight;

	public virtual void Start()
	{
		this.collider.enabled = false;
		// Destroy takes effect at the end of the frame, so the old component is still attached
		// while the new one is added.
		UnityEngine.Object.Destroy(this.GetComponent("efeito_emissor"));
		this.gameObject.AddComponent("fade_emissor");
		UnityEngine.Object.Destroy(this.emissorLight.GetComponent("efeito_emissor"));
		this.emissorLight.gameObject.AddComponent("fade_emissor");
		UnityEngine.Object.Instantiate(this.sparks, this.posicaoSpark.transform.position, UnityEngine.Quaternion.identity);
		// The one-second delay leaves time for the fade before both objects are removed.
		UnityEngine.Object.Destroy(this.gameObject, 1f);
		UnityEngine.Object.Destroy(this.emissorLight.gameObject, 1f);
	}

	public virtual void Update()
	{
	}
}
