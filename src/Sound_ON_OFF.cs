/*
 * On Awake, sets the global AudioListener volume from the saved sound setting: 1 mutes all audio,
 * 0 restores full volume.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class Sound_ON_OFF : MonoBehaviour {
    
    private void Awake()
    {
        CalcSound(ObscuredPrefs.GetInt("SoundSetting"));
    }

    public void CalcSound(int SoundInt )
    {
        switch (SoundInt)
        {
            case 1:
                
                AudioListener.volume = 0;
                break;
            case 0:
                AudioListener.volume = 1;
                break;
            default:
                // Any other value only logs a message and leaves the volume unchanged.
                print("Incorrect intelligence level.");
                break;
        }


    }
}
