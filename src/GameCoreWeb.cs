/// <summary>
/// Keeps each stage's unlock flag, time and star count, plus the sound and music switches, in
/// static fields so any script can read or change them without holding a reference, and mirrors
/// them to PlayerPrefs. Start loads the stored values into the statics, or writes defaults on a
/// first run. Save writes the statics back using the same keys and encodings: stage flags as the
/// strings "unlocked" or "locked", sound and music as 1 or 0. A change to a static is only written
/// to PlayerPrefs when Save runs, and nothing in this class calls Save.
/// </summary>
[System.Serializable]
public class GameCoreWeb : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Stage unlock flags. They are static, so their values belong to the class rather than to any
	/// one component and outlive scene changes.
	/// </summary>
	public static bool fase_verde;

	public static bool fase_amarela;

	public static bool fase_azul;

	public static bool fase_vermelha;

	public static bool fase_final;

	/// <summary>
	/// Stage times, loaded from and saved to PlayerPrefs floats under keys with the same names; the
	/// first run writes 0 to PlayerPrefs.
	/// </summary>
	public static float tempo_fase_verde;

	public static float tempo_fase_azul;

	public static float tempo_fase_amarela;

	public static float tempo_fase_vermelha;

	public static float tempo_fase_final;

	/// <summary>
	/// Star counts per stage, stored as PlayerPrefs ints under keys with the same names.
	/// </summary>
	public static int estrelas_fase_verde;

	public static int estrelas_fase_vermelha;

	public static int estrelas_fase_azul;

	public static int estrelas_fase_amarela;

	public static int estrelas_fase_final;

	/// <summary>
	/// Sound and music start as true; Start overwrites them from PlayerPrefs on any run after the
	/// first.
	/// </summary>
	public static bool sound = true;

	public static bool music = true;

	public virtual void Awake()
	{
		// Keeps this GameObject when a new scene loads. Other scripts look up an object named
		// "GameCoreWeb" to get this component.
		UnityEngine.Object.DontDestroyOnLoad(this.transform.gameObject);
	}

	/// <summary>
	/// The "exists" key marks a first run. On first run, defaults are written to PlayerPrefs and
	/// the first stage is unlocked in the statics too; the others keep their field defaults, which
	/// match what is written: the other stage flags false, sound and music true.
	/// </summary>
	public virtual void Start()
	{
		UnityEngine.Object.DontDestroyOnLoad(this.transform.gameObject);
		if (!UnityEngine.PlayerPrefs.HasKey("exists"))
		{
			UnityEngine.PlayerPrefs.SetString("exists", "ok");
			UnityEngine.PlayerPrefs.SetString("fase_verde", "unlocked");
			GameCoreWeb.fase_verde = true;
			UnityEngine.PlayerPrefs.SetString("fase_azul", "locked");
			UnityEngine.PlayerPrefs.SetString("fase_amarela", "locked");
			UnityEngine.PlayerPrefs.SetString("fase_vermelha", "locked");
			UnityEngine.PlayerPrefs.SetString("fase_final", "locked");
			UnityEngine.PlayerPrefs.SetFloat("tempo_fase_verde", 0f);
			UnityEngine.PlayerPrefs.SetFloat("tempo_fase_azul", 0f);
			UnityEngine.PlayerPrefs.SetFloat("tempo_fase_amarela", 0f);
			UnityEngine.PlayerPrefs.SetFloat("tempo_fase_vermelha", 0f);
			UnityEngine.PlayerPrefs.SetFloat("tempo_fase_final", 0f);
			UnityEngine.PlayerPrefs.SetInt("estrelas_fase_verde", 0);
			UnityEngine.PlayerPrefs.SetInt("estrelas_fase_azul", 0);
			UnityEngine.PlayerPrefs.SetInt("estrelas_fase_amarela", 0);
			UnityEngine.PlayerPrefs.SetInt("estrelas_fase_vermelha", 0);
			UnityEngine.PlayerPrefs.SetInt("estrelas_fase_final", 0);
			UnityEngine.PlayerPrefs.SetInt("sound", 1);
			UnityEngine.PlayerPrefs.SetInt("music", 1);
		}
		else
		{
			// Only the exact string "unlocked" unlocks a stage; any other stored value reads as
			// locked.
			if (UnityEngine.PlayerPrefs.GetString("fase_verde") == "unlocked")
			{
				GameCoreWeb.fase_verde = true;
			}
			else
			{
				GameCoreWeb.fase_verde = false;
			}
			if (UnityEngine.PlayerPrefs.GetString("fase_azul") == "unlocked")
			{
				GameCoreWeb.fase_azul = true;
			}
			else
			{
				GameCoreWeb.fase_azul = false;
			}
			if (UnityEngine.PlayerPrefs.GetString("fase_amarela") == "unlocked")
			{
				GameCoreWeb.fase_amarela = true;
			}
			else
			{
				GameCoreWeb.fase_amarela = false;
			}
			if (UnityEngine.PlayerPrefs.GetString("fase_vermelha") == "unlocked")
			{
				GameCoreWeb.fase_vermelha = true;
			}
			else
			{
				GameCoreWeb.fase_vermelha = false;
			}
			if (UnityEngine.PlayerPrefs.GetString("fase_final") == "unlocked")
			{
				GameCoreWeb.fase_final = true;
			}
			else
			{
				GameCoreWeb.fase_final = false;
			}
			// GetFloat and GetInt return 0 for a missing key, so an absent entry loads as 0.
			GameCoreWeb.tempo_fase_verde = UnityEngine.PlayerPrefs.GetFloat("tempo_fase_verde");
			GameCoreWeb.tempo_fase_azul = UnityEngine.PlayerPrefs.GetFloat("tempo_fase_azul");
			GameCoreWeb.tempo_fase_amarela = UnityEngine.PlayerPrefs.GetFloat("tempo_fase_amarela");
			GameCoreWeb.tempo_fase_vermelha = UnityEngine.PlayerPrefs.GetFloat("tempo_fase_vermelha");
			GameCoreWeb.tempo_fase_final = UnityEngine.PlayerPrefs.GetFloat("tempo_fase_final");
			GameCoreWeb.estrelas_fase_verde = UnityEngine.PlayerPrefs.GetInt("estrelas_fase_verde");
			GameCoreWeb.estrelas_fase_azul = UnityEngine.PlayerPrefs.GetInt("estrelas_fase_azul");
			GameCoreWeb.estrelas_fase_amarela = UnityEngine.PlayerPrefs.GetInt("estrelas_fase_amarela");
			GameCoreWeb.estrelas_fase_vermelha = UnityEngine.PlayerPrefs.GetInt("estrelas_fase_vermelha");
			GameCoreWeb.estrelas_fase_final = UnityEngine.PlayerPrefs.GetInt("estrelas_fase_final");
			// Any stored int other than 1 turns the switch off, so a value of 2 reads as off.
			if (UnityEngine.PlayerPrefs.GetInt("sound") == 1)
			{
				GameCoreWeb.sound = true;
			}
			else
			{
				GameCoreWeb.sound = false;
			}
			if (UnityEngine.PlayerPrefs.GetInt("music") == 1)
			{
				GameCoreWeb.music = true;
			}
			else
			{
				GameCoreWeb.music = false;
			}
		}
	}

	/// <summary>
	/// Writes every static back to PlayerPrefs, using the same keys that Start reads, so a later
	/// Start restores them.
	/// </summary>
	public virtual void Save()
	{
		// A true flag becomes "unlocked" and a false one becomes "locked", which is the pair Start
		// compares against.
		if (GameCoreWeb.fase_verde)
		{
			UnityEngine.PlayerPrefs.SetString("fase_verde", "unlocked");
		}
		else
		{
			UnityEngine.PlayerPrefs.SetString("fase_verde", "locked");
		}
		if (GameCoreWeb.fase_azul)
		{
			UnityEngine.PlayerPrefs.SetString("fase_azul", "unlocked");
		}
		else
		{
			UnityEngine.PlayerPrefs.SetString("fase_azul", "locked");
		}
		if (GameCoreWeb.fase_amarela)
		{
			UnityEngine.PlayerPrefs.SetString("fase_amarela", "unlocked");
		}
		else
		{
			UnityEngine.PlayerPrefs.SetString("fase_amarela", "locked");
		}
		if (GameCoreWeb.fase_vermelha)
		{
			UnityEngine.PlayerPrefs.SetString("fase_vermelha", "unlocked");
		}
		else
		{
			UnityEngine.PlayerPrefs.SetString("fase_vermelha", "locked");
		}
		if (GameCoreWeb.fase_final)
		{
			UnityEngine.PlayerPrefs.SetString("fase_final", "unlocked");
		}
		else
		{
			UnityEngine.PlayerPrefs.SetString("fase_final", "locked");
		}
		UnityEngine.PlayerPrefs.SetFloat("tempo_fase_verde", GameCoreWeb.tempo_fase_verde);
		UnityEngine.PlayerPrefs.SetFloat("tempo_fase_azul", GameCoreWeb.tempo_fase_azul);
		UnityEngine.PlayerPrefs.SetFloat("tempo_fase_amarela", GameCoreWeb.tempo_fase_amarela);
		UnityEngine.PlayerPrefs.SetFloat("tempo_fase_vermelha", GameCoreWeb.tempo_fase_vermelha);
		UnityEngine.PlayerPrefs.SetFloat("tempo_fase_final", GameCoreWeb.tempo_fase_final);
		UnityEngine.PlayerPrefs.SetInt("estrelas_fase_verde", GameCoreWeb.estrelas_fase_verde);
		UnityEngine.PlayerPrefs.SetInt("estrelas_fase_azul", GameCoreWeb.estrelas_fase_azul);
		UnityEngine.PlayerPrefs.SetInt("estrelas_fase_amarela", GameCoreWeb.estrelas_fase_amarela);
		UnityEngine.PlayerPrefs.SetInt("estrelas_fase_vermelha", GameCoreWeb.estrelas_fase_vermelha);
		UnityEngine.PlayerPrefs.SetInt("estrelas_fase_final", GameCoreWeb.estrelas_fase_final);
		// Booleans are stored as 1 or 0, because Start treats only 1 as on.
		if (GameCoreWeb.sound)
		{
			UnityEngine.PlayerPrefs.SetInt("sound", 1);
		}
		else
		{
			UnityEngine.PlayerPrefs.SetInt("sound", 0);
		}
		if (GameCoreWeb.music)
		{
			UnityEngine.PlayerPrefs.SetInt("music", 1);
		}
		else
		{
			UnityEngine.PlayerPrefs.SetInt("music", 0);
		}
	}
}
