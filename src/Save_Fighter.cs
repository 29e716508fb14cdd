/*
 * On start, finds each fighter prefab under the Fighters resources folder whose FighterStats name
 * appears in the starting list. It saves that name with Easy Save to ALL_MY_FIGHTERS.txt.
 */
using UnityEngine;
using System.Collections.Generic;

public class Save_Fighter : MonoBehaviour
{
    public List<string> All_Your_Fighters_ON_Start = new List<string>();

    public GameObject Player1_Test_GO;
    public string Test;


    void Start()
    {
        Object[] FightersLoad = Resources.LoadAll("Fighters");
        for (int i = 0; i < FightersLoad.Length; i++)
        {
            GameObject SearchFighters = FightersLoad[i] as GameObject;

            for (int j = 0; j < All_Your_Fighters_ON_Start.Count; j++)
            {
                if (SearchFighters.GetComponent<FighterStats>().Name == All_Your_Fighters_ON_Start[j])
                {
                    // The name is both the saved value and the tag, so each starting fighter gets
                    // its own entry; a name listed twice just rewrites the same entry.
                    ES2.Save(SearchFighters.GetComponent<FighterStats>().Name, "ALL_MY_FIGHTERS.txt" + "?tag=" + SearchFighters.GetComponent<FighterStats>().Name);
                }
            }
        }
    }

    void Check_Type_And_Load()
    {
    }

}
