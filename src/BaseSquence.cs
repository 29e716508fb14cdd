/*
 * Plays a flipbook on a material. Every asset in the named Resources folder is loaded, then each
 * is set in turn as the main texture, 0.05 s apart, stopping on the last one.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BaseSquence : MonoBehaviour {

	public Material SquenceMaterial;

	public string SequenceFolder_String;
	public List<Texture> Sequenz = new List<Texture>();
	int SequenzCounter;

	void Start(){

		Object[] images;  
		images = Resources.LoadAll(SequenceFolder_String);  
		for(int x=0; x<images.Length; x++)  
		{  
			Sequenz.Add(images[x] as  Texture);  
		}  


		StartCoroutine(StartSequenz());

	}
	
	IEnumerator StartSequenz(){
		
		yield return new WaitForSeconds(0.05f);
		
		SquenceMaterial.mainTexture=Sequenz[SequenzCounter];
		SequenzCounter++;
		if(SequenzCounter < Sequenz.Count){
			StartCoroutine(StartSequenz());
		}
	}
	
}
