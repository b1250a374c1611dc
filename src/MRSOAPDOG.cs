using ModelReplacement;
using UnityEngine;

namespace ModelReplacement {
  /// <summary>
  /// Body replacement whose model is the "SoapDog" prefab from the embedded bundle; the bundle must
  /// be loaded before this runs.
  /// </summary>
  public class MRSOAPDOG: BodyReplacementBase {
    protected override GameObject LoadAssetsAndReturnModel() {
      Debug.Log("=== VALRANEX SUIT === loading asset and returning model!");
      string sus = "SoapDog";
      GameObject gameobject = Assets.MainAssetBundle.LoadAsset<GameObject>(sus);
      Debug.Log("Found object " + gameobject.name);
      return gameobject;
    }
  }
}
