/*
 * On enable, rotates the object about Z to m_Rotate degrees over m_Time, looping back and forth
 * when Pingpong is set. Disabling cancels the tween and restores the rotation saved at enable.
 */
using UnityEngine;

public class RotateTween : MonoBehaviour {
	public float m_Rotate = 0.0f;
	public float m_Time = 1.0f;
	public LeanTweenType m_EaseType = LeanTweenType.easeInOutQuad;
	public bool Pingpong = true;
	public bool TimeStop;
	private Quaternion OriRotate;

	void OnEnable()
	{
		OriRotate = transform.localRotation;
		if(!Pingpong)
		{
			if(!TimeStop)
			{
				LeanTween.rotateZ(gameObject, m_Rotate, m_Time).setEase(m_EaseType);
			}
			else
			{
				// TimeStop runs the tween on real time, so Time.timeScale does not affect it.
				LeanTween.rotateZ(gameObject, m_Rotate, m_Time).setEase(m_EaseType).setUseEstimatedTime(true);
			}
		}
		else
		{
			if(!TimeStop)
			{
				LeanTween.rotateZ(gameObject, m_Rotate, m_Time).setEase(m_EaseType).setLoopPingPong();
			}
			else
			{
				LeanTween.rotateZ(gameObject, m_Rotate, m_Time).setEase(m_EaseType).setLoopPingPong().setUseEstimatedTime(true);
			}
		}
	}

	void OnDisable()
	{
		LeanTween.cancel(gameObject);
		transform.localRotation = OriRotate;
	}

}
