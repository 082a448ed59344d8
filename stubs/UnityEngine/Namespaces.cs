// Stand-in of the Unity engine (not Unity's code): namespaces that scripts import and take nothing from.
// An empty namespace exists only in the compilation that declares it, so these live beside the scripts.
namespace UnityEngine.UI { }
namespace UnityEngine.Audio { }
namespace UnityStandardAssets.ImageEffects { }
