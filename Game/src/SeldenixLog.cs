/*
 * Writes prefixed debug messages to the Unity log, but only while the static `m_isEnable` flag is
 * true.
 */
using UnityEngine;

public class SeldenixLog : MonoBehaviour
{
    private static bool m_isEnable = false;

    public static void Log(string szLog)
    {
        if (m_isEnable)
            Debug.Log("SeldenixLog - " + szLog);
    }
}
