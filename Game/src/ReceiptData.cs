/*
 * Keeps a list of receipt strings, created empty by the constructor so callers can add entries
 * right away.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ReceiptData 
{
    public ReceiptData()
    {
        receipt = new List<string>();
    }

    public List<string> receipt { get; set; }
}
