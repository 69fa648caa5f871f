// A stand-in for the orbit camera script from outside the files: the one member src/ uses.
namespace UnityStandardAssets.Cameras {

	public class SmoothCameraOrbit : UnityEngine.MonoBehaviour {
		public bool ignoretouch;
	}
}
