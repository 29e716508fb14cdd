/*
 * Tracks one fighter's life, energy and critical meter, and draws each on a UI bar whose width is
 * the value times a per-point multiplier. Hits arrive through GetLife2 for standing attacks and
 * GetLifeGround for ground attacks. Each adds the scaled LifeFloat to life, banks part of the loss
 * in RecorveryDamage, swaps wound textures at fixed thresholds and, on the AI instance, fills the
 * opponent's special-button meters. At zero life they freeze input on both sides and hand the
 * result to the Ending component. FixedUpdate handles regeneration, and a self-restarting
 * coroutine started in Start drains the critical meter, so Start must run before any hit.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class HealthScript : MonoBehaviour {
	//Critical
	public int MaxStepsCounter;
	/// <summary>
	/// Raised by unblocked hits in GetLife2, lowered by one on each regen tick and clamped at zero
	/// there.
	/// </summary>
	public int CriticalCounter;  
    /// <summary>
    /// Lost life that can still come back: hits add to it, it is capped at a share of StartLife,
    /// and RecoveryDamageF pays it back into life.
    /// </summary>
    public float RecorveryDamage;
	public GameObject MainCamGO;
    public GameObject SubCamGO;

	/// <summary>
	/// Sampled at energy / StartEnergy, clamped to 1, to scale each energy regeneration step.
	/// </summary>
	public AnimationCurve StaminaRegenerationCruve;

	//Boxer Stats
	public Image LifeBar;
    public Image EnergyBar;
    public Image EnergyPoolBar; 
    public Text LifeText;
    public Text EnergyText;
	/// <summary>
	/// Bar widths captured in Start; a bar's width is always value times its multiplier, so a full
	/// value fills the original width.
	/// </summary>
	private float LifeBarStartSize;
	private float EnergyBarStartSize;
	/// <summary>
	/// Width per energy point, derived from StartEnergy before energy is overwritten with 100.
	/// </summary>
	private float EnergyPointMultiplicator;
	public float LifePointMultiplicator;
    public float life;
    public float energy;
	/// <summary>
	/// Percentage applied to StartLife once in Start, e.g. 1000 at 80 gives 800.
	/// </summary>
	public float lifePercentage;
    public float StartLife;
    public float StartEnergy;
    public float MaxEnergy;
    public float MaxEnergyPool;
	public SkinnedMeshRenderer PlayerMeshM;
	public Texture[] CutsTexture;
	/// <summary>
	/// Base energy added each fixed step, set to 0.7 + StartEnergy / 750, e.g. StartEnergy 150
	/// gives 0.9.
	/// </summary>
	public float energyRegen2;
	/// <summary>
	/// Seconds energy regeneration stays paused after GetEnergy sets StopEnergyRegenBool.
	/// </summary>
	public float IntervalRegen;
	private float Timer;
	/// <summary>
	/// Selects the second-player branch: which camera flag and KO tally are used, which side's AI
	/// components get disabled, whether this fighter's hits fill the opponent's meters, and whether
	/// a KO sets Player1WinsBool.
	/// </summary>
	public bool AIBool;
 
	//Super Punch 
	public int SuperPunchIntervall;
	/// <summary>
	/// Width of KickBarOtherPlayer per counted hit, e.g. a 300 wide bar and an interval of 10 give
	/// 30.
	/// </summary>
	private float SuperBarMultiplicator;

	//Super GroundPunch
	public int GroundPunchIntervall2;
	/// <summary>
	/// Width of GroundBarImage per counted ground hit, computed like SuperBarMultiplicator.
	/// </summary>
	public float GroundBarMultiplicator;
	public Image GroundBarImage;

	public bool TutorialBool;
	public bool CountBlocking_Tutorial;
	public GameObject Tutorial_GO;
	//Critical
	public bool TutorialBool_Critical;
	public float CriticalRegeneration;
	/// <summary>
	/// When true the critical tick waits 2 seconds instead of 1.75.
	/// </summary>
	public bool BetweenTheRoundsRegen;

	public Image BodyImage;
	/// <summary>
	/// True for the five seconds of BodyHurtedAlot; meanwhile hits raise CriticalInt instead of
	/// CriticalCounter and the meter does not drain.
	/// </summary>
	public bool CriticalDamageBool;
	/// <summary>
	/// Hits taken during the critical state; reaching 6 ends the fight as a KO in GetLife2.
	/// </summary>
	public int CriticalInt;

	public Animator PlayerAnimator;
	/// <summary>
	/// Code later passed to CheckAttackKoInt; GetLifeGround sets it to 100 to 103 or 501.
	/// </summary>
	public int KOInteger;
	public Animator OtherPlayerAnimC;
	public AudioSource ThisAudioSource;
	public AudioClip BlockSound;
	public AudioClip PunchSound;
	public AudioSource ParticleSoundGO;
	public AudioClip ParticleSound;
	public AudioClip GroundPunchSound;
	public AudioClip KO_SOund;
	public Animator WaterDropsAnimC;
	public Animator BloodDropsAnimC;

	public Image KickBarOtherPlayer;
	public int SuperPunchHits; 
	public GameObject SuperPunchBtn1;
	public GameObject SuperPunchBtn2;
	public GameObject SuperPunchBtn3;
	private int SuperPunchBtnCounter;
	public int HardKickBtnCounter; 
	public int HardKickInterval;
	public GameObject WinboardGO; 

	public StartScript StartScriptS;
	public GameObject TimerGO;
	public Ending EndingS;

	/// <summary>
	/// These multipliers all scale damage and default to 1, so leaving them alone changes nothing.
	/// </summary>
	public float BaseExtraDamage = 1;
	public float DefenceValue = 1;
    public float ExtraDamage = 1;

	public float DamagePowerValue = 1;
 
	/// <summary>
	/// Set once a KO has been processed. After that GetLifeGround ignores hits, and GetLife2 only
	/// replays the KO sound and animation.
	/// </summary>
	public bool DontCalcITonEndBool;
	/// <summary>
	/// Attack id set by the caller: values above 12 count as kicks for shake, cheering and stats,
	/// and the rest count as punches.
	/// </summary>
	public int KOInt;

	public int SuperKicksAvaibleCounter;

	public bool weakBool;

	/// <summary>
	/// Counts blocked hits; every second one drops the guard and resets it to 0.
	/// </summary>
	public int BlockCounter;
	/// <summary>
	/// Life change per hit, set by the caller before GetLife2, GetLifeGround or UpdateLife;
	/// negative values damage and positive values heal, as the tutorial's 200 does.
	/// </summary>
	public float LifeFloat;

	public GameObject CriticalSoundGO;
	public GameObject CherringSoundGO;

	/// <summary>
	/// One flag per wound texture, so each of the five thresholds fires only once; it needs at
	/// least five entries, as does CutsTexture.
	/// </summary>
	public bool[] OnceCutBool;

	// Ground Infight
	public List<string> SpecialGenerationList = new List<string>();
	/// <summary>
	/// Ground hits counted towards the next ground button, reset when one is awarded.
	/// </summary>
	private int SuperGroundAttacks;
	private int SuperGroundBtnCounter;
	public GameObject SuperGroundBtn1;
	public GameObject SuperGroundBtn2;
	public GameObject SuperGroundBtn3;
	public GameObject SuperGroundBtn1_Passiv;
	public GameObject SuperGroundBtn2_Passiv;
	public GameObject SuperGroundBtn3_Passiv;
	public GameObject MiniGameBarBorderGO;
 
	public int GroundStepCounter;
	private float DamageGroundValueF;
	/// <summary>
	/// Set by every unblocked GetLife2 hit; nothing here clears it.
	/// </summary>
	public bool DamageInterruptBool;
	private float directDamage;

	public int SpecialGenerationCounter;

	public Sprite PunchImage;
	public Sprite KickImage;
	public Sprite GroundImage;
	public Sprite ClinchImage;
	public Sprite Clinch_Knee_Image;
	/// <summary>
	/// Consecutive hits with KOInt above 12; two in a row play the cheering sound.
	/// </summary>
	private int HardKickCounter;


	/// <summary>
	/// Last input and output of the stamina curve; getEnergyBoost is also copied into
	/// ExtraEnergyDamage.
	/// </summary>
	public float GetCurrentTime;
	public float getEnergyBoost;

	public bool StopEnergyRegenBool;
	public float ExtraEnergyDamage;
	public Image HealthBGBorder;
	/// <summary>
	/// While true, recoverable life is not paid back; PauseRegen sets it on each hit and
	/// WaitWithRegenCounter clears it after 2 quiet seconds.
	/// </summary>
	public bool LifeRegenBool;
	private float RegenTimer;
	private bool TiredOnce;
	private float TutorialRegenTimer;
 
	void Start () {
		// Only the AI instance owns the opponent-side meters, so only it sizes them: width per hit
		// is full width / interval, then the bar is shrunk to zero.
		if(AIBool){
			RectTransform SuperBartran = KickBarOtherPlayer.GetComponent<RectTransform>();
			SuperBarMultiplicator = SuperBartran.sizeDelta.x / SuperPunchIntervall;
			SuperBartran.sizeDelta = new Vector2 (0,SuperBartran.sizeDelta.y);

			RectTransform GroundBarTran = GroundBarImage.GetComponent<RectTransform>();
			GroundBarMultiplicator = GroundBarTran.sizeDelta.x / GroundPunchIntervall2;
			GroundBarTran.sizeDelta = new Vector2 (0,GroundBarTran.sizeDelta.y);
		}

		ExtraDamage = 1;
		ThisAudioSource = GetComponent<AudioSource>();

		// life is scaled from the unscaled StartLife before StartLife itself is scaled, so both
		// end at the same value; swapping the two lines would apply the percentage to life twice.
		life = StartLife * lifePercentage/100;
		StartLife = StartLife * lifePercentage/100;
		energy = StartEnergy;
		MaxEnergyPool = StartEnergy;

		RectTransform LifeBartran = LifeBar.GetComponent<RectTransform>();
		LifeBarStartSize =  LifeBartran.sizeDelta.x;
		// Uses the scaled life, so a full bar means StartLife points.
		LifePointMultiplicator = LifeBarStartSize / life;

		RectTransform EnergyBartran = EnergyBar.GetComponent<RectTransform>();
		EnergyBarStartSize =  EnergyBartran.sizeDelta.x;
		// Derived from StartEnergy before energy becomes 100: with width 300 and StartEnergy 150
		// each point is 2 wide, so the bar starts at 200, two thirds full.
		EnergyPointMultiplicator = EnergyBarStartSize / energy;

		energy = 100;
		EnergyBartran.sizeDelta = new Vector2 (energy * EnergyPointMultiplicator, EnergyBartran.sizeDelta.y);

		LifeText.text = life.ToString("0.");
        EnergyText.text = energy.ToString("0.");

			energyRegen2 = 0.7f + StartEnergy / 750;
		// Started once; the coroutine restarts itself on every tick.
		StartCoroutine (CrititcalRegen());
    }

	/// <summary>
	/// Resets life, energy, their multipliers, bars and texts for a new round, reusing the start
	/// widths Start recorded; StartLife is already scaled and is not scaled again.
	/// </summary>
	public void Restart(){
		life = StartLife;
		energy = StartEnergy;
		MaxEnergyPool = StartEnergy;

		LifePointMultiplicator = LifeBarStartSize / life;
		RectTransform LifeBartran = LifeBar.GetComponent<RectTransform>();
		LifeBartran.sizeDelta = new Vector2 (LifeBarStartSize, LifeBartran.sizeDelta.y);

		RectTransform EnergyBartran = EnergyBar.GetComponent<RectTransform>();
		EnergyPointMultiplicator = EnergyBarStartSize / energy;

		energy = 100;
		EnergyBartran.sizeDelta = new Vector2 (energy * EnergyPointMultiplicator, EnergyBartran.sizeDelta.y);

		LifeText.text = life.ToString("0.");
		EnergyText.text = energy.ToString("0.");

			energyRegen2 = 0.7f + StartEnergy / 750;
	}

	//Critical
	IEnumerator CrititcalRegen()
	{
		// Each pass waits 1.75 seconds, or 2 between rounds, ticks CriticalRegen and then launches
		// a new copy of itself, which makes a repeating tick. In tutorial mode nothing runs and
		// the chain stops.
		if (!TutorialBool) {
			if(BetweenTheRoundsRegen == false){
			 if(AIBool){
			     yield return new WaitForSeconds(1.75f);
			 }else{
				yield return new WaitForSeconds(1.75f);
				}
			}
			if(BetweenTheRoundsRegen == true) {
				yield return new WaitForSeconds(2);
			}
			CriticalRegen ();
			StartCoroutine (CrititcalRegen());
		}

	}

	/// <summary>
	/// Five-second critical state started by GetLife2. It gives the opponent 200 energy through
	/// their GetEnergy, scaled and capped on their side, counts a KO for this player's side, turns
	/// the camera and makes this fighter tired for the same five seconds.
	/// </summary>
	IEnumerator BodyHurtedAlot() {
		CriticalSoundGO.GetComponent<PlaySingleAudio>().SucessSound();

		BodyImage.GetComponent<Animator> ().enabled = true;
		CriticalDamageBool = true; 
		SubCamGO.GetComponent<ColorCorrectionCurves> ().enabled = true;
		OtherPlayerAnimC.GetComponent<HealthScript>().GetEnergy(200);

		if (AIBool == false) {
			MainCamGO.GetComponent<CameraScript> ().CamRotatePlayer1 = true;
			StartScriptS.KOPlayer1ThisRound++;
		}

		if (AIBool == true) {
			MainCamGO.GetComponent<CameraScript> ().CamRotatePlayer2 = true;
			StartScriptS.KOPlayer2ThisRound++;
			GetComponent<AIMovement> ().StepCounter = GetComponent<AIMovement> ().StepCounter + 100;
		}
		StartCoroutine(TiredFunc (5, true));
		yield return new WaitForSeconds(5);
		// Only 5 is removed when the state ends; the regular one-per-tick drain resumes after
		// that.
		CriticalCounter = CriticalCounter - 5;
		CriticalDamageBool = false;
		CriticalInt = 0;
		BodyImage.GetComponent<Animator> ().enabled = false;
		if (SubCamGO.GetComponent<ColorCorrectionCurves> ().enabled == true) {
			SubCamGO.GetComponent<ColorCorrectionCurves> ().enabled = false;
		}
		// Both camera flags are cleared whichever side set one.
		MainCamGO.GetComponent<CameraScript> ().CamRotatePlayer1 = false;
		MainCamGO.GetComponent<CameraScript> ().CamRotatePlayer2 = false;
	}

	/// <summary>
	/// One drain tick: the counter drops by one with a floor of 0, and green and blue fall by the
	/// fill ratio, e.g. counter 5 of 10 gives color (1, 0.5, 0.5).
	/// </summary>
	void CriticalRegen(){
		if (CriticalDamageBool == false) {
			CriticalCounter = CriticalCounter - 1;
			if (CriticalCounter < 0) {
				CriticalCounter = 0;
			}
			float d = 1.0f *CriticalCounter / MaxStepsCounter;
			BodyImage.color = new Color (1, 1 - d, 1 - d, 1);
		}
	}

	/// <summary>
	/// Same tint as CriticalRegen without the decrement, used right after a hit to show the raised
	/// counter.
	/// </summary>
	void ShowNewCriticalRegen(){
		if (CriticalDamageBool == false) {
			if (CriticalCounter < 0) {
				CriticalCounter = 0;
			}
			float d = 1.0f *CriticalCounter / MaxStepsCounter;
			BodyImage.color = new Color (1, 1 - d, 1 - d, 1);
		}
	}
		

	public void CrititcalDamage(){

	}

	//Energy
	public void StromatchHit(float EnergyLoose){
		// Adds the signed amount unscaled, unlike GetEnergy, clamps to 0..StartEnergy and redraws
		// the bar at once.
		energy = energy + EnergyLoose;
		if (energy <= 0) {
			energy = 0;
		}
		if (energy > StartEnergy) {
			energy = StartEnergy;
		}
		RectTransform tran = EnergyBar.GetComponent<RectTransform>();
		tran.sizeDelta = new Vector2 (energy * EnergyPointMultiplicator, tran.sizeDelta.y);
		EnergyText.text = energy.ToString("0.");
	}

	public void ResetKO(){
		PlayerAnimator.SetInteger ("KO", 0);
	}

	/// <summary>
	/// Maps an attack or KO code to the value written to the "KO" animator parameter, with many
	/// codes sharing a value. Code 25 and unlisted codes leave the animator unchanged. Codes 100 to
	/// 103 set "Passiv" on this object's Animator, and 500 sets "SubmissionInt" on both fighters.
	/// </summary>
	public void CheckAttackKoInt(int AttackInt){
		switch (AttackInt) {
		case 1:
			PlayerAnimator.SetInteger ("KO", 2);
			break;
		case 2:
			PlayerAnimator.SetInteger ("KO", 3);
			break;
		case 3:
			PlayerAnimator.SetInteger ("KO", 5);
			break;
		case 4:
			PlayerAnimator.SetInteger ("KO", 2);
			break;
		case 5:
			PlayerAnimator.SetInteger ("KO", 4);
			break;
		case 6:
			PlayerAnimator.SetInteger ("KO", 5);
			break;
		case 7:
			PlayerAnimator.SetInteger ("KO", 1);
			break;
		case 8:
			PlayerAnimator.SetInteger ("KO", 1);
			break;
		case 9:
			PlayerAnimator.SetInteger ("KO", 1);
			break;
		case 10:
			PlayerAnimator.SetInteger ("KO", 1);
			break;
		case 11:
			PlayerAnimator.SetInteger ("KO", 1);
			break;
		case 12:
			PlayerAnimator.SetInteger ("KO", 1);
			break;
		case 13:
			PlayerAnimator.SetInteger ("KO", 7);
			break;
		case 14:
			PlayerAnimator.SetInteger ("KO", 1);
			break;
		case 15:
			PlayerAnimator.SetInteger ("KO", 5);
			break;
		case 16:
			PlayerAnimator.SetInteger ("KO", 1);
			break;
		case 17:
			PlayerAnimator.SetInteger ("KO", 1);
			break;
		case 18:
			PlayerAnimator.SetInteger ("KO", 21);
			break;
		case 19:
			PlayerAnimator.SetInteger ("KO", 1);
			break;
		case 20:
			PlayerAnimator.SetInteger ("KO", 4);
			break;
		case 21:
			PlayerAnimator.SetInteger ("KO", 6);
			break;
		case 22:
			PlayerAnimator.SetInteger ("KO", 5);
			break;
		case 23:
			PlayerAnimator.SetInteger ("KO", 1);
			break;
		case 24:
			PlayerAnimator.SetInteger ("KO", 1);
			break;
		case 25:
			break;
		case 26:
			PlayerAnimator.SetInteger ("KO", 6);
			break;
		case 27:
			PlayerAnimator.SetInteger ("KO", 4);
			break;
		case 28:
			PlayerAnimator.SetInteger ("KO", 6);
			break;
		case 29:
			PlayerAnimator.SetInteger ("KO", 4);
			break;
		case 30:
			PlayerAnimator.SetInteger ("KO", 4);
			break;
		case 31:
			PlayerAnimator.SetInteger ("KO", 6);
			break;
		case 32:
			PlayerAnimator.SetInteger ("KO", 6);
			break;
		case 33:
			PlayerAnimator.SetInteger ("KO", 4);
			break;
		case 34:
			PlayerAnimator.SetInteger ("KO", 4);
			break;
		case 40:
			PlayerAnimator.SetInteger ("KO", 3);
			break;
		case 41:
			PlayerAnimator.SetInteger ("KO", 3);
			break;
		case 42:
			PlayerAnimator.SetInteger ("KO", 5);
			break;
		case 43:
			PlayerAnimator.SetInteger ("KO", 5);
			break;
		case 44:
			PlayerAnimator.SetInteger ("KO", 4);
			break;
		case 45:
			PlayerAnimator.SetInteger ("KO", 5);
			break;
		case 46:
			PlayerAnimator.SetInteger ("KO", 21);
			break;
		case 47:
			PlayerAnimator.SetInteger ("KO", 21);
			break;
		case 48:
			PlayerAnimator.SetInteger ("KO", 5);
			break;

		case 100:
			GetComponent<Animator>().SetInteger("Passiv",130);
			break;
		case 101:
			GetComponent<Animator>().SetInteger("Passiv",131);
			break;
		case 102:
			GetComponent<Animator>().SetInteger("Passiv",132);
			break;
		case 103:
			GetComponent<Animator>().SetInteger("Passiv",132);
			break;
		case 500:
			GetComponent<Animator>().SetInteger("SubmissionInt",500);
			OtherPlayerAnimC.SetInteger("SubmissionInt",501);
			break;

		}
	}
	/// <summary>
	/// The play helpers share ThisAudioSource, so each new clip replaces whatever it was playing.
	/// </summary>
	public void PlayPunchSound(){
		ThisAudioSource.clip = PunchSound;
		ThisAudioSource.Play();
	}
	public void PlayParticleSound(){
		ParticleSoundGO.clip = ParticleSound;
		ParticleSoundGO.Play();
	}

	public void PlayPunchSoundGround(){
		ThisAudioSource.clip = GroundPunchSound;
		ThisAudioSource.Play();
	}

	public void PlayBlockSound(){
		ThisAudioSource.clip = BlockSound;
		ThisAudioSource.Play();
	}

	public void KO_SoundF(){
		ThisAudioSource.clip = KO_SOund;
		ThisAudioSource.Play();
	}

	//Super Ground Infight

	public void ResetGroundBtns(){
		// Clears the ground meter counters and hides all six ground buttons; GroundBarImage is not
		// redrawn here.
		SuperGroundAttacks = 0;
		SuperGroundBtnCounter = 0;
		SuperGroundBtn1.SetActive	(false);
		SuperGroundBtn2.SetActive (false);
		SuperGroundBtn3.SetActive (false);
		SuperGroundBtn1_Passiv.SetActive(false);
		SuperGroundBtn2_Passiv.SetActive (false);
		SuperGroundBtn3_Passiv.SetActive (false);
	}

	/// <summary>
	/// Applies one ground hit. PassivInt picks the hit animation and KOInteger (1 to 4), with 1 and
	/// 2 also moving the camera; 500 marks a submission and 700 a ground punch. On a KO the result
	/// is TKO for 1 and 2, KO for 700 and submission for anything else.
	/// </summary>
	public void GetLifeGround(int PassivInt){

		if (PassivInt == 1) {
			GetComponent<Animator>().SetInteger("Passiv",130);
			KOInteger = 100;
			if(AIBool == true){
				MainCamGO.GetComponent<CameraScript>().RandomCamMovementGround();
				MainCamGO.GetComponent<CameraScript>().AddExtraMovment();
			}else {
				MainCamGO.GetComponent<CameraScript>().RandomCamMovementGround();
				MainCamGO.GetComponent<CameraScript>().AddExtraMovment();
			}
		}
		if (PassivInt == 2) {
			GetComponent<Animator>().SetInteger("Passiv",131);
			KOInteger = 101;
			if(AIBool == true){
				MainCamGO.GetComponent<CameraScript>().RandomCamMovementGround();
				MainCamGO.GetComponent<CameraScript>().AddExtraMovment();
			}else {
				MainCamGO.GetComponent<CameraScript>().RandomCamMovementGround();
				MainCamGO.GetComponent<CameraScript>().AddExtraMovment();
			}
		}
		if (PassivInt == 3) {
			GetComponent<Animator>().SetInteger("Passiv",132);
			KOInteger = 102;
		}	
		if (PassivInt == 4) {
			GetComponent<Animator>().SetInteger("Passiv",132);
			KOInteger = 103;
		}	

		if(DontCalcITonEndBool == false){

			// Only the AI instance, with its guard down and neither corner mini game dealing
			// damage, fills the ground meter, so its ground hits earn the opponent buttons.
			if (AIBool == true && GetComponent<Animator>().GetBool("BlockUp") == false && GetComponent<Tackle>().CornerMiniGame.GetComponent<CornerMiniGame>().Player1_DMG_MiniGame == false && GetComponent<Tackle>().CornerMiniGame.GetComponent<CornerMiniGame>().Player2_DMG_MiniGame == false) {

				// Every GroundPunchIntervall2 hits the next slot of 1, 2, 3 is awarded; the active
				// or passive variant depends on whether player one lies on the ground.
				SuperGroundAttacks = SuperGroundAttacks + 1;
				if (SuperGroundAttacks >= GroundPunchIntervall2) {
					SuperGroundBtnCounter = SuperGroundBtnCounter + 1;
					if (SuperGroundBtnCounter == 1) {
						if (GetComponent<Tackle> ().Player1_LAY_On_Ground_Bool == false) {
							// If slot 1 is already shown, the opponent's InputScript
							// SuperPunchAvaibleCounter is credited on top; slot 2 credits
							// SuperKicksAvaibleCounter, and slot 3 has no such check.
							if (SuperGroundBtn1.activeSelf == true) {
								OtherPlayerAnimC.gameObject.GetComponent<InputScript> ().SuperPunchAvaibleCounter = OtherPlayerAnimC.gameObject.GetComponent<InputScript> ().SuperPunchAvaibleCounter + 1;
							}
							PlayParticleSound ();
							SuperGroundBtn1.SetActive (true);
						} else {
							if (SuperGroundBtn1_Passiv.activeSelf == true) {
								OtherPlayerAnimC.gameObject.GetComponent<InputScript> ().SuperPunchAvaibleCounter = OtherPlayerAnimC.gameObject.GetComponent<InputScript> ().SuperPunchAvaibleCounter + 1;
							}
							PlayParticleSound ();
							SuperGroundBtn1_Passiv.SetActive (true);
						}
					}
					if (SuperGroundBtnCounter == 2) {
						if (GetComponent<Tackle> ().Player1_LAY_On_Ground_Bool == false) {
							if (SuperGroundBtn2.activeSelf == true) {
								OtherPlayerAnimC.gameObject.GetComponent<InputScript> ().SuperKicksAvaibleCounter = OtherPlayerAnimC.gameObject.GetComponent<InputScript> ().SuperKicksAvaibleCounter + 1;
							}
							PlayParticleSound ();
							SuperGroundBtn2.SetActive (true);
						} else {
							if (SuperGroundBtn2_Passiv.activeSelf == true) {
								OtherPlayerAnimC.gameObject.GetComponent<InputScript> ().SuperKicksAvaibleCounter = OtherPlayerAnimC.gameObject.GetComponent<InputScript> ().SuperKicksAvaibleCounter + 1;
							}
							PlayParticleSound ();
							SuperGroundBtn2_Passiv.SetActive (true);
						}
					}
					if (SuperGroundBtnCounter == 3) {
						if (GetComponent<Tackle> ().Player1_LAY_On_Ground_Bool == false) {
							SuperGroundBtn3.SetActive (true);
							SuperGroundBtnCounter = 0;
							PlayParticleSound ();
						} else {
							PlayParticleSound ();
							SuperGroundBtn3_Passiv.SetActive (true);
							SuperGroundBtnCounter = 0;
						}
					}
					SuperGroundAttacks = 0;
				}
				// Bar width follows the hits counted since the last award, e.g. 3 hits at 30 each
				// gives 90.
				RectTransform GroundBartran = GroundBarImage.GetComponent<RectTransform>();
				GroundBartran.sizeDelta = new Vector2 (SuperGroundAttacks * GroundBarMultiplicator, GroundBartran.sizeDelta.y);
			}
			// Pauses life recovery on every ground hit, blocked or not.
			PauseRegen ();
			// The damage factor depends on this instance's side and on whether player one lies on
			// the ground, giving either 0.2 or 0.75.
			if (AIBool == true) {
				if (GetComponent<Tackle> ().Player1_LAY_On_Ground_Bool == true) {
					DamageGroundValueF = 0.2f; //Weniger Damage wenn auf dem boden geballert wird
				} else {
					DamageGroundValueF = 0.75f;
				}
			} else {
				if (GetComponent<Tackle> ().Player1_LAY_On_Ground_Bool == true) {
					DamageGroundValueF = 0.75f;
				} else {
					DamageGroundValueF = 0.2f;
				}
			}

			// Worked case: LifeFloat -10 with unit multipliers and factor 0.75 takes 11.25 life
			// and banks 5.625 as recoverable, half the loss.
			life = life + LifeFloat * ExtraDamage * BaseExtraDamage * DamagePowerValue * DefenceValue * 1.5f * DamageGroundValueF;
			if (TutorialBool == false) {
				RecorveryDamage = RecorveryDamage + (LifeFloat * ExtraDamage * BaseExtraDamage * -0.5f * DamagePowerValue * DefenceValue * 1.5f * DamageGroundValueF);
			}
			// For PassivInt 3 or 4, life is held at 5% of StartLife (40 of 800) and the opponent
			// is brought out of the ground exchange instead of a KO. The first check covers the
			// non-AI instance while player one is not down; the second covers either instance
			// while player one is down.
			if (GetComponent<Tackle> ().Player1_LAY_On_Ground_Bool == false && life < StartLife * 0.05f && AIBool == false && PassivInt >= 3 && PassivInt  <= 4) {
				life = StartLife * 0.05f;
				OtherPlayerAnimC.GetComponent<Tackle> ().GetOutOfGround_FromTop ();
			}
			if (GetComponent<Tackle> ().Player1_LAY_On_Ground_Bool == true && life < StartLife * 0.05f && PassivInt >= 3 && PassivInt  <= 4) {
				life = StartLife * 0.05f;
				OtherPlayerAnimC.GetComponent<Tackle> ().GetOutOfGround_FromTop ();
			}
			// Recoverable life is capped at 40% of StartLife for ground hits, e.g. 320 of 800.
			if (TutorialBool == false && RecorveryDamage > (0.4f * StartLife)) {
				RecorveryDamage = 0.4f * StartLife;
			}
			RectTransform HealthBGBordertran = HealthBGBorder.GetComponent<RectTransform>();
			// The background border is drawn at life plus recoverable life, so its visible
			// overhang past the life bar shows what can still return.
			HealthBGBordertran.sizeDelta = new Vector2 ((life + RecorveryDamage) * LifePointMultiplicator, HealthBGBordertran.sizeDelta.y);




			// Wound thresholds fall in steps of 19.5% of StartLife: with 800 they are below 644,
			// 488, 332, 176 and 20. Each swaps the first material's overlay texture and plays
			// cheering once.
			if (life < (StartLife - ((StartLife * 0.195f) * 1)) && OnceCutBool [0] == false) {
				PlayerMeshM.materials [0].SetTexture ("_Overlay_copy", CutsTexture [0]);
				OnceCutBool [0] = true;
				CherringSoundGO.GetComponent<PlaySingleAudio> ().SucessSound ();
			}
			if (life < (StartLife - ((StartLife * 0.195f) * 2)) && OnceCutBool [1] == false) {
				PlayerMeshM.materials [0].SetTexture ("_Overlay_copy", CutsTexture [1]);
				CherringSoundGO.GetComponent<PlaySingleAudio> ().SucessSound ();
				OnceCutBool [1] = true;
			}
			if (life < (StartLife - ((StartLife * 0.195f) * 3)) && OnceCutBool [2] == false) {
				PlayerMeshM.materials [0].SetTexture ("_Overlay_copy", CutsTexture [2]);
				CherringSoundGO.GetComponent<PlaySingleAudio> ().SucessSound ();
				OnceCutBool [2] = true;
			}
			if (life < (StartLife - ((StartLife * 0.195f) * 4)) && OnceCutBool [3] == false) {
				PlayerMeshM.materials [0].SetTexture ("_Overlay_copy", CutsTexture [3]);
				CherringSoundGO.GetComponent<PlaySingleAudio> ().SucessSound ();
				OnceCutBool [3] = true;
			}
			if (life < (StartLife - ((StartLife * 0.195f) * 5)) && OnceCutBool [4] == false) {
				PlayerMeshM.materials [0].SetTexture ("_Overlay_copy", CutsTexture [4]);
				CherringSoundGO.GetComponent<PlaySingleAudio> ().SucessSound ();
				OnceCutBool [4] = true;
			}


			// Code 700 plays the ground punch sound here as well as in the unblocked branch below.
			if (PassivInt == 700) {
				PlayPunchSoundGround ();
			}


			// Life and recoverable life were already changed above; this guard check only decides
			// sound, KO handling, clamping and bar redraw.
			if (GetComponent<Animator> ().GetBool ("BlockUp") == false) {

				if (MiniGameBarBorderGO.activeSelf == false) {
					PlayPunchSoundGround ();
				} 


				// Ground KO: ground state is cleared on both animators before the KO animation is
				// chosen.
				if (life <= 0) {
					GetComponent<Animator> ().SetInteger ("GroundInt", 0);
					OtherPlayerAnimC.SetInteger ("GroundInt", 0);

					// A submission skips CheckAttackKoInt and sets its own animator values; code
					// 700 runs CheckAttackKoInt and then also sets SubmissionInt.
					if (PassivInt == 500) {
						Debug.Log ("KOInteger" + KOInteger);
						GetComponent<Animator> ().SetInteger ("SubmissionInt", 501);
						OtherPlayerAnimC.SetInteger ("SubmissionInt", 501);
						KOInteger = 501;
					} else {
						CheckAttackKoInt (KOInteger);
					}
					if (PassivInt == 700) {
						Debug.Log ("KOInteger" + KOInteger);
						GetComponent<Animator> ().SetInteger ("SubmissionInt", 501);
						OtherPlayerAnimC.SetInteger ("SubmissionInt", 501);
					}


					// Either way it is the Tackle on the non-AI fighter that leaves the ground
					// state.
					if (AIBool == true) {
						OtherPlayerAnimC.gameObject.GetComponent<Tackle> ().DeactivateGround ();
					}
					if (AIBool == false) {
						GetComponent<Tackle> ().DeactivateGround ();
					}

					GetComponent<Tackle> ().GroundBarGO.SetActive (false);

					if (PassivInt == 1 || PassivInt == 2) {
						EndingS.TKO_Bool = true;
					} else if (PassivInt == 700) {
						EndingS.KO_Bool = true;
					} else {
						EndingS.WinnerBySubmission = true;
					}

					EndingS.EndingOnGroundBool = true;

						// Freezes the fight: life and the critical meter are zeroed, input,
						// look-at on both fighters and the AI side's movement and combat are
						// disabled.
						life = 0;
						CriticalInt = 0;
						CriticalCounter = 0;
						StartScriptS.gameObject.GetComponent<Controller> ().enabled = false;
						StartScriptS.gameObject.GetComponent<TouchScript> ().enabled = false;
						StartScriptS.DisableInputScript ();
						PlayerAnimator.gameObject.GetComponent<LookAtScript> ().enabled = false;
						OtherPlayerAnimC.gameObject.GetComponent<LookAtScript> ().enabled = false;
						if (AIBool == true) {
							PlayerAnimator.gameObject.GetComponent<AIMovement> ().enabled = false;
							PlayerAnimator.gameObject.GetComponent<AICombat> ().enabled = false;
						} else {
							OtherPlayerAnimC.gameObject.GetComponent<AIMovement> ().enabled = false;
							OtherPlayerAnimC.gameObject.GetComponent<AICombat> ().enabled = false;
						}
						// Player1WinsBool is set only when the AI instance falls; otherwise it
						// keeps its current value.
						if (AIBool == true) {
							EndingS.Player1WinsBool = true;
						}
						EndingS.StartEndScene (KOInteger);
						TimerGO.SetActive (false);
						// Set last, so no later ground hit reprocesses the ending.
						DontCalcITonEndBool = true;
				}
				// Guards against positive LifeFloat pushing life past full.
				if (life > StartLife) {
					life = StartLife;
				}
				RectTransform tran = LifeBar.GetComponent<RectTransform>();
				tran.sizeDelta = new Vector2 (life * LifePointMultiplicator, tran.sizeDelta.y);
				LifeText.text = life.ToString ("0.");
			}  else {
				// Blocked ground hit: every second block drops the guard.
				if (MiniGameBarBorderGO.activeSelf == false) {
					PlayBlockSound ();
				}
				BlockCounter = BlockCounter + 1;
				if (BlockCounter >= 2) {
					BlockCounter = 0;
					GetComponent<Animator> ().SetBool ("BlockUp", false);
				}
			}
		}
	}

	//normale Attacke
	public void GetLife2(){
		// Hits with KOInt above 12 shake the camera and build the hard-kick streak, and any other
		// hit resets it.
		if (KOInt > 12) { 
			HardKickCounter = HardKickCounter + 1;
			MainCamGO.GetComponent<CameraScript>().StartSingleShake();
		} else {
			HardKickCounter = 0;
		}
		if (HardKickCounter >= 2) {
			CherringSoundGO.GetComponent<PlaySingleAudio> ().SucessSound (); 
			HardKickCounter = 0;
		}
		PlayPunchSound();
		// After the fight has ended, a hit only replays the KO sound and animation in the else
		// branch.
		if (DontCalcITonEndBool == false) {

			if (GetComponent<Animator> ().GetBool ("BlockUp") == false) {
				// The AI instance's unblocked hits fill the opponent's special meter; every
				// SuperPunchIntervall hits awards the next of three buttons.
				if (AIBool == true) {
					SuperPunchHits = SuperPunchHits + 1;
					if (SuperPunchHits >= SuperPunchIntervall) {
						SuperPunchBtnCounter = SuperPunchBtnCounter + 1;
						// Wraps the code index once it passes the end; the list must hold at least
						// one code, since index 0 is read after wrapping.
						if (SpecialGenerationCounter > SpecialGenerationList.Count-1) {
							SpecialGenerationCounter = 0;
						}
						// Slot 1 gets the sprite for the current code. "P" and "K" unlink the
						// button from ground input only if it was linked. "G", "CD" and "CK"
						// register it as GroundBtnGO1 on both the Controller and the opponent's
						// InputScript. An unknown code leaves the sprite unchanged.
						if (SuperPunchBtnCounter == 1) {
							SuperPunchBtn1.SetActive (true);
							PlayParticleSound (); 
							if (SpecialGenerationList [SpecialGenerationCounter] == "P") {
								SuperPunchBtn1.GetComponent<Image>().sprite = PunchImage;
								if (OtherPlayerAnimC.GetComponent<InputScript> ().GroundBtnGO1 == SuperPunchBtn1) {
									StartScriptS.gameObject.GetComponent<Controller> ().GroundBtnGO1 = null;
									OtherPlayerAnimC.GetComponent<InputScript> ().GroundBtnGO1 = null;
								}
							}
							if (SpecialGenerationList [SpecialGenerationCounter] == "K") {
								SuperPunchBtn1.GetComponent<Image>().sprite = KickImage;
								if (OtherPlayerAnimC.GetComponent<InputScript> ().GroundBtnGO1 == SuperPunchBtn1) {
									StartScriptS.gameObject.GetComponent<Controller> ().GroundBtnGO1 = null;
									OtherPlayerAnimC.GetComponent<InputScript> ().GroundBtnGO1 = null;
								}
							}
							if (SpecialGenerationList [SpecialGenerationCounter] == "G") {
								SuperPunchBtn1.GetComponent<Image>().sprite = GroundImage;
								StartScriptS.gameObject.GetComponent<Controller> ().GroundBtnGO1 = SuperPunchBtn1;
								OtherPlayerAnimC.GetComponent<InputScript> ().GroundBtnGO1 = SuperPunchBtn1;
							}
							if (SpecialGenerationList [SpecialGenerationCounter] == "CD") {
								SuperPunchBtn1.GetComponent<Image>().sprite = ClinchImage;
								StartScriptS.gameObject.GetComponent<Controller> ().GroundBtnGO1 = SuperPunchBtn1;
								OtherPlayerAnimC.GetComponent<InputScript> ().GroundBtnGO1 = SuperPunchBtn1;
							}
							if (SpecialGenerationList [SpecialGenerationCounter] == "CK") {
								SuperPunchBtn1.GetComponent<Image>().sprite = Clinch_Knee_Image;
								StartScriptS.gameObject.GetComponent<Controller> ().GroundBtnGO1 = SuperPunchBtn1;
								OtherPlayerAnimC.GetComponent<InputScript> ().GroundBtnGO1 = SuperPunchBtn1;
							}
						}
						// Slot 2 repeats the slot 1 rules with GroundBtnGO2.
						if (SuperPunchBtnCounter == 2) {
							SuperPunchBtn2.SetActive (true);
							PlayParticleSound ();
							if (SpecialGenerationList [SpecialGenerationCounter] == "P") {
								SuperPunchBtn2.GetComponent<Image>().sprite = PunchImage;
								if (OtherPlayerAnimC.GetComponent<InputScript> ().GroundBtnGO2 == SuperPunchBtn2) {
									StartScriptS.gameObject.GetComponent<Controller> ().GroundBtnGO2 = null;
									OtherPlayerAnimC.GetComponent<InputScript> ().GroundBtnGO2 = null;
								}
							}
							if (SpecialGenerationList [SpecialGenerationCounter] == "K") {
								SuperPunchBtn2.GetComponent<Image>().sprite = KickImage;
								if (OtherPlayerAnimC.GetComponent<InputScript> ().GroundBtnGO2 == SuperPunchBtn2) {
									StartScriptS.gameObject.GetComponent<Controller> ().GroundBtnGO2 = null;
									OtherPlayerAnimC.GetComponent<InputScript> ().GroundBtnGO2 = null;
								}
							}
							if (SpecialGenerationList [SpecialGenerationCounter] == "G") {
								SuperPunchBtn2.GetComponent<Image>().sprite = GroundImage;
								StartScriptS.gameObject.GetComponent<Controller> ().GroundBtnGO2 = SuperPunchBtn2;
								OtherPlayerAnimC.GetComponent<InputScript> ().GroundBtnGO2 = SuperPunchBtn2;
							}
							if (SpecialGenerationList [SpecialGenerationCounter] == "CD") {
								SuperPunchBtn2.GetComponent<Image>().sprite = ClinchImage;
								StartScriptS.gameObject.GetComponent<Controller> ().GroundBtnGO2 = SuperPunchBtn2;
								OtherPlayerAnimC.GetComponent<InputScript> ().GroundBtnGO2 = SuperPunchBtn2;
							}
							if (SpecialGenerationList [SpecialGenerationCounter] == "CK") {
								SuperPunchBtn2.GetComponent<Image>().sprite = Clinch_Knee_Image;
								StartScriptS.gameObject.GetComponent<Controller> ().GroundBtnGO2 = SuperPunchBtn2;
								OtherPlayerAnimC.GetComponent<InputScript> ().GroundBtnGO2 = SuperPunchBtn2;
							}
						}
						// Slot 3 repeats the slot 1 rules with GroundBtnGO3.
						if (SuperPunchBtnCounter == 3) {
							SuperPunchBtn3.SetActive (true);
							PlayParticleSound ();
							if (SpecialGenerationList [SpecialGenerationCounter] == "P") {
								SuperPunchBtn3.GetComponent<Image>().sprite = PunchImage;
								if (OtherPlayerAnimC.GetComponent<InputScript> ().GroundBtnGO3 == SuperPunchBtn3) {
									StartScriptS.gameObject.GetComponent<Controller> ().GroundBtnGO3 = null;
									OtherPlayerAnimC.GetComponent<InputScript> ().GroundBtnGO3 = null;
								}
							}
							if (SpecialGenerationList [SpecialGenerationCounter] == "K") {
								SuperPunchBtn3.GetComponent<Image>().sprite = KickImage;
								if (OtherPlayerAnimC.GetComponent<InputScript> ().GroundBtnGO3 == SuperPunchBtn3) {
									StartScriptS.gameObject.GetComponent<Controller> ().GroundBtnGO3 = null;
									OtherPlayerAnimC.GetComponent<InputScript> ().GroundBtnGO3 = null;
								}
							}
							if (SpecialGenerationList [SpecialGenerationCounter] == "G") {
								SuperPunchBtn3.GetComponent<Image>().sprite = GroundImage;
								StartScriptS.gameObject.GetComponent<Controller> ().GroundBtnGO3 = SuperPunchBtn3;
								OtherPlayerAnimC.GetComponent<InputScript> ().GroundBtnGO3 = SuperPunchBtn3;
							}
							if (SpecialGenerationList [SpecialGenerationCounter] == "CD") {
								SuperPunchBtn3.GetComponent<Image>().sprite = ClinchImage;
								StartScriptS.gameObject.GetComponent<Controller> ().GroundBtnGO3 = SuperPunchBtn3;
								OtherPlayerAnimC.GetComponent<InputScript> ().GroundBtnGO3 = SuperPunchBtn3;
							}
							if (SpecialGenerationList [SpecialGenerationCounter] == "CK") {
								SuperPunchBtn3.GetComponent<Image>().sprite = Clinch_Knee_Image;
								StartScriptS.gameObject.GetComponent<Controller> ().GroundBtnGO3 = SuperPunchBtn3;
								OtherPlayerAnimC.GetComponent<InputScript> ().GroundBtnGO3 = SuperPunchBtn3;
							}
						}
						// The slot wraps after the third award while the code index keeps
						// advancing, e.g. codes P, K, G give slots 1, 2, 3 then P again on slot 1.
						if (SuperPunchBtnCounter >= 3) {
							SuperPunchBtnCounter = 0;
						}
						SpecialGenerationCounter = SpecialGenerationCounter + 1;
						SuperPunchHits = 0;
					}
					RectTransform SuperBartran = KickBarOtherPlayer.GetComponent<RectTransform>();
					SuperBartran.sizeDelta = new Vector2 (SuperPunchHits * SuperBarMultiplicator, SuperBartran.sizeDelta.y);
				}

				PauseRegen ();

				// Standing hits triple LifeFloat: -10 with unit multipliers takes 30 life and
				// banks 12 as recoverable (-10 times -1.2).
				life = life + LifeFloat * ExtraDamage * BaseExtraDamage * 3 * DamagePowerValue * DefenceValue;

				if (TutorialBool == false) {
					RecorveryDamage = RecorveryDamage + (LifeFloat * ExtraDamage * BaseExtraDamage * -1.2f * DamagePowerValue * DefenceValue);
				}

				// The cap is lower than for ground hits, 15% of StartLife, e.g. 120 of 800.
				if (TutorialBool == false && RecorveryDamage > (0.15f * StartLife)) {
					RecorveryDamage = 0.15f * StartLife;
				}

				RectTransform HealthBGBordertran = HealthBGBorder.GetComponent<RectTransform>();
				HealthBGBordertran.sizeDelta = new Vector2 ((life + RecorveryDamage) * LifePointMultiplicator, HealthBGBordertran.sizeDelta.y);

				DamageInterruptBool = true;
				// Same thresholds as the ground path, with a camera shake added.
				if (life < (StartLife - ((StartLife * 0.195f) * 1)) && OnceCutBool [0] == false) {
					PlayerMeshM.materials [0].SetTexture ("_Overlay_copy", CutsTexture [0]);
					CherringSoundGO.GetComponent<PlaySingleAudio> ().SucessSound ();
					OnceCutBool [0] = true;
					MainCamGO.GetComponent<CameraScript>().StartSingleShake();
				}
				if (life < (StartLife - ((StartLife * 0.195f) * 2)) && OnceCutBool [1] == false) {
					PlayerMeshM.materials [0].SetTexture ("_Overlay_copy", CutsTexture [1]);
					CherringSoundGO.GetComponent<PlaySingleAudio> ().SucessSound ();
					OnceCutBool [1] = true;
					MainCamGO.GetComponent<CameraScript>().StartSingleShake();
				}
				if (life < (StartLife - ((StartLife * 0.195f) * 3)) && OnceCutBool [2] == false) {
					PlayerMeshM.materials [0].SetTexture ("_Overlay_copy", CutsTexture [2]);
					CherringSoundGO.GetComponent<PlaySingleAudio> ().SucessSound ();
					OnceCutBool [2] = true;
					MainCamGO.GetComponent<CameraScript>().StartSingleShake();
				}
				if (life < (StartLife - ((StartLife * 0.195f) * 4)) && OnceCutBool [3] == false) {
					PlayerMeshM.materials [0].SetTexture ("_Overlay_copy", CutsTexture [3]);
					CherringSoundGO.GetComponent<PlaySingleAudio> ().SucessSound ();
					OnceCutBool [3] = true;
					MainCamGO.GetComponent<CameraScript>().StartSingleShake();
				}
				if (life < (StartLife - ((StartLife * 0.195f) * 5)) && OnceCutBool [4] == false) {
					PlayerMeshM.materials [0].SetTexture ("_Overlay_copy", CutsTexture [4]);
					CherringSoundGO.GetComponent<PlaySingleAudio> ().SucessSound ();
					OnceCutBool [4] = true;
					MainCamGO.GetComponent<CameraScript>().StartSingleShake();
				}

				// When layer 4 of the opponent's animator is in "New State", a hit adds 1 to the
				// meter. Otherwise it plays water drops before the first wound or blood drops
				// after it, and adds 4 on the AI instance or 3 on the other. In the critical state
				// CriticalInt rises instead.
				if (TutorialBool_Critical == false) {
					
					if (OtherPlayerAnimC.GetCurrentAnimatorStateInfo (4).IsName ("New State")) {

						if (CriticalDamageBool == false) {
							CriticalCounter = CriticalCounter + 1;
						} else {
							CriticalInt = CriticalInt + 1;
						}

					}
					
					else {

						if (OnceCutBool [0] == false) {
							WaterDropsAnimC.gameObject.SetActive (true);
							WaterDropsAnimC.Play ("Drops");
						} else {
							BloodDropsAnimC.gameObject.SetActive (true);
							BloodDropsAnimC.Play ("Drops");
						}

						if (CriticalDamageBool == false) {
							if (AIBool == true){
								CriticalCounter = CriticalCounter + 4;
							} else{
								CriticalCounter = CriticalCounter + 3;
							}
						} else {
							CriticalInt = CriticalInt + 3;
						}
					}
				} 
			
				ShowNewCriticalRegen ();
			
				// A hit on the AI instance while layer 1 is not in "NoAttack" cancels its attack
				// by zeroing "Attack" and jumping to "ExitAnim".
				if (!GetComponent<Animator> ().GetCurrentAnimatorStateInfo (1).IsName ("NoAttack") && AIBool == true) {
					GetComponent<Animator> ().SetInteger ("Attack", 0);
					GetComponent<Animator> ().Play ("ExitAnim");
				}

			}
			// Nothing above changes BlockUp, so this takes the same branch as the earlier check;
			// hits are credited to the opponent's stats, as punches when KOInt is 12 or less and
			// as kicks otherwise.
			if (!GetComponent<Animator> ().GetBool ("BlockUp")) {
				OtherPlayerAnimC.GetComponent<InputScript> ().RoundHits++;
				if(KOInt <= 12){
					OtherPlayerAnimC.GetComponent<InputScript>().TotalPunches ++;
				} else {
					OtherPlayerAnimC.GetComponent<InputScript> ().TotalKicks ++;
				}
				// StartCoroutine runs BodyHurtedAlot up to its first yield at once, so
				// CriticalDamageBool is already true for the check below.
				if (CriticalCounter > MaxStepsCounter && CriticalDamageBool == false) {
					StartCoroutine (BodyHurtedAlot ());
				}
				// KO when life is gone or when six or more hits land during the critical state.
				if (life <= 0 || (CriticalDamageBool == true && CriticalInt >= 6)) {
					life = 0;
					if (AIBool == true) {
						GetComponent<AIMovement>().ResetMovement();
						GetComponent<AICombat> ().NoAttacksAIBool2 = true; 
					} else {
						OtherPlayerAnimC.GetComponent<AIMovement>().ResetMovement();
						OtherPlayerAnimC.GetComponent<AICombat> ().NoAttacksAIBool2 = true;
					}
					GetComponent<Animator> ().SetInteger ("Attack", 0);
					OtherPlayerAnimC.GetComponent<Animator> ().SetInteger ("Attack",0);
					OtherPlayerAnimC.GetComponent<Animator> ().SetInteger ("KO", 100);
					EndingS.KO_Bool = true;
					CriticalInt = 0;
					CriticalCounter = 0;
					// In the tutorial the tutorial is notified, the input script stays enabled and
					// no end scene starts.
					if (TutorialBool == true) {
						Tutorial_GO.GetComponent<TutorialScript> ().CriticalEventEnd ();
					}
					CheckAttackKoInt (KOInteger);

					StartScriptS.gameObject.GetComponent<Controller> ().enabled = false;
					StartScriptS.gameObject.GetComponent<TouchScript> ().enabled = false;

					if (TutorialBool == false) {
						StartScriptS.DisableInputScript ();
					}
					PlayerAnimator.gameObject.GetComponent<LookAtScript> ().enabled = false;
					OtherPlayerAnimC.gameObject.GetComponent<LookAtScript> ().enabled = false;
					if (AIBool == true) {
						PlayerAnimator.gameObject.GetComponent<AIMovement> ().enabled = false;
					} else {
						OtherPlayerAnimC.gameObject.GetComponent<AIMovement> ().enabled = false;
					}
					if (AIBool == true) {
						EndingS.Player1WinsBool = true;
					}
					if(TutorialBool == false){
						// Here StartEndScene receives KOInt, while the ground path passes
						// KOInteger.
						EndingS.StartEndScene (KOInt);
					}
					TimerGO.SetActive (false);
					DontCalcITonEndBool = true;
				}
				if (life > StartLife) {
					life = StartLife;
				}
				RectTransform tran = LifeBar.GetComponent<RectTransform>();
				tran.sizeDelta = new Vector2 (life * LifePointMultiplicator, tran.sizeDelta.y);
				LifeText.text = life.ToString ("0.");
			}  else {
			// Blocked standing hit: it counts as a block for this fighter, and every second block
			// sets "BlockBreaker" and drops the guard.
			GetComponent<InputScript> ().TotalBlocks ++; 
			PlayBlockSound ();
			BlockCounter = BlockCounter + 1;
			if (BlockCounter >= 2) {
				BlockCounter = 0;
				GetComponent<Animator> ().SetBool ("BlockBreaker", true);
				GetComponent<Animator> ().SetBool ("BlockUp", false);
			}
			if(CountBlocking_Tutorial == true){
				Tutorial_GO.GetComponent<TutorialScript> ().RecievesBlocks();
				}
			}
		} else {						
			KO_SoundF();
			CheckAttackKoInt (KOInteger);
		}
	}
		

	/// <summary>
	/// Applies LifeFloat with fewer multipliers (no DamagePowerValue, no factor 3) and touches
	/// neither recovery, wounds nor KO; life is capped at StartLife but has no lower bound here.
	/// </summary>
	public void UpdateLife(){
    		life = life + LifeFloat * ExtraDamage * BaseExtraDamage * DefenceValue; 
		if (life > StartLife) {
			life = StartLife;
		}
		RectTransform tran = LifeBar.GetComponent<RectTransform>();
		tran.sizeDelta = new Vector2 (life * LifePointMultiplicator, tran.sizeDelta.y);
		LifeText.text = life.ToString ("0.");
	}


	//energy
	public void GetEnergy(float EnergyLoose) {
		// Scales the change by 1.9 for the non-AI instance and 1.5 for the AI one, e.g. -10 costs
		// 19 or 15.
		if(AIBool == false){
			energy = energy + EnergyLoose * 1.9f;
		}else {
		    energy = energy + EnergyLoose * 1.5f; 
		}
	
		if (energy <= 0) {
			energy = 0;
		}
		if (energy > StartEnergy) {
			energy = StartEnergy;
		}

		// The bar is not redrawn here; the next FixedUpdate's RegenEnergySmooth redraws it. This
		// flag pauses regeneration for IntervalRegen seconds.
		StopEnergyRegenBool = true;
	}

	/// <summary>
	/// Pays back up to RecoveryHealth of banked life per call and does nothing in the tutorial or
	/// when the pool is empty.
	/// </summary>
	public void RecoveryDamageF(float RecoveryHealth){
		if (TutorialBool == false) {
			if (RecorveryDamage <= 0) {
				RecorveryDamage = 0;
			} else {
				RecorveryDamage = RecorveryDamage - RecoveryHealth;
				life = life + RecoveryHealth;
				if (life <= 0) {
					life = 0;
				}
				// This is true only when the payment overdrew the pool. Life is pulled back by the
				// overdraft: pool 5 and payment 12 leave the pool at -7 and a net life gain of 5,
				// and the next call resets the pool to 0.
				if (life > (life + RecorveryDamage)) {
					life = life + RecorveryDamage;
				}
				RectTransform tran = LifeBar.GetComponent<RectTransform>();
				tran.sizeDelta = new Vector2 (life * LifePointMultiplicator, tran.sizeDelta.y);
				LifeText.text = life.ToString ("0.");
			}
		}
	}

	public void RegenEnergySmooth(float RegenEnergy){

		// Curve input is the energy fraction, e.g. 75 of 150 gives 0.5; if the curve returned 0.8
		// there, a step of 0.9 would add 0.72.
		GetCurrentTime = energy / StartEnergy;
		if (GetCurrentTime > 1) {
			GetCurrentTime = 1;
		}
		getEnergyBoost = StaminaRegenerationCruve.Evaluate (GetCurrentTime);

		// Called with 0 while regeneration is paused, which still redraws the bar and refreshes
		// ExtraEnergyDamage.
		energy = energy + RegenEnergy * getEnergyBoost;
		ExtraEnergyDamage = getEnergyBoost;
		if (energy <= 0) {
			energy = 0;
		}
		if (energy > StartEnergy) {
			energy = StartEnergy;
		}
		RectTransform tran = EnergyBar.GetComponent<RectTransform>();
		tran.sizeDelta = new Vector2 (energy * EnergyPointMultiplicator, tran.sizeDelta.y);
		EnergyText.text = energy.ToString("0.");
	}

	void WaitWithRegenCounter(){
		// Called from FixedUpdate, where Time.deltaTime is the fixed step, so recovery resumes
		// after just over 2 seconds without a hit.
		RegenTimer = RegenTimer + Time.deltaTime;
		if (RegenTimer > 2) {
			LifeRegenBool = false;
			RegenTimer = 0;
		}
	}
		
	void PauseRegen(){
		RegenTimer = 0;
		LifeRegenBool = true;
	}

	/// <summary>
	/// Blocks attacks for TiredTime seconds by setting flags on this fighter's input or AI; in the
	/// critical case the human side's Controller is blocked too. It also sets the "TiredBool2" and
	/// "Injured" animator flags.
	/// </summary>
	IEnumerator TiredFunc(float TiredTime, bool CriticalBool){
		if (AIBool == false) {
			GetComponent<InputScript> ().NoPunchesKnockedOn = true;
		}
		if (AIBool == true) {
			GetComponent<AICombat> ().NoAttacksAIBool2 = true;
		}
		if( CriticalBool == true){
			if (AIBool == false) {
				StartScriptS.gameObject.GetComponent<Controller> ().NoPunchesKnockedOn = true;
			}
			if (AIBool == true) {
				GetComponent<AICombat> ().NoAttacksAIBool2 = true;
				GetComponent<InputScript> ().NoPunchesKnockedOn = true;
			}
		}
		TiredOnce = true;
		GetComponent<Animator> ().SetBool ("TiredBool2", true);
		GetComponent<Animator> ().SetBool ("Injured", true);
		yield return new WaitForSeconds(TiredTime);
		// Only "TiredBool2" is cleared afterwards; "Injured" stays as set.
		GetComponent<Animator> ().SetBool ("TiredBool2", false);
		TiredOnce = false;
		if (AIBool == false) {
			StartScriptS.gameObject.GetComponent<Controller> ().NoPunchesKnockedOn = false;
			GetComponent<InputScript> ().NoPunchesKnockedOn = false;
		}
		if (AIBool == true) {
			GetComponent<AICombat> ().NoAttacksAIBool2 = false;
		}
		if( CriticalBool == true && AIBool == true){
			GetComponent<AICombat> ().NoAttacksAIBool2 = false;
		}
		// Cleared for either side once the wait ends.
		GetComponent<InputScript> ().NoPunchesKnockedOn = false;
	}
	
	/// <summary>
	/// Runs every physics step: it updates the recovery pause timer, then pays back 12 banked life
	/// per step while energy is above 20 and no hit has landed for 2 seconds.
	/// </summary>
	void FixedUpdate () {
		WaitWithRegenCounter ();

		if(energy > 20 && LifeRegenBool == false){
			RecoveryDamageF(12);
		}

		// The tutorial heals 200 every half second through UpdateLife.
		if (TutorialBool == true) {
			TutorialRegenTimer = TutorialRegenTimer + Time.deltaTime;
			if (TutorialRegenTimer > 0.5f) {
				LifeFloat = 200;
				UpdateLife ();
				TutorialRegenTimer = 0;
			}
		}
		// Energy regrows each step unless GetEnergy paused it.
		RegenEnergySmooth (StopEnergyRegenBool ? 0 : energyRegen2);
		if (StopEnergyRegenBool == true) {
			// GetEnergy does not reset Timer, so further calls during a pause do not lengthen it.
			Timer = Timer + Time.deltaTime;
			if (Timer > IntervalRegen) {
				Timer = 0;
				StopEnergyRegenBool = false;
			}
		}
	}
		
}
