// Stand-in for Easy Save 2 (global class ES2): one file per "file.txt" in the save folder, one
// value per "?tag=".
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class ES2
{
    static void Split(string path, out string file, out string tag)
    {
        int q = path.IndexOf("?tag=", StringComparison.Ordinal);
        file = "es2_" + (q < 0 ? path : path.Substring(0, q));
        tag = q < 0 ? null : path.Substring(q + 5);
    }

    public static void Save<T>(T value, string path)
    {
        Split(path, out string file, out string tag);
        // Values are stored as invariant-culture text and read back through Convert.ChangeType, so
        // only simple convertible types round-trip here; Easy Save 2 also saves collections and
        // Unity types.
        PlayerPrefs.Set(file, tag ?? "", Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
    }

    public static T Load<T>(string path)
    {
        Split(path, out string file, out string tag);
        string v = PlayerPrefs.Get(file, tag ?? "");
        if (v == null) throw new IOException("ES2: no data saved at " + path);
        return (T)Convert.ChangeType(v, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
    }

    public static bool Exists(string path)
    {
        Split(path, out string file, out string tag);
        return tag == null ? File.Exists(Path.Combine(PlayerPrefs.Folder, file)) : PlayerPrefs.Get(file, tag) != null;
    }

    public static void Delete(string path)
    {
        Split(path, out string file, out string tag);
        if (tag == null) { File.Delete(Path.Combine(PlayerPrefs.Folder, file)); PlayerPrefs.Forget(); }
        else { Dictionary<string, string> d = PlayerPrefs.Read(file); d.Remove(tag); PlayerPrefs.Write(file, d); }
    }

    public static void DeleteDefaultFolder()
    {
        foreach (string f in Directory.GetFiles(PlayerPrefs.Folder, "es2_*")) File.Delete(f);
        PlayerPrefs.Forget();
    }
}
