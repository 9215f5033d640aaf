[System.Serializable]
public class cameraLook : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform target;

	public cameraLook()
	{
	}

	/// <summary>
	/// Turns toward target every frame, so target must be assigned.
	/// </summary>
	public virtual void Update()
	{
		this.transform.LookAt(this.target);
	}
}
