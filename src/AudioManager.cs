/*
 * Stops each assigned audio source that is currently playing; sources already stopped are skipped.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public AudioSource[] sources;
    public void StopBadNoise()
    {
        for (int i = 0; i < sources.Length; i++)
        {
            if (sources[i].isPlaying)
            {
                sources[i].Stop();
            }
        }
    }
}
