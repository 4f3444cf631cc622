/*
 * Holds an Inspector-set StarBoard reference; its OnEnable body performs no work.
 */
using UnityEngine;

public class SuccessTextSetting : MonoBehaviour
{
	public GameObject StarBoard;

	void OnEnable(){

	}
}
