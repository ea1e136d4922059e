// Stand-in for the Anti-Cheat Toolkit (CodeStage.AntiCheat), which can't be had here: a small
// working replacement written from what the game's scripts call. ObscuredPrefs keeps the saves in
// one file, key names and values obscured with CryptoKey, so that a later launch reads what an
// earlier one wrote. The file is named by the environment variable CAFE_PREFS_FILE, else
// cafe.prefs in the working folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    public static class ObscuredPrefs
    {
        public static string CryptoKey = "cafe";

        static Dictionary<string, string> entries;
        static string loadedPath;

        /// <summary>
        /// The file is read when first needed and again whenever the variable names another file.
        /// Each write is appended; the file is written anew, without the overwritten entries, when
        /// it is read.
        /// </summary>
        static Dictionary<string, string> Entries()
        {
            string path = Environment.GetEnvironmentVariable("CAFE_PREFS_FILE") ?? "cafe.prefs";
            if (path != loadedPath)
            {
                loadedPath = path;
                entries = new Dictionary<string, string>();
                if (File.Exists(path))
                {
                    foreach (string line in File.ReadAllLines(path))
                    {
                        string[] parts = line.Split('\t');
                        if (parts.Length == 2)
                        {
                            entries[parts[0]] = parts[1];
                        }
                    }
                    var lines = new List<string>();
                    foreach (var entry in entries)
                    {
                        lines.Add(entry.Key + "\t" + entry.Value);
                    }
                    File.WriteAllLines(path, lines);
                }
            }
            return entries;
        }

        static byte[] Xor(byte[] data)
        {
            byte[] key = Encoding.UTF8.GetBytes(CryptoKey);
            var result = new byte[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                result[i] = (byte)(data[i] ^ key[i % key.Length]);
            }
            return result;
        }

        static string Obscure(string text)
        {
            return Convert.ToBase64String(Xor(Encoding.UTF8.GetBytes(text)));
        }

        static void Set(string key, char type, string value)
        {
            string name = Obscure(key);
            string data = Obscure(type + value);
            Entries()[name] = data;
            File.AppendAllText(loadedPath, name + "\t" + data + "\n");
        }

        /// <summary>
        /// Null for a key never set, or set with another type.
        /// </summary>
        static string Get(string key, char type)
        {
            if (!Entries().TryGetValue(Obscure(key), out string data))
            {
                return null;
            }
            string text = Encoding.UTF8.GetString(Xor(Convert.FromBase64String(data)));
            return text.Length > 0 && text[0] == type ? text.Substring(1) : null;
        }

        public static void SetInt(string key, int value) { Set(key, 'i', value.ToString(CultureInfo.InvariantCulture)); }

        public static void SetString(string key, string value) { Set(key, 's', value); }

        public static void SetFloat(string key, float value) { Set(key, 'f', value.ToString("R", CultureInfo.InvariantCulture)); }

        public static void SetBool(string key, bool value) { Set(key, 'b', value ? "1" : "0"); }

        public static int GetInt(string key)
        {
            string text = Get(key, 'i');
            return text == null ? 0 : int.Parse(text, CultureInfo.InvariantCulture);
        }

        public static string GetString(string key) { return Get(key, 's') ?? ""; }

        public static float GetFloat(string key)
        {
            string text = Get(key, 'f');
            return text == null ? 0f : float.Parse(text, CultureInfo.InvariantCulture);
        }

        public static bool GetBool(string key) { return Get(key, 'b') == "1"; }
    }

    /// <summary>
    /// The key setters GameAntiCheatManager calls; the game keeps no obscured value in memory, so
    /// no key is kept.
    /// </summary>
    public struct ObscuredInt
    {
        public static void SetNewCryptoKey(int newKey) { }
    }

    public struct ObscuredString
    {
        public static void SetNewCryptoKey(string newKey) { }
    }

    public struct ObscuredFloat
    {
        public static void SetNewCryptoKey(int newKey) { }
    }

    public struct ObscuredBool
    {
        public static void SetNewCryptoKey(byte newKey) { }
    }
}
