/*
 * Holds the game's sound clips and plays them on this object's single AudioSource. Each method
 * swaps in its clip and restarts playback, so a new call cuts off whatever was playing. Callers
 * that need two sounds at once use two objects carrying this component, as ReplayScript does with
 * its whoosh and main sound objects.
 */
using UnityEngine;

public class Sounds : MonoBehaviour {

    public AudioClip BoxingBellSound;
    public AudioClip EndRoundBoxingBellSound;
    public AudioClip CriticalHitSound;
    public AudioClip StartingSound;
    public AudioClip RoundEndsTapping;
    public AudioClip NewRoundSound;
    public AudioClip BoxLogoSound;
    public AudioClip WinSound;
    public GameObject BGSoundGO;
    public AudioClip CompleteCriticalSound;

    public void CompleteCiritcalSoundFunc()
    {
        // This object needs an AudioSource; without one every method here fails.
        gameObject.GetComponent<AudioSource>().clip = CompleteCriticalSound;
        gameObject.GetComponent<AudioSource>().Play();
    }

    public void BoxingBell () {
        // Play starts the new clip from the beginning, even if the same clip was already playing.
        gameObject.GetComponent<AudioSource>().clip = BoxingBellSound;
        gameObject.GetComponent<AudioSource>().Play();
    }

    public void PlayCriticalSound()
    {
        gameObject.GetComponent<AudioSource>().clip = CriticalHitSound;
        gameObject.GetComponent<AudioSource>().Play();
    }

    public void EndRoundBoxingBell()
    {
        gameObject.GetComponent<AudioSource>().clip = EndRoundBoxingBellSound;
        gameObject.GetComponent<AudioSource>().Play();
    }

    public void StartingSoundFunc()
    {
        gameObject.GetComponent<AudioSource>().clip = StartingSound;
        gameObject.GetComponent<AudioSource>().Play();
    }

    public void RoundEndsTappingFunc()
    {
        // RoundTimer plays this once, when the last ten seconds of a round begin.
        gameObject.GetComponent<AudioSource>().clip = RoundEndsTapping;
        gameObject.GetComponent<AudioSource>().Play();       
    }

    public void MusicBetweenRounds()
    {
        gameObject.GetComponent<AudioSource>().clip = NewRoundSound;
        gameObject.GetComponent<AudioSource>().Play();
    }

    public void BoxLogoSoundPlay()
    {
        // ReplayScript plays this together with the boxing logo animation, both between rounds and
        // at the start of the celebration.
        gameObject.GetComponent<AudioSource>().clip = BoxLogoSound;
        gameObject.GetComponent<AudioSource>().Play();
    }

    public void WinSoundFunc()
    {
        // This plays half a second after the logo sound in the celebration, on a different object,
        // so the two overlap.
        gameObject.GetComponent<AudioSource>().clip = WinSound;
        gameObject.GetComponent<AudioSource>().Play();
    }
}
