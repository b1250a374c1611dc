// Stand-in for the game's player class: only the Steam ID that the plug-in reads.
namespace GameNetcodeStuff
{
	public class PlayerControllerB : UnityEngine.MonoBehaviour
	{
		public ulong playerSteamId;
	}
}
