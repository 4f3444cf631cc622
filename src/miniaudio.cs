/*
 * Plays miniclip once, 0.5 to 1 second after each enable, unless DataSave's b_SBGX flag is set.
 */
using UnityEngine;

public class miniaudio : MonoBehaviour
{
    public AudioClip miniclip;

    void Start()
    {

    }

    void OnEnable()
    {
        Invoke("audioEvent", UnityEngine.Random.Range(0.5f, 1.0f));
    }

    void audioEvent()
    {
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
            audio.PlayOneShot(miniclip);
    }
}
