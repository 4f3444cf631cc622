// Stand-in for the match-three framework's helpers: the current board controller, its audio and effect scripts and their enums.
using UnityEngine;
using System.Collections;

public static class JMFUtils {

	public static GameManager gm { get; set; }   // set by the GameManager when it wakes

	public static WinningConditions wc {
		get { return gm != null ? gm.GetComponent<WinningConditions>() : null; }
	}
}

public enum PlayFx { SWITCHFX, TREASURECOLLECTED, ROCKP }

public enum animType { TREASURECOLLECTED, ROCKHIT }

public class AudioPlayer : MonoBehaviour {

	public AudioClip[] clips;   // by PlayFx

	public void playSound(PlayFx fx) {
		int i = (int)fx;
		if (clips != null && i < clips.Length && clips[i] != null) audio.PlayOneShot(clips[i]);
	}
}

public class VisualManager : MonoBehaviour {

	public float duration = 1f;

	// an effect object named after the animation stands over the cell for a moment
	public void doAnim(animType type, int x, int y) {
		GameObject fx = new GameObject(type.ToString());
		fx.transform.parent = transform;
		fx.transform.position = JMFUtils.gm.board[x, y].position;
		Destroy(fx, duration);
	}
}
