/// <summary>
/// Counts frames and, about once per second of real time, shows the average frame time and frame
/// rate for that interval in a GUIText. It creates that display on first use and destroys it when
/// disabled. It also runs in edit mode.
/// </summary>
[System.Serializable]
[UnityEngine.ExecuteInEditMode]
public class ShowFps : UnityEngine.MonoBehaviour
{
	private UnityEngine.GUIText gui;

	/// <summary>
	/// Length of the measuring window in seconds; the constructor sets it to 1.
	/// </summary>
	private float updateInterval;

	private double lastInterval;

	private int frames;

	public ShowFps()
	{
		this.updateInterval = 1f;
	}

	public virtual void Start()
	{
		this.lastInterval = UnityEngine.Time.realtimeSinceStartup;
		this.frames = 0;
	}

	public virtual void OnDisable()
	{
		if (this.gui)
		{
			UnityEngine.Object.DestroyImmediate(this.gui.gameObject);
		}
	}

	public virtual void Update()
	{
		this.frames++;
		float timeNow = UnityEngine.Time.realtimeSinceStartup;
		// This is true only once more than updateInterval seconds have passed since the last
		// report.
		if (!(timeNow <= this.lastInterval + this.updateInterval))
		{
			if (!this.gui)
			{
				UnityEngine.GameObject display = new UnityEngine.GameObject("FPS Display", typeof(UnityEngine.GUIText));
				// HideAndDontSave keeps the display out of the hierarchy and out of saved scenes.
				display.hideFlags = UnityEngine.HideFlags.HideAndDontSave;
				display.transform.position = new UnityEngine.Vector3(0.4f, 0f, 30f);
				this.gui = display.guiText;
				this.gui.pixelOffset = new UnityEngine.Vector2(5f, 25f);
			}
			// For example, 60 frames over 1.0 s gives 60 FPS, and 1000 / 60 gives 16.7 ms per
			// frame.
			float fps = (float)(this.frames / (timeNow - this.lastInterval));
			// The floor of 1E-05 keeps the division finite when fps is 0.
			float ms = 1000f / UnityEngine.Mathf.Max(fps, 1E-05f);
			this.gui.text = ms.ToString("f1") + "ms " + fps.ToString("f2") + "FPS";
			this.frames = 0;
			this.lastInterval = timeNow;
		}
	}
}
