// Stand-in for Unity's PlayerPrefs: a real key-value store kept in a plain text file, one "type key value" line a key.
// The file is PlayerPrefs.path: the environment variable UNITY_PLAYERPREFS, else "playerprefs.txt" in the working folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static string file = Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS") ?? "playerprefs.txt";
		static Dictionary<string, object> values;
		static bool dirty;

		/// <summary>
		/// Unity has no such property. Setting it saves pending changes to the current file, and
		/// the next read then loads the new file.
		/// </summary>
		public static string path
		{
			get { return file; }
			set { Save(); file = value; values = null; }
		}

		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (File.Exists(file))
					foreach (var line in File.ReadAllLines(file))
					{
						var parts = line.Split('\t');
						if (parts.Length != 3) continue;
						string key = Unescape(parts[1]), text = Unescape(parts[2]);
						if (parts[0] == "int") values[key] = int.Parse(text, CultureInfo.InvariantCulture);
						else if (parts[0] == "float") values[key] = float.Parse(text, CultureInfo.InvariantCulture);
						else values[key] = text;
					}
				return values;
			}
		}

		static void Set(string key, object value) { Values[key] = value; dirty = true; }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static int GetInt(string key) { return Values.TryGetValue(key, out var v) && v is int i ? i : 0; }
		public static float GetFloat(string key) { return Values.TryGetValue(key, out var v) && v is float f ? f : 0; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return Values.TryGetValue(key, out var v) && v is string s ? s : defaultValue; }
		public static void DeleteAll() { Values.Clear(); dirty = true; }

		// Writes the store to its file; the frame loop calls it at the end of each frame that changed something.
		public static void Save()
		{
			if (!dirty || values == null) return;
			var text = new StringBuilder();
			foreach (var entry in values)
			{
				string type = entry.Value is int ? "int" : entry.Value is float ? "float" : "string";
				string value = Convert.ToString(entry.Value, CultureInfo.InvariantCulture);
				text.Append(type).Append('\t').Append(Escape(entry.Key)).Append('\t').Append(Escape(value)).Append('\n');
			}
			File.WriteAllText(file, text.ToString());
			dirty = false;
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }
		static string Unescape(string s)
		{
			var text = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\\' && i + 1 < s.Length) { char c = s[++i]; text.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c); }
				else text.Append(s[i]);
			}
			return text.ToString();
		}
	}
}
