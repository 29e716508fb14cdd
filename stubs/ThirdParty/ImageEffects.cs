// Stand-ins for the image effects ColorCorrectionCurves and VolumetricFog: plain components, no rendering.
using UnityEngine;

public class ColorCorrectionCurves : MonoBehaviour { }

public class VolumetricFog : MonoBehaviour
{
    public Color FogColor;
}
