using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job of ../shared/JOBS.md, then the rules they rest on. The engine's state is global,
/// so each test starts from an empty world and an empty progress store, one at a time.
/// </summary>
public class JobTests
{
	public JobTests()
	{
		Engine.Reset();
		PlayerPrefs.path = Path.GetTempFileName();
	}

	[Fact]
	public void ProgressStoreWritesDefaultsThenLoadsWhatSaveWrote()
	{
		GameCoreWeb core = new GameObject("GameCoreWeb").AddComponent<GameCoreWeb>();
		Engine.Frame();
		Assert.Equal("unlocked", PlayerPrefs.GetString("fase_verde"));
		Assert.Equal("locked", PlayerPrefs.GetString("fase_final"));
		Assert.Equal(0f, PlayerPrefs.GetFloat("tempo_fase_azul"));
		Assert.Equal(0, PlayerPrefs.GetInt("estrelas_fase_vermelha"));
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Application.LoadLevel("menu");
		Engine.Frame();
		Assert.True(core);
		GameCoreWeb.fase_azul = GameCoreWeb.fase_final = true;
		GameCoreWeb.tempo_fase_azul = 42.5f;
		GameCoreWeb.estrelas_fase_vermelha = 3;
		GameCoreWeb.music = false;
		core.Save();
		GameCoreWeb.fase_azul = GameCoreWeb.fase_final = false;
		GameCoreWeb.tempo_fase_azul = 0f;
		GameCoreWeb.estrelas_fase_vermelha = 0;
		GameCoreWeb.music = true;
		Engine.Reset();
		new GameObject("GameCoreWeb").AddComponent<GameCoreWeb>();
		Engine.Frame();
		Assert.True(GameCoreWeb.fase_azul && GameCoreWeb.fase_final && !GameCoreWeb.fase_amarela);
		Assert.Equal(42.5f, GameCoreWeb.tempo_fase_azul);
		Assert.Equal(3, GameCoreWeb.estrelas_fase_vermelha);
		Assert.True(GameCoreWeb.sound && !GameCoreWeb.music);
	}
}
