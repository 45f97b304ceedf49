using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

/// <summary>
/// Requests to the game server and the cipher of its protected fields. A request runs as a
/// coroutine on the caller and hands the response body to the callback, or "Error" when the
/// request fails, which is the string every caller checks for.
/// </summary>
public class ServerUtility : MonoBehaviour
{
    /// <summary>
    /// GET of url.
    /// </summary>
    public static void Request(MonoBehaviour owner, string url, Action<string> callback)
    {
        owner.StartCoroutine(RequestAction(new WWW(url), callback));
    }

    /// <summary>
    /// POST of a JSON body to url.
    /// </summary>
    public static void Request(MonoBehaviour owner, string url, string json, Action<string> callback)
    {
        Dictionary<string, string> headers = new Dictionary<string, string>();
        headers.Add("Content-Type", "application/json");
        owner.StartCoroutine(RequestAction(new WWW(url, Encoding.UTF8.GetBytes(json), headers), callback));
    }

    private static IEnumerator RequestAction(WWW www, Action<string> callback)
    {
        yield return www;

        if (string.IsNullOrEmpty(www.error))
        {
            callback(www.text);
        }
        else
        {
            callback("Error");
        }
    }

    /// <summary>
    /// AES in CBC mode with PKCS7 padding. The key's bytes are the AES key (16, 24 or 32 bytes) and
    /// their first 16 bytes the IV; the result is base64.
    /// </summary>
    public static string Encrypt(string text, string key)
    {
        using (Aes aes = CreateAes(key))
        using (ICryptoTransform encryptor = aes.CreateEncryptor())
        {
            byte[] plain = Encoding.UTF8.GetBytes(text);
            return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
        }
    }

    public static string Decrypt(string text, string key)
    {
        using (Aes aes = CreateAes(key))
        using (ICryptoTransform decryptor = aes.CreateDecryptor())
        {
            byte[] cipher = Convert.FromBase64String(text);
            return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
        }
    }

    private static Aes CreateAes(string key)
    {
        byte[] keyBytes = Encoding.UTF8.GetBytes(key);
        byte[] iv = new byte[16];
        Array.Copy(keyBytes, iv, iv.Length);

        Aes aes = Aes.Create();
        aes.Mode = CipherMode.CBC;
        aes.Padding = PaddingMode.PKCS7;
        aes.Key = keyBytes;
        aes.IV = iv;
        return aes;
    }

    /// <summary>
    /// A complete Hangul syllable, 가 to 힣.
    /// </summary>
    public static bool IsKorean(char ch)
    {
        return ch >= '\uAC00' && ch <= '\uD7A3';
    }

    /// <summary>
    /// A Latin letter, A to Z in either case.
    /// </summary>
    public static bool IsEnglish(char ch)
    {
        return (ch >= 'A' && ch <= 'Z') || (ch >= 'a' && ch <= 'z');
    }
}
