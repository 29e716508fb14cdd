/*
 * Builds both fighters when the scene starts. Awake takes the two fighter names from
 * ObscuredPrefs, or two fixed names in a tutorial. CreatePlayer1 and CreatePlayer2 each
 * instantiate that fighter's stats prefab and turn its FighterStats numbers into health, energy,
 * damage, defence, speed and attack lists, on their own rig and on the opponent's. Each then
 * instantiates the visual mesh, textures it through ChangeTextures, parents it to the rig and
 * moves colliders and effects onto its bones. Once both stat sets exist, Awake applies the
 * cross-player tweaks, destroys the dummies and removes this component.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class SpawnScript : MonoBehaviour 
{

  //Win-Pannel
  public GameObject WinBoardGO;
  
  //Namenstexte überm Kopf
  public Text[] Player1Text;
  public Text[] Player2Text;

  //Player
  public GameObject Player1;
  public GameObject Player2;

  //Dummys wo Prefab hingeladen wird
  public GameObject Player1_Dummy_Rig;
  public GameObject Player2_Dummy_Rig;
  public GameObject Player1_Dummy_Mesh;
  public GameObject Player2_Dummy_Mesh;

  //Prefabs die man dem Boneimkind zuordnen will
  //Player1_links
  public GameObject UpperLegPlayer1_Left;
  public GameObject UpperLegPassivPlayer1_Left;
  public GameObject LowerLegLegPlayer1_Left;
  public GameObject LowerLegPassivPlayer1_Left;
  //Player1_rechts
  public GameObject UpperLegPlayer1_Right;
  public GameObject UpperLegPassivPlayer1_Right;
  public GameObject LowerLegLegPlayer1_Right;
  public GameObject LowerLegPassivPlayer1_Right;
  //Player1_bridge
  public GameObject LeftArmPlayer1;
  public GameObject RightArmPlayer1;
  public GameObject HeadPlayer1;
  public GameObject BodyColliderPlayer1;
  public GameObject WaterDropsPlayer1;
  public GameObject BloodDropsPlayer1;
  public GameObject GlasGO;

  //Player2_links
  public GameObject UpperLegPassiv_Player2_Left;
  public GameObject LowerLegLeg_Player2_Left;
  public GameObject LowerLegPassiv_Player2_Left;
  //Player2_rechts
  public GameObject UpperLegPassiv_Player2_Right;
  public GameObject LowerLegLeg_Player2_Right;
  public GameObject LowerLegPassiv_Player2_Right;
  //Player2_bridge
  public GameObject LeftArm_Player2;
  public GameObject RightArm_Player2;
  public GameObject Head_Player2;
  public GameObject BodyCollider_Player2;
  public GameObject WaterDrops_Player2;
  public GameObject BloodDrops_Player2;

  //Winboard
  public Image Winboard_FlagPlayer1;
  public Image Winboard_FlagPlayer2;
  /// <summary>
  /// Sum of Defense, Power, Speed, Stamina and Health without boosts, handed to WinBoard outside
  /// tutorials; Health 500 plus four stats of 1000 gives 4500.
  /// </summary>
  public float TotalStrengthP1;
  public float TotalStrengthP2;

  //Tutorial Fight?
  public bool TutorialBool;

  //Damit es gesuched werden kann
  public GameObject Big_CelebrationGO;

  //Fighter-Scripts
  public FighterStats Script_Prefab_Player1;
   public FighterStats Script_Prefab_Player2;
  
    public Transform HairTestGO;

  /// <summary>
  /// Percentage bonus for Player1's stats, read once from the save data; it stays 0 in tutorials or
  /// when no boost entry exists.
  /// </summary>
  int Load_All_Boosts;

  void Awake () 
  {
      //Array in dem Gespielt wird
      if (ES2.Exists("Current_GameMode.txt?tag=Name") && !TutorialBool)
      {
        // In QuickFight mode the celebration object is removed from the scene entirely.
        string LoadString = ES2.Load<string>("Current_GameMode.txt?tag=Name");
        if (LoadString == "QuickFight" )
        {
          Destroy(Big_CelebrationGO);
        }
      }
      

      // Both creation calls must run before the rest of Awake, which reads Script_Prefab_Player1
      // and Script_Prefab_Player2.
      if (!TutorialBool)
      {
        string Placeholder1 = ObscuredPrefs.GetString("Player1");
        string Placeholder2 = ObscuredPrefs.GetString("Player2");

        CreatePlayer1(Placeholder1);
        CreatePlayer2(Placeholder2);   
      }
      // The tutorial always loads the same two fighter prefabs by name and skips all save-data and
      // win-board work.
      if (TutorialBool)
      {
        CreatePlayer1("Konor");
        CreatePlayer2("Hose");   
      }

      //Löscht Welpenschutz im hundefight
      if (Script_Prefab_Player1.WeightClassString == "Heavyweight")
      {
        // Two RemoveAt(1) calls remove the entries that were at indexes 1 and 2, because the
        // second call sees the shifted list; WarmingUpList needs at least three entries or this
        // throws ArgumentOutOfRangeException.
        GetComponent<StartScript>().WarmingUpList.RemoveAt(1);
        GetComponent<StartScript>().WarmingUpList.RemoveAt(1);
      }

      //Big Celebration in ausenkampfliste löschen
      if (Script_Prefab_Player1.WeightClassString != "Heavyweight")
      {
        // The four checks below leave BigCelebrationBool false if either fighter is Heavyweight
        // and true otherwise; e.g. P1 Heavyweight, P2 Middleweight: the P2 check sets true, then
        // the P1 Heavyweight check sets false.
        GetComponent<Ending>().BigCelebrationBool = true;
      }

      if (Script_Prefab_Player2.WeightClassString != "Heavyweight")
      {
        GetComponent<Ending>().BigCelebrationBool = true;
      }
      
      if (Script_Prefab_Player1.WeightClassString == "Heavyweight")
      {
        GetComponent<Ending>().BigCelebrationBool = false;
      }
      if (Script_Prefab_Player2.WeightClassString == "Heavyweight")
      {
        GetComponent<Ending>().BigCelebrationBool = false;
      }

      // Speed factor from the opponent's Speed, floored at 1.1; below Speed 2000 the formula stays
      // under 1.1, so the floor applies; Speed 3000 gives 0.9 + 0.3 = 1.2.
      float Player1SpeedF = (0.9f + 0.2f * Script_Prefab_Player2.Speed / 2000f);
      if (Player1SpeedF <1.1f)
      {
        Player1SpeedF = 1.1f;
      }


      Player1.GetComponent<Tackle>().Player2SpeedF = Player1SpeedF;

      //Speed-Up-down
      float Player2SpeedF = (0.9f + 0.2f * Script_Prefab_Player1.Speed / 2000f);
      // Same formula and floor as for Player1, but fed by Player1's Speed.
      if (Player2SpeedF <1.1f)
      {
        Player2SpeedF = 1.1f;
      }
      // Player2 is AI-driven, so its AICombat also gets Player1's speed factor.
      Player2.GetComponent<Tackle>().Player1SpeedF = Player2SpeedF;
      Player2.GetComponent<AICombat>().Player1SpeedF = Player2SpeedF;


      // Größe-Up-down//
      float Height1F = 0.005479452f * Script_Prefab_Player1.Height;
      // Only the Y axis is scaled by Height; for Height 200 the factor is about 1.096.
      Player1.transform.localScale = new Vector3(1f,Height1F,1f);
      ////////////////
      float Height2F = 0.005479452f * Script_Prefab_Player2.Height;
      Player2.transform.localScale = new Vector3(1f,Height2F,1f);
      ///////////////////


      //Steps-Up/down
      Player1.GetComponent<HealthScript>().MaxStepsCounter = Player1.GetComponent<HealthScript>().MaxStepsCounter - (int)(6f * Script_Prefab_Player2.Power/2000f);
      // Both rigs lose steps based on the opponent's Power, on top of the MaxStepsCounter each
      // Create method set; Power 1000 removes (int)3.0 = 3, Power 1999 removes (int)5.997 = 5.
      Player2.GetComponent<HealthScript>().MaxStepsCounter = Player2.GetComponent<HealthScript>().MaxStepsCounter - (int)(6f * Script_Prefab_Player1.Power/2000f);
      //idle-Float
      Player1.GetComponent<Animator>().SetFloat("IdleFloat", Script_Prefab_Player1.IdleFloat);
      // Both Tackle components and StartScript get both fighters' idle values, so each side knows
      // its own and the opponent's.
      Player1.GetComponent<Tackle>().Player1_IdleFloat = Script_Prefab_Player1.IdleFloat;
      Player2.GetComponent<Tackle>().Player1_IdleFloat = Script_Prefab_Player1.IdleFloat;

      Player2.GetComponent<Animator>().SetFloat("IdleFloat",Script_Prefab_Player2.IdleFloat);
      Player1.GetComponent<Tackle>().Player2_IdleFloat = Script_Prefab_Player2.IdleFloat;
      Player2.GetComponent<Tackle>().Player2_IdleFloat = Script_Prefab_Player2.IdleFloat;

      GetComponent<StartScript>().Player1_IdleFloat = Script_Prefab_Player1.IdleFloat;
      GetComponent<StartScript>().Player2_IdleFloat = Script_Prefab_Player2.IdleFloat;


      // The dummy rigs and meshes are no longer needed once real meshes are parented to Player1
      // and Player2.
      Destroy (Player1_Dummy_Rig);
      Destroy (Player2_Dummy_Rig);
      Destroy (Player1_Dummy_Mesh);
      Destroy (Player2_Dummy_Mesh);
      // Removing this component after setup keeps it from doing anything further.
      Destroy (GetComponent<SpawnScript>());
	}

 /// <summary>
 /// Textures one fighter's skinned mesh from Resources by the names in FighterStats; a missing
 /// asset loads as null through the "as Texture" cast. Hair, beard, gloves and shorts are handled
 /// only for the "Base", "BasePants" or empty mesh names.
 /// </summary>
 void ChangeTextures(SkinnedMeshRenderer PlayerMesh, FighterStats Playerer_Script, GameObject PlayerGO)
 {
  // Slot 0 gets diffuse, normal and specular maps by shader property name, so the mesh's material
  // must expose _DiffuseBase, _NormalMap and _Spec.
  PlayerMesh.materials[0].SetTexture("_DiffuseBase",(Resources.Load("Skins/" + Playerer_Script.Name)as Texture) );
  PlayerMesh.materials[0].SetTexture("_NormalMap",(Resources.Load("Normalmap/" + Playerer_Script.NormalMap_Name)as Texture) );
  PlayerMesh.materials[0].SetTexture("_Spec",(Resources.Load("SpecularMap/" + Playerer_Script.SpecularMap_Name)as Texture) );


  if (Playerer_Script.Prefab_MeshName == "Base" || Playerer_Script.Prefab_MeshName == string.Empty  || Playerer_Script.Prefab_MeshName == "BasePants")
  {

    PlayerMesh.materials[1].mainTexture = (Resources.Load("Gloves/" + Playerer_Script.Gloves_Name)as Texture);

    // Hair and beard variants are direct children of the head bone; only the loops below switch
    // them on.
    Transform Hair = PlayerGO.transform.FindDeepChild("Bip001 Head");

    //Haar anmachen wenn gewollt
    foreach (Transform child in Hair)
    {
      // Only children whose name equals Hair_Name are shown; if none match, the fighter stays
      // bald.
      if (child.name == Playerer_Script.Hair_Name)
      {

        child.gameObject.SetActive(true);
        // HairColorSwitch and ColorSwitchFunc run before HairColorSetup is read, so the colour is
        // computed for this fighter first.
        Playerer_Script.HairColorSwitch();
        Playerer_Script.ColorSwitchFunc();
        child.gameObject.GetComponent<MeshRenderer>().material.color = Playerer_Script.HairColorSetup;

      }
    }
      //coole Bartmacherei

     foreach (Transform child in Hair)
    {
      // Beard uses the same colour routine as the hair, so both share one colour.
      if (child.name == Playerer_Script.Beard_Name)
      {

        child.gameObject.SetActive(true);
        Playerer_Script.HairColorSwitch();
        Playerer_Script.ColorSwitchFunc();
        child.gameObject.GetComponent<MeshRenderer>().material.color = Playerer_Script.HairColorSetup;

      }
    }

    ///weil die Hose hinten hervor lugt

    if (Playerer_Script.PantsBool && Playerer_Script.Shorts_Name != string.Empty && Playerer_Script.Prefab_MeshName != "BasePants")
    {
      // When the fighter wears pants on a mesh other than BasePants, the separate Shorts object is
      // removed.
      Transform Shorts = PlayerGO.transform.FindDeepChild("Shorts");
      Destroy(Shorts.gameObject);
    }

    // Without pants, the Shorts object is kept and retextured from Clothes/ by Shorts_Name.
    if (!Playerer_Script.PantsBool && Playerer_Script.Shorts_Name != string.Empty)
    {
      Transform Shorts = PlayerGO.transform.FindDeepChild("Shorts");
      Shorts.GetComponent<SkinnedMeshRenderer>().materials[0].mainTexture = (Resources.Load("Clothes/" + Playerer_Script.Shorts_Name)as Texture);
    }

    PlayerMesh.materials[0].mainTexture = (Resources.Load("Gloves/" + Playerer_Script.Gloves_Name)as Texture);
  }

 }

  /// <summary>
  /// Same pipeline as CreatePlayer1 but for the AI side: no boosts, AICombat receives block chance,
  /// ground percentage and super-move lists, and the win-board flag and strength are set only
  /// outside tutorials.
  /// </summary>
  void CreatePlayer2(string Player_To_Load)
  {
    //Vom Prefab die Mesh setzen
      GameObject MyUsedPrefab = Instantiate(Resources.Load ("Fighters/" + Player_To_Load, typeof(GameObject)), Player2.transform.position, Player2.transform.rotation) as GameObject;

      // Skripte zuordnen//
      Script_Prefab_Player2 = MyUsedPrefab.GetComponent<FighterStats>();
      ///////////////////
      // HP-/Stamina Up/Down//
      Player2.GetComponent<HealthScript>().life = Script_Prefab_Player2.Health *10f;
      // Life is Health times 10; Health 120 gives 1200 for both current and starting life.
      Player2.GetComponent<HealthScript>().StartLife = Script_Prefab_Player2.Health *10f;
      // Energy 75 plus up to 50 for Stamina 2000; Stamina 1000 gives 100.
      Player2.GetComponent<HealthScript>().energy = 75f +50f*Script_Prefab_Player2.Stamina/2000f;
      Player2.GetComponent<HealthScript>().StartEnergy = 75f +50f*Script_Prefab_Player2.Stamina/2000f;
      //////////////////////

      //schaden + Defense
      Player1.GetComponent<HealthScript>().DamagePowerValue= (0.4f + 1f * Script_Prefab_Player2.Power/2000f + 0.5f * Script_Prefab_Player2.Speed /2000f) *1.15f*0.95f;
      // Defense raises the step limit; Defense 1000 gives (int)19.5 = 19, later reduced in Awake
      // by Player1's Power.
      Player2.GetComponent<HealthScript>().MaxStepsCounter = (int)(16f + 7f * Script_Prefab_Player2.Defense/2000f);
      // Block chance scales linearly: Defense 1000 gives 25, Defense 2000 gives 50.
      Player2.GetComponent<AICombat>().Blockchance = 50f * Script_Prefab_Player2.Defense /2000f;
      // Damage multiplier taken by Player2; Defense 1000 gives 0.875, Defense 8000 would give 0.
      Player2.GetComponent<HealthScript>().DefenceValue = 1f - Script_Prefab_Player2.Defense/8000f;
      //////////////////

      //Winboardstuff
      TotalStrengthP2 = Script_Prefab_Player2.Defense + Script_Prefab_Player2.Power + Script_Prefab_Player2.Speed + Script_Prefab_Player2.Stamina +Script_Prefab_Player2.Health;

      if (!TutorialBool)
      {
        // Without tutorial, strength totals go to WinBoard for the result screen.
        WinBoardGO.GetComponent<WinBoard>().TotalStrengthPlayer2F= TotalStrengthP2;
      }
      
      if (!TutorialBool)
      {
        // Flag sprites are looked up in Resources/Flags by country name.
        Winboard_FlagPlayer2.sprite = Resources.Load<Sprite>("Flags/" + Script_Prefab_Player2.CountryName);
      }


      //Namens-Text
      for (int i = 0;i < Player2Text.Length ; i++)
      {
        // Every overhead name label for Player2 shows the surname.
        Player2Text[i].text = Script_Prefab_Player2.Surname;
      }
      ///////////////

      //Assign the player mesh to the rig
      GameObject PlayerMesh = (Instantiate(Resources.Load ("PrefabMeshes/" + Script_Prefab_Player2.Prefab_MeshName, typeof(GameObject)), Player2.transform.position, Player2.transform.rotation) as GameObject);
      // The avatar is copied before Rebind below, which only happens after the mesh is under
      // Player2.
      Player2.GetComponent<Animator>().avatar = PlayerMesh.GetComponent<Animator>().avatar;
      Transform SkinnedMesh = PlayerMesh.transform.FindDeepChild("Mesh");

      Player2.GetComponent<HealthScript>().PlayerMeshM = SkinnedMesh.GetComponent<SkinnedMeshRenderer>();

      // HealthScript keeps the same renderer that ChangeTextures fills.
      ChangeTextures(SkinnedMesh.GetComponent<SkinnedMeshRenderer>(), Script_Prefab_Player2, PlayerMesh);

      // Rebind after parenting lets the rig's Animator bind to the bone hierarchy now under it.
      PlayerMesh.transform.SetParent (Player2.transform);

      //Make to mesh work on the rig
      Player2.GetComponent<Animator>().Rebind();

      //BruceLee Bools
      if (Script_Prefab_Player2.Surname == "Lee")
      {
        // Surname "Lee" alone switches on InputScript.BruceLeeBool.
        Player2.GetComponent<InputScript>().BruceLeeBool = true;
      }
      PlayerMesh.SetActive(false);
      PlayerMesh.SetActive(true);
      ///////////////////////
      //Speedsetup
      float SpeedF = (0.9f + 0.2f * Script_Prefab_Player2.Speed / 2000f);
      if (SpeedF <1.1f)
      {
        SpeedF = 1.1f;
      }

      GetComponent<StartScript>().Player2SpeedF = SpeedF;
      Player2.GetComponent<AICombat>().Player2SpeedF = SpeedF;
      Player2.GetComponent<Tackle>().Player2SpeedF = SpeedF;
      ////////////////////
      //Dodgechance
      Player2.GetComponent<InputScript>().DodgeChance = 10f + 50f * Script_Prefab_Player2.Speed / 2000f;
      /////////////
      Script_Prefab_Player2.CalcAvaiblePunches();
      // CalcAvaiblePunches and Fighting_Style run before the damage values and
      // FightingStyle_Order_List are read below.
      Script_Prefab_Player2.Fighting_Style();


      //Punschengeneration wegen Ziel erreichung
      for (int i = 0; i < 150; i++)
      {
        // 150 entries: indexes 0–12 (13) use PunchDmg times -50, 13–100 (88) SpecialKickDmg times
        // -150, 101–149 (49) SpecialPunchDmg times -150; entries are appended, never cleared.
        if (i <= 12)
        {
          Player2.GetComponent<InputScript>().AttackListDmg.Add(-50f * Script_Prefab_Player2.PunchDmg);
        }
        else if (i <= 100)
        {
          Player2.GetComponent<InputScript>().AttackListDmg.Add(-150f * Script_Prefab_Player2.SpecialKickDmg);
        }
        else
       {
          Player2.GetComponent<InputScript>().AttackListDmg.Add(-150f * Script_Prefab_Player2.SpecialPunchDmg);
       }
      }
      ///////////////////
      Player1.GetComponent<HealthScript>().GroundPunchIntervall2 = 8 - Script_Prefab_Player2.GroundStepsInt;
      //SuperPucnches Ai
      Player2.GetComponent<Tackle>().enabled = true;

      // GroundStepsInt 3 earlier gives Player1 a ground interval of 8 − 3 = 5.
      Player2.GetComponent<AICombat>().RandomGroundF = Script_Prefab_Player2.GroundPercentage;

      // Super punches, kicks and takedowns are copied element by element into AICombat's lists.
      for (int i=0 ; i<Script_Prefab_Player2.SuperPunchesList.Count; i++)
      {
      Player2.GetComponent<AICombat>().SuperPunchesF.Add(Script_Prefab_Player2.SuperPunchesList[i]); 
      }
      //SuperKicks Ai
      for (int i=0 ; i<Script_Prefab_Player2.SuperKicksList.Count; i++)
      {
      Player2.GetComponent<AICombat>().SuperKicksF.Add(Script_Prefab_Player2.SuperKicksList[i]); 
      }
      //TakeDowns Ai
      for (int i=0 ; i<Script_Prefab_Player2.TakeDown_List.Count; i++)
      {
      Player2.GetComponent<AICombat>().TakeDownList.Add(Script_Prefab_Player2.TakeDown_List[i]); 
      }
      //FightingStyle_List Ai
      for (int i=0 ; i<Script_Prefab_Player2.FightingStyle_Order_List.Count; i++)
      {
      // Player2's fighting-style order goes into Player1's HealthScript, the opponent's side.
      Player1.GetComponent<HealthScript>().SpecialGenerationList.Add(Script_Prefab_Player2.FightingStyle_Order_List[i]); 
      }
      ////////////

      //Boonim kind

      Transform UpperLegLeft = PlayerMesh.transform.FindDeepChild("Bip001 L Thigh");
      // Collider and effect objects are moved onto the new mesh's bones so they follow its
      // animation; SetParent keeps their world pose.
      UpperLegPassiv_Player2_Left.transform.SetParent (UpperLegLeft);

      Transform LowerLegLeft = PlayerMesh.transform.FindDeepChild("Bip001 L Calf");
      LowerLegLeg_Player2_Left.transform.SetParent (LowerLegLeft);
      LowerLegPassiv_Player2_Left.transform.SetParent (LowerLegLeft);

      Transform UpperLegRight = PlayerMesh.transform.FindDeepChild("Bip001 R Thigh");
      UpperLegPassiv_Player2_Right.transform.SetParent (UpperLegRight);

      Transform LowerLegRight = PlayerMesh.transform.FindDeepChild("Bip001 R Calf");
      LowerLegLeg_Player2_Right.transform.SetParent (LowerLegRight);
      LowerLegPassiv_Player2_Right.transform.SetParent (LowerLegRight);

      Transform LeftArm = PlayerMesh.transform.FindDeepChild("Bip001 L Forearm");
      LeftArm_Player2.transform.SetParent (LeftArm);

      Transform RightArm = PlayerMesh.transform.FindDeepChild("Bip001 R Forearm");
      RightArm_Player2.transform.SetParent (RightArm);

      // Head collider, water drops and blood drops all follow the head bone.
      Transform Head = PlayerMesh.transform.FindDeepChild("Bip001 Head");
      Head_Player2.transform.SetParent (Head);
      WaterDrops_Player2.transform.SetParent (Head);
      BloodDrops_Player2.transform.SetParent (Head);

      Transform BodyCollider = PlayerMesh.transform.FindDeepChild("Bip001 Spine1");
      BodyCollider_Player2.transform.SetParent (BodyCollider);
      //////////////

      Destroy (MyUsedPrefab);


  }

  /// <summary>
  /// Builds the human-controlled fighter; unlike Player2, its life, energy, damage dealt, steps and
  /// defence include Load_All_Boosts, while speed, dodge chance and TotalStrengthP1 ignore it.
  /// </summary>
  void CreatePlayer1(string Player_To_Load)
  {
    //Vom Load-Prefab wird die Mesh anzogen
      GameObject MyUsedPrefab = Instantiate(Resources.Load ("Fighters/" + Player_To_Load, typeof(GameObject)), Player1.transform.position, Player1.transform.rotation) as GameObject;

      //Skripte zuordnen//
      Script_Prefab_Player1 = MyUsedPrefab.GetComponent<FighterStats>();
      // CalcAvaiblePunches and Fighting_Style run before any FighterStats values below are read.
      Script_Prefab_Player1.CalcAvaiblePunches();
      Script_Prefab_Player1.Fighting_Style();
      //////////////////



     // new Boosts
     if (!TutorialBool && ES2.Exists(ObscuredPrefs.GetString("Player1") + ".txt?tag=Boosts") )
      {
        // The boost key uses ObscuredPrefs "Player1", the same name Awake passed in outside
        // tutorials.
        Load_All_Boosts = ES2.Load<int>(ObscuredPrefs.GetString("Player1") + ".txt?tag=Boosts");
        Debug.Log(Load_All_Boosts);
        // Writing 0 back means a saved boost applies to this fight only.
        ES2.Save(0,ObscuredPrefs.GetString("Player1") + ".txt?tag=Boosts");
      }




      //HP/Stamina Up/Down//
      Player1.GetComponent<HealthScript>().life = (Script_Prefab_Player1.Health + (Script_Prefab_Player1.Health * Load_All_Boosts)/100f) *10f;
      // Boost is a percent of Health: Health 100 with Load_All_Boosts 20 gives (100 + 20) × 10 =
      // 1200.
      Player1.GetComponent<HealthScript>().StartLife = (Script_Prefab_Player1.Health + (Script_Prefab_Player1.Health * Load_All_Boosts)/100f) *10f;
      ///////////////////////
      if (!TutorialBool)
      {
        Winboard_FlagPlayer1.sprite = Resources.Load<Sprite>("Flags/" + Script_Prefab_Player1.CountryName);
      }

      //Schaden+ Defense für Player1
      Player1.GetComponent<HealthScript>().energy = 75f +50f*(Script_Prefab_Player1.Stamina + (Script_Prefab_Player1.Stamina * Load_All_Boosts)/100f)/2000f;
      // Same energy curve as Player2 with boosted Stamina; Stamina 1000 and no boost gives 100.
      Player1.GetComponent<HealthScript>().StartEnergy = 75f +50f*(Script_Prefab_Player1.Stamina + (Script_Prefab_Player1.Stamina * Load_All_Boosts)/100f)/2000f;

      //schaden + Defense
      Player2.GetComponent<HealthScript>().DamagePowerValue= (0.2f + 1f * (Script_Prefab_Player1.Power + (Script_Prefab_Player1.Power * Load_All_Boosts)/100f)/2000f + 0.5f * (Script_Prefab_Player1.Speed + (Script_Prefab_Player1.Speed * Load_All_Boosts)/100f) /2000f) * 0.75f*0.95f;
      // Damage Player2 takes from Player1 uses base 0.2 and factor 0.75 × 0.95; Power 1000, Speed
      // 1000, no boost gives 0.95 × 0.7125 ≈ 0.677.
      Player1.GetComponent<HealthScript>().MaxStepsCounter = (int)(16f + 7f * (Script_Prefab_Player1.Defense + (Script_Prefab_Player1.Defense * Load_All_Boosts)/100f)/2000f);
      // Boosted Defense 1000 plus 10% gives 1 − 1100/8000 = 0.8625.
      Player1.GetComponent<HealthScript>().DefenceValue= 1f -  ((Script_Prefab_Player1.Defense + (Script_Prefab_Player1.Defense * Load_All_Boosts)/100f)/8000f);
      /////////

      //Winboardstuff
      TotalStrengthP1 = Script_Prefab_Player1.Defense + Script_Prefab_Player1.Power + Script_Prefab_Player1.Speed + Script_Prefab_Player1.Stamina +Script_Prefab_Player1.Health;

      if (!TutorialBool)
      {
        // TotalStrengthP1 sums unboosted stats, so boosts never change the win-board value.
        WinBoardGO.GetComponent<WinBoard>().TotalStrengthPlayer1F = TotalStrengthP1;
      }
      
      //Punschengeneration wegen Ziel erreichung
      for (int i = 0; i < 150; i++)
      {
        // Same 13/88/49 split as Player2's attack list, from Player1's damage values.
        if (i <= 12)
        {
          Player1.GetComponent<InputScript>().AttackListDmg.Add(-50f * Script_Prefab_Player1.PunchDmg);
        }
        else if (i <= 100)
        {
          Player1.GetComponent<InputScript>().AttackListDmg.Add(-150f * Script_Prefab_Player1.SpecialKickDmg);
        }
        else
       {
          Player1.GetComponent<InputScript>().AttackListDmg.Add(-150f * Script_Prefab_Player1.SpecialPunchDmg);
       }
      }
       //FightingStyle
     for (int i=0; i < Script_Prefab_Player1.FightingStyle_Order_List.Count ;i++)
      {
          // Player1's style order feeds Player2's HealthScript.
          Player2.GetComponent<HealthScript>().SpecialGenerationList.Add (Script_Prefab_Player1.FightingStyle_Order_List[i]);
      }
      //////////////
    
      //SuperPncuhes
      for (int i=0 ; i<Script_Prefab_Player1.SuperPunchesList.Count; i++)
      {
      Player1.GetComponent<InputScript>().SuperPunchesF.Add(Script_Prefab_Player1.SuperPunchesList[i]); 
      }
      //SuperKicks
      for (int i=0 ; i < Script_Prefab_Player1.SuperKicksList.Count; i++)
      {
      Player1.GetComponent<InputScript>().SuperKicksF.Add(Script_Prefab_Player1.SuperKicksList[i]);
      }
      //Takedowns
      for (int i=0 ; i<Script_Prefab_Player1.TakeDown_List.Count; i++)
      {
        // Player1's takedowns go to this object's Controller, not to the rig.
        GetComponent<Controller>().TakeDownList.Add(Script_Prefab_Player1.TakeDown_List[i]); 
      }
      ////////////

      Player1.GetComponent<Tackle>().enabled = true;


      for (int i = 0;i < Player1Text.Length ; i++)
      {
        Player1Text[i].text = Script_Prefab_Player1.Surname;
      }

      //Assign the player mesh to the rig
      //Hier die PlayerMesh vom Prefab abgelöst und dann dem Rig zugeordnet
      GameObject PlayerMesh = (Instantiate(Resources.Load ("PrefabMeshes/" + Script_Prefab_Player1.Prefab_MeshName, typeof(GameObject)), Player1.transform.position, Player1.transform.rotation) as GameObject);
      // Avatar copy here and Rebind later follow the same order as in CreatePlayer2.
      Player1.GetComponent<Animator>().avatar = PlayerMesh.GetComponent<Animator>().avatar;
      Transform SkinnedMesh = PlayerMesh.transform.FindDeepChild("Mesh");

      Transform HandRight = PlayerMesh.transform.FindDeepChild("Bip001 R Hand");
      GlasGO.transform.SetParent(HandRight);
      // SetParent keeps world pose, so local position and rotation are overwritten afterwards to
      // seat the glass in the right hand.
      GlasGO.transform.localPosition = new Vector3(-0.104642f,0.04961084f,-0.07009428f);
      GlasGO.transform.localEulerAngles = new Vector3(349.274f,353.828f,83.08017f);

      Player1.GetComponent<HealthScript>().PlayerMeshM = SkinnedMesh.GetComponent<SkinnedMeshRenderer>();

      // Textures the mesh before it is parented and the Animator is rebound.
      ChangeTextures(SkinnedMesh.GetComponent<SkinnedMeshRenderer>(), Script_Prefab_Player1, PlayerMesh);

      PlayerMesh.transform.SetParent (Player1.transform);

      //Make to mesh work on the rig
      Player1.GetComponent<Animator>().Rebind();

      //BruceLee Bools
      if (Script_Prefab_Player1.Surname == "Lee")
      {
        Player1.GetComponent<InputScript>().BruceLeeBool = true;
      }
      /////////////////
      //Speedsetup
      float SpeedF = (0.9f + 0.2f * Script_Prefab_Player1.Speed / 2000f);
      if (SpeedF <1.1f)
      {
        SpeedF = 1.1f;
      }

      // Floored at 1.1 like all other speed factors; StartScript and Player1's Tackle get the
      // value.
      GetComponent<StartScript>().Player1SpeedF = SpeedF;
      Player1.GetComponent<Tackle>().Player1SpeedF = SpeedF;
      ////////////////////
      //Dodgechance
      Player1.GetComponent<InputScript>().DodgeChance = 10f + 50f * Script_Prefab_Player1.Speed / 2000f;
      /////////////
        //Steps-Up/down
      Player2.GetComponent<HealthScript>().GroundPunchIntervall2 = 8 - Script_Prefab_Player1.GroundStepsInt;
      ////////////////

      PlayerMesh.SetActive(false);
      PlayerMesh.SetActive(true);

      //Boonim kind

      Transform UpperLegLeft = PlayerMesh.transform.FindDeepChild("Bip001 L Thigh");
      // Same bone attachments as for Player2, using Player1's collider and effect objects.
      UpperLegPassivPlayer1_Left.transform.SetParent (UpperLegLeft);

      Transform LowerLegLeft = PlayerMesh.transform.FindDeepChild("Bip001 L Calf");
      LowerLegLegPlayer1_Left.transform.SetParent (LowerLegLeft);
      LowerLegPassivPlayer1_Left.transform.SetParent (LowerLegLeft);

      Transform UpperLegRight = PlayerMesh.transform.FindDeepChild("Bip001 R Thigh");
      UpperLegPassivPlayer1_Right.transform.SetParent (UpperLegRight);

      Transform LowerLegRight = PlayerMesh.transform.FindDeepChild("Bip001 R Calf");
      LowerLegLegPlayer1_Right.transform.SetParent (LowerLegRight);
      LowerLegPassivPlayer1_Right.transform.SetParent (LowerLegRight);

      Transform LeftArm = PlayerMesh.transform.FindDeepChild("Bip001 L Forearm");
      LeftArmPlayer1.transform.SetParent (LeftArm);

      Transform RightArm = PlayerMesh.transform.FindDeepChild("Bip001 R Forearm");
      RightArmPlayer1.transform.SetParent (RightArm);

      Transform Head = PlayerMesh.transform.FindDeepChild("Bip001 Head");
      HeadPlayer1.transform.SetParent (Head);
      WaterDropsPlayer1.transform.SetParent (Head);
      BloodDropsPlayer1.transform.SetParent (Head);

      Transform BodyCollider = PlayerMesh.transform.FindDeepChild("Bip001 Spine1");
      // Spine1 carries the body collider; after this, only the stats prefab is destroyed, while
      // the mesh stays under Player1.
      BodyColliderPlayer1.transform.SetParent (BodyCollider);
      /////////
      Destroy (MyUsedPrefab);
	}
}
