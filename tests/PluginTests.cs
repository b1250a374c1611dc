using System.IO;
using System.Linq;
using GameNetcodeStuff;
using ModelReplacement;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One class: the stand-ins' state is shared, so the tests must not run in parallel.
public class PluginTests
{
	static PluginTests()
	{
		// A fresh config file.
		if (Directory.Exists("BepInEx")) Directory.Delete("BepInEx", true);
		new GameObject("BepInEx_Manager").AddComponent<Plugin>();
	}

	static PlayerControllerB Spawn(ulong steamId)
	{
		var player = new GameObject("Player").AddComponent<PlayerControllerB>();
		player.playerSteamId = steamId;
		return player;
	}

	static MRSOAPDOG[] Bodies(PlayerControllerB player) =>
		GameObject.FindObjectsOfType<MRSOAPDOG>(true).Where(body => body.gameObject == player.gameObject).ToArray();

	[Fact]
	public void StartRegistersTheExceptionAndTheScanner()
	{
		Assert.Contains(typeof(MRSOAPDOG), ModelReplacementAPI.modelReplacementExceptions);
		Assert.Equal("ValranexSuitReplacement", Assert.Single(GameObject.FindObjectsOfType<ValranexSuit>(true)).gameObject.name);
	}

	[Fact]
	public void ConfigHoldsTheSettingWithItsDefault() =>
		Assert.Matches(@"\[Suits to Replace Settings\]\n## .+\nEnable Model for all Suits = False", File.ReadAllText("BepInEx/config/ValranexSuit.cfg"));

	[Fact]
	public void BundleIsLoadedOnce()
	{
		var bundle = Assets.MainAssetBundle;
		Assets.PopulateAssets();
		Assert.Same(bundle, Assets.MainAssetBundle);
		Assert.NotNull(bundle);
	}

	[Fact]
	public void ScanGivesOnlyTheMatchingPlayerOneSoapDog()
	{
		var match = Spawn(76561198173257778);
		var other = Spawn(42);
		MonoBehaviour.RunFrame(1);
		MonoBehaviour.RunFrame(1);
		Assert.Equal("SoapDog", Assert.Single(Bodies(match)).replacementModel.name);
		Assert.Empty(Bodies(other));
	}

	[Fact]
	public void ScanWaitsAQuarterSecondOfUnscaledTime()
	{
		MonoBehaviour.RunFrame(1);
		var late = Spawn(76561198173257778);
		MonoBehaviour.RunFrame(0.1f);
		Assert.Empty(Bodies(late));
		MonoBehaviour.RunFrame(0.2f);
		Assert.Single(Bodies(late));
	}

	[Fact]
	public void SceneLoadReplacesBeforeAnyFrame()
	{
		var match = Spawn(76561198173257778);
		var other = Spawn(42);
		SceneManager.LoadScene("SampleScene");
		SceneManager.LoadScene("SampleScene");
		Assert.Single(Bodies(match));
		Assert.Empty(Bodies(other));
	}
}
