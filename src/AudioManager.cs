/*
 * Plays sound clips loaded by numeric id from Resources/audio through one AudioSource, which the
 * lazily made shared instance creates on its own GameObject.
 */
using UnityEngine;

public class AudioManager
{
    private static AudioManager instance;
    public AudioSource audioSource = new GameObject("AudioManager").AddComponent<AudioSource>();

    public static AudioManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new AudioManager();
            }
            return instance;
        }
    }

    public void PlayAudio(int id)
    {
        // Each call swaps the clip before Play, so a sound still playing is cut off by the next
        // one.
        audioSource.clip = Resources.Load<AudioClip>("audio/" + id);
        audioSource.Play();
    }
}
