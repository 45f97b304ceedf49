/*
 * Appends timestamped lines to per-name text files under the persistent data folder, but only
 * while the private Show flag is true.
 */
using UnityEngine;
using System;
using System.IO;

public class HistoryFile : MonoBehaviour
{
    public static int Num;

    public static void Log(string filename, string log)
    {
        if (Show == false) return;

        // Num is appended to the name, so filename "battle" with Num 2 writes battle2.txt.
        string path = Application.persistentDataPath + "/" + filename + Num + ".txt";

        try
        {
            FileInfo fileInfo = new FileInfo(path);
            StreamWriter writer;

            if (!fileInfo.Exists)
                writer = fileInfo.CreateText();
            else
                writer = fileInfo.AppendText();

            string add = "[" + DateTime.Now.ToString("HH:mm:ss") + "] ";

            writer.WriteLine(add + log);

            writer.Close();
        }
        catch (Exception error)
        {
            // Failures are logged, not rethrown.
            SeldenixLog.Log("히스토리 로그 에러 : " + error.ToString());
        }
    }

    private static bool Show = false;
}
