// Stand-in for Unity's two standard-asset image-effect scripts that MainCameraController looks up on the
// camera: they keep their settings and draw nothing.
using UnityEngine;

public partial class MotionBlur : MonoBehaviour
{
	public float blurAmount = 0.8f;
}

public partial class BloomAndLensFlares : MonoBehaviour
{
}
