/*
 * Lazily loads a localized string table from the stringBag XML resource on the first call, then
 * answers every later lookup from a static dictionary keyed by each string element's key
 * attribute.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

public static class StringBag
{
	private static Dictionary<string, string> key2string;
	private static bool isInitialized = false;
	
	public static string GetString(string key)
	{
		if (!isInitialized) {
			string lang = "en";
			if (Application.systemLanguage == SystemLanguage.Chinese) {
				lang = "cn";
			} else if (Application.systemLanguage == SystemLanguage.Japanese) {
				lang = "jp";
			} else if (Application.systemLanguage == SystemLanguage.Korean) {
				lang = "kr";
			}
			key2string = new Dictionary<string, string> ();
			TextAsset textAsset = Resources.Load ("stringBag") as TextAsset;
			XmlDocument doc = new XmlDocument ();
			doc.LoadXml (textAsset.text);
			XmlNodeList list = doc.GetElementsByTagName ("string");
			foreach (XmlElement node in list) {
				// A missing attribute for the chosen language falls back to en; a repeated key
				// makes Add throw before isInitialized is set.
				string result = node.HasAttribute (lang) ? lang : "en";
				key2string.Add (node.GetAttribute ("key"), node.GetAttribute (result));
			}
			isInitialized = true;
		}
		
		if(key2string.ContainsKey(key) == false)
		{
			return "";
		}
		return key2string[key];
	}	
}
