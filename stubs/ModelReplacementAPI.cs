// Stand-in for ModelReplacementAPI: body replacements put on players.
using System;
using System.Collections.Generic;
using GameNetcodeStuff;
using UnityEngine;

namespace ModelReplacement
{
	public abstract class BodyReplacementBase : MonoBehaviour
	{
		public GameObject replacementModel;

		protected abstract GameObject LoadAssetsAndReturnModel();

		// Runs when the replacement is added to a player.
		private void Awake() => replacementModel = LoadAssetsAndReturnModel();
	}

	public static class ModelReplacementAPI
	{
		public static readonly List<Type> modelReplacementExceptions = new List<Type>();

		public static void RegisterModelReplacementException(Type bodyReplacement) => modelReplacementExceptions.Add(bodyReplacement);

		public static bool GetPlayerModelReplacement(PlayerControllerB player) => player.gameObject.GetComponent<BodyReplacementBase>() != null;

		public static void SetPlayerModelReplacement(PlayerControllerB player, Type bodyReplacement) => player.gameObject.AddComponent(bodyReplacement);
	}
}
