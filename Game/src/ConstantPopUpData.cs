using UnityEngine;

/// <summary>
/// NotiPop layouts, numbered as GameManager and SettingPop open them with PopupShow(n): 00 server
/// failure, 01 save by user code, 02 load by a typed code, 03 load the found save, 04 overwrite the
/// save, 05 notice, 06 update, 07 and 08 one-button notices, 09 quit, 10 save warning.
/// </summary>
public class ConstantPopUpData : MonoBehaviour
{
    public static readonly int PopUpType00 = 0;
    public static readonly int PopUpType01 = 1;
    public static readonly int PopUpType02 = 2;
    public static readonly int PopUpType03 = 3;
    public static readonly int PopUpType04 = 4;
    public static readonly int PopUpType05 = 5;
    public static readonly int PopUpType06 = 6;
    public static readonly int PopUpType07 = 7;
    public static readonly int PopUpType08 = 8;
    public static readonly int PopUpType09 = 9;
    public static readonly int PopUpType10 = 10;
}
