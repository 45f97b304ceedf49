/*
 * Saves objects to ObscuredPrefs as JSON text under a key and reads them back through JsonFx, with
 * a CustomConverter on both sides. The typed getters wrap getPrefObj and turn any exception into
 * null, 0, 0.0f or false.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using JsonFx.Json;
using System;
using System.Text;
using UnityEngine;

public class PrefUtility : MonoBehaviour
{
    public static void setPrefObj(String szKey, object obj)
    {
        JsonWriterSettings settings = new JsonWriterSettings();
        // The key doubles as the type-hint name, so reading must pass the same key for the hint to
        // match.
        settings.TypeHintName = szKey;
        settings.AddTypeConverter(new CustomConverter());

        StringBuilder sb = new StringBuilder();
        JsonWriter jw = new JsonWriter(sb, settings);
        jw.Write(obj);

        ObscuredPrefs.SetString(szKey, sb.ToString());
        // Prefs are saved right after every write.
        ObscuredPrefs.Save();
    }

    public static object getPrefObj(String szKey)
    {
        JsonReaderSettings settings = new JsonReaderSettings();
        settings.TypeHintName = szKey;
        settings.AddTypeConverter(new CustomConverter());

        JsonReader jr = new JsonReader(ObscuredPrefs.GetString(szKey), settings);

        return jr.Deserialize();
    }

    public static string getPrefString(String szKey)
    {
        string szRet = null;

        try
        {
            szRet = (string)getPrefObj(szKey);
        }
        catch (Exception)
        {
            szRet = null;
        }

        return szRet;
    }

    public static int getPrefInt(String szKey)
    {
        int szRet = 0;

        try
        {
            // The (int) unboxing throws unless the result is exactly a boxed int, and the catch
            // then returns 0. getPrefFloat uses Convert.ToSingle instead, so a stored 3 comes back
            // as 3.0f.
            szRet = (int)getPrefObj(szKey);
        }
        catch (Exception)
        {
            szRet = 0;
        }

        return szRet;
    }

    public static float getPrefFloat(String szKey)
    {
        float szRet = 0.0f;

        try
        {
            szRet = Convert.ToSingle(getPrefObj(szKey));
        }
        catch (Exception)
        {
            szRet = 0.0f;
        }

        return szRet;
    }

    public static bool getPrefBool(String szKey)
    {
        bool szRet = false;

        try
        {
            szRet = (bool)getPrefObj(szKey);
        }
        catch (Exception)
        {
            szRet = false;
        }

        return szRet;
    }

}
