// Stand-in of the Camera Filter Pack image effects (not its code): nothing is drawn, a filter only keeps `enabled`.
using UnityEngine;

public class CameraFilterPack_Color_Chromatic_Aberration : MonoBehaviour { }
public class CameraFilterPack_TV_ARCADE : MonoBehaviour { }
public class CameraFilterPack_TV_Distorted : MonoBehaviour { }
