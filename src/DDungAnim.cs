using UnityEngine;
using System.Collections;

// 게임 화면의 뚱 캐릭터 애니메이션
public class DDungAnim : MonoSingleton<DDungAnim>
{
	public bool AnimPlaying = false;

	// 실패했을 때의 목소리
	public AudioSource audioMisingSource;

	private tk2dSpriteAnimator cAnimator_;

	void Awake()
	{
		cAnimator_ = GetComponent<tk2dSpriteAnimator>();
	}

	public void DNomal()
	{
		StopCoroutine("DGood");
		AnimPlaying = false;
		cAnimator_.Play("DNomal");
	}

	// 성공/실패 동작은 DNomal 로 돌아갈 때까지 유지함
	public void DSuccess()
	{
		StopCoroutine("DGood");
		AnimPlaying = true;
		cAnimator_.Play("DSuccess");
	}

	public void DFail()
	{
		StopCoroutine("DGood");
		AnimPlaying = true;
		cAnimator_.Play("DFail");
		if (!MonoSingleton<DataSave>.inst.b_SBGX)
		{
			audioMisingSource.Play();
		}
	}

	// 목표 블록을 모을 때 잠깐 기뻐함
	IEnumerator DGood()
	{
		AnimPlaying = true;
		cAnimator_.Play("DGood");
		yield return new WaitForSeconds(1.0f);
		cAnimator_.Play("DNomal");
		AnimPlaying = false;
	}
}
