/*
 * Wraps ObscuredPrefs and the Obscured value types from the CodeStage anti-cheat library. Awake
 * sets the prefs encryption key from the inspector field. Start picks fresh random keys for the
 * obscured value types. The static Get and Save methods are the typed storage that GameDataManager
 * forwards to.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class GameAntiCheatManager : MonoBehaviour
{
    private static GameAntiCheatManager Instance;
    public GameObject gameAntiCheatManager;
    public string prefsEncryptionKey = "Change Prefs Encryption Key!";

    void Awake()
    {
        // Awake runs before the Start methods of objects loaded with it, so the key is in place
        // before those Starts read or write prefs.
        ObscuredPrefs.CryptoKey = prefsEncryptionKey;
    }

    public static GameAntiCheatManager GetInstance()
    {
        if (Instance == null)
        {
            Instance = new GameAntiCheatManager();
            return Instance;
        }
        else
        {
            return Instance;
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        SetNewCryptoKey();
    }

    public void SetNewCryptoKey()
    {
        // Random.Range with int bounds excludes the upper bound, so each int key lies in 1 to
        // 99999 and the byte key in 1 to 254.
        int key1 = Random.Range(1, 100000);
        string key2 = Random.Range(1, 100000).ToString();
        int key3 = Random.Range(1, 100000);
        byte key4 = (byte)Random.Range(1, 255);

        ObscuredInt.SetNewCryptoKey(key1);
        ObscuredString.SetNewCryptoKey(key2);
        ObscuredFloat.SetNewCryptoKey(key3);
        ObscuredBool.SetNewCryptoKey(key4);
    }

    public static T GetGameData<T>(string saveName)
    {
        // Only int, string, float and bool are read. T is matched exactly, and the value is boxed
        // through object to convert it back to T.
        if (typeof(T) == typeof(int))
        {
            return (T)(object)ObscuredPrefs.GetInt(saveName);
        }
        else if (typeof(T) == typeof(string))
        {
            return (T)(object)ObscuredPrefs.GetString(saveName);
        }
        else if (typeof(T) == typeof(float))
        {
            return (T)(object)ObscuredPrefs.GetFloat(saveName);
        }
        else if (typeof(T) == typeof(bool))
        {
            return (T)(object)ObscuredPrefs.GetBool(saveName);
        }

        return (T)(object)"";
    }

    /// <summary>
    /// There is one overload per stored type, so each key is written with the matching
    /// ObscuredPrefs setter.
    /// </summary>
    public static void SaveGameData(int data, string saveName)
    {
        ObscuredPrefs.SetInt(saveName, data);
    }

    public static void SaveGameData(string data, string saveName)
    {
        ObscuredPrefs.SetString(saveName, data);
    }

    public static void SaveGameData(float data, string saveName)
    {
        ObscuredPrefs.SetFloat(saveName, data);
    }

    public static void SaveGameData(bool data, string saveName)
    {
        ObscuredPrefs.SetBool(saveName, data);
    }



}
