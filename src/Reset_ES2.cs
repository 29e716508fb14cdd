/*
 * On start, deletes the Easy Save default folder and all ObscuredPrefs keys.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class Reset_ES2 : MonoBehaviour
{

    void Start()
    {
        ES2.DeleteDefaultFolder();
        ObscuredPrefs.DeleteAll();

    }
}
