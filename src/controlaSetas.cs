/// <summary>
/// Start removes each arrow unless its stage is unlocked and the next one is still locked. seta1
/// follows azul and amarela, seta2 follows amarela and vermelha, and seta3 follows vermelha and
/// final. With azul and amarela unlocked and vermelha locked, only seta2 remains.
/// </summary>
[System.Serializable]
public class controlaSetas : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject seta1;

	public UnityEngine.GameObject seta2;

	public UnityEngine.GameObject seta3;

	public GameCoreWeb core;

	public virtual void Start()
	{
		// core is looked up by object name only when such an object exists. The flag checks below
		// read the statics and do not use it.
		if (UnityEngine.GameObject.Find("GameCoreWeb") != null)
		{
			this.core = (GameCoreWeb)UnityEngine.GameObject.Find("GameCoreWeb").GetComponent(typeof(GameCoreWeb));
		}
		if (!GameCoreWeb.fase_azul || GameCoreWeb.fase_amarela)
		{
			UnityEngine.Object.Destroy(this.seta1);
		}
		if (!GameCoreWeb.fase_amarela || GameCoreWeb.fase_vermelha)
		{
			UnityEngine.Object.Destroy(this.seta2);
		}
		if (!GameCoreWeb.fase_vermelha || GameCoreWeb.fase_final)
		{
			UnityEngine.Object.Destroy(this.seta3);
		}
	}
}
