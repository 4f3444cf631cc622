/*
 * Shows up to three star objects, the children named "0", "1" and "2". In game scenes, Start rates
 * the move count and StarEventOn animates that many stars one after another, with
 * DataSave.b_BuyShopping held true for the duration. In the Store scene, OnEnable and StarOn show
 * the saved star count for a level instead.
 */
using UnityEngine;
using System;
using System.Collections;

public class StarManager : MonoBehaviour
{		
	private int i_Moves;
	private int i_StarCount;
	public GameObject[] p_Star = new GameObject[3];
	
	
	
	void Awake () 
	{
		for(int i=0; i<p_Star.Length; i++)
		{
	    	p_Star[i] = transform.FindChild(Convert.ToString(i)).gameObject;
		}
    }
    
    public void StarOn(int Level)
	{
		// Level is 1-based and indexes DataSave.StarCount.
		i_StarCount = MonoSingleton<DataSave>.inst.StarCount[Level-1].StarNum;
		
		if(i_StarCount != 0)
		{
			for(int i=0; i<i_StarCount; i++)
			{
				p_Star[i].transform.localScale = Vector3.one;
			}
		}
	}
	
	void Start()
	{
		if(Application.loadedLevelName == "GameScene"
		|| Application.loadedLevelName == "GameScene2")
		{
			i_Moves =  MonoSingleton<GameManager1>.inst.m_moveCheck.MoveCount;
			
			// Six or more moves give 3 stars, three to five give 2, and fewer give 1. For example,
			// MoveCount 4 gives 2 stars.
			if(i_Moves >= 6) i_StarCount = 3;
			else if(i_Moves >= 3) i_StarCount = 2;
			else i_StarCount = 1;
			
			StartCoroutine("StarEventOn");
		}
    }
    
    void OnEnable()
    {
		//ShowBoard Star Created.
		if(Application.loadedLevelName == "Store")
		{
			int level = MonoSingleton<LevelManager>.inst.Level();
			
			if(MonoSingleton<StoreManager>.inst.MissionBuyBoard.activeSelf 
			&& MonoSingleton<DataSave>.inst.StarCount.Count  > level-1)
			{
				i_StarCount = MonoSingleton<DataSave>.inst.StarCount[level-1].StarNum;
				
				if(i_StarCount != 0)
				{
					for(int i=0; i<i_StarCount; i++)
					{
						p_Star[i].transform.localScale = Vector3.one;
					}
				}
			}
		}
	}
	
	void OnDisable()
	{
		if(Application.loadedLevelName == "Store")
		{
			// In the Store scene, this object is destroyed whenever it is disabled.
			Destroy(this.gameObject);
		}
	}
	
	IEnumerator StarEventOn()
	{
		if(Application.loadedLevelName == "GameScene"
		|| Application.loadedLevelName == "GameScene2")
		{
			MonoSingleton<DataSave>.inst.b_BuyShopping = true;
		}
		
		yield return new WaitForSeconds(0.1f);
		
		for(int i=0; i<i_StarCount; i++)
		{
			// The stars are laid out at x = -3.5, 0 and 3.5.
			p_Star[i].transform.localPosition = Vector3.zero.sXZ(3.5f*i-3.5f, -0.1f);
			LeanTween.scale(p_Star[i], (Vector3.one*1.6f), 0.3f);
			LeanTween.rotateAround(p_Star[i], Vector3.back, 360, 0.5f);
			
			yield return new WaitForSeconds(0.3f);
			
			Instantiate(Resources.Load("runwayParticle"), p_Star[i].transform.position.pZ(-2.0f), Quaternion.identity);
			LeanTween.scale(p_Star[i], Vector3.one, 0.1f);
			
            if (!MonoSingleton<DataSave>.inst.b_SBGX)
			{
				MonoSingleton<GameManager1>.inst.audio.PlayOneShot(MonoSingleton<GameManager1>.inst.effclip);
			}

			yield return new WaitForSeconds(0.2f);
			// Remaining tweens are cancelled and the star is snapped to its final pose, so an
			// unfinished spin or scale never persists.
			LeanTween.cancel(p_Star[i]);
			p_Star[i].transform.localRotation = Quaternion.identity;
			p_Star[i].transform.localPosition = Vector3.zero.sXZ(3.5f*i-3.5f, -0.1f);
			p_Star[i].transform.localScale = Vector3.one;
		}
        
        // The game manager is notified once, after every star has finished.
        MonoSingleton<GameManager1>.inst.StarAnimFinished();
        yield return new WaitForSeconds(0.3f);
		
		if(Application.loadedLevelName == "GameScene"
		|| Application.loadedLevelName == "GameScene2")
		{
			MonoSingleton<DataSave>.inst.b_BuyShopping = false;
		}
	}
}
