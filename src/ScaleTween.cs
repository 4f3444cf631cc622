/*
 * On enable, scales the object uniformly to m_Scale over m_Time with the chosen easing, looping
 * back and forth when Pingpong is set. Disabling cancels the tween and restores the scale saved at
 * enable.
 */
using UnityEngine;

public class ScaleTween : MonoBehaviour {
	public float m_Scale = 1.0f;
	public float m_Time = 1.0f;
	public LeanTweenType m_EaseType = LeanTweenType.easeInOutQuad;
	public bool Pingpong = true;
	public bool TimeStop;
	private Vector3 OriScale;
	
	void OnEnable()
	{
		OriScale = transform.localScale;
		if(Pingpong)
		{
			if(!TimeStop)
			{
				// Vector3.one times m_Scale gives equal x, y and z, so 1.5 yields (1.5, 1.5, 1.5).
				LeanTween.scale(gameObject, Vector3.one* m_Scale, m_Time).setEase(m_EaseType).setLoopPingPong();
			}
			else
			{
				LeanTween.scale(gameObject, Vector3.one* m_Scale, m_Time).setEase(m_EaseType).setLoopPingPong().setUseEstimatedTime(true);
			}
		}
		else
		{
			if(!TimeStop)
			{
				LeanTween.scale(gameObject, Vector3.one* m_Scale, m_Time).setEase(m_EaseType);
			}
			else
			{
				LeanTween.scale(gameObject, Vector3.one* m_Scale, m_Time).setEase(m_EaseType).setUseEstimatedTime(true);
			}
		}
	}

	void OnDisable()
	{
		LeanTween.cancel(gameObject);
		transform.localScale = OriScale;
	}
}
