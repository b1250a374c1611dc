/*
 * Registers the plugin with BepInEx, binds its config, loads the asset bundle, applies Harmony
 * patches, registers MRSOAPDOG with the model replacement API and spawns the object that assigns
 * that model to players.
 */
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using ModelReplacement;
using UnityEngine;

namespace ModelReplacement
{
	[BepInPlugin("ValranexSuit", "Valranex Suit", "0.1.1")]
	[BepInDependency("meow.ModelReplacementAPI", "2.4.20.1")]
	public class Plugin : BaseUnityPlugin
	{
		public static ConfigFile config;
		public static ConfigEntry<bool> exeptModelReplacement { get; private set; }
		private static void InitConfig()
		{
			exeptModelReplacement = config.Bind("Suits to Replace Settings", "Enable Model for all Suits", false, "Enable to model replace every suit. Set to false to specify suits");
		}

		private void Awake()
		{
			// Must be set before InitConfig, which binds its entry through this static field.
			config = base.Config;
			InitConfig();
			//Preparing assets
			Assets.PopulateAssets();
			new Harmony("ValranexSuit").PatchAll();
			Logger.LogInfo("Plugin ValranexSuit is loaded!");

			ModelReplacementAPI.RegisterModelReplacementException(typeof(MRSOAPDOG));
			new GameObject("ValranexSuitReplacement").AddComponent<ValranexSuit>();
		}


	}
}
