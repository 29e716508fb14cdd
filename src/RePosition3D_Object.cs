/*
 * Scales this object's position once on Awake by the screen's width/height ratio divided by
 * 1920/1080; a 1920x1080 screen gives a factor of 1.
 */
using UnityEngine;


public class RePosition3D_Object : MonoBehaviour
{
    void Awake()
    {
        float WantedHeight = 1920;
        float WantedWidth = 1080;
        float WantedValue = WantedHeight / WantedWidth;
        float CurrentValue = (float)Screen.width / Screen.height;
        gameObject.transform.position = (gameObject.transform.position / WantedValue * CurrentValue);

    }
}
