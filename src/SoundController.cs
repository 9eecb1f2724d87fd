/*
 * Plays one-shot clips through its object's AudioSource, found through Instance.
 */
using UnityEngine;

public class SoundController : SingletonMonoBehaviour<SoundController>
{
    // Plays a sound effect
    public void PlaySE(AudioClip clip)
    {
        GetComponent<AudioSource>().PlayOneShot(clip);
    }
}
