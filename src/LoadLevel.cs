/*
 * Button handlers that load a scene by name, showing the loading screen while it loads. The scene
 * left behind is saved as LastScene; the quick fight start saves its game mode for the selection
 * scene first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadLevel : MonoBehaviour {

	public GameObject LoadingScreenGO;

	public void LoadLevelFunc (string LevelName) {
		if (LoadingScreenGO) {
			LoadingScreenGO.SetActive (true);
		}
		PlayerPrefs.SetInt ("LastScene", SceneManager.GetActiveScene ().buildIndex);
		SceneManager.LoadScene (LevelName);
	}

	public void QuickFightFunc () {
		ES2.Save ("QuickFight", "Current_GameMode.txt?tag=Name");
		LoadLevelFunc ("Ch_Show_Fighter");
	}
}
