/*
 * Plays an ice, wood or iron sound when a particle hits an object with that exact name, unless
 * DataSave's b_SBGX flag is set.
 */
using UnityEngine;

public class underBoard : MonoBehaviour
{
	public AudioClip ice;

	public AudioClip wood;

	public AudioClip ironbox;

	public AudioSource iceaudio;

	public AudioSource woodaudio;

	public AudioSource ironboxaudio;

	private void Awake()
	{
		// Sources are created here, replacing any assigned in the inspector, one per clip so the
		// three sounds can overlap.
		iceaudio = base.gameObject.AddComponent<AudioSource>();
		iceaudio.clip = ice;
		iceaudio.playOnAwake = false;
		iceaudio.loop = false;
		woodaudio = base.gameObject.AddComponent<AudioSource>();
		woodaudio.clip = wood;
		woodaudio.playOnAwake = false;
		woodaudio.loop = false;
		ironboxaudio = base.gameObject.AddComponent<AudioSource>();
		ironboxaudio.clip = ironbox;
		ironboxaudio.playOnAwake = false;
		ironboxaudio.loop = false;
	}

	private void OnParticleCollision(GameObject other)
	{
		// A sound that is already playing is not restarted, so dense particle hits do not stack.
		if (other.name == "ice" && !iceaudio.isPlaying && !MonoSingleton<DataSave>.inst.b_SBGX)
		{
			iceaudio.Play();
		}
		if (other.name == "wood" && !woodaudio.isPlaying && !MonoSingleton<DataSave>.inst.b_SBGX)
		{
			woodaudio.Play();
		}
		if (other.name == "Iron" && !ironboxaudio.isPlaying && !MonoSingleton<DataSave>.inst.b_SBGX)
		{
			ironboxaudio.Play();
		}
	}
}
