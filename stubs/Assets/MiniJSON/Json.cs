// Stand-in for the MiniJSON plugin: JSON text to and from Dictionary<string, object>, List<object>, long, double, bool, string and null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace MiniJSON {

	public static class Json {

		// null when the text is not JSON
		public static object Deserialize(string json) {
			if (json == null) return null;
			Parser p = new Parser(json);
			try {
				object value = p.Value();
				return p.AtEnd() ? value : null;
			}
			catch (Exception) {
				return null;
			}
		}

		// maps (any key, written as text), lists, numbers, bools, null; enums and other objects as their names
		public static string Serialize(object obj) {
			StringBuilder sb = new StringBuilder();
			Write(sb, obj);
			return sb.ToString();
		}

		static void Write(StringBuilder sb, object v) {
			if (v == null) {
				sb.Append("null");
			}
			else if (v is string || v is char || v is Enum) {
				WriteString(sb, v.ToString());
			}
			else if (v is bool) {
				sb.Append((bool)v ? "true" : "false");
			}
			else if (v is IDictionary) {
				bool first = true;
				sb.Append('{');
				foreach (DictionaryEntry e in (IDictionary)v) {
					if (!first) sb.Append(',');
					first = false;
					WriteString(sb, e.Key.ToString());
					sb.Append(':');
					Write(sb, e.Value);
				}
				sb.Append('}');
			}
			else if (v is IEnumerable) {
				bool first = true;
				sb.Append('[');
				foreach (object item in (IEnumerable)v) {
					if (!first) sb.Append(',');
					first = false;
					Write(sb, item);
				}
				sb.Append(']');
			}
			else if (v is float || v is double) {
				sb.Append(((IFormattable)v).ToString("R", CultureInfo.InvariantCulture));
			}
			else if (v is IConvertible && Type.GetTypeCode(v.GetType()) >= TypeCode.SByte && Type.GetTypeCode(v.GetType()) <= TypeCode.Decimal) {
				sb.Append(Convert.ToString(v, CultureInfo.InvariantCulture));
			}
			else {
				WriteString(sb, v.ToString());
			}
		}

		static void WriteString(StringBuilder sb, string s) {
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
						if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
						else sb.Append(c);
						break;
				}
			}
			sb.Append('"');
		}

		sealed class Parser {

			readonly string s;
			int i;

			public Parser(string s) { this.s = s; }

			public bool AtEnd() {
				while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
				return i >= s.Length;
			}

			char Next() {
				if (AtEnd()) throw new FormatException("end of JSON");
				return s[i];
			}

			void Expect(char c) {
				if (Next() != c) throw new FormatException("'" + c + "' expected at " + i);
				i++;
			}

			public object Value() {
				char c = Next();
				if (c == '{') {
					i++;
					Dictionary<string, object> map = new Dictionary<string, object>();
					if (Next() == '}') { i++; return map; }
					while (true) {
						if (Next() != '"') throw new FormatException("key expected at " + i);
						string key = Text();
						Expect(':');
						map[key] = Value();
						if (Next() == '}') { i++; return map; }
						Expect(',');
					}
				}
				if (c == '[') {
					i++;
					List<object> list = new List<object>();
					if (Next() == ']') { i++; return list; }
					while (true) {
						list.Add(Value());
						if (Next() == ']') { i++; return list; }
						Expect(',');
					}
				}
				if (c == '"') return Text();
				if (Word("true")) return true;
				if (Word("false")) return false;
				if (Word("null")) return null;
				return Number();
			}

			bool Word(string w) {
				if (string.CompareOrdinal(s, i, w, 0, w.Length) != 0) return false;
				i += w.Length;
				return true;
			}

			string Text() {
				StringBuilder sb = new StringBuilder();
				i++;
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
						case 'u': sb.Append((char)Convert.ToInt32(s.Substring(i, 4), 16)); i += 4; break;
						default: sb.Append(c); break;
					}
				}
			}

			object Number() {
				int start = i;
				while (i < s.Length && "+-0123456789.eE".IndexOf(s[i]) >= 0) i++;
				string n = s.Substring(start, i - start);
				long l;
				if (n.IndexOfAny(new char[] { '.', 'e', 'E' }) < 0 && long.TryParse(n, NumberStyles.Integer, CultureInfo.InvariantCulture, out l)) return l;
				return double.Parse(n, NumberStyles.Float, CultureInfo.InvariantCulture);
			}
		}
	}
}
