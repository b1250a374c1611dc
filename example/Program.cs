// The start: does the mod loader's and the game's part.
using System;
using System.Linq;
using GameNetcodeStuff;
using ModelReplacement;
using UnityEngine;
using UnityEngine.SceneManagement;

new GameObject("BepInEx_Manager").AddComponent<Plugin>();
var players = args.Select(steamId =>
{
	var player = new GameObject("Player").AddComponent<PlayerControllerB>();
	player.playerSteamId = ulong.Parse(steamId);
	return player;
}).ToList();
SceneManager.LoadScene("SampleScene");
for (int frame = 0; frame < 4; frame++) MonoBehaviour.RunFrame(0.1f);

foreach (var player in players)
{
	var body = player.gameObject.GetComponent<BodyReplacementBase>();
	Console.WriteLine($"Player {player.playerSteamId}: " + (body == null ? "no model replacement" : "model " + body.replacementModel.name));
}
