/*
 * Gives players with one fixed Steam ID the MRSOAPDOG model, checking at startup, after each scene
 * load and every quarter second; a player who already has a replacement is left alone.
 */
using ModelReplacement;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace ModelReplacement {
  public class ValranexSuit : MonoBehaviour {
    public void Awake() {
      // Keeps this object, and with it the timed scan and the scene handler, alive across scene
      // changes.
      DontDestroyOnLoad(this.gameObject);
      Debug.Log("===Lupisuit===: I'm Awake");

      SceneManager.sceneLoaded += (scene, loadSceneMode) => {
        // Passing true also finds inactive player objects.
        var activePlayers = GameObject.FindObjectsOfType<GameNetcodeStuff.PlayerControllerB>(true);
        foreach(var player in activePlayers) {
          Debug.Log("Found Player :" + player + " with ID: " + player.playerSteamId.ToString());
          if(player.playerSteamId == 76561198173257778 && !ModelReplacementAPI.GetPlayerModelReplacement(player)){
            ModelReplacementAPI.SetPlayerModelReplacement(player, typeof(MRSOAPDOG));
            }
        }
      };
    }

    public void Start() {
      Debug.Log("===Lupisuit===: Startup Initiated!");
      var activePlayers = GameObject.FindObjectsOfType<GameNetcodeStuff.PlayerControllerB>(true);
      foreach(var player in activePlayers) {
          if(player.playerSteamId == 76561198173257778 && !ModelReplacementAPI.GetPlayerModelReplacement(player)){
            ModelReplacementAPI.SetPlayerModelReplacement(player, typeof(MRSOAPDOG));
          }
      }
    }

    private float nextPlayerScan;

    public void Update() {
      // Unscaled time keeps the scan running when timeScale is zero; nextPlayerScan starts at 0,
      // so the first Update scans at once, and a scan at 10.0 s sets the next one for 10.25 s.
      if(Time.unscaledTime < nextPlayerScan) return;
      nextPlayerScan = Time.unscaledTime + 0.25f;

      var activePlayers = GameObject.FindObjectsOfType<GameNetcodeStuff.PlayerControllerB>(true);
      foreach(var player in activePlayers) {
        if(player.playerSteamId == 76561198173257778 && !ModelReplacementAPI.GetPlayerModelReplacement(player)){
          ModelReplacementAPI.SetPlayerModelReplacement(player, typeof(MRSOAPDOG));
        }
      }
    }
  }
}
