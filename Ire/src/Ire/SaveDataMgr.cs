using System.Collections.Generic;
using System.IO;
using UnityEngine;
using WelvaDex;

namespace Ire
{
	/// <summary>
	/// The player's saved values, each kept as JSON under its tag, in a file under the engine's
	/// persistent data path; SaveUserData writes it.
	/// </summary>
	public static class SaveDataMgr
	{
		static Dictionary<string, string> data;
		static string data_path;

		static string FilePath
		{
			get { return Path.Combine(Application.persistentDataPath, "userdata.json"); }
		}

		static Dictionary<string, string> Data
		{
			get
			{
				if (data_path != FilePath)
				{
					data_path = FilePath;
					data = File.Exists(FilePath) ? JsonHelper.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) : new Dictionary<string, string>();
				}
				return data;
			}
		}

		public static void WriteUserData(string tag, object value)
		{
			Data[tag] = JsonHelper.Serialize(value);
		}

		public static void SaveUserData()
		{
			File.WriteAllText(FilePath, JsonHelper.Serialize(Data));
		}

		public static bool LoadUserDictionaryData(string tag, out Dictionary<int, int> value)
		{
			string json;
			value = Data.TryGetValue(tag, out json) ? JsonHelper.Deserialize<Dictionary<int, int>>(json) : null;
			return value != null;
		}
	}
}
