// Stand-in for the Grayscale image effect of Unity's standard assets: a component that is turned
// on and off; no image is drawn or greyed.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	public class Grayscale : Behaviour { }
}
