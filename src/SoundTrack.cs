/*
 * Keeps one soundtrack object across scene loads: the first instance persists, and later
 * duplicates destroy their GameObject.
 */
using UnityEngine;

public class SoundTrack : MonoBehaviour
{
    private static SoundTrack instance;
    private void Awake()
    {
        if (null == instance)
        {
            DontDestroyOnLoad(this);

            instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
