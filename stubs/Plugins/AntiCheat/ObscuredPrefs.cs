// Stand-in for ObscuredPrefs of the CodeStage Anti-Cheat Toolkit (ACTk 1.x): the toolkit writes its
// values encrypted into PlayerPrefs; this one writes them plain, under the same keys, into
// UnityEngine.PlayerPrefs (a bool as the int 1 or 0). A missing key reads as "", 0 or false.
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	public static class ObscuredPrefs
	{
		public static void SetString(string key, string value)
		{
			PlayerPrefs.SetString(key, value);
		}

		public static string GetString(string key)
		{
			return PlayerPrefs.GetString(key, "");
		}

		public static void SetInt(string key, int value)
		{
			PlayerPrefs.SetInt(key, value);
		}

		public static int GetInt(string key)
		{
			return PlayerPrefs.GetInt(key, 0);
		}

		public static void SetBool(string key, bool value)
		{
			PlayerPrefs.SetInt(key, value ? 1 : 0);
		}

		public static bool GetBool(string key)
		{
			return PlayerPrefs.GetInt(key, 0) == 1;
		}

		public static void DeleteAll()
		{
			PlayerPrefs.DeleteAll();
		}

		public static void Save()
		{
			PlayerPrefs.Save();
		}
	}
}
