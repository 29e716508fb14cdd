/*
 * Every Interval seconds rolls a random chance to show the ground button; nothing here hides it
 * again.
 */
using UnityEngine;

public class RandomGround : MonoBehaviour {

    float RandomTimer;
    public float Interval;
    public float RandomRangePercentage;
    public GameObject GroundBtnGO;

    // Use this for initialization
    void Start () {
	
	}

    void Update()
    {
        RandomTimer += Time.deltaTime;
        if (RandomTimer > Interval)
        {
            // Values run 1 to just under 100 in steps of 0.001; RandomRangePercentage 25 shows the
            // button about a quarter of the time.
            float FloatRandom = Random.Range(1000, 100000);
            FloatRandom /= 1000;
            if (FloatRandom < RandomRangePercentage)
            {
                GroundBtnGO.SetActive(true);
            }     
            RandomTimer = 0.0f;
        }
    }
}
