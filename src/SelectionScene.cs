/*
 * Drives the fighter selection screen. Start loads every prefab under Resources/Fighters into
 * AllFighters, then fills the two fighter slots according to the saved game mode. CreatePlayer1
 * and CreatePlayer2 each instantiate a fighter prefab only to read its FighterStats. They then
 * fill the stat, flag and weight-class UI, swap in a freshly textured display mesh under the slot
 * object, and save the fighter's name to ObscuredPrefs. The swipe methods move a per-side index
 * through AllFighters with wrap-around and rebuild that slot; each Player1 change is followed by
 * CalcAndShow_Boosts on RecalcBoosts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class SelectionScene : MonoBehaviour {

    private void Start()
    {
        // The list keeps the order Resources.LoadAll returns, and the swipe counters index into
        // it, so the QuickFight starting fighters depend on that order.
        Object[] FA = Resources.LoadAll("Fighters");

        for (int i = 0; i < FA.Length; i++)
        {
            AllFighters.Add(FA[i] as GameObject);
        }

        // The mode name is read from the ES2 save under tag Name; a value that matches no case
        // leaves both slots unbuilt.
        CheckGameMode(ES2.Load<string>("Current_GameMode.txt" + "?tag=Name"));



    }
    

    #region Check Game Mode

    void CheckGameMode(string GameModeString)
    {
        switch (GameModeString)
        {
            case "QuickFight":
                // Each counter is set one above its target because SwipeL decrements first:
                // Player1 shows index 10, and Player2 shows index 7, or 6 if index 7 is Ronda.
                // AllFighters needs at least 11 entries here.
                Player1Counter = 11;
                Player1SwipeL();

                Player2Counter = 8;
                Player2SwipeL();


                break;

            case "LW_Challenge":
                // Every challenge case follows one pattern: load the saved fighter name and its
                // opponent from that mode's save file, load each prefab to read FighterStats.Name,
                // and build both slots. Boosts are recalculated after Player1 only, as in the
                // swipe methods.
                string MYchallangePlayerLightWeight = ES2.Load<string>("MY_Challange_Lightweight.txt" + "?tag=Name");
                GameObject GOchallangePlayerLightWeight = Resources.Load("Fighters/" + MYchallangePlayerLightWeight) as GameObject;
                CreatePlayer1(GOchallangePlayerLightWeight.GetComponent<FighterStats>().Name, Player1GO);
                RecalcBoosts.GetComponent<Boosts>().CalcAndShow_Boosts();
                string MYchallangePlayerOpponentLight = ES2.Load<string>("MY_Challange_Lightweight.txt" + "?tag=MyOpponent");
                GameObject GOchallangePlayerOpponentLight = Resources.Load("Fighters/" + MYchallangePlayerOpponentLight) as GameObject;
                CreatePlayer2(GOchallangePlayerOpponentLight.GetComponent<FighterStats>().Name, Player2GO);

                break;

            case "MW_Challenge":
                string MYchallangePlayerMiddleWeight = ES2.Load<string>("MY_Challange_Middleweight.txt" + "?tag=Name");
                GameObject GOchallangePlayerMiddleWeight = Resources.Load("Fighters/" + MYchallangePlayerMiddleWeight) as GameObject;
                CreatePlayer1(GOchallangePlayerMiddleWeight.GetComponent<FighterStats>().Name, Player1GO);
                RecalcBoosts.GetComponent<Boosts>().CalcAndShow_Boosts();
                string MYchallangePlayerOpponentMiddle = ES2.Load<string>("MY_Challange_Middleweight.txt" + "?tag=MyOpponent");
                GameObject GOchallangePlayerOpponentMiddle = Resources.Load("Fighters/" + MYchallangePlayerOpponentMiddle) as GameObject;
                CreatePlayer2(GOchallangePlayerOpponentMiddle.GetComponent<FighterStats>().Name, Player2GO);

                break;


            case "HW_Challenge":
                string MYchallangePlayerHeavyWeight = ES2.Load<string>("MY_Challange_Heavyweight.txt" + "?tag=Name");
                GameObject GOchallangePlayerHeavyWeight = Resources.Load("Fighters/" + MYchallangePlayerHeavyWeight) as GameObject;
                CreatePlayer1(GOchallangePlayerHeavyWeight.GetComponent<FighterStats>().Name, Player1GO);
                RecalcBoosts.GetComponent<Boosts>().CalcAndShow_Boosts();
                string MYchallangePlayerOpponentHeavy = ES2.Load<string>("MY_Challange_Heavyweight.txt" + "?tag=MyOpponent");
                GameObject GOchallangePlayerOpponentHeavy = Resources.Load("Fighters/" + MYchallangePlayerOpponentHeavy) as GameObject;
                CreatePlayer2(GOchallangePlayerOpponentHeavy.GetComponent<FighterStats>().Name, Player2GO);

                break;

            case "Rumble_Challenge":
                string MYchallangePlayerRumble = ES2.Load<string>("MY_Challange_Rumble.txt" + "?tag=Name");
                GameObject GOchallangePlayerRumble = Resources.Load("Fighters/" + MYchallangePlayerRumble) as GameObject;
                CreatePlayer1(GOchallangePlayerRumble.GetComponent<FighterStats>().Name, Player1GO);
                RecalcBoosts.GetComponent<Boosts>().CalcAndShow_Boosts();
                string MYchallangePlayerOpponentRumble = ES2.Load<string>("MY_Challange_Rumble.txt" + "?tag=MyOpponent");
                GameObject GOchallangePlayerOpponentRumble = Resources.Load("Fighters/" + MYchallangePlayerOpponentRumble) as GameObject;
                CreatePlayer2(GOchallangePlayerOpponentRumble.GetComponent<FighterStats>().Name, Player2GO);

                break;


            default:

                break;
        }
    }


    #endregion
    
    #region Change Textures

    /// <summary>
    /// Textures come from Resources paths built from FighterStats names; if an asset is missing,
    /// Resources.Load returns null and a null texture is assigned.
    /// </summary>
    void ChangeTextures(SkinnedMeshRenderer PlayerMesh, FighterStats Playerer_Script, GameObject PlayerGO)
    {
        //Sets the textures to the Mesh
        PlayerMesh.materials[0].SetTexture("_DiffuseBase", Resources.Load("Skins/" + Playerer_Script.Name) as Texture);
        PlayerMesh.materials[0].SetTexture("_NormalMap", Resources.Load("Normalmap/" + Playerer_Script.NormalMap_Name) as Texture);
        PlayerMesh.materials[0].SetTexture("_Spec", Resources.Load("SpecularMap/" + Playerer_Script.SpecularMap_Name) as Texture);

        // Hair, beard, shorts and gloves are handled only for these base meshes; any other prefab
        // mesh keeps just the three material-0 textures set above.
        if (Playerer_Script.Prefab_MeshName == "Base" || Playerer_Script.Prefab_MeshName == string.Empty || Playerer_Script.Prefab_MeshName == "BasePants")
        {
            PlayerMesh.materials[1].mainTexture = Resources.Load("Gloves/" + Playerer_Script.Gloves_Name) as Texture;

            // Hair and beard are children of this head bone matched by exact name, and every
            // matching child is enabled and coloured.
            Transform head = PlayerGO.transform.FindDeepChild("Bip001 Head");
            //Sets Hair Color andEnable the hair
            foreach (Transform chil in head)
            {
                if (chil.name == Playerer_Script.Hair_Name)
                {
                    chil.gameObject.SetActive(true);
                    // Both colour methods run before HairColorSetup is read, so the colour applied
                    // is whatever they leave there.
                    Playerer_Script.HairColorSwitch();
                    Playerer_Script.ColorSwitchFunc();
                    chil.gameObject.GetComponent<MeshRenderer>().material.color = Playerer_Script.HairColorSetup;
                    
                }
            }

			//Sets the color of the beard and enables it!
			foreach (Transform chil in head)
            {
                if (chil.name == Playerer_Script.Beard_Name)
                {
                    chil.gameObject.SetActive(true);
                    Playerer_Script.HairColorSwitch();
                    Playerer_Script.ColorSwitchFunc();
                    chil.gameObject.GetComponent<MeshRenderer>().material.color = Playerer_Script.HairColorSetup;

                }
            }
            //Disables Shorts on the base Mesh, if the player has pants chosen and are on the correct mesh.
            if (Playerer_Script.PantsBool == true && Playerer_Script.Shorts_Name != string.Empty && Playerer_Script.Prefab_MeshName != "BasePants")
            {
                Transform Shorts = PlayerGO.transform.FindDeepChild("Shorts");
                Destroy(Shorts.gameObject);
            }


            //Textures the Shorts
            if (Playerer_Script.PantsBool == false && Playerer_Script.Shorts_Name != string.Empty)
            {
                Transform Shorts = PlayerGO.transform.FindDeepChild("Shorts");
                Shorts.GetComponent<SkinnedMeshRenderer>().materials[0].mainTexture = Resources.Load("Clothes/" + Playerer_Script.Shorts_Name) as Texture;

            }
            

            // Material 0's main texture slot also gets the glove texture, after the custom
            // properties set above.
            PlayerMesh.materials[0].mainTexture = Resources.Load("Gloves/" + Playerer_Script.Gloves_Name) as Texture;
        }
    }
    #endregion
    
    #region Create Player Functions


    void CreatePlayer1(string Player_To_Load, GameObject Player_GO)
    {
        //Loading the Player
        GameObject Player_Prefab = Instantiate(Resources.Load("Fighters/" + Player_To_Load, typeof(GameObject)), Player_GO.transform.position, Player_GO.transform.rotation) as GameObject;
        // The instance exists only to read FighterStats and is destroyed at the end. Destroy is
        // deferred to the end of the frame, so Script_Prefab_Player1 stays readable for the rest
        // of this frame, including the CalcAndShow_Boosts calls made right after this method.
        Script_Prefab_Player1 = Player_Prefab.GetComponent<FighterStats>();


        //Apply Height
        float playerHeight = 0.16438356f * Script_Prefab_Player1.Height;
        // The Y scale is 0.16438356 times Height while X and Z stay 30; a Height of 180 gives
        // about 29.59.
        Player_GO.transform.localScale = new Vector3(30f, playerHeight, 30f);

        // The unlock panel and price appear for a priced fighter whose name is not saved as a tag
        // in ALL_MY_FIGHTERS.txt; a free fighter (Price 0) or an owned one hides it.
        if (Script_Prefab_Player1.Price != 0 && ES2.Exists("ALL_MY_FIGHTERS.txt" + "?tag=" + Script_Prefab_Player1.Name) == false)
        {
            UnlockGO.SetActive(true);
            Price_Text.text = Script_Prefab_Player1.Price.ToString();
        }
        else if (UnlockGO != null)
        {
            UnlockGO.SetActive(false);
        }

        if (ES2.Exists("ALL_MY_FIGHTERS.txt" + "?tag=" + Script_Prefab_Player1.Name) == true && UnlockGO != null)
        {
            UnlockGO.SetActive(false);
        }

        //Shows Basic Stats in the UI
        Player1Health.text = Script_Prefab_Player1.Health.ToString();
        Player1Stamina.text = Script_Prefab_Player1.Stamina.ToString();
        Player1Power.text = Script_Prefab_Player1.Power.ToString();
        Player1Defence.text = Script_Prefab_Player1.Defense.ToString();
        Player1Speed.text = Script_Prefab_Player1.Speed.ToString();
        // The total is the plain sum of the five stats, for example 80 + 70 + 75 + 60 + 65 = 350.
        Player1TotalStrength.text = (Script_Prefab_Player1.Health + Script_Prefab_Player1.Stamina + Script_Prefab_Player1.Power + Script_Prefab_Player1.Defense + Script_Prefab_Player1.Speed).ToString();
        Player1Country.text = Script_Prefab_Player1.CountryName;


        //Shows A certain border around the fighter depending on how you've unlocked him.
        if (UnlockBorder_Challenge)
        {
            // The border is hidden first so it does not carry over from the previously shown
            // fighter.
            UnlockBorder_Challenge.SetActive(false);
        }

        // The border shows only for unowned challenge fighters. The class checks have no else, so
        // if several flags are true the last one wins, Rumble over Heavyweight and so on.
        // Unlock_Challange_Sprites needs four entries.
        if (!ES2.Exists("ALL_MY_FIGHTERS.txt" + "?tag=" + Script_Prefab_Player1.Name) && Script_Prefab_Player1.ChallengeUnlock)
        {
            UnlockBorder_Challenge.SetActive(true);
            if (Script_Prefab_Player1.Lightweight_Challange)
            {
                UnlockBorder_Challenge.GetComponent<Image>().sprite = Unlock_Challange_Sprites[0];
            }

            if (Script_Prefab_Player1.Middleweight_Challange)
            {
                UnlockBorder_Challenge.GetComponent<Image>().sprite = Unlock_Challange_Sprites[1];
            }


            if (Script_Prefab_Player1.Heavyweight_Challange)
            {
                UnlockBorder_Challenge.GetComponent<Image>().sprite = Unlock_Challange_Sprites[2];
            }


            if (Script_Prefab_Player1.Rumble_Challange)
            {
                UnlockBorder_Challenge.GetComponent<Image>().sprite = Unlock_Challange_Sprites[3];
            }
        }

        // Fighting_Style runs just before FightinStyle_String is read, and Weight_Classes just
        // before WeightClassString; keep each call ahead of its read.
        Script_Prefab_Player1.Fighting_Style();
        Player1Style.text = Script_Prefab_Player1.FightinStyle_String;

        // On this side the name labels are optional and are skipped when unassigned.
        if (Player1Name)
        {
            Player1Name.text = Script_Prefab_Player1.Name;
        }

        if (Player1SurName)
        {
            Player1SurName.text = Script_Prefab_Player1.Surname;
        }

        Player1FlagImage.sprite = Resources.Load<Sprite>("Flags/" + Script_Prefab_Player1.CountryName);

        Script_Prefab_Player1.Weight_Classes();
        Player1WeightClassImage.sprite = Resources.Load<Sprite>("Weights/" + Script_Prefab_Player1.WeightClassString);




        //Sets the Player correctly in the selction scene

        if (PreviousPlayer1GO)
        {
            // The old display mesh is removed before the new one is made, so only one stays in the
            // slot.
            Destroy(PreviousPlayer1GO);
        }

        GameObject ActualPlayerMesh = Instantiate(Resources.Load("PrefabMeshes/" + Script_Prefab_Player1.Prefab_MeshName, typeof(GameObject)), Player_GO.transform.position, Player_GO.transform.rotation) as GameObject;

        PreviousPlayer1GO = ActualPlayerMesh;


        Transform PlayerMesh = ActualPlayerMesh.transform.FindDeepChild("Mesh");

         // The mesh is 30 on a 16:9 screen and scales with the width ratio: 4:3 gives 30 /
         // 1.7777778 * 1.3333 = 22.5, and 2:1 gives 33.75. SetParent below keeps the world
         // transform by default, so this holds in world terms.
         float screenRatio = 1.7777778f;
         float deviceRatio = (float)Screen.width / Screen.height;
         ActualPlayerMesh.transform.localScale = new Vector3(30f, 30f, 30f) / screenRatio * deviceRatio;        

        ChangeTextures(PlayerMesh.GetComponent<SkinnedMeshRenderer>(), Script_Prefab_Player1, ActualPlayerMesh);
             
        // Each side uses its own selection animator controller.
        ActualPlayerMesh.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("SelectionAnimP1", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
        ActualPlayerMesh.GetComponent<Animator>().enabled = true;
        // After parenting, Rebind makes the slot's Animator rebuild its bindings to include the
        // new child hierarchy.
        ActualPlayerMesh.transform.SetParent(Player_GO.transform);
        Player_GO.GetComponent<Animator>().Rebind();

        // Turning the slot off and on again reruns OnDisable and OnEnable on its components.
        Player_GO.SetActive(false);
        Player_GO.SetActive(true);

        //Save The Current Player
        ObscuredPrefs.SetString("Player1", Script_Prefab_Player1.Name);

        //Disapears the Player Prefab Found in the Resource Folder
        Destroy(Player_Prefab);
    }

   
    /// <summary>
    /// Follows the same steps as CreatePlayer1, without the unlock panel, the challenge border or
    /// the optional-label checks; it uses SelectionAnimP2 and saves under Player2.
    /// </summary>
    void CreatePlayer2(string Player_To_Load, GameObject Player_GO)
    {
        //Loading the Player
        GameObject Player_Prefab = Instantiate(Resources.Load("Fighters/" + Player_To_Load, typeof(GameObject)), Player_GO.transform.position, Player_GO.transform.rotation) as GameObject;
        Script_Prefab_Player2 = Player_Prefab.GetComponent<FighterStats>();


        //Apply Height
        float playerHeight = 0.16438356f * Script_Prefab_Player2.Height;
        Player_GO.transform.localScale = new Vector3(30f, playerHeight, 30f);


        //Shows Basic Stats in the UI
        Player2Health.text = Script_Prefab_Player2.Health.ToString();
        Player2Stamina.text = Script_Prefab_Player2.Stamina.ToString();
        Player2Power.text = Script_Prefab_Player2.Power.ToString();
        Player2Defence.text = Script_Prefab_Player2.Defense.ToString();
        Player2Speed.text = Script_Prefab_Player2.Speed.ToString();
        Player2TotalStrength.text = (Script_Prefab_Player2.Health + Script_Prefab_Player2.Stamina + Script_Prefab_Player2.Power + Script_Prefab_Player2.Defense + Script_Prefab_Player2.Speed).ToString();
        Player2Country.text = Script_Prefab_Player2.CountryName;


        

        Script_Prefab_Player2.Fighting_Style();
        Player2Style.text = Script_Prefab_Player2.FightinStyle_String;

        // Unlike on Player1's side, these labels must be assigned.
        Player2Name.text = Script_Prefab_Player2.Name;
        Player2SurName.text = Script_Prefab_Player2.Surname;

        Player2FlagImage.sprite = Resources.Load<Sprite>("Flags/" + Script_Prefab_Player2.CountryName);

        Script_Prefab_Player2.Weight_Classes();
        Player2WeightClassImage.sprite = Resources.Load<Sprite>("Weights/" + Script_Prefab_Player2.WeightClassString);



        //Sets the Player correctly in the selction scene
        if (PreviousPlayer2GO)
        {
            Destroy(PreviousPlayer2GO);
        }

        GameObject ActualPlayerMesh = Instantiate(Resources.Load("PrefabMeshes/" + Script_Prefab_Player2.Prefab_MeshName, typeof(GameObject)), Player_GO.transform.position, Player_GO.transform.rotation) as GameObject;

        PreviousPlayer2GO = ActualPlayerMesh;


        Transform PlayerMesh = ActualPlayerMesh.transform.FindDeepChild("Mesh");

        float screenRatio = 1.7777778f;
        float deviceRatio = (float)Screen.width / Screen.height;
        ActualPlayerMesh.transform.localScale = new Vector3(30f, 30f, 30f) / screenRatio * deviceRatio;


        

        ChangeTextures(PlayerMesh.GetComponent<SkinnedMeshRenderer>(), Script_Prefab_Player2, ActualPlayerMesh);

        ActualPlayerMesh.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("SelectionAnimP2", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
        ActualPlayerMesh.GetComponent<Animator>().enabled = true;
        ActualPlayerMesh.transform.SetParent(Player_GO.transform);
        Player_GO.GetComponent<Animator>().Rebind();


        Player_GO.SetActive(false);
        Player_GO.SetActive(true);



        //Save The Current Player
        ObscuredPrefs.SetString("Player2", Script_Prefab_Player2.Name);

        //Disapears the Player Prefab Found in the Resource Folder
        Destroy(Player_Prefab);



    }

    #endregion

    #region Arrows

    public void Player1SwipeL()
    {
        //Goes to the Previous Player
        Player1Counter--;
        // Going below zero wraps to the last index: with 12 fighters, counter 0 becomes 11.
        if (Player1Counter < 0)
            Player1Counter = AllFighters.Count - 1;      
        CreatePlayer1(AllFighters[Player1Counter].GetComponent<FighterStats>().Name, Player1GO);
        RecalcBoosts.GetComponent<Boosts>().CalcAndShow_Boosts();

    }

    public void Player1SwipeR()
    {
        //Goes to the Next Player
        Player1Counter++;
        // Going past the last index wraps to 0.
        if (Player1Counter > AllFighters.Count - 1)
            Player1Counter = 0; 
        CreatePlayer1(AllFighters[Player1Counter].GetComponent<FighterStats>().Name, Player1GO);
        RecalcBoosts.GetComponent<Boosts>().CalcAndShow_Boosts();
    }

   

    public void Player2SwipeL()
    {
        Player2Counter--;
        if (Player2Counter < 0)
            Player2Counter = AllFighters.Count - 1;


        // Player2 skips the fighter named Ronda by taking one extra step in the same direction,
        // with the same wrap. With 12 fighters and Ronda at index 0, SwipeL from counter 1 lands
        // on 11.
        if (AllFighters[Player2Counter].GetComponent<FighterStats>().Name == "Ronda")
        {
            Player2Counter--;
            if (Player2Counter < 0)
                Player2Counter = AllFighters.Count - 1;
        }

        CreatePlayer2(AllFighters[Player2Counter].GetComponent<FighterStats>().Name, Player2GO);
    }



    public void Player2SwipeR()
    {
        Player2Counter++;
        if (Player2Counter > AllFighters.Count - 1)
            Player2Counter = 0;


        // Same skip as in Player2SwipeL, stepping forward instead.
        if (AllFighters[Player2Counter].GetComponent<FighterStats>().Name == "Ronda")
        {
            Player2Counter++;
            if (Player2Counter > AllFighters.Count - 1)
                Player2Counter = 0;
        }
 
        CreatePlayer2(AllFighters[Player2Counter].GetComponent<FighterStats>().Name, Player2GO);
        
    }

    #endregion

    #region Variables
    //Player_1 Variables
    public GameObject Player1GO;
    public Text Player1Name;
    public Text Player1SurName;
    public Text Player1Power;
    public Text Player1Health;
    public Text Player1Speed;
    public Text Player1Stamina;
    public Text Player1Defence;
    public Text Player1TotalStrength;
    public Text Player1Country;
    public Text Player1Style;
    public Image Player1WeightClassImage;
    public Image Player1FlagImage;
    public FighterStats Script_Prefab_Player1;

    /// <summary>
    /// Index into AllFighters of the fighter shown on this side.
    /// </summary>
    public int Player1Counter = 0;
    /// <summary>
    /// The display mesh now shown; it is destroyed when the next fighter is created.
    /// </summary>
    public GameObject PreviousPlayer1GO;

    //Player_2 Variables
    public GameObject Player2GO;
    public Text Player2Name;
    public Text Player2SurName;
    public Text Player2Power;
    public Text Player2Health;
    public Text Player2Speed;
    public Text Player2Stamina;
    public Text Player2Defence;
    public Text Player2TotalStrength;
    public Text Player2Country;
    public Text Player2Style;
    public Image Player2WeightClassImage;
    public Image Player2FlagImage;

    public int Player2Counter = 0;
    FighterStats Script_Prefab_Player2;
    public GameObject PreviousPlayer2GO;

    public GameObject UnlockGO;
    public Text Price_Text;

    public GameObject UnlockBorder_Challenge;
    /// <summary>
    /// Indexes 0 to 3 hold the Lightweight, Middleweight, Heavyweight and Rumble challenge borders.
    /// </summary>
    public Sprite[] Unlock_Challange_Sprites;

    /// <summary>
    /// Its Boosts component is recalculated after each Player1 change.
    /// </summary>
    public GameObject RecalcBoosts;

    
    #endregion

    #region Lists
    /// <summary>
    /// Filled in Start from Resources/Fighters.
    /// </summary>
    public List<GameObject> AllFighters = new List<GameObject>();



    #endregion

}
