/*
 * On enable, moves the object from its local position to m_Pos over m_Time with the chosen easing,
 * after m_delay seconds if that is set, and loops back and forth when pingpong is set. On disable,
 * it cancels the tween and snaps back to the position recorded at enable, so every enable starts
 * from the same point.
 */
using UnityEngine;

public class MoveTween : MonoBehaviour {
	public Vector3 m_Pos = Vector3.zero;
	public float m_Time = 1.0f;
	public LeanTweenType m_EaseType = LeanTweenType.easeInOutQuad;
	public float m_delay;
	public bool pingpong;
	private Vector3 OriPos;
	public bool TimeStop;

	void OnEnable()
	{
		// Plays the attached AudioSource, if there is one, unless DataSave's b_SBGX is set.
		if(!MonoSingleton<DataSave>.inst.b_SBGX && audio != null)
		{
			audio.Play();
		}
		OriPos = transform.localPosition;
		if(!pingpong)
		{
			if(m_delay!= 0 )
			{
				if(!TimeStop)
				{
					LeanTween.moveLocal(gameObject, m_Pos, m_Time).setEase(m_EaseType).setDelay(m_delay);
				}
				else
				{
					// TimeStop makes the tween run on real time, so it keeps moving while
					// Time.timeScale is 0.
					LeanTween.moveLocal(gameObject, m_Pos, m_Time).setEase(m_EaseType).setDelay(m_delay).setUseEstimatedTime(true);
				}
			}
			else
			{
				if(!TimeStop)
				{
					LeanTween.moveLocal(gameObject, m_Pos, m_Time).setEase(m_EaseType);
				}
				else
				{
					LeanTween.moveLocal(gameObject, m_Pos, m_Time).setEase(m_EaseType).setUseEstimatedTime(true);
				}
			}
		}
		else
		{
			if(m_delay!= 0 )
			{
				if(!TimeStop)
				{
					LeanTween.moveLocal(gameObject, m_Pos, m_Time).setEase(m_EaseType).setDelay(m_delay).setLoopPingPong();;
				}
				else
				{
					LeanTween.moveLocal(gameObject, m_Pos, m_Time).setEase(m_EaseType).setDelay(m_delay).setLoopPingPong().setUseEstimatedTime(true);;
				}
			}
			else
			{
				if(!TimeStop)
				{
					LeanTween.moveLocal(gameObject, m_Pos, m_Time).setEase(m_EaseType).setLoopPingPong();
				}
				else
				{
					LeanTween.moveLocal(gameObject, m_Pos, m_Time).setEase(m_EaseType).setLoopPingPong().setUseEstimatedTime(true);
				}
			}		
		}	
	}

	void OnDisable()
	{
		LeanTween.cancel(gameObject);
		transform.localPosition = OriPos;
	}
}
