/*
 * On enable, scales the object to the per-axis vector m_Scale over m_Time, looping back and forth
 * when Pingpong is set, and TimeStop switches the tween to real time. Disabling cancels the tween
 * and restores the scale saved at enable.
 */
using UnityEngine;

public class VScaleTween : MonoBehaviour {
	public Vector3 m_Scale = Vector3.one;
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
				LeanTween.scale(gameObject, m_Scale, m_Time).setEase(m_EaseType).setLoopPingPong();
			}
			else
			{
				LeanTween.scale(gameObject, m_Scale, m_Time).setEase(m_EaseType).setLoopPingPong().setUseEstimatedTime(true);
			}
		}
		else
		{
			if(!TimeStop)
			{
				LeanTween.scale(gameObject, m_Scale, m_Time).setEase(m_EaseType);
			}
			else
			{
				LeanTween.scale(gameObject, m_Scale, m_Time).setEase(m_EaseType).setUseEstimatedTime(true);
			}
		}
	}
	
	void OnDisable()
	{
		LeanTween.cancel(gameObject);
		transform.localScale = OriScale;
	}
}
