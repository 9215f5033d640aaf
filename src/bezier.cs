/// <summary>
/// Moves this object along a quadratic Bezier curve from StartPoint to EndPoint, bent toward
/// ControlPoint. It loops every two seconds and turns to face EndPoint. The points are read every
/// frame, so moving them reshapes the path.
/// </summary>
[System.Serializable]
public class bezier : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform StartPoint;

	public UnityEngine.Transform ControlPoint;

	public UnityEngine.Transform EndPoint;

	public float CurveX;

	public float CurveY;

	public float CurveZ;

	public float BezierTime;

	public UnityEngine.Transform mySphere;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Adding half of deltaTime takes the parameter from 0 to 1 in two seconds. At 1 it resets
		// to 0, so the object jumps back to StartPoint.
		this.BezierTime += UnityEngine.Time.deltaTime / 2;
		if (!(this.BezierTime < 1f))
		{
			this.BezierTime = 0f;
		}
		// Computes (1-t)^2 P0 + 2t(1-t) P1 + t^2 P2 for each axis. At t = 0.5 the weights are
		// 0.25, 0.5 and 0.25.
		this.CurveX = (1 - this.BezierTime) * (1 - this.BezierTime) * this.StartPoint.position.x + 2 * this.BezierTime * (1 - this.BezierTime) * this.ControlPoint.position.x + this.BezierTime * this.BezierTime * this.EndPoint.position.x;
		this.CurveY = (1 - this.BezierTime) * (1 - this.BezierTime) * this.StartPoint.position.y + 2 * this.BezierTime * (1 - this.BezierTime) * this.ControlPoint.position.y + this.BezierTime * this.BezierTime * this.EndPoint.position.y;
		this.CurveZ = (1 - this.BezierTime) * (1 - this.BezierTime) * this.StartPoint.position.z + 2 * this.BezierTime * (1 - this.BezierTime) * this.ControlPoint.position.z + this.BezierTime * this.BezierTime * this.EndPoint.position.z;
		this.transform.position = new UnityEngine.Vector3(this.CurveX, this.CurveY, this.CurveZ);
		this.transform.LookAt(this.EndPoint);
	}
}
