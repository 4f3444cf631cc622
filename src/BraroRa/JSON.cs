/*
 * Turns JSON text into plain untyped values by parsing it with System.Text.Json's node model and
 * walking the tree recursively in ToObject. Objects become Hashtable, arrays become ArrayList,
 * every number becomes a double and leaves become string, bool or null. Encoding goes the other
 * way through JsonSerializer.
 */
using System;
using System.Collections;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace BraroRa
{
	// JSON 변환. 객체는 Hashtable, 배열은 ArrayList, 숫자는 double
	public static class JSON
	{
		// 못 읽으면 null
		public static object JsonDecode(string json)
		{
			try
			{
				// A null argument returns null without parsing, and any parse failure, including
				// empty text, is caught below and also gives null.
				return json == null ? null : ToObject(JsonNode.Parse(json));
			}
			catch (Exception)
			{
				return null;
			}
		}

		// 정수는 ".0" 없이 씀
		public static string JsonEncode(object obj)
		{
			return JsonSerializer.Serialize(obj);
		}

		private static object ToObject(JsonNode node)
		{
			if (node is JsonObject cObject)
			{
				Hashtable cTable = new Hashtable();
				foreach (var cPair in cObject)
				{
					cTable[cPair.Key] = ToObject(cPair.Value);
				}
				return cTable;
			}
			if (node is JsonArray cArray)
			{
				ArrayList cList = new ArrayList();
				foreach (JsonNode cItem in cArray)
				{
					cList.Add(ToObject(cItem));
				}
				return cList;
			}
			if (node == null)
			{
				return null;
			}
			// A leaf is read as a JsonElement so its ValueKind can pick the result, and every
			// number comes back as a double, so 3 is returned as 3.0.
			JsonElement cValue = node.GetValue<JsonElement>();
			switch (cValue.ValueKind)
			{
				case JsonValueKind.String: return cValue.GetString();
				case JsonValueKind.Number: return cValue.GetDouble();
				case JsonValueKind.True: return true;
				case JsonValueKind.False: return false;
				default: return null;
			}
		}
	}
}
