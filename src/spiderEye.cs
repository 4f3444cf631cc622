/*
 * Blinks an animated eye: while enabled, it loops playing the animation and shows it for 1 s, then
 * hides it for a random 1–2 s.
 */
using UnityEngine;
using System.Collections;

public class spiderEye : MonoBehaviour {
    public tk2dSpriteAnimator Anim_Eye;
    Renderer r_Eye;


	void Start () {

	}
	
	void OnEnable()
	{
        r_Eye = Anim_Eye.GetComponent<Renderer>();
        // Started by name so that OnDisable can stop it by the same name.
        StartCoroutine("EyeEvent");
	}

	void OnDisable()
	{
        StopCoroutine("EyeEvent");
	}


    IEnumerator EyeEvent()
    {
        while (true)
        {
            Anim_Eye.Play();
            r_Eye.renderer.enabled = true;
            yield return new WaitForSeconds(1F);
            r_Eye.renderer.enabled = false;

            yield return new WaitForSeconds(Random.Range(1F, 2F));
        }
    }
	
}
