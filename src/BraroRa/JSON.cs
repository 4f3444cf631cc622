using System;
using System.Collections;
using System.Globalization;
using System.Text;

namespace BraroRa
{
	// JSON 변환. 객체는 Hashtable, 배열은 ArrayList, 숫자는 double 로 읽음
	public static class JSON
	{
		// 읽지 못하면 null
		public static object JsonDecode(string json)
		{
			if (json == null) {
				return null;
			}
			int iIndex = 0;
			try {
				object cValue = ParseValue(json, ref iIndex);
				SkipSpace(json, ref iIndex);
				return (iIndex == json.Length) ? cValue : null;
			}
			catch (Exception) {
				return null;
			}
		}

		public static string JsonEncode(object obj)
		{
			StringBuilder sb = new StringBuilder();
			WriteValue(sb, obj);
			return sb.ToString();
		}

		private static void SkipSpace(string s, ref int i)
		{
			while (i < s.Length && char.IsWhiteSpace(s[i])) {
				++i;
			}
		}

		private static object ParseValue(string s, ref int i)
		{
			SkipSpace(s, ref i);
			char c = s[i];
			if (c == '{') {
				Hashtable cTable = new Hashtable();
				++i;
				SkipSpace(s, ref i);
				if (s[i] == '}') { ++i; return cTable; }
				while (true) {
					SkipSpace(s, ref i);
					string sKey = ParseString(s, ref i);
					SkipSpace(s, ref i);
					if (s[i++] != ':') throw new FormatException();
					cTable[sKey] = ParseValue(s, ref i);
					SkipSpace(s, ref i);
					c = s[i++];
					if (c == '}') return cTable;
					if (c != ',') throw new FormatException();
				}
			}
			if (c == '[') {
				ArrayList cList = new ArrayList();
				++i;
				SkipSpace(s, ref i);
				if (s[i] == ']') { ++i; return cList; }
				while (true) {
					cList.Add(ParseValue(s, ref i));
					SkipSpace(s, ref i);
					c = s[i++];
					if (c == ']') return cList;
					if (c != ',') throw new FormatException();
				}
			}
			if (c == '"') return ParseString(s, ref i);
			if (string.CompareOrdinal(s, i, "true", 0, 4) == 0) { i += 4; return true; }
			if (string.CompareOrdinal(s, i, "false", 0, 5) == 0) { i += 5; return false; }
			if (string.CompareOrdinal(s, i, "null", 0, 4) == 0) { i += 4; return null; }

			int iStart = i;
			while (i < s.Length && "+-0123456789.eE".IndexOf(s[i]) >= 0) {
				++i;
			}
			return double.Parse(s.Substring(iStart, i - iStart), NumberStyles.Float, CultureInfo.InvariantCulture);
		}

		private static string ParseString(string s, ref int i)
		{
			if (s[i++] != '"') throw new FormatException();
			StringBuilder sb = new StringBuilder();
			while (true) {
				char c = s[i++];
				if (c == '"') return sb.ToString();
				if (c != '\\') { sb.Append(c); continue; }
				c = s[i++];
				switch (c) {
					case 'b': sb.Append('\b'); break;
					case 'f': sb.Append('\f'); break;
					case 'n': sb.Append('\n'); break;
					case 'r': sb.Append('\r'); break;
					case 't': sb.Append('\t'); break;
					case 'u':
						sb.Append((char)int.Parse(s.Substring(i, 4), NumberStyles.HexNumber));
						i += 4;
						break;
					default: sb.Append(c); break;
				}
			}
		}

		private static void WriteValue(StringBuilder sb, object obj)
		{
			if (obj == null) {
				sb.Append("null");
			}
			else if (obj is string || obj is char || obj is Enum) {
				WriteString(sb, obj.ToString());
			}
			else if (obj is bool) {
				sb.Append((bool)obj ? "true" : "false");
			}
			else if (obj is IDictionary) {
				bool bFirst = true;
				sb.Append('{');
				foreach (DictionaryEntry cEntry in (IDictionary)obj) {
					if (!bFirst) sb.Append(',');
					bFirst = false;
					WriteString(sb, cEntry.Key.ToString());
					sb.Append(':');
					WriteValue(sb, cEntry.Value);
				}
				sb.Append('}');
			}
			else if (obj is IEnumerable) {
				bool bFirst = true;
				sb.Append('[');
				foreach (object cItem in (IEnumerable)obj) {
					if (!bFirst) sb.Append(',');
					bFirst = false;
					WriteValue(sb, cItem);
				}
				sb.Append(']');
			}
			else if (obj is double || obj is float || obj is decimal) {
				// 정수 값은 ".0" 없이 씀
				sb.Append(Convert.ToDouble(obj).ToString("R", CultureInfo.InvariantCulture));
			}
			else if (obj.GetType().IsPrimitive) {
				sb.Append(Convert.ToString(obj, CultureInfo.InvariantCulture));
			}
			else {
				WriteString(sb, obj.ToString());
			}
		}

		private static void WriteString(StringBuilder sb, string s)
		{
			sb.Append('"');
			foreach (char c in s) {
				switch (c) {
					case '"': sb.Append("\\\""); break;
					case '\\': sb.Append("\\\\"); break;
					case '\b': sb.Append("\\b"); break;
					case '\f': sb.Append("\\f"); break;
					case '\n': sb.Append("\\n"); break;
					case '\r': sb.Append("\\r"); break;
					case '\t': sb.Append("\\t"); break;
					default:
						if (c < ' ') sb.Append(string.Format("\\u{0:x4}", (int)c));
						else sb.Append(c);
						break;
				}
			}
			sb.Append('"');
		}
	}
}
