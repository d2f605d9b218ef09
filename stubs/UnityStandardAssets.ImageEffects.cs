// Stand-in for Unity's Standard Assets image effects: the scripts in src/ use only the enabled flag.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class ColorCorrectionCurves : MonoBehaviour { }
}
