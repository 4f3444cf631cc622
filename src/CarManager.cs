using UnityEngine;
using System.Collections;

// 룰렛 자동차: 팝업을 닫으면 화면 밖으로 달려 나감
public class CarManager : MonoSingleton<CarManager>
{
	public float fRunDistance = 40f;
	public float fRunTime = 1.5f;

	public IEnumerator CarRunaway()
	{
		LeanTween.moveLocalX(gameObject, transform.localPosition.x + fRunDistance, fRunTime).setEase(LeanTweenType.easeInSine);
		yield return new WaitForSeconds(fRunTime);
	}
}
