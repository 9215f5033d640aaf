/// <summary>
/// Holds one stage's state. timeUpdate stores a time and raises the star count when that time is
/// below a threshold.
/// </summary>
[System.Serializable]
public class Stage
{
	public bool open;

	public int stars;

	public float time;

	public float star2;

	public float star3;

	public virtual void openStage()
	{
		this.open = true;
	}

	public virtual void timeUpdate(float time)
	{
		this.time = time;
		// With star2 = 60 and star3 = 40, a time of 50 gives 2 stars and 30 gives 3. A count of 3
		// is never lowered.
		if (!(time >= this.star2) && this.stars < 2)
		{
			this.stars = 2;
		}
		if (!(time >= this.star3))
		{
			this.stars = 3;
		}
	}
}
