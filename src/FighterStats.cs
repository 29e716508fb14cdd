/*
 * Keeps one fighter's editable profile in public component fields and turns the enum options
 * picked in the inspector into integer code lists and derived fight settings. CalcAvaiblePunches
 * drives most of it. It runs the seven punch slots, the seven kick slots, the seven submission
 * slots and the two takedown slots in that order, and each slot appends at most one code to its
 * list; it then applies the fighting style and the weight class. Hair color follows its own
 * two-step path: HairColorSwitch stores the chosen enum's position in a private int, and
 * ColorSwitchFunc then builds a Color from that int. None of the methods here clear the lists they
 * fill, so calling them again appends a second copy of the same entries.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// As a MonoBehaviour, its public fields are serialized and editable in the Unity inspector. The
/// lists declared with inline initializers therefore start non-null but may already hold saved
/// entries when the component loads, and the methods below append after those entries.
/// </summary>
public class FighterStats : MonoBehaviour {

	public string Age;
	
	public int Price;

	/// <summary>
	/// This class neither reads nor writes these five flags; their values come from the inspector
	/// or from outside this class.
	/// </summary>
	public bool ChallengeUnlock;
	public bool Lightweight_Challange;
	public bool Middleweight_Challange;
	public bool Heavyweight_Challange;
	public bool Rumble_Challange;


	/// <summary>
	/// Filled by Takedown_Activ_1 and then Takedown_Activ_2, with 1 for BodySlam and 2 for
	/// ThrowDown, so one CalcAvaiblePunches call adds zero, one or two entries. Picking BodySlam in
	/// both slots gives two 1 entries, because duplicates are not filtered.
	/// </summary>
	public List<int> TakeDown_List = new List<int>();


	public string Name;
	
	public string Surname;
	
	public string CountryName;

	public string Prefab_MeshName;

	/// <summary>
	/// The Range attribute only limits the inspector slider; a script can still assign a value
	/// outside 170 to 195 without it being clamped. The default of 170 sits at the bottom of the
	/// allowed range.
	/// </summary>
	[Range(170,195)]
	public int Height = 170;

	public enum WeightClass{Lightweight, Middleweight, Heavyweight};
	/// <summary>
	/// Picks which case Weight_Classes runs; the enum has three members, and each one has a case
	/// there.
	/// </summary>
	public WeightClass weightclass;
	/// <summary>
	/// Receives the weight class name from Weight_Classes as an appended entry, so after two calls
	/// with Middleweight it holds two "Middleweight" strings.
	/// </summary>
	public List<string> WeightClass_List = new List<string>();

	/// <summary>
	/// Unlike WeightClass_List, this string is overwritten on each Weight_Classes call, so it holds
	/// only the latest class name.
	/// </summary>
	public string WeightClassString;
	
	public enum FightingStyle{Wrestling, Kickboxing, Boxing, Brawling, Sambo, Gaidojutso, 
		Muay_Thai, BJJ, Karate, Jeet_Kune_Do, Judo, Wushu, Teakwondo};

	/// <summary>
	/// Selects the case in Fighting_Style that fills FightingStyle_Order_List and sets the ground
	/// and damage fields below; the enum's thirteen members each have their own case.
	/// </summary>
	public FightingStyle fightingStyle;
	public List<string> FightingStyle_Order_List = new List<string>(); // the set up standard way of fighting. P = Punch, K = Kick, G = Ground, CK = Counter Kick, CD = Counter Dodge, CS = Counter Standup.  

	/// <summary>
	/// Set by Fighting_Style to 10 for Karate and Jeet_Kune_Do, 50 for Sambo, 60 for BJJ and Judo,
	/// and 20 for the other nine styles. Any value typed in the inspector is replaced once
	/// Fighting_Style runs.
	/// </summary>
	public float GroundPercentage;
	/// <summary>
	/// Set to 3 for Sambo, BJJ and Judo and to 1 for the other ten styles, so it rises with the
	/// styles that also get the higher GroundPercentage.
	/// </summary>
	public int GroundStepsInt;

	/// <summary>
	/// Receives an upper-case label chosen per style. It does not always equal the enum name:
	/// Brawling gives "BRAWLER", Gaidojutso gives "GAIDO JUTSO" and Teakwondo gives "TAEKWONDO".
	/// </summary>
	public string FightinStyle_String;


	public bool PantsBool;
	// Shorts

	public string Shorts_Name;

	public string Gloves_Name;

	public string NormalMap_Name;

	/// <summary>
	/// The slider keeps inspector edits between 0 and 1; nothing in this class reads Intensity.
	/// </summary>
	[Range(0.0f, 1f)]
	public float Intensity;

	public string SpecularMap_Name;

	public string Hair_Name;

	public string Beard_Name;

	/// <summary>
	/// The three damage values are overwritten for every style case in Fighting_Style. For example,
	/// Kickboxing sets 0.74, 1.6 and 1, while Boxing sets 1.05, 0.5 and 0.8, so any inspector value
	/// is lost after CalcAvaiblePunches runs.
	/// </summary>
	public float PunchDmg;
	public float SpecialKickDmg;
	public float SpecialPunchDmg;
	
	/// <summary>
	/// Health, Power, Speed, Stamina and Defense share the inspector range 100 to 3000 and default
	/// to 100, the bottom of that range. Only the slider enforces the range; script assignments are
	/// not clamped.
	/// </summary>
	[Range(100, 3000.0f)]
	public float Health = 100.0f;

	[Range(100, 3000.0f)]
	public float Power = 100.0f;

	[Range(100, 3000.0f)]
	public float Speed = 100.0f;
	
	[Range(100, 3000.0f)]
	public float Stamina = 100.0f;

	[Range(100, 3000.0f)]
	public float Defense = 100.0f;

	/// <summary>
	/// Fat, Muscle and Slim are three independent 0 to 100 sliders; nothing here links them or
	/// requires them to add up to a total.
	/// </summary>
	[Range(0,100)]
	public float Fat = 0;
	
	[Range(0,100)]
	public float Muscle = 0;

	[Range(0,100)]
	public float Slim = 0;

	public float IdleFloat;



	// Attack punches List
	public enum SuperPunches1 {None, BackFist_L, BackFist_R, Elbow_L, OverHeadPunch_R, ElbowR, OverHeadPunch_L, LeftUpperCut, RightUppercut, Karate_Strike}
	/// <summary>
	/// Seven punch slots each have their own enum type, so a value from one slot cannot be assigned
	/// to another without a cast. SuperPunches1 to SuperPunches5 end with Karate_Strike, while
	/// SuperPunches6 and SuperPunches7 replace it with SuperManPunch and Spinning_SuperManPunch.
	/// </summary>
	public SuperPunches1 superpunches1;

	public enum SuperPunches2 {None, BackFist_L, BackFist_R, Elbow_L, OverHeadPunch_R, ElbowR, OverHeadPunch_L, LeftUpperCut, RightUppercut, Karate_Strike}
	public SuperPunches2 superpunches2;
	
	public enum SuperPunches3 {None, BackFist_L, BackFist_R, Elbow_L, OverHeadPunch_R, ElbowR, OverHeadPunch_L, LeftUpperCut, RightUppercut, Karate_Strike}
	public SuperPunches3 superpunches3;
	
	public enum SuperPunches4 {None, BackFist_L, BackFist_R, Elbow_L, OverHeadPunch_R, ElbowR, OverHeadPunch_L, LeftUpperCut, RightUppercut, Karate_Strike}
	public SuperPunches4 superpunches4;
	
	public enum SuperPunches5 {None, BackFist_L, BackFist_R, Elbow_L, OverHeadPunch_R, ElbowR, OverHeadPunch_L, LeftUpperCut, RightUppercut, Karate_Strike}
	public SuperPunches5 superpunches5;
	
	public enum SuperPunches6 {None, BackFist_L, BackFist_R, Elbow_L, OverHeadPunch_R, ElbowR, OverHeadPunch_L, LeftUpperCut, RightUppercut, SuperManPunch, Spinning_SuperManPunch}
	/// <summary>
	/// In this slot and the next, ordinal 9 means SuperManPunch, while in slots 1 to 5 ordinal 9
	/// means Karate_Strike, so equal underlying numbers map to different codes.
	/// </summary>
	public SuperPunches6 superpunches6;
	
	public enum SuperPunches7 {None, BackFist_L, BackFist_R, Elbow_L, OverHeadPunch_R, ElbowR, OverHeadPunch_L, LeftUpperCut, RightUppercut, SuperManPunch, Spinning_SuperManPunch}
	public SuperPunches7 superpunches7;

	/// <summary>
	/// Receives codes 100 to 110 in slot order 1 to 7, skipping slots set to None. Example: slot 1
	/// Elbow_L, slot 2 None, slot 6 SuperManPunch gives [102, 108], so a list index does not match
	/// a slot number.
	/// </summary>
	public List<int> SuperPunchesList = new List<int>();



	// Attack Kicks List
	public enum SuperKicks1 {None, LowKick_13, MidKick_14, HighKick_15, Left_Mid_Kick_16, KneeKick_17, CissorKick_18, RoundHouseKick_19,
		SpinKick_L_20, FrontKick_21, AxeKick_22, SideKick_23, HeadSideKick_24, LeftSideKick_25, CapueraFrontKick_26, CapueraSpinKick_27, 
		CapueraSideKick_28, CapueraHighKick_29, Chapaeu_kick_30, JumpingKneeKick_31, JumpKick_32, SpinKick_R_33, MMA_JumpKick_R_34,
		SuperJumpMidKick_R_35, Inversed_LowKick_R_36, SpinningAxe_Kick_37, RoundHouseHighWay_38, JumpKick_Karate_39};
	/// <summary>
	/// The seven kick enums list the same members in the same order; the number at the end of each
	/// member name is the code Super_KicksN appends.
	/// </summary>
	public SuperKicks1 superkicks1;

	public enum SuperKicks2 {None, LowKick_13, MidKick_14, HighKick_15, Left_Mid_Kick_16, KneeKick_17, CissorKick_18, RoundHouseKick_19, 
		SpinKick_L_20, FrontKick_21, AxeKick_22, SideKick_23, HeadSideKick_24, LeftSideKick_25, CapueraFrontKick_26, CapueraSpinKick_27, 
		CapueraSideKick_28, CapueraHighKick_29, Chapaeu_kick_30, JumpingKneeKick_31, JumpKick_32, SpinKick_R_33, MMA_JumpKick_R_34,
		SuperJumpMidKick_R_35, Inversed_LowKick_R_36, SpinningAxe_Kick_37, RoundHouseHighWay_38, JumpKick_Karate_39};
	public SuperKicks2 superkicks2;

	public enum SuperKicks3 {None, LowKick_13, MidKick_14, HighKick_15, Left_Mid_Kick_16, KneeKick_17, CissorKick_18, RoundHouseKick_19, 
		SpinKick_L_20, FrontKick_21, AxeKick_22, SideKick_23, HeadSideKick_24, LeftSideKick_25, CapueraFrontKick_26, CapueraSpinKick_27, 
		CapueraSideKick_28, CapueraHighKick_29, Chapaeu_kick_30, JumpingKneeKick_31, JumpKick_32, SpinKick_R_33, MMA_JumpKick_R_34,
		SuperJumpMidKick_R_35, Inversed_LowKick_R_36, SpinningAxe_Kick_37, RoundHouseHighWay_38, JumpKick_Karate_39};
	public SuperKicks3 superkicks3;

	public enum SuperKicks4 {None, LowKick_13, MidKick_14, HighKick_15, Left_Mid_Kick_16, KneeKick_17, CissorKick_18, RoundHouseKick_19, 
		SpinKick_L_20, FrontKick_21, AxeKick_22, SideKick_23, HeadSideKick_24, LeftSideKick_25, CapueraFrontKick_26, CapueraSpinKick_27, 
		CapueraSideKick_28, CapueraHighKick_29, Chapaeu_kick_30, JumpingKneeKick_31, JumpKick_32, SpinKick_R_33, MMA_JumpKick_R_34,
		SuperJumpMidKick_R_35, Inversed_LowKick_R_36, SpinningAxe_Kick_37, RoundHouseHighWay_38, JumpKick_Karate_39};
	public SuperKicks4 superkicks4;

	public enum SuperKicks5 {None, LowKick_13, MidKick_14, HighKick_15, Left_Mid_Kick_16, KneeKick_17, CissorKick_18, RoundHouseKick_19, 
		SpinKick_L_20, FrontKick_21, AxeKick_22, SideKick_23, HeadSideKick_24, LeftSideKick_25, CapueraFrontKick_26, CapueraSpinKick_27, 
		CapueraSideKick_28, CapueraHighKick_29, Chapaeu_kick_30, JumpingKneeKick_31, JumpKick_32, SpinKick_R_33, MMA_JumpKick_R_34,
		SuperJumpMidKick_R_35, Inversed_LowKick_R_36, SpinningAxe_Kick_37, RoundHouseHighWay_38, JumpKick_Karate_39};
	public SuperKicks5 superkicks5;

	public enum SuperKicks6 {None, LowKick_13, MidKick_14, HighKick_15, Left_Mid_Kick_16, KneeKick_17, CissorKick_18, RoundHouseKick_19, 
		SpinKick_L_20, FrontKick_21, AxeKick_22, SideKick_23, HeadSideKick_24, LeftSideKick_25, CapueraFrontKick_26, CapueraSpinKick_27, 
		CapueraSideKick_28, CapueraHighKick_29, Chapaeu_kick_30, JumpingKneeKick_31, JumpKick_32, SpinKick_R_33, MMA_JumpKick_R_34,
		SuperJumpMidKick_R_35, Inversed_LowKick_R_36, SpinningAxe_Kick_37, RoundHouseHighWay_38, JumpKick_Karate_39};
	public SuperKicks6 superkicks6;

	public enum SuperKicks7 {None, LowKick_13, MidKick_14, HighKick_15, Left_Mid_Kick_16, KneeKick_17, CissorKick_18, RoundHouseKick_19, 
		SpinKick_L_20, FrontKick_21, AxeKick_22, SideKick_23, HeadSideKick_24, LeftSideKick_25, CapueraFrontKick_26, CapueraSpinKick_27, 
		CapueraSideKick_28, CapueraHighKick_29, Chapaeu_kick_30, JumpingKneeKick_31, JumpKick_32, SpinKick_R_33, MMA_JumpKick_R_34,
		SuperJumpMidKick_R_35, Inversed_LowKick_R_36, SpinningAxe_Kick_37, RoundHouseHighWay_38, JumpKick_Karate_39};
	public SuperKicks7 superkicks7;

	/// <summary>
	/// Receives kick codes 13 to 39 in slot order 1 to 7; slots set to None add nothing, and the
	/// same kick chosen in two slots appears twice.
	/// </summary>
	public List<int> SuperKicksList = new List<int>(); 

	// SUBMISSION ACTIV LISTS

	public enum Submission1_Activ {None, ElbowLeft, ElbowRight, HammerSlamLeft, HammerSlamRight, Armbar, Kneebar, Guitine}
	/// <summary>
	/// Seven submission slots with identical member lists; Submission_N_Activ turns each slot into
	/// a code in Ground_Activ_Submissions_List.
	/// </summary>
	public Submission1_Activ submission1_activ;

	public enum Submission2_Activ {None, ElbowLeft, ElbowRight, HammerSlamLeft, HammerSlamRight, Armbar, Kneebar, Guitine}
	public Submission2_Activ submission2_activ;

	public enum Submission3_Activ {None, ElbowLeft, ElbowRight, HammerSlamLeft, HammerSlamRight, Armbar, Kneebar, Guitine}
	public Submission3_Activ submission3_activ;

	public enum Submission4_Activ {None, ElbowLeft, ElbowRight, HammerSlamLeft, HammerSlamRight, Armbar, Kneebar, Guitine}
	public Submission4_Activ submission4_activ;

	public enum Submission5_Activ {None, ElbowLeft, ElbowRight, HammerSlamLeft, HammerSlamRight, Armbar, Kneebar, Guitine}
	public Submission5_Activ submission5_activ;

	public enum Submission6_Activ {None, ElbowLeft, ElbowRight, HammerSlamLeft, HammerSlamRight, Armbar, Kneebar, Guitine}
	public Submission6_Activ submission6_activ;

	public enum Submission7_Activ {None, ElbowLeft, ElbowRight, HammerSlamLeft, HammerSlamRight, Armbar, Kneebar, Guitine}
	public Submission7_Activ submission7_activ;

	/// <summary>
	/// Holds values 1, 2 or 3, each shared by two enum members, in slot order 1 to 7. A slot set to
	/// None or HammerSlamRight adds no entry.
	/// </summary>
	public List<int> Ground_Activ_Submissions_List = new List<int>();


	// Takedown - 1 Throw or Slam

	public enum Takedown1 {None, BodySlam, ThrowDown}
	/// <summary>
	/// Two takedown slots; for both, the enum's ordinal equals the code appended to TakeDown_List
	/// (BodySlam 1, ThrowDown 2).
	/// </summary>
	public Takedown1 takedown_1;

	public enum Takedown2 {None, BodySlam, ThrowDown}
	public Takedown2 takedown_2;

	public enum HairColor {Blond_Light, Medium_Blond, Blond_Dark, Brown, Brown_Dark, Brown_VeryDark, Black, LightRed, Medium_Red, Red, Orange, Gray, Purple, Blue, Green}
	/// <summary>
	/// Fifteen members whose ordinal positions 0 to 14 match the ColorSwitchInt values
	/// HairColorSwitch assigns.
	/// </summary>
	public HairColor haircolor;
	private int CheckErrorInt;
	/// <summary>
	/// Private and starting at 0. HairColorSwitch writes it and ColorSwitchFunc reads it, so it
	/// carries the choice between those two calls.
	/// </summary>
	private int ColorSwitchInt;
	/// <summary>
	/// Written only by ColorSwitchFunc. Each channel is a 0 to 255 value divided by 255f, giving
	/// the 0 to 1 range Unity's Color uses.
	/// </summary>
	public Color HairColorSetup;
	

	/// <summary>
	/// Copies the chosen weight class into WeightClassString and appends the same name to
	/// WeightClass_List; CalcAvaiblePunches calls it last.
	/// </summary>
	public void Weight_Classes ()
	{
		// There is no default case, so a weightclass value cast from an int outside 0 to 2 leaves
		// both the string and the list unchanged.
		switch (weightclass)
		{
		case WeightClass.Lightweight: WeightClassString = "Lightweight"; WeightClass_List.Add("Lightweight") ; break;
		case WeightClass.Middleweight: WeightClassString = "Middleweight"; WeightClass_List.Add("Middleweight") ;break;
		case WeightClass.Heavyweight:  WeightClassString = "Heavyweight"; WeightClass_List.Add("Heavyweight") ; break;
		}
	}
	/// <summary>
	/// Appends a fixed move order for the chosen style to FightingStyle_Order_List and sets the
	/// label, ground and damage fields. Because it appends rather than replaces, calling it twice,
	/// directly and through CalcAvaiblePunches, leaves two sequences back to back.
	/// </summary>
	public void Fighting_Style ()
	{
		switch (fightingStyle)
		{				
		case FightingStyle.Wrestling :

				// Wrestling builds a ten-entry order that is mostly kicks and punches, with one G
				// near the end and a CD last.
				FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("P");  FightingStyle_Order_List.Add("K");  FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("P");
				FightingStyle_Order_List.Add("P"); FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("G"); FightingStyle_Order_List.Add("CD");
			        // Wrestling is the one style with all three damage values at 1.
			        FightinStyle_String = "WRESTLING"; GroundPercentage = 20; GroundStepsInt = 1; PunchDmg = 1; SpecialKickDmg = 1; SpecialPunchDmg = 1;
		break;

		case FightingStyle.Kickboxing:
		
				// Kickboxing uses the same ten-entry order as the kick-based styles below, ending
				// in CK, but differs in damage: PunchDmg 0.74 and SpecialKickDmg 1.6 against those
				// styles' 0.65 and 1.65.
				FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("P");  FightingStyle_Order_List.Add("K");  FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("P");
				FightingStyle_Order_List.Add("P"); FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("G"); FightingStyle_Order_List.Add("CK");
			        FightinStyle_String = "KICKBOXING"; GroundPercentage = 20; GroundStepsInt = 1;  PunchDmg = .74f; SpecialKickDmg = 1.6f; SpecialPunchDmg = 1;
			
		break;

		case FightingStyle.Boxing:
				
				// Boxing's order has six P entries, with G sixth, one K at eighth and CD last, for
				// ten entries in all.
				FightingStyle_Order_List.Add("P"); FightingStyle_Order_List.Add("P"); FightingStyle_Order_List.Add("P");  FightingStyle_Order_List.Add("P");  FightingStyle_Order_List.Add("P"); FightingStyle_Order_List.Add("G");
				FightingStyle_Order_List.Add("P"); FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("P"); FightingStyle_Order_List.Add("CD");
			        FightinStyle_String = "BOXING"; GroundPercentage = 20; GroundStepsInt = 1; PunchDmg = 1.05f; SpecialKickDmg = .5f; SpecialPunchDmg = .8f;
			
		break;

		case FightingStyle.Brawling:

				// Brawling repeats Boxing's order and its ground and damage numbers exactly; only
				// the label differs.
				FightingStyle_Order_List.Add("P"); FightingStyle_Order_List.Add("P"); FightingStyle_Order_List.Add("P");  FightingStyle_Order_List.Add("P");  FightingStyle_Order_List.Add("P"); FightingStyle_Order_List.Add("G");
				FightingStyle_Order_List.Add("P"); FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("P"); FightingStyle_Order_List.Add("CD");
			        FightinStyle_String = "BRAWLER"; GroundPercentage = 20; GroundStepsInt = 1; PunchDmg = 1.05f; SpecialKickDmg = .5f; SpecialPunchDmg = .8f;
			
		break;

		case FightingStyle.Sambo:

				// Sambo's order has nine entries with two G entries and no counter entry, unlike
				// the ten-entry orders of the striking styles.
				FightingStyle_Order_List.Add("P"); FightingStyle_Order_List.Add("P"); FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("G");
				FightingStyle_Order_List.Add("P"); FightingStyle_Order_List.Add("P"); FightingStyle_Order_List.Add("G"); FightingStyle_Order_List.Add("P");
		 		FightingStyle_Order_List.Add("K");
		      		// The ground values 50 and 3 are higher than those of any striking style;
		      		// PunchDmg 0.8, SpecialKickDmg 0.7 and SpecialPunchDmg 0.9 are all below 1.
		      		FightinStyle_String = "SAMBO"; GroundPercentage = 50; GroundStepsInt = 3; PunchDmg = .8f; SpecialKickDmg = .7f; SpecialPunchDmg = .9f;

		break;
		case FightingStyle.Gaidojutso:

			        // Gaidojutso uses the shared kick-based ten-entry order ending in CK.
			        FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("P");  FightingStyle_Order_List.Add("K");  FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("P");
			        FightingStyle_Order_List.Add("P"); FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("G"); FightingStyle_Order_List.Add("CK");
					// Gaidojutso, Muay_Thai, Karate, Jeet_Kune_Do, Wushu and Teakwondo all set
					// damage 0.65, 1.65 and 1; these assignments are ordered differently from the
					// other cases, but no assignment depends on another.
					GroundPercentage = 20; FightinStyle_String = "GAIDO JUTSO"; GroundStepsInt = 1; PunchDmg = .65f; SpecialKickDmg = 1.65f; SpecialPunchDmg = 1;
			
		break;
			
		case FightingStyle.Muay_Thai:
			
				// Muay_Thai's order and numbers match Gaidojutso's; only the label differs.
				FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("P");  FightingStyle_Order_List.Add("K");  FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("P");
				FightingStyle_Order_List.Add("P"); FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("G"); FightingStyle_Order_List.Add("CK");
				GroundPercentage = 20; FightinStyle_String = "MUAY THAI"; GroundStepsInt = 1; PunchDmg = .65f; SpecialKickDmg = 1.65f; SpecialPunchDmg = 1;
			
		break;
			
		case FightingStyle.BJJ:
				
				// BJJ uses the same nine-entry, two-G order as Sambo and Judo.
				FightingStyle_Order_List.Add("P"); FightingStyle_Order_List.Add("P"); FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("G");
				FightingStyle_Order_List.Add("P"); FightingStyle_Order_List.Add("P"); FightingStyle_Order_List.Add("G"); FightingStyle_Order_List.Add("P");
				FightingStyle_Order_List.Add("K");
				// BJJ shares GroundPercentage 60 with Judo, the highest value set here, and both
				// use damage 0.9, 0.9 and 1.
				GroundPercentage = 60; FightinStyle_String = "BJJ"; GroundStepsInt = 3; PunchDmg = .9f; SpecialKickDmg = .9f; SpecialPunchDmg = 1;
			
		break;
			
		case FightingStyle.Karate:
		
				// Karate uses the kick-based order, but its GroundPercentage is 10, half the 20
				// used by most of the kick-based styles.
				FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("P");  FightingStyle_Order_List.Add("K");  FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("P");
				FightingStyle_Order_List.Add("P"); FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("G"); FightingStyle_Order_List.Add("CK");
				FightinStyle_String = "KARATE"; GroundPercentage = 10; GroundStepsInt = 1; PunchDmg = .65f; SpecialKickDmg = 1.65f; SpecialPunchDmg = 1;
			break;
			
		case FightingStyle.Jeet_Kune_Do:   
			        // Jeet_Kune_Do matches Karate in order and numbers, including the lower
			        // GroundPercentage of 10.
			        FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("P");  FightingStyle_Order_List.Add("K");  FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("P");
			        FightingStyle_Order_List.Add("P"); FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("G"); FightingStyle_Order_List.Add("CK");
					FightinStyle_String = "JEET KUNE DO"; GroundPercentage = 10; GroundStepsInt = 1; PunchDmg = .65f; SpecialKickDmg = 1.65f; SpecialPunchDmg = 1;
			break;
			
		case FightingStyle.Judo:
				// Judo's order and numbers are identical to BJJ's; only the label differs.
				FightingStyle_Order_List.Add("P"); FightingStyle_Order_List.Add("P"); FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("G");
				FightingStyle_Order_List.Add("P"); FightingStyle_Order_List.Add("P"); FightingStyle_Order_List.Add("G"); FightingStyle_Order_List.Add("P");
				FightingStyle_Order_List.Add("K");
				FightinStyle_String = "JUDO"; GroundPercentage = 60; GroundStepsInt = 3; PunchDmg = .9f; SpecialKickDmg = .9f; SpecialPunchDmg = 1;
			break;
			
		case FightingStyle.Wushu:
		
				// Wushu matches Gaidojutso and Muay_Thai in order and numbers.
				FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("P");  FightingStyle_Order_List.Add("K");  FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("P");
				FightingStyle_Order_List.Add("P"); FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("G"); FightingStyle_Order_List.Add("CK");
				GroundPercentage = 20; FightinStyle_String = "WUSHU" ; GroundStepsInt = 1; PunchDmg = .65f; SpecialKickDmg = 1.65f; SpecialPunchDmg = 1;
			break;
		case FightingStyle.Teakwondo:
		
				// Teakwondo matches Wushu in order and numbers; its label is spelled "TAEKWONDO",
				// unlike the enum name.
				FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("P");  FightingStyle_Order_List.Add("K");  FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("P");
				FightingStyle_Order_List.Add("P"); FightingStyle_Order_List.Add("K"); FightingStyle_Order_List.Add("G"); FightingStyle_Order_List.Add("CK");
			        GroundPercentage = 20; FightinStyle_String = "TAEKWONDO" ; GroundStepsInt = 1; PunchDmg = .65f; SpecialKickDmg = 1.65f; SpecialPunchDmg = 1;
			break;
		// Each enum member has its own case, so this branch runs only for a fightingStyle cast
		// from an int outside 0 to 12; it logs and sets nothing.
		default: Debug.Log("NOTHING"); break;
		}
	}
	

	/////////// A N I M A T I O N S /////////////////////
	
	void Super_Punches1 ()
	{
		// Maps slot 1's choice to a code. BackFist_L to RightUppercut (ordinals 1 to 8) give 100
		// to 107, which is the ordinal plus 99; Karate_Strike, ordinal 9, gives 110.
		switch (superpunches1)
		{
		// A None slot breaks without appending, which is how a fighter ends up with fewer than
		// seven punch codes.
		case SuperPunches1.None:				break;
		case SuperPunches1.BackFist_L:		SuperPunchesList.Add(100);      break;
		case SuperPunches1.BackFist_R:		SuperPunchesList.Add(101);      break;
		case SuperPunches1.Elbow_L:		SuperPunchesList.Add(102);      break;
		case SuperPunches1.OverHeadPunch_R:	SuperPunchesList.Add(103);      break;
		case SuperPunches1.ElbowR:		SuperPunchesList.Add(104);      break;
		case SuperPunches1.OverHeadPunch_L:	SuperPunchesList.Add(105);      break;
		case SuperPunches1.LeftUpperCut:		SuperPunchesList.Add(106);      break;
		case SuperPunches1.RightUppercut:		SuperPunchesList.Add(107);      break;
		// Karate_Strike takes 110 rather than the next number, 108, which the two SuperManPunch
		// variants in slots 6 and 7 use.
		case SuperPunches1.Karate_Strike:		SuperPunchesList.Add(110);      break;
		// Each declared member has a case, so this logs "NOTHING" only for an out-of-range value
		// produced by a cast.
		default:					Debug.Log("NOTHING");      break;
		}
		
	}
	void Super_Punches2 ()
	{
		// Slot 2 uses the same mapping as slot 1; its code lands after slot 1's in
		// SuperPunchesList because CalcAvaiblePunches calls the slots in order.
		switch (superpunches2)
		{
		case SuperPunches2.None:				break;
		case SuperPunches2.BackFist_L:		SuperPunchesList.Add(100);      break;
		case SuperPunches2.BackFist_R:		SuperPunchesList.Add(101);      break;
		case SuperPunches2.Elbow_L:		SuperPunchesList.Add(102);      break;
		case SuperPunches2.OverHeadPunch_R:	SuperPunchesList.Add(103);      break;
		case SuperPunches2.ElbowR:		SuperPunchesList.Add(104);      break;
		case SuperPunches2.OverHeadPunch_L:	SuperPunchesList.Add(105);      break;
		case SuperPunches2.LeftUpperCut:		SuperPunchesList.Add(106);      break;
		case SuperPunches2.RightUppercut:		SuperPunchesList.Add(107);      break;
		case SuperPunches2.Karate_Strike:		SuperPunchesList.Add(110);      break;
		default:					Debug.Log("NOTHING");      break;
		}
		
	}
	void Super_Punches3 ()
	{
		// Slot 3 uses the slot 1 mapping; for example, OverHeadPunch_R appends 103.
		switch (superpunches3)
		{
		case SuperPunches3.None:				break;
		case SuperPunches3.BackFist_L:		SuperPunchesList.Add(100);      break;
		case SuperPunches3.BackFist_R:		SuperPunchesList.Add(101);      break;
		case SuperPunches3.Elbow_L:		SuperPunchesList.Add(102);      break;
		case SuperPunches3.OverHeadPunch_R:	SuperPunchesList.Add(103);      break;
		case SuperPunches3.ElbowR:		SuperPunchesList.Add(104);      break;
		case SuperPunches3.OverHeadPunch_L:	SuperPunchesList.Add(105);      break;
		case SuperPunches3.LeftUpperCut:		SuperPunchesList.Add(106);      break;
		case SuperPunches3.RightUppercut:		SuperPunchesList.Add(107);      break;
		case SuperPunches3.Karate_Strike:		SuperPunchesList.Add(110);      break;
		default:					Debug.Log("NOTHING");      break;
		}
		
	}
	void Super_Punches4 ()
	{
		// Slot 4 uses the slot 1 mapping; for example, LeftUpperCut appends 106.
		switch (superpunches4)
		{
		case SuperPunches4.None:				break;
		case SuperPunches4.BackFist_L:		SuperPunchesList.Add(100);      break;
		case SuperPunches4.BackFist_R:		SuperPunchesList.Add(101);      break;
		case SuperPunches4.Elbow_L:		SuperPunchesList.Add(102);      break;
		case SuperPunches4.OverHeadPunch_R:	SuperPunchesList.Add(103);      break;
		case SuperPunches4.ElbowR:		SuperPunchesList.Add(104);      break;
		case SuperPunches4.OverHeadPunch_L:	SuperPunchesList.Add(105);      break;
		case SuperPunches4.LeftUpperCut:		SuperPunchesList.Add(106);      break;
		case SuperPunches4.RightUppercut:		SuperPunchesList.Add(107);      break;
		case SuperPunches4.Karate_Strike:		SuperPunchesList.Add(110);      break;
		default:					Debug.Log("NOTHING");      break;
		}
		
	}
	void Super_Punches5 ()
	{
		// Slot 5 is the last slot that offers Karate_Strike, which appends 110.
		switch (superpunches5)
		{
		case SuperPunches5.None:				break;
		case SuperPunches5.BackFist_L:		SuperPunchesList.Add(100);      break;
		case SuperPunches5.BackFist_R:		SuperPunchesList.Add(101);      break;
		case SuperPunches5.Elbow_L:		SuperPunchesList.Add(102);      break;
		case SuperPunches5.OverHeadPunch_R:	SuperPunchesList.Add(103);      break;
		case SuperPunches5.ElbowR:		SuperPunchesList.Add(104);      break;
		case SuperPunches5.OverHeadPunch_L:	SuperPunchesList.Add(105);      break;
		case SuperPunches5.LeftUpperCut:		SuperPunchesList.Add(106);      break;
		case SuperPunches5.RightUppercut:		SuperPunchesList.Add(107);      break;
		case SuperPunches5.Karate_Strike:		SuperPunchesList.Add(110);      break;
		default:					Debug.Log("NOTHING");      break;
		}
		
	}				
	void Super_Punches6 ()
	{
		// Slot 6 keeps codes 100 to 107 for the shared members and adds SuperManPunch 108 and
		// Spinning_SuperManPunch 109.
		switch (superpunches6)
		{
		case SuperPunches6.None:				break;
		case SuperPunches6.BackFist_L:		SuperPunchesList.Add(100);      break;
		case SuperPunches6.BackFist_R:		SuperPunchesList.Add(101);      break;
		case SuperPunches6.Elbow_L:		SuperPunchesList.Add(102);      break;
		case SuperPunches6.OverHeadPunch_R:	SuperPunchesList.Add(103);      break;
		case SuperPunches6.ElbowR:		SuperPunchesList.Add(104);      break;
		case SuperPunches6.OverHeadPunch_L:	SuperPunchesList.Add(105);      break;
		case SuperPunches6.LeftUpperCut:		SuperPunchesList.Add(106);      break;
		case SuperPunches6.RightUppercut:		SuperPunchesList.Add(107);      break;
		// Ordinal 9 here appends 108, whereas ordinal 9 in slots 1 to 5 appends 110, so the code
		// depends on the slot's enum type and not on the raw number.
		case SuperPunches6.SuperManPunch:		SuperPunchesList.Add(108);      break;
		case SuperPunches6.Spinning_SuperManPunch:	SuperPunchesList.Add(109);      break;
		default:					Debug.Log("NOTHING");      break;
		}
		
	}
	void Super_Punches7 ()
	{
		// Slot 7 uses the same mapping as slot 6.
		switch (superpunches7)
		{
		case SuperPunches7.None:				break;
		case SuperPunches7.BackFist_L:		SuperPunchesList.Add(100);      break;
		case SuperPunches7.BackFist_R:		SuperPunchesList.Add(101);      break;
		case SuperPunches7.Elbow_L:		SuperPunchesList.Add(102);      break;
		case SuperPunches7.OverHeadPunch_R:	SuperPunchesList.Add(103);      break;
		case SuperPunches7.ElbowR:		SuperPunchesList.Add(104);      break;
		case SuperPunches7.OverHeadPunch_L:	SuperPunchesList.Add(105);      break;
		case SuperPunches7.LeftUpperCut:		SuperPunchesList.Add(106);      break;
		case SuperPunches7.RightUppercut:		SuperPunchesList.Add(107);      break;
		case SuperPunches7.SuperManPunch:		SuperPunchesList.Add(108);      break;
		case SuperPunches7.Spinning_SuperManPunch:	SuperPunchesList.Add(109);      break;
		default:					Debug.Log("NOTHING");      break;
		}
		
	}

	//// KICKS


	void Super_Kicks1 ()
	{
		// Each kick code equals the member's ordinal plus 12: LowKick_13 has ordinal 1 and appends
		// 13, and JumpKick_Karate_39 has ordinal 27 and appends 39.
		switch (superkicks1)
		{
		// A None kick slot appends nothing, so SuperKicksList can hold anywhere from zero to seven
		// codes after one pass.
		case SuperKicks1.None:				break;
		case SuperKicks1.LowKick_13:				SuperKicksList.Add(13);      break;
		case SuperKicks1.MidKick_14:				SuperKicksList.Add(14);      break;
		case SuperKicks1.HighKick_15:				SuperKicksList.Add(15);      break;
		case SuperKicks1.Left_Mid_Kick_16:			SuperKicksList.Add(16);      break;
		case SuperKicks1.KneeKick_17:				SuperKicksList.Add(17);      break;
		case SuperKicks1.CissorKick_18:				SuperKicksList.Add(18);      break;
		case SuperKicks1.RoundHouseKick_19:			SuperKicksList.Add(19);      break;
		case SuperKicks1.SpinKick_L_20:				SuperKicksList.Add(20);      break;
		case SuperKicks1.FrontKick_21:				SuperKicksList.Add(21);      break;
		case SuperKicks1.AxeKick_22:				SuperKicksList.Add(22);      break;
		case SuperKicks1.SideKick_23:				SuperKicksList.Add(23);      break;
		case SuperKicks1.HeadSideKick_24:			SuperKicksList.Add(24);      break;
		case SuperKicks1.LeftSideKick_25:			SuperKicksList.Add(25);      break;
		case SuperKicks1.CapueraFrontKick_26:			SuperKicksList.Add(26);      break;
		case SuperKicks1.CapueraSpinKick_27:			SuperKicksList.Add(27);      break;
		case SuperKicks1.CapueraSideKick_28:			SuperKicksList.Add(28);      break;
		case SuperKicks1.CapueraHighKick_29:			SuperKicksList.Add(29);      break;
		case SuperKicks1.Chapaeu_kick_30:			SuperKicksList.Add(30);      break;
		case SuperKicks1.JumpingKneeKick_31:			SuperKicksList.Add(31);      break;
		case SuperKicks1.JumpKick_32:				SuperKicksList.Add(32);      break;
		case SuperKicks1.SpinKick_R_33:				SuperKicksList.Add(33);      break;
		case SuperKicks1.MMA_JumpKick_R_34:			SuperKicksList.Add(34);      break;
		case SuperKicks1.SuperJumpMidKick_R_35:			SuperKicksList.Add(35);      break;
		case SuperKicks1.Inversed_LowKick_R_36:			SuperKicksList.Add(36);      break;
		case SuperKicks1.SpinningAxe_Kick_37:			SuperKicksList.Add(37);      break;
		case SuperKicks1.RoundHouseHighWay_38:			SuperKicksList.Add(38);      break;
		case SuperKicks1.JumpKick_Karate_39:			SuperKicksList.Add(39);      break;
		// This logs only for a value cast from an int outside the enum's 0 to 27 range.
		default:						Debug.Log("NOTHING");      break;
		}
		
	}
	void Super_Kicks2 ()
	{
		// Slot 2 uses the slot 1 mapping; for example, CissorKick_18 appends 18.
		switch (superkicks2)
		{
		    case SuperKicks2.None:				break;
			case SuperKicks2.LowKick_13:				SuperKicksList.Add(13);      break;
			case SuperKicks2.MidKick_14:				SuperKicksList.Add(14);      break;
			case SuperKicks2.HighKick_15:				SuperKicksList.Add(15);      break;
			case SuperKicks2.Left_Mid_Kick_16:			SuperKicksList.Add(16);      break;
			case SuperKicks2.KneeKick_17:				SuperKicksList.Add(17);      break;
			case SuperKicks2.CissorKick_18:				SuperKicksList.Add(18);      break;
			case SuperKicks2.RoundHouseKick_19:			SuperKicksList.Add(19);      break;
			case SuperKicks2.SpinKick_L_20:				SuperKicksList.Add(20);      break;
			case SuperKicks2.FrontKick_21:				SuperKicksList.Add(21);      break;
			case SuperKicks2.AxeKick_22:				SuperKicksList.Add(22);      break;
			case SuperKicks2.SideKick_23:				SuperKicksList.Add(23);      break;
			case SuperKicks2.HeadSideKick_24:			SuperKicksList.Add(24);      break;
			case SuperKicks2.LeftSideKick_25:			SuperKicksList.Add(25);      break;
			case SuperKicks2.CapueraFrontKick_26:			SuperKicksList.Add(26);      break;
			case SuperKicks2.CapueraSpinKick_27:			SuperKicksList.Add(27);      break;
			case SuperKicks2.CapueraSideKick_28:			SuperKicksList.Add(28);      break;
			case SuperKicks2.CapueraHighKick_29:			SuperKicksList.Add(29);      break;
			case SuperKicks2.Chapaeu_kick_30:			SuperKicksList.Add(30);      break;
			case SuperKicks2.JumpingKneeKick_31:			SuperKicksList.Add(31);      break;
			case SuperKicks2.JumpKick_32:				SuperKicksList.Add(32);      break;
			case SuperKicks2.SpinKick_R_33:				SuperKicksList.Add(33);      break;
			case SuperKicks2.MMA_JumpKick_R_34:			SuperKicksList.Add(34);      break;
			case SuperKicks2.SuperJumpMidKick_R_35:			SuperKicksList.Add(35);      break;
			case SuperKicks2.Inversed_LowKick_R_36:			SuperKicksList.Add(36);      break;
			case SuperKicks2.SpinningAxe_Kick_37:			SuperKicksList.Add(37);      break;
			case SuperKicks2.RoundHouseHighWay_38:			SuperKicksList.Add(38);      break;
			case SuperKicks2.JumpKick_Karate_39:			SuperKicksList.Add(39);      break;
			default:						Debug.Log("NOTHING");      break;
		}
		
	}
	void Super_Kicks3 ()
	{
		// Slot 3 uses the slot 1 mapping; for example, AxeKick_22 appends 22.
		switch (superkicks3)
		{
		    case SuperKicks3.None:				break;
			case SuperKicks3.LowKick_13:				SuperKicksList.Add(13);      break;
			case SuperKicks3.MidKick_14:				SuperKicksList.Add(14);      break;
			case SuperKicks3.HighKick_15:				SuperKicksList.Add(15);      break;
			case SuperKicks3.Left_Mid_Kick_16:			SuperKicksList.Add(16);      break;
			case SuperKicks3.KneeKick_17:				SuperKicksList.Add(17);      break;
			case SuperKicks3.CissorKick_18:				SuperKicksList.Add(18);      break;
			case SuperKicks3.RoundHouseKick_19:			SuperKicksList.Add(19);      break;
			case SuperKicks3.SpinKick_L_20:				SuperKicksList.Add(20);      break;
			case SuperKicks3.FrontKick_21:				SuperKicksList.Add(21);      break;
			case SuperKicks3.AxeKick_22:				SuperKicksList.Add(22);      break;
			case SuperKicks3.SideKick_23:				SuperKicksList.Add(23);      break;
			case SuperKicks3.HeadSideKick_24:			SuperKicksList.Add(24);      break;
			case SuperKicks3.LeftSideKick_25:			SuperKicksList.Add(25);      break;
			case SuperKicks3.CapueraFrontKick_26:			SuperKicksList.Add(26);      break;
			case SuperKicks3.CapueraSpinKick_27:			SuperKicksList.Add(27);      break;
			case SuperKicks3.CapueraSideKick_28:			SuperKicksList.Add(28);      break;
			case SuperKicks3.CapueraHighKick_29:			SuperKicksList.Add(29);      break;
			case SuperKicks3.Chapaeu_kick_30:			SuperKicksList.Add(30);      break;
			case SuperKicks3.JumpingKneeKick_31:			SuperKicksList.Add(31);      break;
			case SuperKicks3.JumpKick_32:				SuperKicksList.Add(32);      break;
			case SuperKicks3.SpinKick_R_33:				SuperKicksList.Add(33);      break;
			case SuperKicks3.MMA_JumpKick_R_34:			SuperKicksList.Add(34);      break;
			case SuperKicks3.SuperJumpMidKick_R_35:			SuperKicksList.Add(35);      break;
			case SuperKicks3.Inversed_LowKick_R_36:			SuperKicksList.Add(36);      break;
			case SuperKicks3.SpinningAxe_Kick_37:			SuperKicksList.Add(37);      break;
			case SuperKicks3.RoundHouseHighWay_38:			SuperKicksList.Add(38);      break;
			case SuperKicks3.JumpKick_Karate_39:			SuperKicksList.Add(39);      break;
			default:						Debug.Log("NOTHING");      break;
		}
		
	}
	void Super_Kicks4 ()
	{
		// Slot 4 uses the slot 1 mapping; for example, CapueraSpinKick_27 appends 27.
		switch (superkicks4)
		{
		    case SuperKicks4.None:				break;
			case SuperKicks4.LowKick_13:				SuperKicksList.Add(13);      break;
			case SuperKicks4.MidKick_14:				SuperKicksList.Add(14);      break;
			case SuperKicks4.HighKick_15:				SuperKicksList.Add(15);      break;
			case SuperKicks4.Left_Mid_Kick_16:			SuperKicksList.Add(16);      break;
			case SuperKicks4.KneeKick_17:				SuperKicksList.Add(17);      break;
			case SuperKicks4.CissorKick_18:				SuperKicksList.Add(18);      break;
			case SuperKicks4.RoundHouseKick_19:			SuperKicksList.Add(19);      break;
			case SuperKicks4.SpinKick_L_20:				SuperKicksList.Add(20);      break;
			case SuperKicks4.FrontKick_21:				SuperKicksList.Add(21);      break;
			case SuperKicks4.AxeKick_22:				SuperKicksList.Add(22);      break;
			case SuperKicks4.SideKick_23:				SuperKicksList.Add(23);      break;
			case SuperKicks4.HeadSideKick_24:			SuperKicksList.Add(24);      break;
			case SuperKicks4.LeftSideKick_25:			SuperKicksList.Add(25);      break;
			case SuperKicks4.CapueraFrontKick_26:			SuperKicksList.Add(26);      break;
			case SuperKicks4.CapueraSpinKick_27:			SuperKicksList.Add(27);      break;
			case SuperKicks4.CapueraSideKick_28:			SuperKicksList.Add(28);      break;
			case SuperKicks4.CapueraHighKick_29:			SuperKicksList.Add(29);      break;
			case SuperKicks4.Chapaeu_kick_30:			SuperKicksList.Add(30);      break;
			case SuperKicks4.JumpingKneeKick_31:			SuperKicksList.Add(31);      break;
			case SuperKicks4.JumpKick_32:				SuperKicksList.Add(32);      break;
			case SuperKicks4.SpinKick_R_33:				SuperKicksList.Add(33);      break;
			case SuperKicks4.MMA_JumpKick_R_34:			SuperKicksList.Add(34);      break;
			case SuperKicks4.SuperJumpMidKick_R_35:			SuperKicksList.Add(35);      break;
			case SuperKicks4.Inversed_LowKick_R_36:			SuperKicksList.Add(36);      break;
			case SuperKicks4.SpinningAxe_Kick_37:			SuperKicksList.Add(37);      break;
			case SuperKicks4.RoundHouseHighWay_38:			SuperKicksList.Add(38);      break;
			case SuperKicks4.JumpKick_Karate_39:			SuperKicksList.Add(39);      break;
			default:						Debug.Log("NOTHING");      break;
		}
		
	}
	void Super_Kicks5 ()
	{
		// Slot 5 uses the slot 1 mapping; for example, SpinKick_R_33 appends 33.
		switch (superkicks5)
		{
		    case SuperKicks5.None:				break;
			case SuperKicks5.LowKick_13:				SuperKicksList.Add(13);      break;
			case SuperKicks5.MidKick_14:				SuperKicksList.Add(14);      break;
			case SuperKicks5.HighKick_15:				SuperKicksList.Add(15);      break;
			case SuperKicks5.Left_Mid_Kick_16:			SuperKicksList.Add(16);      break;
			case SuperKicks5.KneeKick_17:				SuperKicksList.Add(17);      break;
			case SuperKicks5.CissorKick_18:				SuperKicksList.Add(18);      break;
			case SuperKicks5.RoundHouseKick_19:			SuperKicksList.Add(19);      break;
			case SuperKicks5.SpinKick_L_20:				SuperKicksList.Add(20);      break;
			case SuperKicks5.FrontKick_21:				SuperKicksList.Add(21);      break;
			case SuperKicks5.AxeKick_22:				SuperKicksList.Add(22);      break;
			case SuperKicks5.SideKick_23:				SuperKicksList.Add(23);      break;
			case SuperKicks5.HeadSideKick_24:			SuperKicksList.Add(24);      break;
			case SuperKicks5.LeftSideKick_25:			SuperKicksList.Add(25);      break;
			case SuperKicks5.CapueraFrontKick_26:			SuperKicksList.Add(26);      break;
			case SuperKicks5.CapueraSpinKick_27:			SuperKicksList.Add(27);      break;
			case SuperKicks5.CapueraSideKick_28:			SuperKicksList.Add(28);      break;
			case SuperKicks5.CapueraHighKick_29:			SuperKicksList.Add(29);      break;
			case SuperKicks5.Chapaeu_kick_30:			SuperKicksList.Add(30);      break;
			case SuperKicks5.JumpingKneeKick_31:			SuperKicksList.Add(31);      break;
			case SuperKicks5.JumpKick_32:				SuperKicksList.Add(32);      break;
			case SuperKicks5.SpinKick_R_33:				SuperKicksList.Add(33);      break;
			case SuperKicks5.MMA_JumpKick_R_34:			SuperKicksList.Add(34);      break;
			case SuperKicks5.SuperJumpMidKick_R_35:			SuperKicksList.Add(35);      break;
			case SuperKicks5.Inversed_LowKick_R_36:			SuperKicksList.Add(36);      break;
			case SuperKicks5.SpinningAxe_Kick_37:			SuperKicksList.Add(37);      break;
			case SuperKicks5.RoundHouseHighWay_38:			SuperKicksList.Add(38);      break;
			case SuperKicks5.JumpKick_Karate_39:			SuperKicksList.Add(39);      break;
			default:						Debug.Log("NOTHING");      break;
		}
		
	}
	void Super_Kicks6 ()
	{
		// Slot 6 uses the slot 1 mapping; for example, Inversed_LowKick_R_36 appends 36.
		switch (superkicks6)
		{
		    case SuperKicks6.None:				break;
			case SuperKicks6.LowKick_13:				SuperKicksList.Add(13);      break;
			case SuperKicks6.MidKick_14:				SuperKicksList.Add(14);      break;
			case SuperKicks6.HighKick_15:				SuperKicksList.Add(15);      break;
			case SuperKicks6.Left_Mid_Kick_16:			SuperKicksList.Add(16);      break;
			case SuperKicks6.KneeKick_17:				SuperKicksList.Add(17);      break;
			case SuperKicks6.CissorKick_18:				SuperKicksList.Add(18);      break;
			case SuperKicks6.RoundHouseKick_19:			SuperKicksList.Add(19);      break;
			case SuperKicks6.SpinKick_L_20:				SuperKicksList.Add(20);      break;
			case SuperKicks6.FrontKick_21:				SuperKicksList.Add(21);      break;
			case SuperKicks6.AxeKick_22:				SuperKicksList.Add(22);      break;
			case SuperKicks6.SideKick_23:				SuperKicksList.Add(23);      break;
			case SuperKicks6.HeadSideKick_24:			SuperKicksList.Add(24);      break;
			case SuperKicks6.LeftSideKick_25:			SuperKicksList.Add(25);      break;
			case SuperKicks6.CapueraFrontKick_26:			SuperKicksList.Add(26);      break;
			case SuperKicks6.CapueraSpinKick_27:			SuperKicksList.Add(27);      break;
			case SuperKicks6.CapueraSideKick_28:			SuperKicksList.Add(28);      break;
			case SuperKicks6.CapueraHighKick_29:			SuperKicksList.Add(29);      break;
			case SuperKicks6.Chapaeu_kick_30:			SuperKicksList.Add(30);      break;
			case SuperKicks6.JumpingKneeKick_31:			SuperKicksList.Add(31);      break;
			case SuperKicks6.JumpKick_32:			        SuperKicksList.Add(32);      break;
			case SuperKicks6.SpinKick_R_33:				SuperKicksList.Add(33);      break;
			case SuperKicks6.MMA_JumpKick_R_34:			SuperKicksList.Add(34);      break;
			case SuperKicks6.SuperJumpMidKick_R_35:			SuperKicksList.Add(35);      break;
			case SuperKicks6.Inversed_LowKick_R_36:			SuperKicksList.Add(36);      break;
			case SuperKicks6.SpinningAxe_Kick_37:			SuperKicksList.Add(37);      break;
			case SuperKicks6.RoundHouseHighWay_38:			SuperKicksList.Add(38);      break;
			case SuperKicks6.JumpKick_Karate_39:			SuperKicksList.Add(39);      break;
			default:						Debug.Log("NOTHING");      break;
		}
		
	}
	void Super_Kicks7 ()
	{
		// Slot 7 is called last, so its code, if any, is the final entry CalcAvaiblePunches adds
		// to SuperKicksList.
		switch (superkicks7)
		{
		    case SuperKicks7.None:				break;
			case SuperKicks7.LowKick_13:				SuperKicksList.Add(13);      break;
			case SuperKicks7.MidKick_14:				SuperKicksList.Add(14);      break;
			case SuperKicks7.HighKick_15:				SuperKicksList.Add(15);      break;
			case SuperKicks7.Left_Mid_Kick_16:			SuperKicksList.Add(16);      break;
			case SuperKicks7.KneeKick_17:				SuperKicksList.Add(17);      break;
			case SuperKicks7.CissorKick_18:				SuperKicksList.Add(18);      break;
			case SuperKicks7.RoundHouseKick_19:			SuperKicksList.Add(19);      break;
			case SuperKicks7.SpinKick_L_20:				SuperKicksList.Add(20);      break;
			case SuperKicks7.FrontKick_21:				SuperKicksList.Add(21);      break;
			case SuperKicks7.AxeKick_22:				SuperKicksList.Add(22);      break;
			case SuperKicks7.SideKick_23:				SuperKicksList.Add(23);      break;
			case SuperKicks7.HeadSideKick_24:			SuperKicksList.Add(24);      break;
			case SuperKicks7.LeftSideKick_25:			SuperKicksList.Add(25);      break;
			case SuperKicks7.CapueraFrontKick_26:			SuperKicksList.Add(26);      break;
			case SuperKicks7.CapueraSpinKick_27:			SuperKicksList.Add(27);      break;
			case SuperKicks7.CapueraSideKick_28:			SuperKicksList.Add(28);      break;
			case SuperKicks7.CapueraHighKick_29:			SuperKicksList.Add(29);      break;
			case SuperKicks7.Chapaeu_kick_30:			SuperKicksList.Add(30);      break;
			case SuperKicks7.JumpingKneeKick_31:			SuperKicksList.Add(31);      break;
			case SuperKicks7.JumpKick_32:				SuperKicksList.Add(32);      break;
			case SuperKicks7.SpinKick_R_33:				SuperKicksList.Add(33);      break;
			case SuperKicks7.MMA_JumpKick_R_34:			SuperKicksList.Add(34);      break;
			case SuperKicks7.SuperJumpMidKick_R_35:			SuperKicksList.Add(35);      break;
			case SuperKicks7.Inversed_LowKick_R_36:			SuperKicksList.Add(36);      break;
			case SuperKicks7.SpinningAxe_Kick_37:			SuperKicksList.Add(37);      break;
			case SuperKicks7.RoundHouseHighWay_38:			SuperKicksList.Add(38);      break;
			case SuperKicks7.JumpKick_Karate_39:			SuperKicksList.Add(39);      break;
			default:						Debug.Log("NOTHING");      break;
		}
		
	}

	///////// Submission Activ
	
	void Submission_1_Activ ()
	{
		// Maps slot 1's submission to a code in Ground_Activ_Submissions_List: ElbowLeft and
		// Armbar give 1, ElbowRight and Kneebar give 2, and HammerSlamLeft and Guitine give 3.
		switch (submission1_activ)
		{
		case Submission1_Activ.None:				break;
		case Submission1_Activ.ElbowLeft:			Ground_Activ_Submissions_List.Add(1);      break;
		case Submission1_Activ.ElbowRight:			Ground_Activ_Submissions_List.Add(2);      break;
		case Submission1_Activ.HammerSlamLeft:			Ground_Activ_Submissions_List.Add(3);      break;
		// HammerSlamRight breaks without appending, which has the same effect on the list as None.
		case Submission1_Activ.HammerSlamRight:			break;
		// Armbar, Kneebar and Guitine append 1, 2 and 3, the same codes as ElbowLeft, ElbowRight
		// and HammerSlamLeft, so the list holds only values 1 to 3.
		case Submission1_Activ.Armbar:		      	  	Ground_Activ_Submissions_List.Add(1);      break;
		case Submission1_Activ.Kneebar:		      		Ground_Activ_Submissions_List.Add(2);      break;
		case Submission1_Activ.Guitine:				Ground_Activ_Submissions_List.Add(3);      break;
		default:						Debug.Log("NOTHING");      break;
		}
	}
	void Submission_2_Activ ()
	{
		// Slot 2 uses the slot 1 mapping; for example, Kneebar appends 2.
		switch (submission2_activ)
		{
		case Submission2_Activ.None:				break;
		case Submission2_Activ.ElbowLeft:			Ground_Activ_Submissions_List.Add(1);      break;
		case Submission2_Activ.ElbowRight:			Ground_Activ_Submissions_List.Add(2);      break;
		case Submission2_Activ.HammerSlamLeft:			Ground_Activ_Submissions_List.Add(3);      break;
		case Submission2_Activ.HammerSlamRight:			break;
		case Submission2_Activ.Armbar:		      	  	Ground_Activ_Submissions_List.Add(1);      break;
		case Submission2_Activ.Kneebar:		      		Ground_Activ_Submissions_List.Add(2);      break;
		case Submission2_Activ.Guitine:				Ground_Activ_Submissions_List.Add(3);      break;
		default:						Debug.Log("NOTHING");      break;
		}
	}
	void Submission_3_Activ ()
	{
		// Slot 3 uses the slot 1 mapping, including HammerSlamRight adding nothing.
		switch (submission3_activ)
		{
		case Submission3_Activ.None:				break;
		case Submission3_Activ.ElbowLeft:			Ground_Activ_Submissions_List.Add(1);      break;
		case Submission3_Activ.ElbowRight:			Ground_Activ_Submissions_List.Add(2);      break;
		case Submission3_Activ.HammerSlamLeft:			Ground_Activ_Submissions_List.Add(3);      break;
		case Submission3_Activ.HammerSlamRight:			break;
		case Submission3_Activ.Armbar:		      	  	Ground_Activ_Submissions_List.Add(1);      break;
		case Submission3_Activ.Kneebar:		      		Ground_Activ_Submissions_List.Add(2);      break;
		case Submission3_Activ.Guitine:				Ground_Activ_Submissions_List.Add(3);      break;
		default:						Debug.Log("NOTHING");      break;
		}
	}
	void Submission_4_Activ ()
	{
		// Slot 4 uses the slot 1 mapping; for example, Guitine appends 3.
		switch (submission4_activ)
		{
		case Submission4_Activ.None:				break;
		case Submission4_Activ.ElbowLeft:			Ground_Activ_Submissions_List.Add(1);      break;
		case Submission4_Activ.ElbowRight:			Ground_Activ_Submissions_List.Add(2);      break;
		case Submission4_Activ.HammerSlamLeft:			Ground_Activ_Submissions_List.Add(3);      break;
		case Submission4_Activ.HammerSlamRight:			break;
		case Submission4_Activ.Armbar:		      	  	Ground_Activ_Submissions_List.Add(1);      break;
		case Submission4_Activ.Kneebar:		      		Ground_Activ_Submissions_List.Add(2);      break;
		case Submission4_Activ.Guitine:				Ground_Activ_Submissions_List.Add(3);      break;
		default:						Debug.Log("NOTHING");      break;
		}
	}
	void Submission_5_Activ ()
	{
		// Slot 5 uses the slot 1 mapping; for example, ElbowLeft appends 1.
		switch (submission5_activ)
		{
		case Submission5_Activ.None:				break;
		case Submission5_Activ.ElbowLeft:			Ground_Activ_Submissions_List.Add(1);      break;
		case Submission5_Activ.ElbowRight:			Ground_Activ_Submissions_List.Add(2);      break;
		case Submission5_Activ.HammerSlamLeft:			Ground_Activ_Submissions_List.Add(3);      break;
		case Submission5_Activ.HammerSlamRight:			break;
		case Submission5_Activ.Armbar:		      	  	Ground_Activ_Submissions_List.Add(1);      break;
		case Submission5_Activ.Kneebar:		      		Ground_Activ_Submissions_List.Add(2);      break;
		case Submission5_Activ.Guitine:				Ground_Activ_Submissions_List.Add(3);      break;
		default:						Debug.Log("NOTHING");      break;
		}
	}
	void Submission_6_Activ ()
	{
		// Slot 6 uses the slot 1 mapping; for example, HammerSlamLeft appends 3.
		switch (submission6_activ)
		{
		case Submission6_Activ.None:				break;
		case Submission6_Activ.ElbowLeft:			Ground_Activ_Submissions_List.Add(1);      break;
		case Submission6_Activ.ElbowRight:			Ground_Activ_Submissions_List.Add(2);      break;
		case Submission6_Activ.HammerSlamLeft:			Ground_Activ_Submissions_List.Add(3);      break;
		case Submission6_Activ.HammerSlamRight:			break;
		case Submission6_Activ.Armbar:		      	  	Ground_Activ_Submissions_List.Add(1);      break;
		case Submission6_Activ.Kneebar:		      		Ground_Activ_Submissions_List.Add(2);      break;
		case Submission6_Activ.Guitine:				Ground_Activ_Submissions_List.Add(3);      break;
		default:						Debug.Log("NOTHING");      break;
		}
	}
	void Submission_7_Activ ()
	{
		// Slot 7 uses the slot 1 mapping; its entry, if any, comes last in
		// Ground_Activ_Submissions_List.
		switch (submission7_activ)
		{
		case Submission7_Activ.None:				break;
		case Submission7_Activ.ElbowLeft:			Ground_Activ_Submissions_List.Add(1);      break;
		case Submission7_Activ.ElbowRight:			Ground_Activ_Submissions_List.Add(2);      break;
		case Submission7_Activ.HammerSlamLeft:			Ground_Activ_Submissions_List.Add(3);      break;
		case Submission7_Activ.HammerSlamRight:			break;
		case Submission7_Activ.Armbar:		      	  	Ground_Activ_Submissions_List.Add(1);      break;
		case Submission7_Activ.Kneebar:		      		Ground_Activ_Submissions_List.Add(2);      break;
		case Submission7_Activ.Guitine:				Ground_Activ_Submissions_List.Add(3);      break;
		default:						Debug.Log("NOTHING");      break;
		}
	}

	/////// TAKEDOWNS ACTIV


	void Takedown_Activ_1 ()
	{
		// BodySlam appends 1 and ThrowDown appends 2; None leaves TakeDown_List unchanged.
		switch (takedown_1)
		{
		    case Takedown1.None:				break;
			case Takedown1.BodySlam:            TakeDown_List.Add(1);      break;
			case Takedown1.ThrowDown:			TakeDown_List.Add(2);      break;
			// Reached only for a cast value outside 0 to 2; it logs and adds nothing.
			default:				Debug.Log("NOTHING");      break;
		}	
	}
	
	void Takedown_Activ_2 ()
	{
		// Slot 2 uses the same mapping and is called right after slot 1, so its code follows slot
		// 1's.
		switch (takedown_2)
		{
		    case Takedown2.None:				break;
			case Takedown2.BodySlam:            TakeDown_List.Add(1);      break;
			case Takedown2.ThrowDown:			TakeDown_List.Add(2);      break;
			default:				Debug.Log("NOTHING");      break;
		}

	}

	/// <summary>
	/// Stores the chosen hair color's position as an int; in every case the stored value equals the
	/// enum ordinal. CalcAvaiblePunches does not call this method, so it must be called on its own,
	/// before ColorSwitchFunc.
	/// </summary>
	public void HairColorSwitch()
	{
		switch (haircolor)
		{
		case HairColor.Blond_Light: ColorSwitchInt = 0; break;
		case HairColor.Medium_Blond: ColorSwitchInt = 1; break;
		case HairColor.Blond_Dark: ColorSwitchInt = 2; break;
		case HairColor.Brown: ColorSwitchInt = 3; break;
		case HairColor.Brown_Dark: ColorSwitchInt = 4; break;
		case HairColor.Brown_VeryDark: ColorSwitchInt = 5; break;
		case HairColor.Black: ColorSwitchInt = 6; break;
		case HairColor.LightRed: ColorSwitchInt = 7; break;
		case HairColor.Medium_Red: ColorSwitchInt = 8; break;
		case HairColor.Red: ColorSwitchInt = 9; break;
		case HairColor.Orange: ColorSwitchInt = 10; break;
		case HairColor.Gray: ColorSwitchInt = 11; break;
		case HairColor.Purple: ColorSwitchInt = 12; break;
		case HairColor.Blue: ColorSwitchInt = 13; break;
		case HairColor.Green: ColorSwitchInt = 14; break;
		// Every member has a case, so this branch runs only for a cast value outside 0 to 14, and
		// it leaves ColorSwitchInt as it was.
		default: Debug.Log("NOTHING"); break;
		}
		
	}

	/// <summary>
	/// Builds all move lists and style data from the current inspector choices in one pass. It does
	/// not clear the lists first, so calling it twice on the same object doubles every list.
	/// </summary>
	public void CalcAvaiblePunches()
	{
		// Punch slots 1 to 7 run in order, so SuperPunchesList follows slot order with empty slots
		// skipped.
		Super_Punches1();
		Super_Punches2();
		Super_Punches3();
		Super_Punches4();
		Super_Punches5();
		Super_Punches6();
		Super_Punches7();
		// The kick slots come next; they write only to SuperKicksList, so their position relative
		// to the punch calls does not change either list.
		Super_Kicks1();
		Super_Kicks2();
		Super_Kicks3();
		Super_Kicks4();
		Super_Kicks5();
		Super_Kicks6();
		Super_Kicks7();
		
		// Submission slots 1 to 7 append to Ground_Activ_Submissions_List in slot order.
		Submission_1_Activ();
		Submission_2_Activ();
		Submission_3_Activ();
		Submission_4_Activ();
		Submission_5_Activ();
		Submission_6_Activ();
		Submission_7_Activ();
		
		// The two takedown slots fill TakeDown_List, slot 1 first.
		Takedown_Activ_1();
		Takedown_Activ_2();
		
		// Fighting_Style and Weight_Classes run last; they overwrite the damage and ground fields
		// and append to FightingStyle_Order_List and WeightClass_List.
		Fighting_Style();
		Weight_Classes();
	}

	/// <summary>
	/// Reads ColorSwitchInt, so it reflects whatever HairColorSwitch last stored, or case 0 if
	/// HairColorSwitch has never run on this object. Example: haircolor Gray gives 11 there, and 11
	/// here gives channels 183/255, 166/255 and 158/255, about 0.718, 0.651 and 0.620.
	/// </summary>
	public void ColorSwitchFunc() 		// This is an addition to the HairColorSwitch() Function and have to work together!!
	{
		// There is no default case, so a ColorSwitchInt outside 0 to 14 leaves HairColorSetup at
		// its previous or inspector-set value.
		switch (ColorSwitchInt)
		{
		// The cases run from 14 down to 0, but a switch picks by value, so the order has no
		// effect.
		case 14: HairColorSetup = new Color(69/255f, 176/255f, 69/255f, 1); 	    break;
		case 13: HairColorSetup = new Color(35/255f, 35/255f, 197/255f, 1);     	break;
		case 12: HairColorSetup = new Color(161/255f, 38/255f, 178/255f, 1);		break;
		case 11: HairColorSetup = new Color(183/255f, 166/255f, 158/255f, 1);      	break;
		case 10: HairColorSetup = new Color(165/255f, 107/255f, 70/255f, 1);      	break;
		case 9: HairColorSetup = new Color(150/255f, 25/255f, 25/255f, 1);      	break;
		case 8: HairColorSetup = new Color(141/255f, 74/255f, 67/255f, 1);      	break;
		case 7: HairColorSetup = new Color(181/255f, 82/255f, 57/255f, 1);      	break;
		case 6: HairColorSetup = new Color(13/255f, 13/255f, 13/255f, 1);      	break;
		// Cases 5 to 2 use Unity's three-argument Color constructor, which sets alpha to 1,
		// matching the explicit alpha of 1 in the other cases.
		case 5: HairColorSetup = new Color(41/255f, 28/255f, 18/255f);      		break;
		case 4: HairColorSetup = new Color(129/255f, 101/255f, 79/255f);      		break;
		case 3: HairColorSetup = new Color(167/255f, 133/255f, 106/255f);      		break;
		case 2: HairColorSetup = new Color(154/255f, 129/255f, 88/255f);      		break;
		case 1: HairColorSetup = new Color(255/255f, 233/255f, 169/255f, 1);		break;
		// Case 0 also covers the starting value of ColorSwitchInt, so ColorSwitchFunc yields this
		// color whenever HairColorSwitch has not run yet.
		case 0: HairColorSetup = new Color(255/255f, 233/255f, 169/255f, 1);      	break;
		}
		
	}
}
