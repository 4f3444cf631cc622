// Stand-in for the MiniJSON plugin: JSON text to and from Dictionary<string, object>, List<object>, long, double, bool, string and null.
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace MiniJSON {

	public static class Json {

		// enums are written as their names, as the game's request data is read back with Enum.Parse
		static readonly JsonSerializerOptions options = new JsonSerializerOptions { Converters = { new JsonStringEnumConverter() } };

		// null when the text is not JSON
		public static object Deserialize(string json) {
			try {
				return json == null ? null : ToObject(JsonNode.Parse(json));
			}
			catch (Exception) {
				return null;
			}
		}

		public static string Serialize(object obj) {
			return JsonSerializer.Serialize(obj, options);
		}

		static object ToObject(JsonNode node) {
			if (node is JsonObject map) {
				Dictionary<string, object> d = new Dictionary<string, object>();
				foreach (var pair in map) d[pair.Key] = ToObject(pair.Value);
				return d;
			}
			if (node is JsonArray array) {
				List<object> l = new List<object>();
				foreach (JsonNode item in array) l.Add(ToObject(item));
				return l;
			}
			if (node == null) return null;
			JsonElement v = node.GetValue<JsonElement>();
			switch (v.ValueKind) {
				case JsonValueKind.String: return v.GetString();
				case JsonValueKind.Number: return v.TryGetInt64(out long n) ? n : (object)v.GetDouble();
				case JsonValueKind.True: return true;
				case JsonValueKind.False: return false;
				default: return null;
			}
		}
	}
}
