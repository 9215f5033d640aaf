/// <summary>
/// Eases the object back and forth between start and end, heading toward end while esquerda is set
/// and toward start otherwise. The direction flips at x &lt;= 2.8 and x &gt;= 3.4. For the motion
/// to keep going, start must lie at x of at least 3.4 and end at x of at most 2.8.
/// </summary>
[System.Serializable]
public class efeito_camera_menu : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform start;

	public UnityEngine.Transform end;

	public bool esquerda;

	public float speed;

	public virtual void Update()
	{
		if (!(this.transform.position.x > 2.8f))
		{
			this.esquerda = false;
		}
		if (!(this.transform.position.x < 3.4f))
		{
			this.esquerda = true;
		}
		if (this.esquerda)
		{
			// Lerp by deltaTime * speed covers a fraction of the remaining distance, so the motion
			// slows near each target.
			this.transform.position = UnityEngine.Vector3.Lerp(this.transform.position, this.end.position, UnityEngine.Time.deltaTime * this.speed);
		}
		else
		{
			this.transform.position = UnityEngine.Vector3.Lerp(this.transform.position, this.start.position, UnityEngine.Time.deltaTime * this.speed);
		}
	}
}
