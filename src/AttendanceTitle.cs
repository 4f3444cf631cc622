/*
 * Component with an empty Awake that holds one SysFontText reference.
 */
using UnityEngine;

public class AttendanceTitle : MonoBehaviour
{
  SysFontText TitleTEXT;

  void Awake()
  {
  }
}
