// Stand-in for SysFont: a text drawn with the device's font; here it keeps its text and size.
using UnityEngine;

public class SysFontText : MonoBehaviour
{
	public string Text { get; set; } = "";
	public int FontSize { get; set; } = 30;
}
