/// <summary>
/// Keeps this AudioSource muted whenever GameCoreWeb.music is off and unmuted when it is on,
/// checking every frame.
/// </summary>
[System.Serializable]
public class game_music : UnityEngine.MonoBehaviour
{
	public GameCoreWeb core;

	public bool ativ;

	public virtual void Start()
	{
		if (UnityEngine.GameObject.Find("GameCoreWeb") != null)
		{
			this.core = (GameCoreWeb)UnityEngine.GameObject.Find("GameCoreWeb").GetComponent(typeof(GameCoreWeb));
		}
	}

	public virtual void Update()
	{
		// ativ is copied from music, so exactly one branch runs: music on sets mute to false, and
		// music off sets mute to true.
		this.ativ = GameCoreWeb.music;
		if (GameCoreWeb.music && this.ativ)
		{
			this.audio.mute = false;
			this.ativ = false;
		}
		if (!GameCoreWeb.music && !this.ativ)
		{
			this.audio.mute = true;
			this.ativ = true;
		}
	}
}
