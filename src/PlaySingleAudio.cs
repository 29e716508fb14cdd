/*
 * Plays the assigned clip on this object's AudioSource, replacing whatever clip it held.
 */
using UnityEngine;

public class PlaySingleAudio : MonoBehaviour
{

    public AudioClip SoundFile;

    public void SucessSound()
    {
        gameObject.GetComponent<AudioSource>().clip = SoundFile;
        gameObject.GetComponent<AudioSource>().Play();
    }

}
