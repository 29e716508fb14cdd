/*
 * Sets Unity's per-pixel light limit to 2 when the object starts.
 */
using UnityEngine;

public class ActivatePixelLightCount : MonoBehaviour {

	void Start () {
		QualitySettings.pixelLightCount = 2;

	}
}
