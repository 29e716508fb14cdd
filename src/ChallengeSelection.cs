/*
 * Drives a fighter picker for the weight-class challenge modes. Start reads the current mode
 * string through ES2.Load, and CheckGameMode fills All_Avaible_In_This_Category with the matching
 * prefabs from Resources/Fighters. It then narrows them to YourFighters: those whose Name passes
 * ES2.Exists on the ALL_MY_FIGHTERS key. Player1SwipeL and Player1SwipeR move Player1Counter
 * around that list with wraparound, and each move calls CreatePlayer1. CreatePlayer1 fills the
 * stat UI, replaces the displayed model under Player1GO and textures it through ChangeTextures.
 * Script_Prefab_Player1 holds the shown fighter, and Save_Player_When_Click_On_Start stores its
 * name under a key chosen by the mode.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class ChallengeSelection : MonoBehaviour {

    /// <summary>
    /// Anchor for the shown model: its position and rotation place each new instance, its Y scale
    /// follows the fighter's Height, and each instance becomes its child.
    /// </summary>
    public GameObject Player1GO;

    //Player1Stats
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

    /// <summary>
    /// Every fighter prefab allowed in the current mode; CheckGameMode fills it and only ever
    /// appends.
    /// </summary>
    public List<GameObject> All_Avaible_In_This_Category = new List<GameObject>();
    /// <summary>
    /// The part of the category whose names pass the ES2.Exists check; Player1Counter indexes into
    /// this list.
    /// </summary>
    public List<GameObject> YourFighters = new List<GameObject>();

    //Script
    public FighterStats Script_Prefab_Player1;

    //Counter
    public int Player1Counter;

    /// <summary>
    /// The model spawned by the last CreatePlayer1 call; it is destroyed before the next one, so
    /// only one model sits under Player1GO.
    /// </summary>
    public GameObject PreviousPlayer1GO;

    static Dictionary<string, int> db;

    /// <summary>
    /// The mode string is read only here, so the fighter lists reflect the mode that is current
    /// when this component starts.
    /// </summary>
    void Start()
    {
        CheckGameMode(ES2.Load<string>("Current_GameMode.txt?tag=Name"));
    }
    /// <summary>
    /// Stores the Name of the fighter on screen under a key that depends on the mode; a mode string
    /// outside these four saves nothing.
    /// </summary>
    public void Save_Player_When_Click_On_Start()
    {
        string Current_GameMode = ES2.Load<string>("Current_GameMode.txt?tag=Name");

        if (Current_GameMode == "LW_Challenge")
        {
            ES2.Save(Script_Prefab_Player1.Name, "MY_Challange_Lightweight.txt?tag=Name");
        }
        if (Current_GameMode == "MW_Challenge")
        {
            ES2.Save(Script_Prefab_Player1.Name, "MY_Challange_Middleweight.txt?tag=Name");
        }
        if (Current_GameMode == "HW_Challenge")
        {
            ES2.Save(Script_Prefab_Player1.Name, "MY_Challange_Heavyweight.txt?tag=Name");
        }
        if (Current_GameMode == "Rumble_Challenge")
        {
            ES2.Save(Script_Prefab_Player1.Name, "MY_Challange_Rumble.txt?tag=Name");
        }
    }


    /// <summary>
    /// Loads every asset under Resources/Fighters and filters it by weight class into
    /// All_Avaible_In_This_Category; Rumble_Challenge takes them all. It then copies into
    /// YourFighters each fighter whose FighterStats.Name passes ES2.Exists on the ALL_MY_FIGHTERS
    /// key. An unknown mode leaves both lists empty. The closing Player1SwipeL shows the first
    /// model: with Player1Counter at 0 it wraps to the last fighter, e.g. index 2 of three.
    /// </summary>
    void CheckGameMode(string GameModeString)
    {
        Object[] Fighters = Resources.LoadAll("Fighters");
        switch (GameModeString)
        {
            case "LW_Challenge":
            for (int i = 0; i < Fighters.Length; i++)
                {

                    GameObject All_GameObjects = Fighters[i] as GameObject;

                    All_GameObjects.GetComponent<FighterStats>().Weight_Classes();

                    // Only an exact, case-sensitive match with "Lightweight" is kept; the MW and
                    // HW branches differ only in the string they compare.
                    if (All_GameObjects.GetComponent<FighterStats>().WeightClassString == "Lightweight")
                    {
                        All_Avaible_In_This_Category.Add(Fighters[i] as GameObject);
                    }
                }



                for (int i = 0; i < All_Avaible_In_This_Category.Count; i++)
                {
                    if (ES2.Exists("ALL_MY_FIGHTERS.txt?tag=" + All_Avaible_In_This_Category[i].GetComponent<FighterStats>().Name) == true)
                    {

                        // The loaded value is only logged; whether a fighter joins YourFighters
                        // depends on the key existing, not on what it holds.
                        Debug.Log(ES2.Load<string>("ALL_MY_FIGHTERS.txt?tag=" + All_Avaible_In_This_Category[i].GetComponent<FighterStats>().Name));



                        YourFighters.Add(All_Avaible_In_This_Category[i]);
                    }
                }
                break;
            case "MW_Challenge":
                for (int i = 0; i < Fighters.Length; i++)
                {

                    GameObject All_GameObjects = Fighters[i] as GameObject;


                    All_GameObjects.GetComponent<FighterStats>().Weight_Classes();

                    if (All_GameObjects.GetComponent<FighterStats>().WeightClassString == "Middleweight")
                    {
                        All_Avaible_In_This_Category.Add(Fighters[i] as GameObject);
                    }
                }



                for (int i = 0; i < All_Avaible_In_This_Category.Count; i++)
                {
                    if (ES2.Exists("ALL_MY_FIGHTERS.txt?tag=" + All_Avaible_In_This_Category[i].GetComponent<FighterStats>().Name) == true)
                    {

                        Debug.Log(ES2.Load<string>("ALL_MY_FIGHTERS.txt?tag=" + All_Avaible_In_This_Category[i].GetComponent<FighterStats>().Name));



                        YourFighters.Add(All_Avaible_In_This_Category[i]);
                    }
                }
                break;
            case "HW_Challenge":
                for (int i = 0; i < Fighters.Length; i++)
                {

                    GameObject All_GameObjects = Fighters[i] as GameObject;


                    All_GameObjects.GetComponent<FighterStats>().Weight_Classes();

                    if (All_GameObjects.GetComponent<FighterStats>().WeightClassString == "Heavyweight")
                    {
                        All_Avaible_In_This_Category.Add(Fighters[i] as GameObject);
                    }
                }



                for (int i = 0; i < All_Avaible_In_This_Category.Count; i++)
                {
                    if (ES2.Exists("ALL_MY_FIGHTERS.txt?tag=" + All_Avaible_In_This_Category[i].GetComponent<FighterStats>().Name) == true)
                    {

                        Debug.Log(ES2.Load<string>("ALL_MY_FIGHTERS.txt?tag=" + All_Avaible_In_This_Category[i].GetComponent<FighterStats>().Name));



                        YourFighters.Add(All_Avaible_In_This_Category[i]);
                    }
                }
                break;
            case "Rumble_Challenge":
                for (int i = 0; i < Fighters.Length; i++)
                {

                    // Rumble_Challenge skips the weight filter, so every loaded fighter is a
                    // candidate.
                    All_Avaible_In_This_Category.Add(Fighters[i] as GameObject);



                }

                for (int i = 0; i < All_Avaible_In_This_Category.Count; i++)
                {
                    if (ES2.Exists("ALL_MY_FIGHTERS.txt?tag=" + All_Avaible_In_This_Category[i].GetComponent<FighterStats>().Name) == true)
                    {

                        Debug.Log(ES2.Load<string>("ALL_MY_FIGHTERS.txt?tag=" + All_Avaible_In_This_Category[i].GetComponent<FighterStats>().Name));



                        YourFighters.Add(All_Avaible_In_This_Category[i]);
                    }
                }
                break;
            default:
                break;


        }

        Player1SwipeL();
    }

    /// <summary>
    /// Dresses a spawned fighter. Material 0 of the mesh gets skin, normal and specular textures,
    /// looked up by FighterStats names in Skins/, Normalmap/ and SpecularMap/. Hair, beard, gloves
    /// and shorts are handled only for the Base, BasePants or empty mesh names; other meshes keep
    /// just those three textures.
    /// </summary>
    void ChangeTextures(SkinnedMeshRenderer PlayerMesh, FighterStats Playerer_Script, GameObject PlayerGO)
    {



        PlayerMesh.materials[0].SetTexture("_DiffuseBase", Resources.Load("Skins/" + Playerer_Script.Name) as Texture);
        PlayerMesh.materials[0].SetTexture("_NormalMap", Resources.Load("Normalmap/" + Playerer_Script.NormalMap_Name) as Texture);
        PlayerMesh.materials[0].SetTexture("_Spec", Resources.Load("SpecularMap/" + Playerer_Script.SpecularMap_Name) as Texture);

        if (Playerer_Script.Prefab_MeshName == "Base" || Playerer_Script.Prefab_MeshName == string.Empty || Playerer_Script.Prefab_MeshName == "BasePants")
        {
            // Material index 1 receives the gloves texture, so these meshes must carry at least
            // two materials.
            PlayerMesh.materials[1].mainTexture = Resources.Load("Gloves/" + Playerer_Script.Gloves_Name) as Texture;
            

            // Hair and beard are existing children of the head bone that are switched on by exact
            // name match; a name that matches no child shows nothing.
            Transform Player1_Head = PlayerGO.transform.FindDeepChild("Bip001 Head");
            foreach (Transform Player1_Hair in Player1_Head)
            {
                if (Player1_Hair.name == Playerer_Script.Hair_Name)
                {
                    Player1_Hair.gameObject.SetActive(true);
                    // The tint is HairColorSetup, read after HairColorSwitch and ColorSwitchFunc
                    // have run; hair and beard get the same colour.
                    Playerer_Script.HairColorSwitch();
                    Playerer_Script.ColorSwitchFunc();
                    Player1_Hair.gameObject.GetComponent<MeshRenderer>().material.color = Playerer_Script.HairColorSetup;

                }
            }
            foreach (Transform Player1_Beard in Player1_Head)
            {
                if (Player1_Beard.name == Playerer_Script.Beard_Name)
                {
                    Player1_Beard.gameObject.SetActive(true);
                    Playerer_Script.HairColorSwitch();
                    Playerer_Script.ColorSwitchFunc();
                    Player1_Beard.gameObject.GetComponent<MeshRenderer>().material.color = Playerer_Script.HairColorSetup;
                }
            }

            // With pants on and a shorts name set, the Shorts child is removed, except on
            // BasePants where it stays; Destroy takes effect at the end of the frame.
            if (Playerer_Script.PantsBool == true && Playerer_Script.Shorts_Name != string.Empty && Playerer_Script.Prefab_MeshName != "BasePants")
            {

                Transform Player1_Shorts = PlayerGO.transform.FindDeepChild("Shorts");

                Destroy(Player1_Shorts.gameObject);

            }
            // Without pants, the Shorts child is kept and textured from Clothes/; with an empty
            // Shorts_Name neither branch runs and the prefab's shorts stay as they are.
            if (Playerer_Script.PantsBool == false && Playerer_Script.Shorts_Name != string.Empty)
            {

                Transform Player1_Shorts = PlayerGO.transform.FindDeepChild("Shorts");

                Player1_Shorts.GetComponent<SkinnedMeshRenderer>().materials[0].mainTexture = Resources.Load("Clothes/" + Playerer_Script.Shorts_Name) as Texture;


            }

            PlayerMesh.materials[0].mainTexture = Resources.Load("Gloves/" + Playerer_Script.Gloves_Name) as Texture;
        }
    }
    /// <summary>
    /// Shows YourFighters[Player1Counter]: it updates the stat texts and images, swaps the
    /// displayed model and records the choice. It returns at once when the list is empty, which
    /// also covers the -1 counter that a swipe leaves in that case.
    /// </summary>
    void CreatePlayer1()
    {
        if (YourFighters.Count == 0) return;
        Script_Prefab_Player1 = YourFighters[Player1Counter].GetComponent<FighterStats>();

        //Scale size
        float HeightScale = 0.16438356f * Script_Prefab_Player1.Height;
       
        // Only Y follows Height, scaled by a fixed factor; X and Z stay at 30.
        Player1GO.transform.localScale = new Vector3(30f,HeightScale,30f);

        Player1Health.text = Script_Prefab_Player1.Health.ToString();
        Player1Stamina.text = Script_Prefab_Player1.Stamina.ToString();
        Player1Power.text = Script_Prefab_Player1.Power.ToString();
        Player1Defence.text = Script_Prefab_Player1.Defense.ToString();
        Player1Speed.text = Script_Prefab_Player1.Speed.ToString();
        // Total strength is the plain sum of the five stats, e.g. 80 + 70 + 90 + 60 + 75 = 375.
        Player1TotalStrength.text = (Script_Prefab_Player1.Health + Script_Prefab_Player1.Stamina + Script_Prefab_Player1.Power + Script_Prefab_Player1.Defense + Script_Prefab_Player1.Speed).ToString();
        Player1Country.text = Script_Prefab_Player1.CountryName;

        // Fighting_Style() is called before FightinStyle_String is read, just as Weight_Classes()
        // is called below before WeightClassString is read.
        Script_Prefab_Player1.Fighting_Style();

        Player1Style.text = Script_Prefab_Player1.FightinStyle_String;

        // The name and surname labels are optional and skipped when unassigned; every other UI
        // reference used here must be set.
        if (Player1Name)
        {
            Player1Name.text = Script_Prefab_Player1.Name;
        }

        if (Player1SurName)
        {
            Player1SurName.text = Script_Prefab_Player1.Surname;
        }

        // Flag and weight icons are looked up by name under Resources/Flags and Resources/Weights;
        // a missing asset loads as null, leaving the image with no sprite.
        Player1FlagImage.sprite = Resources.Load<Sprite>("Flags/" + Script_Prefab_Player1.CountryName);

        Script_Prefab_Player1.Weight_Classes();

        Player1WeightClassImage.sprite = Resources.Load<Sprite>("Weights/" + Script_Prefab_Player1.WeightClassString);

        if (PreviousPlayer1GO)
        {
            Destroy(PreviousPlayer1GO);
        }

        // The model prefab comes from Resources/PrefabMeshes by Prefab_MeshName and is placed at
        // the anchor's position and rotation.
        GameObject Player1Instance = Instantiate(Resources.Load("PrefabMeshes/" + Script_Prefab_Player1.Prefab_MeshName, typeof(GameObject)),
            Player1GO.transform.position, Player1GO.transform.rotation) as GameObject;

       
       
        PreviousPlayer1GO = Player1Instance;



        // The instance must have a descendant named Mesh that carries a SkinnedMeshRenderer, or
        // texturing cannot proceed.
        Transform SkinnedMeshHolder = Player1Instance.transform.FindDeepChild("Mesh");



        
        ChangeTextures(SkinnedMeshHolder.GetComponent<SkinnedMeshRenderer>(), Script_Prefab_Player1, Player1Instance);


        //////////////////////////////////////////////////////////////////////////
        float BaseAspectRatioWidth = 16;
        float BaseAspectRatioHeight = 9;
        // The scale is tuned for 16:9 and multiplied by the ratio of the screen to that base: at
        // 1920x1080 it stays 30, and at 1024x768 it becomes 30 / 1.778 * 1.333 = 22.5.
        float BaseAspectRatio = BaseAspectRatioWidth / BaseAspectRatioHeight;
        
        
        float deviceRatio = (float)Screen.width / Screen.height;
        
        
        
        
        Player1Instance.transform.localScale = (new Vector3(30, 30, 30) / BaseAspectRatio) * deviceRatio;

        Player1Instance.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("SelectionAnimP1", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
        Player1Instance.GetComponent<Animator>().enabled = true;

        // SetParent keeps the world transform by default, so the scale set above holds as world
        // scale under the already scaled anchor.
        Player1Instance.transform.SetParent(Player1GO.transform);

        // Rebinding the anchor and toggling it off and on makes its Animator pick up the new child
        // hierarchy and start again.
        Player1GO.GetComponent<Animator>().Rebind();

        Player1GO.SetActive(false);
        Player1GO.SetActive(true);


        // The name is written through ObscuredPrefs under Player1 on every swipe, while the
        // mode-specific save waits for Save_Player_When_Click_On_Start.
        ObscuredPrefs.SetString("Player1", Script_Prefab_Player1.Name);
    }

    /// <summary>
    /// Steps back one fighter, wrapping from 0 to the last index: with three fighters, 0 becomes 2.
    /// </summary>
    public void Player1SwipeL()
    {
        Player1Counter--;

        if (Player1Counter < 0)
        {
            Player1Counter = YourFighters.Count - 1;
        }

        CreatePlayer1();
    }

    /// <summary>
    /// Steps forward one fighter, wrapping past the end: with three fighters, 2 becomes 0.
    /// </summary>
    public void Player1SwipeR()
    {
        Player1Counter++;

        if (Player1Counter > YourFighters.Count - 1)
        {
            Player1Counter = 0;
        }

        CreatePlayer1();
    }
}
