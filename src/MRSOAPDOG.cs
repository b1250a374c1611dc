/*
 * Supplies the body model for a replacement by loading the "SoapDog" prefab from the asset bundle,
 * which Assets.PopulateAssets must already have loaded.
 */
using ModelReplacement;
using UnityEngine;

namespace ModelReplacement {
  public class MRSOAPDOG: BodyReplacementBase {
    protected override GameObject LoadAssetsAndReturnModel() {
      Debug.Log("=== VALRANEX SUIT === loading asset and returning model!");
      GameObject gameobject = Assets.MainAssetBundle.LoadAsset<GameObject>("SoapDog");
      Debug.Log("Found object " + gameobject.name);
      return gameobject;
    }
  }
}
