/// <summary>
/// Turns this object every frame to face target.
/// </summary>
[System.Serializable]
public class cameraLook : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform target;

	public virtual void Update()
	{
		this.transform.LookAt(this.target);
	}
}
