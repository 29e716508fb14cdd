/*
 * Runs the in-game options panel: quality, shadow, music and sound choices are saved in
 * ObscuredPrefs and reapplied in Start. Quality cycles 1→2→3→1, giving full, three-quarter or half
 * of the resolution stored on first run. Shadows toggle 1↔2 by swapping two light objects. Music
 * and sound flip between 0 (on) and 1 (off), reading the stored value on each press. OpenUI
 * freezes game time with timeScale 0 and CloseUI sets it back to 1.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class AI_Options : MonoBehaviour {

	public GameObject UI_Border;
	public bool Playing_Bool;
	public Text QualityText;
	/// <summary>
	/// Current quality step, 1 to 3. SetQuality advances this cached value rather than rereading
	/// the pref.
	/// </summary>
	int QualityCounter;
	public GameObject AI_PlayerGO;

	public Text Music_Text;
	int MusicCounter;
	public GameObject Music_SceneGO;
	public Text Sound_Text;
	int SoundCounter;
	public GameObject Sound_SceneGO;

	public GameObject Mainlight;
	public GameObject NO_ShadowLight;
	public Text Shadow_Text;
	int ShadowCounter;
	public RoundTimer RoundTimer_S;


	void Start(){
		// The screen size is stored only while the saved value is 0. Later quality levels then
		// scale from this first-run resolution, not from an already reduced one.
		if(ObscuredPrefs.GetInt("StartResultionX") == 0){
			ObscuredPrefs.SetInt("StartResultionX", Screen.width);
		}
		if(ObscuredPrefs.GetInt("StartResultionY") == 0){
			ObscuredPrefs.SetInt("StartResultionY", Screen.height);
		}
		// A stored 0 counts as unset, so a fresh start uses 1, which is HIGH.
		if(ObscuredPrefs.GetInt("QualitySetting") == 0){
			ObscuredPrefs.SetInt("QualitySetting", 1);
		}
		QualityCounter = ObscuredPrefs.GetInt("QualitySetting");
		CalcSettings(QualityCounter);




		if(ObscuredPrefs.GetInt("ShadowSetting") == 0){
			ObscuredPrefs.SetInt("ShadowSetting", 1);
		}
		ShadowCounter = ObscuredPrefs.GetInt("ShadowSetting");
		CalcShadows(ShadowCounter);

		// Music and sound use 0 for on, so an unset pref leaves both on.
		CalcMusic(ObscuredPrefs.GetInt("MusicSetting"));
		CalcSound(ObscuredPrefs.GetInt("SoundSetting"));
	}


	void CalcSettings(int QualitySettingInt){
		switch(QualitySettingInt){ 
		case 3: 
			Low();
			break;
		case 2:
			Medium();
			break;
		case 1:
			HIGH();
			break;
		default: 
			print ("Incorrect intelligence level.");
			break;
		}
	}


	public void SetQuality(){
		QualityCounter = QualityCounter +1;
		// Example: from 3 the counter becomes 4, wraps to 1, and HIGH is applied and saved.
		if(QualityCounter > 3){
			QualityCounter = 1;
		}
		CalcSettings(QualityCounter);
		ObscuredPrefs.SetInt("QualitySetting", QualityCounter);
	}


	public void OpenUI(){
		UI_Border.SetActive(true);
		Time.timeScale = 0;
	}

	public void CloseUI(){
		Time.timeScale = 1;
		UI_Border.SetActive(false);
	}
	



	public void Low(){
		QualityText.text = "LOW";
		// The resolution changes only when Mainlight is assigned; otherwise only the label
		// updates. Example: a stored 1920x1080 becomes 960x540 in fullscreen.
		if(Mainlight){
			int RESX = ObscuredPrefs.GetInt("StartResultionX");
			int RESY = ObscuredPrefs.GetInt("StartResultionY");
			int ResX = RESX/2;
			int ResY = RESY/2;
			Screen.SetResolution(ResX, ResY, true);
		}
	}
	public void Medium(){
		QualityText.text = "MEDIUM";
		if(Mainlight){
			int RESX = ObscuredPrefs.GetInt("StartResultionX");
			int RESY = ObscuredPrefs.GetInt("StartResultionY");
			int ResX = RESX*3/4;
			int ResY = RESY*3/4;
			Screen.SetResolution(ResX, ResY, true);
		} 
	
	}
	public void HIGH(){
		QualityText.text = "HIGH";
		if(Mainlight){
			int ResX = ObscuredPrefs.GetInt("StartResultionX");
			int ResY = ObscuredPrefs.GetInt("StartResultionY");
			Screen.SetResolution(ResX, ResY, true);
		}
	}


	//## SOUND MANAGER ##//

	public void MusicBtn(){
		MusicCounter = ObscuredPrefs.GetInt("MusicSetting");
		MusicCounter = MusicCounter +1;
		if(MusicCounter > 1){
			MusicCounter = 0;
		}
		ObscuredPrefs.SetInt("MusicSetting", MusicCounter);
		CalcMusic(MusicCounter);
	}

	public void CalcMusic(int SoundInt){
		// The music object is looked up by its clone name on every call. If it is not in the
		// scene, only the label changes.
		Music_SceneGO = GameObject.Find("LoopSound(Clone)");

		switch(SoundInt){ 
		case 1: //OFF
			if(Music_SceneGO){
				Music_SceneGO.GetComponent<AudioSource>().mute = true;
			}
			Music_Text.text = "OFF";
			break;
		case 0: //ON
			if(Music_SceneGO){
				Music_SceneGO.GetComponent<AudioSource>().mute = false;
			}
			Music_Text.text = "ON";
			break;
		default: 
			print ("Incorrect intelligence level.");
			break;
		}
	}


	public void Sound_Btn(){
		SoundCounter = ObscuredPrefs.GetInt("SoundSetting");
		SoundCounter = SoundCounter +1;
		if(SoundCounter > 1){
			SoundCounter = 0;
		}
		ObscuredPrefs.SetInt("SoundSetting", SoundCounter);
		CalcSound(SoundCounter);
	}

	public void CalcSound(int SoundInt){
		switch(SoundInt){ 
		case 1: //OFF
			// Sound acts on the global listener volume, so it silences all audio, while music
			// mutes only the one AudioSource.
			AudioListener.volume = 0;
			Sound_Text.text = "OFF";
			break;
		case 0: //ON
			AudioListener.volume = 1;
			Sound_Text.text = "ON";
			break;
		default: 
			print ("Incorrect intelligence level.");
			break;
		}
	}


	public void ShadowBtn(){
		ShadowCounter = ShadowCounter +1;
		// 2 wraps back to 1, so the button toggles between shadows on (1) and off (2).
		if(ShadowCounter > 2){
			ShadowCounter = 1;
		}
		ObscuredPrefs.SetInt("ShadowSetting", ShadowCounter);
		CalcShadows(ShadowCounter);
	}

	public void CalcShadows(int ShadowINT){
		switch(ShadowINT){ 
		case 2:
			// Turning shadows off swaps the main light for NO_ShadowLight. The swap is skipped
			// without Mainlight, but the label still updates.
			if(Mainlight){
				Mainlight.SetActive(false);
				NO_ShadowLight.SetActive(true);
			}
			Shadow_Text.text = "OFF";
			break;
		case 1:
			if(Mainlight){
				Mainlight.SetActive(true);
				NO_ShadowLight.SetActive(false);
			}
			Shadow_Text.text = "ON";
			break;
		default: 
			print ("Incorrect intelligence level.");
			break;
		}
	}



	public void EndRound(){
		RoundTimer_S.SpeedTime = 300f;
	}



	
}
