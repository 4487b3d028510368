/*
 * Helpers for the resource-check flow. Throwable runs a coroutine with its nested IEnumerator
 * yields flattened onto an explicit stack, so an exception at any depth reaches one handler.
 * AppendRandomUrlSuffix adds a seconds-based timestamp query to a URL. The two Decode methods
 * RC4-decrypt data with keys that are built lazily from integer tables and cached in static
 * fields.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Defines some coroutine routine conveniences.
/// </summary>
public static class CheckResUtil
{
    /// <summary>
    /// Same as MonoBehaviour.StartCoroutine, but also handles custom exception.
    /// </summary>
    public static void StartThrowableCoroutine(
        MonoBehaviour host,
        IEnumerator routine,
        Action<Exception> exceptionHandler
    )
    {
        host.StartCoroutine(Throwable(routine, exceptionHandler));
    }

    public static IEnumerator Throwable(
        IEnumerator routine,
        Action<Exception> exceptionHandler
    )
    {
        // The top of the stack is the innermost running routine. A finished routine is popped, and
        // its caller resumes on the next pass.
        Stack<IEnumerator> routineStack = new Stack<IEnumerator>();
        routineStack.Push(routine);

        while (routineStack.Count > 0)
        {
            IEnumerator enumerator = routineStack.Peek();
            object obj;
            try
            {
                if (!enumerator.MoveNext())
                {
                    routineStack.Pop();
                    continue;
                }
                obj = enumerator.Current;
            }
            catch (Exception ex)
            {
                // Once the handler has run, the whole chain stops and no outer routine is resumed.
                exceptionHandler(ex);
                yield break;
            }
            IEnumerator subroutine = obj as IEnumerator;
            if (subroutine != null)
            {
                // A yielded IEnumerator is stepped here on the next pass instead of being handed
                // to Unity, so its exceptions are caught too.
                routineStack.Push(subroutine);
            }
            else
            {
                // Any other yielded value, such as a WWW or null, is passed up for Unity to wait
                // on.
                yield return obj;
            }
        }

    }

    /// <summary>
    /// Append timestamp suffix to url, avoid cached responses.
    /// </summary>
    /// <returns>The URL with timestamp suffix.</returns>
    /// <param name="url">URL.</param>
    public static string AppendRandomUrlSuffix(string url)
    {
        // Whole seconds since the Unix epoch, so a URL "u" becomes "u?timestamp=N".
        var s = (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
        return string.Format("{0}?timestamp={1}", url, s.ToString());
    }

    static int[] keyArr = new int[] {
        67,82,89,80,84,95,75,69,89,95,
        80,76,65,67,69,72,79,76,68,69,82
    };
    static string cryptKey = null;

    static string CryptKey
    {
        get
        {
            // The key string is built from the table on first use and reused on every later call.
            if (string.IsNullOrEmpty(cryptKey))
            {
                StringBuilder sb = new StringBuilder(keyArr.Length);
                for (int i = 0; i < keyArr.Length; ++i)
                {
                    sb.Append(char.ConvertFromUtf32(keyArr[i]));
                }
                cryptKey = sb.ToString();
            }
            return cryptKey;
        }
    }

    public static byte[] DecodeBytes(byte[] data)
    {
        // The RC4 key is the ASCII encoding of the cached key string.
        return RC4.Decrypt(Encoding.ASCII.GetBytes(CryptKey), data);
    }

    static int[] md5KeyArr = new int[] {
        77,68,53,95,75,69,89,95,
        80,76,65,67,69,72,79,76,68,69,82
    };
    static string md5CryptKey = null;

    static string Md5CryptKey
    {
        get
        {
            // Built once from its own table, separately from CryptKey.
            if (string.IsNullOrEmpty(md5CryptKey))
            {
                StringBuilder sb = new StringBuilder(md5KeyArr.Length);
                for (int i = 0; i < md5KeyArr.Length; ++i)
                {
                    sb.Append(char.ConvertFromUtf32(md5KeyArr[i]));
                }
                md5CryptKey = sb.ToString();
            }
            return md5CryptKey;
        }
    }

    public static byte[] DecodeMd5Bytes(byte[] data)
    {
        return RC4.Decrypt(Encoding.ASCII.GetBytes(Md5CryptKey), data);
    }
}
