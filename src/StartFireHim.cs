/*
 * When an object tagged PlayerTriggerCollider first enters this trigger, the BoxCollider is turned
 * off, ToFireGO is spawned as that object's child at LocalFirePos, its Animator is switched to a
 * KO state and every FireGO particle system is started. NoMoreAction blocks any later entry.
 */
using UnityEngine;

public class StartFireHim : MonoBehaviour 
{

  public GameObject ToFireGO;

  public GameObject[] FireGO;

  private GameObject SpawnFireGO;

  void Start () 
  {
    // Offset relative to the entering object, applied after parenting.
    LocalFirePos = new Vector3(-0.045f,0.797f,0.027f);
  }

    private void OnTriggerEnter(Collider other) 
    {

        if (!NoMoreAction)
        {
            if (other.gameObject.CompareTag ("PlayerTriggerCollider"))
            {
                // Disabling the collider and setting NoMoreAction both keep later entries from
                // firing again.
                GetComponent<BoxCollider>().enabled=false;
                Debug.Log(other.gameObject.name);
                OpponentGO = other.gameObject;

            SpawnFireGO = Instantiate(ToFireGO,other.transform.position,other.transform.rotation) as GameObject;

            SpawnFireGO.transform.parent = other.transform;
            SpawnFireGO.transform.localPosition = LocalFirePos;

            // The Animator must sit on the entering collider object itself; it gets Attack 0,
            // Passiv 0 and KO 10.
            OpponentGO.gameObject.GetComponent<Animator>().SetInteger("Attack",0);
                OpponentGO.gameObject.GetComponent<Animator>().SetInteger("Passiv",0);
                OpponentGO.gameObject.GetComponent<Animator>().SetInteger("KO",10);

                    for (int i = 0 ; i < FireGO.Length; i++)
                    {
                            FireGO[i].SetActive(true);
                            FireGO[i].GetComponent<ParticleSystem>().Play();
                    }

                NoMoreAction = true;
            }
        }
    }

     private Vector3 LocalFirePos;
     private GameObject OpponentGO;
     private bool NoMoreAction;

     public GameObject SoundGO;
}
