/*
 * Keeps its awakened instance static and plays clips through its object's AudioSource.
 */
using UnityEngine;

public class SoundPlayer : MonoBehaviour {

    public static SoundPlayer Instance;

    void Awake(){
        Instance = this;
    }

    public void PlaySound(AudioClip clip)
    {
        GetComponent<AudioSource>().PlayOneShot(clip);
    }
}
