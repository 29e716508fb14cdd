// Stand-in for CodeStage Anti-Cheat's ObscuredPrefs: kept like PlayerPrefs, in its own file, with no encryption.
using System.Collections.Generic;
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    public static class ObscuredPrefs
    {
        const string File = "obscuredprefs.txt";
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int def) { return int.TryParse(PlayerPrefs.Get(File, key), out int v) ? v : def; }
        public static void SetInt(string key, int value) { PlayerPrefs.Set(File, key, value.ToString()); }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string def) { return PlayerPrefs.Get(File, key) ?? def; }
        public static void SetString(string key, string value) { PlayerPrefs.Set(File, key, value); }
        /// <summary>
        /// Writes an empty set under its own file name only; Anti-Cheat's DeleteAll also removes
        /// all regular PlayerPrefs keys.
        /// </summary>
        public static void DeleteAll() { PlayerPrefs.Write(File, new Dictionary<string, string>()); }
    }
}
