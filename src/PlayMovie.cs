/*
 * Plays the intro movie full screen on start, skippable by touch, then loads the main menu if the
 * tutorial flag is set, or the tutorial scene otherwise, in the background.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class PlayMovie : MonoBehaviour
{
    public Image LoadingScreenImage;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(PlayStartMovie());
    }

    //play the movie one time
    protected System.Collections.IEnumerator PlayStartMovie()
    {
        Handheld.PlayFullScreenMovie("MMA intro.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
        yield return new WaitForSeconds(0.25f);
        // A missing key reads as 0, so a first run goes to the tutorial.
        int GetIntTutorialDone = ObscuredPrefs.GetInt("TutorialVisited");
        if(GetIntTutorialDone != 0)
        {
            StartCoroutine("StartLoading", "MainMenu");
        }
        else
        {
            StartCoroutine("StartLoading", "Tutorial");
        }
    }

    private System.Collections.IEnumerator StartLoading(string LevelName)
    {
        AsyncOperation async = Application.LoadLevelAsync(LevelName);
        while (!async.isDone)
        {
            Debug.Log(async.progress);
            // Yielding the operation itself waits until loading ends, so progress is logged about
            // once.
            yield return async;
        }
    }
}
