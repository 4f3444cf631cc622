/*
 * Component whose Awake method does no work at all.
 */
using UnityEngine;

public class BottomUIScript : MonoBehaviour
{
  void Awake()
  {
  }
}
