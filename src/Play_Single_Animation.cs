/*
 * Plays the named state on this object's Animator when called.
 */
using UnityEngine;

public class Play_Single_Animation : MonoBehaviour
{
    public void Play_Animation(string AnimatonName)
    {
        this.GetComponent<Animator>().Play(AnimatonName);
    }
}
