/*
 * Makes one melee strike count once against the opponent's body. Unity calls the trigger callbacks
 * on contact. If HitCheckBool is armed and the other collider has the opponent's tag, the hit
 * calls otherHealthScript.GetLife2. It then clears the flag, sets InputScript.HittedEnemyBool,
 * calls GotHitted2 and deactivates this object.
 */
using UnityEngine;

public class HitScript : MonoBehaviour
{
    public InputScript InputScript;
    /// <summary>
    /// Arming flag, set elsewhere: a hit only counts while it is true, and each counted hit clears
    /// it.
    /// </summary>
    public bool HitCheckBool;
    public AudioSource AudioSource;
    public HealthScript otherHealthScript;
    public bool AI_Bool;






    private void OnTriggerEnter(Collider other)
    {

        // AI_Bool picks which tag is the opponent: false targets BodyP2, true targets BodyP1.
        if (!AI_Bool)
        {
            if (other.gameObject.CompareTag("BodyP2"))
            {
                if (HitCheckBool)
                {
                    otherHealthScript.GetLife2();

                    HitCheckBool = false;
                    InputScript.HittedEnemyBool = true;
                    InputScript.GotHitted2();
                    // Deactivating stops further trigger callbacks from this collider until it is
                    // enabled again.
                    this.gameObject.SetActive(false);

                }
            }
        }
        else
        {
            if (other.gameObject.CompareTag("BodyP1"))
            {
                if (HitCheckBool)
                {
                    otherHealthScript.GetLife2();

                    HitCheckBool = false;
                    InputScript.HittedEnemyBool = true;
                    InputScript.GotHitted2();
                    this.gameObject.SetActive(false);
                }
            }
        }
    }


    /// <summary>
    /// Repeats the enter logic each physics step while touching, so a collider already overlapping
    /// the body when HitCheckBool turns true still lands one hit.
    /// </summary>
    private void OnTriggerStay(Collider other)
    {

        if (!AI_Bool)
        {
            if (other.gameObject.CompareTag("BodyP2"))
            {
                if (HitCheckBool)
                {
                    otherHealthScript.GetLife2();

                    HitCheckBool = false;
                    InputScript.HittedEnemyBool = true;
					 InputScript.GotHitted2();
                     this.gameObject.SetActive(false);

                }
            }
        }
        else
        {
            if (other.gameObject.CompareTag("BodyP1"))
            {
                if (HitCheckBool)
                {
                    otherHealthScript.GetLife2();

                    HitCheckBool = false;
                    InputScript.HittedEnemyBool = true;
					 InputScript.GotHitted2();
                     this.gameObject.SetActive(false);
                }
            }
        }
    }

 




}
