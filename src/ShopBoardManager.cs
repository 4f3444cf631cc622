/*
 * Drives a staged animation on a board sprite for the shop selected in DataSave. GameFixStore
 * reads that shop's ShopOpenCount (0 to 3) and steps NextShop's frame from b00(count+1) up to
 * b005, while FixObject hops between points, Dust spawns at each hop and runwayParticle bursts
 * close the sequence. OnEnable only reacts to a count of 0, jumping the sprite to b005, and
 * OnDisable hides the buoy. Sound comes from fixaudio and FixAudioPlay or inline calls, all
 * skipped while DataSave.inst.b_SBGX is true. The count is only read here, never written.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Needs an AudioSource on the same object, since every clip plays through the component's audio
/// property; fixaudioclip needs at least two entries because fixaudio indexes 0 and 1.
/// </summary>
public class ShopBoardManager : MonoBehaviour
{
	/// <summary>
	/// Frames named b001 to b005 mark the stages; b005 is the end frame that every path in
	/// GameFixStore and OnEnable reaches.
	/// </summary>
	public tk2dSprite NextShop;
	/// <summary>
	/// Shown only during the first stage of case 0; hidden by OnDisable, by that same case once it
	/// reaches b002, and by OnEnable outside the Store scene when the count is 0.
	/// </summary>
	public GameObject buoy;
	/// <summary>
	/// Positioned by localPosition and LeanTween during the hits and hidden when a sequence ends;
	/// Dust spawns at its world position.
	/// </summary>
	public GameObject FixObject;
	public GameObject Dust;
	public AudioClip[] fixaudioclip;
	public AudioClip upgradeAudio;
	public AudioClip rankAudio;
	public AudioClip Click;
	/// <summary>
	/// If the object is deactivated mid-sequence, the coroutine stops before case 0 can hide the
	/// buoy itself, so this keeps it from staying visible.
	/// </summary>
	private void OnDisable()
	{
		buoy.SetActive(false);
	}
	private void OnEnable()
	{
		// Both branches act only on a count of 0; in the Store scene the buoy is left as it is,
		// elsewhere it is also hidden. Any other count leaves the sprite unchanged.
		if (Application.loadedLevelName == "Store")
		{
			// SelectShop must be a valid index into ShopInfo, here and in GameFixStore.
			if (DataSave.inst.ShopInfo[DataSave.inst.SelectShop].ShopOpenCount == 0)
			{
				NextShop.spriteId = NextShop.GetSpriteIdByName("b005");
			}
		}
		else if (DataSave.inst.ShopInfo[DataSave.inst.SelectShop].ShopOpenCount == 0)
		{
			buoy.SetActive(false);
			NextShop.spriteId = NextShop.GetSpriteIdByName("b005");
		}
	}
	/// <summary>
	/// Alternates clip 0 and clip 1, four plays 0.15 s apart, so one run lasts 0.45 s, the same as
	/// the spacing of hits within a stage (0.3 s dust wait plus 0.15 s tween wait). It is started
	/// by name, so renaming it breaks those calls at run time, not at compile time.
	/// </summary>
	private IEnumerator fixaudio()
	{
		// Checked once at start, so changing the flag mid-run does not stop the remaining clips.
		if (!DataSave.inst.b_SBGX)
		{
			audio.PlayOneShot(fixaudioclip[0]);
			yield return new WaitForSeconds(0.15f);
			audio.PlayOneShot(fixaudioclip[1]);
			yield return new WaitForSeconds(0.15f);
			audio.PlayOneShot(fixaudioclip[0]);
			yield return new WaitForSeconds(0.15f);
			audio.PlayOneShot(fixaudioclip[1]);
		}
	}
	/// <summary>
	/// Marks each stage change in case 0; cases 1 to 3 play the same clip inline behind the same
	/// check.
	/// </summary>
	private void FixAudioPlay()
	{
		if (!DataSave.inst.b_SBGX)
		{
			audio.PlayOneShot(upgradeAudio);
		}
	}
	/// <summary>
	/// Must be run through StartCoroutine. A count n starts at frame b00(n+1) and runs 4 - n stages
	/// of three hits each, so case 0 runs 12 hits and case 3 runs three. Counts outside 0 to 3
	/// match no case and the coroutine ends at once with the sprite untouched. Case 3 lasts 1.6 s:
	/// 0.1 + 0.3 + 0.15 + 0.3 + 0.15 + 0.3 + 0.3.
	/// </summary>
	public IEnumerator GameFixStore()
	{
		// Read once on entry; a count changed while the sequence runs does not switch paths.
		switch (DataSave.inst.ShopInfo[DataSave.inst.SelectShop].ShopOpenCount)
		{
		case 0:
		{
			buoy.SetActive(true);
			NextShop.spriteId = NextShop.GetSpriteIdByName("b001");
			// Lets the start frame show before the first hit.
			yield return new WaitForSeconds(0.1f);
			StartCoroutine("fixaudio");
			// Positioned before activation so the object does not appear at a stale position for a
			// frame.
			FixObject.transform.localPosition = new Vector3(-1.5f, 2.5f, -5f);
			FixObject.SetActive(true);
			// Uses the world position, so the dust lands wherever the previous tween left
			// FixObject.
			UnityEngine.Object.Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3f, -5f), 0.15f);
			// The wait equals the tween length so the next Dust spawns at the tween's end point.
			yield return new WaitForSeconds(0.15f);
			StartCoroutine("fixaudio");
			UnityEngine.Object.Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			LeanTween.moveLocal(FixObject, new Vector3(0f, 1f, -5f), 0.15f);
			yield return new WaitForSeconds(0.15f);
			StartCoroutine("fixaudio");
			UnityEngine.Object.Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			LeanTween.moveLocal(FixObject, new Vector3(-1.5f, 2.5f, -5f), 0.15f);
			yield return new WaitForSeconds(0.15f);
			FixAudioPlay();
			buoy.SetActive(false);
			NextShop.spriteId = NextShop.GetSpriteIdByName("b002");
			StartCoroutine("fixaudio");
			UnityEngine.Object.Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3f, -5f), 0.15f);
			yield return new WaitForSeconds(0.15f);
			StartCoroutine("fixaudio");
			// Sets the point the preceding tween targeted, so the dust below spawns there whatever
			// the tween's progress.
			FixObject.transform.localPosition = new Vector3(1.2f, 3f, -5f);
			UnityEngine.Object.Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			LeanTween.moveLocal(FixObject, new Vector3(0f, 1f, -5f), 0.15f);
			yield return new WaitForSeconds(0.15f);
			StartCoroutine("fixaudio");
			UnityEngine.Object.Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			LeanTween.moveLocal(FixObject, new Vector3(-1.5f, 3f, -5f), 0.15f);
			yield return new WaitForSeconds(0.15f);
			FixAudioPlay();
			NextShop.spriteId = NextShop.GetSpriteIdByName("b003");
			StartCoroutine("fixaudio");
			UnityEngine.Object.Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3f, -5f), 0.15f);
			yield return new WaitForSeconds(0.15f);
			StartCoroutine("fixaudio");
			UnityEngine.Object.Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			LeanTween.moveLocal(FixObject, new Vector3(0f, 1f, -5f), 0.15f);
			yield return new WaitForSeconds(0.15f);
			StartCoroutine("fixaudio");
			UnityEngine.Object.Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			LeanTween.moveLocal(FixObject, new Vector3(-1.4f, 2.6f, -5f), 0.15f);
			yield return new WaitForSeconds(0.15f);
			FixAudioPlay();
			NextShop.spriteId = NextShop.GetSpriteIdByName("b004");
			StartCoroutine("fixaudio");
			UnityEngine.Object.Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3f, -5f), 0.15f);
			yield return new WaitForSeconds(0.15f);
			StartCoroutine("fixaudio");
			UnityEngine.Object.Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			LeanTween.moveLocal(FixObject, new Vector3(0f, 1f, -5f), 0.15f);
			yield return new WaitForSeconds(0.15f);
			StartCoroutine("fixaudio");
			UnityEngine.Object.Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			FixObject.SetActive(false);
			// Four runwayParticle instances are loaded from Resources by name, two now and two 0.3
			// s later, placed from NextShop's position through pYZ; a missing asset makes
			// Instantiate fail.
			UnityEngine.Object.Instantiate(Resources.Load("runwayParticle"), NextShop.transform.position.pYZ(5f, -10f), Quaternion.identity);
			UnityEngine.Object.Instantiate(Resources.Load("runwayParticle"), NextShop.transform.position.pYZ(1f, -10f), Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			UnityEngine.Object.Instantiate(Resources.Load("runwayParticle"), NextShop.transform.position.pYZ(4f, -10f), Quaternion.identity);
			UnityEngine.Object.Instantiate(Resources.Load("runwayParticle"), NextShop.transform.position.pYZ(2f, -10f), Quaternion.identity);
			FixAudioPlay();
			if (!DataSave.inst.b_SBGX)
			{
				audio.PlayOneShot(rankAudio);
			}
			// The final 0.3 s wait lets the effects begin before the coroutine ends, which is when
			// a caller yielding on it resumes.
			NextShop.spriteId = NextShop.GetSpriteIdByName("b005");
			yield return new WaitForSeconds(0.3f);
			break;
		}
		// Skips the first stage and the buoy, and snaps FixObject back to its start point at each
		// stage rather than tweening it back as case 0 does.
		case 1:
			NextShop.spriteId = NextShop.GetSpriteIdByName("b002");
			yield return new WaitForSeconds(0.1f);
			FixObject.transform.localPosition = new Vector3(-1.5f, 2.5f, -5f);
			FixObject.SetActive(true);
			StartCoroutine("fixaudio");
			UnityEngine.Object.Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3f, -5f), 0.15f);
			yield return new WaitForSeconds(0.15f);
			StartCoroutine("fixaudio");
			UnityEngine.Object.Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			LeanTween.moveLocal(FixObject, new Vector3(0f, 1f, -5f), 0.15f);
			yield return new WaitForSeconds(0.15f);
			StartCoroutine("fixaudio");
			UnityEngine.Object.Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			// Same guard FixAudioPlay uses, written inline.
			if (!DataSave.inst.b_SBGX)
			{
				audio.PlayOneShot(upgradeAudio);
			}
			NextShop.spriteId = NextShop.GetSpriteIdByName("b003");
			StartCoroutine("fixaudio");
			FixObject.transform.localPosition = new Vector3(-1.5f, 2.5f, -5f);
			UnityEngine.Object.Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3f, -5f), 0.15f);
			yield return new WaitForSeconds(0.15f);
			StartCoroutine("fixaudio");
			UnityEngine.Object.Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			LeanTween.moveLocal(FixObject, new Vector3(0f, 1f, -5f), 0.15f);
			yield return new WaitForSeconds(0.15f);
			StartCoroutine("fixaudio");
			UnityEngine.Object.Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			if (!DataSave.inst.b_SBGX)
			{
				audio.PlayOneShot(upgradeAudio);
			}
			NextShop.spriteId = NextShop.GetSpriteIdByName("b004");
			StartCoroutine("fixaudio");
			FixObject.transform.localPosition = new Vector3(-1.5f, 2.5f, -5f);
			UnityEngine.Object.Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3f, -5f), 0.15f);
			yield return new WaitForSeconds(0.15f);
			StartCoroutine("fixaudio");
			UnityEngine.Object.Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			LeanTween.moveLocal(FixObject, new Vector3(0f, 1f, -5f), 0.15f);
			yield return new WaitForSeconds(0.15f);
			StartCoroutine("fixaudio");
			UnityEngine.Object.Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			// Hides the object before the closing burst, which plays both clips together and
			// spawns only two particles, against four in case 0.
			FixObject.SetActive(false);
			if (!DataSave.inst.b_SBGX)
			{
				audio.PlayOneShot(upgradeAudio);
				audio.PlayOneShot(rankAudio);
			}
			UnityEngine.Object.Instantiate(Resources.Load("runwayParticle"), NextShop.transform.position.pYZ(5f, -10f), Quaternion.identity);
			UnityEngine.Object.Instantiate(Resources.Load("runwayParticle"), NextShop.transform.position.pYZ(1f, -10f), Quaternion.identity);
			NextShop.spriteId = NextShop.GetSpriteIdByName("b005");
			yield return new WaitForSeconds(0.3f);
			break;
		// Repeats the last two stages of case 1, starting from b003.
		case 2:
			NextShop.spriteId = NextShop.GetSpriteIdByName("b003");
			yield return new WaitForSeconds(0.1f);
			StartCoroutine("fixaudio");
			FixObject.transform.localPosition = new Vector3(-1.5f, 2.5f, -5f);
			FixObject.SetActive(true);
			UnityEngine.Object.Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3f, -5f), 0.15f);
			yield return new WaitForSeconds(0.15f);
			StartCoroutine("fixaudio");
			UnityEngine.Object.Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			LeanTween.moveLocal(FixObject, new Vector3(0f, 1f, -5f), 0.15f);
			yield return new WaitForSeconds(0.15f);
			StartCoroutine("fixaudio");
			UnityEngine.Object.Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			if (!DataSave.inst.b_SBGX)
			{
				audio.PlayOneShot(upgradeAudio);
			}
			NextShop.spriteId = NextShop.GetSpriteIdByName("b004");
			StartCoroutine("fixaudio");
			FixObject.transform.localPosition = new Vector3(-1.5f, 2.5f, -5f);
			UnityEngine.Object.Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			LeanTween.moveLocal(FixObject, new Vector3(1.2f, 3f, -5f), 0.15f);
			yield return new WaitForSeconds(0.15f);
			StartCoroutine("fixaudio");
			UnityEngine.Object.Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			LeanTween.moveLocal(FixObject, new Vector3(0f, 1f, -5f), 0.15f);
			yield return new WaitForSeconds(0.15f);
			StartCoroutine("fixaudio");
			UnityEngine.Object.Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			FixObject.SetActive(false);
			if (!DataSave.inst.b_SBGX)
			{
				audio.PlayOneShot(upgradeAudio);
				audio.PlayOneShot(rankAudio);
			}
			UnityEngine.Object.Instantiate(Resources.Load("runwayParticle"), NextShop.transform.position.pYZ(5f, -10f), Quaternion.identity);
			UnityEngine.Object.Instantiate(Resources.Load("runwayParticle"), NextShop.transform.position.pYZ(1f, -10f), Quaternion.identity);
			NextShop.spriteId = NextShop.GetSpriteIdByName("b005");
			yield return new WaitForSeconds(0.3f);
			break;
		// Runs one stage with FixObject at y from -0.5 down to -2 instead of around 1 to 3, and
		// passes 2 and -2 as the first pYZ arguments rather than 5 and 1.
		case 3:
			NextShop.spriteId = NextShop.GetSpriteIdByName("b004");
			yield return new WaitForSeconds(0.1f);
			StartCoroutine("fixaudio");
			FixObject.transform.localPosition = new Vector3(-1.5f, -0.5f, -5f);
			FixObject.SetActive(true);
			UnityEngine.Object.Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			LeanTween.moveLocal(FixObject, new Vector3(1.2f, 0f, -5f), 0.15f);
			yield return new WaitForSeconds(0.15f);
			StartCoroutine("fixaudio");
			UnityEngine.Object.Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			LeanTween.moveLocal(FixObject, new Vector3(0f, -2f, -5f), 0.15f);
			yield return new WaitForSeconds(0.15f);
			StartCoroutine("fixaudio");
			UnityEngine.Object.Instantiate(Dust, FixObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			FixObject.SetActive(false);
			if (!DataSave.inst.b_SBGX)
			{
				// Rank then upgrade, the reverse of cases 1 and 2; PlayOneShot overlaps them, so
				// both sound together.
				audio.PlayOneShot(rankAudio);
				audio.PlayOneShot(upgradeAudio);
			}
			UnityEngine.Object.Instantiate(Resources.Load("runwayParticle"), NextShop.transform.position.pYZ(2f, -10f), Quaternion.identity);
			UnityEngine.Object.Instantiate(Resources.Load("runwayParticle"), NextShop.transform.position.pYZ(-2f, -10f), Quaternion.identity);
			NextShop.spriteId = NextShop.GetSpriteIdByName("b005");
			yield return new WaitForSeconds(0.3f);
			break;
		}
	}
}
