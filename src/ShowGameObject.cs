/*
 * Show hides every object in one list, then activates every object in the other, so an object
 * listed in both ends up shown.
 */
using UnityEngine;

public class ShowGameObject : MonoBehaviour
{

    public GameObject[] ShowGameObjectGO;
    public GameObject[] HideGameObjectsGO;

    public void Show()
    {
        for (int i = 0; i < HideGameObjectsGO.Length; i++)
        {
            HideGameObjectsGO[i].SetActive(false);
        }

        for (int i = 0; i < ShowGameObjectGO.Length; i++)
        {
            ShowGameObjectGO[i].SetActive(true);
        }

    }
}
