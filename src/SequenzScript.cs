/*
 * Loads every asset in the Fight Seq resources folder as a texture and shows them once, in list
 * order, as the main texture of SquenceMaterial, one every 0.05 seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SequenzScript : MonoBehaviour
{
    public Material SquenceMaterial;
    public List<Texture> Sequenz = new List<Texture>();
    private int SequenzCounter = 0;

    void Start()
    {
        Object[] SearchTextures = Resources.LoadAll("Fight Seq");
        for (int i = 0; i < SearchTextures.Length; i++)
        {
            Sequenz.Add(SearchTextures[i] as Texture);
        }
        StartCoroutine(StartSequenz());
    }
    IEnumerator StartSequenz()
    {
        yield return new WaitForSeconds(0.05f);
        SquenceMaterial.mainTexture = Sequenz[SequenzCounter];
        SequenzCounter++;
        if (SequenzCounter < Sequenz.Count)
        {
        // Each frame starts a fresh coroutine; once the counter passes the last index the chain
        // ends and the final texture stays.
        StartCoroutine(StartSequenz());
        }
        else yield break;
    }
}
