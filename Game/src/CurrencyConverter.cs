/*
 * Extension methods that format currency amounts, either abbreviated to thousand-groups with
 * letter suffixes or written in full with digit grouping. The `ObscuredDouble` overloads cast to
 * double and reuse the double versions.
 */
using UnityEngine;
using System;

public static class CurrencyConverter
{
    public static int GetThreeZeroCount(this double value)
    {
        // The value is written with no decimals, and whole groups of three digits after the first
        // digit are counted. For example, 999 has length 3 and gives 0, 1000 gives 1, and 1234567
        // (length 7) gives 2.
        string strValue = value.ToString("0.");
        int length = strValue.Length;
        int threeZeroCount = (length - 1) / 3;

        return threeZeroCount;
    }

    public static double ToExtensionCurrency(this double value)
    {
        value = Math.Round(value, 1);

        int threeZeroCount = GetThreeZeroCount(value);
        double divideVal = Math.Pow(1000, threeZeroCount);
        // Keeps one decimal of the leading group. For example, 1234567 gives a count of 2 and a
        // divisor of 1e6; 1.234567 rounds to 1.2, so the result is 1200000.
        double convertDouble = Math.Round(value/divideVal,1) * divideVal;

        return convertDouble;
    }

    public static string ToExtensionCurrencyString(this double value)
    {
        int threeZeroCount = GetThreeZeroCount(value);
        double divideVal = Math.Pow(1000, threeZeroCount);
        double convertDouble = Math.Round(value / divideVal, 1);
                
        string convertString;

        // Counts 1 to 26 map to the suffixes 'A' to 'Z', and 27 and above map to 'a' onward. For
        // example, 1234567 gives "1.2 B".
        if (threeZeroCount > 26)
        {
            convertString = convertDouble.ToString() + ' ' + (char)('a' + (threeZeroCount - 27));
        }
        else if(threeZeroCount>0)
        {
            convertString = convertDouble.ToString() + ' ' + (char)('A' + (threeZeroCount - 1));
        }
        else
        {
            convertString = convertDouble.ToString();
        }

        return convertString;
    }


    public static string ToExtensionCurrencyString(this CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble value)
    {
        return ToExtensionCurrencyString((double)value);
    }

    public static string ToCurrency(this double value)
    {
        // "#,##0" inserts the culture's group separator and rounds away any fraction.
        return value.ToString("#,##0");
    }

    public static string ToCurrency(this CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble value)
    {
        return ToCurrency((double)value);
    }

    public static string ToCurrency(this long value)
    {
        return value.ToString("#,##0");
    }
}
