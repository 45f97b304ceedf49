/*
 * Collects string keys for saved data as static readonly fields on a MonoBehaviour, so they can be
 * read without an instance. Each value spells out its own field name, which keeps all the keys
 * distinct.
 */
using UnityEngine;

public class PrefData : MonoBehaviour
{
    /// <summary>
    /// The map, hunter, evil, build, user, item, raid, gear, consumable, buff and camera keys form
    /// one group. The string value, not the field name, is the key, so a stored value can only be
    /// found again while the string stays the same.
    /// </summary>
    public static readonly string EDATA_MAP_DATA = "EDATA_MAP_DATA";
    public static readonly string EDATA_MAP_VERSION = "EDATA_MAP_VERSION";
    public static readonly string EDATA_HUNTER_DATA = "EDATA_HUNTER_DATA";
    public static readonly string EDATA_HUNTER_WAIT_DATA = "EDATA_HUNTER_WAIT_DATA";
    public static readonly string EDATA_EVIL_DATA = "EDATA_EVIL_DATA";
    public static readonly string EDATA_BUILD_DATA = "EDATA_BUILD_DATA";
    public static readonly string EDATA_USER_DATA = "EDATA_USER_DATA";
    public static readonly string EDATA_ITEM_DATA = "EDATA_ITEM_DATA";
    public static readonly string EDATA_RAID_DATA = "EDATA_RAID_DATA";
    public static readonly string EDATA_GEAR_DATA = "EDATA_GEAR_DATA";
    public static readonly string EDATA_CONSUM_DATA = "EDATA_CONSUM_DATA";
    public static readonly string EDATA_BUFF_DATA = "EDATA_BUFF_DATA";
    public static readonly string EDATA_MAINCAMERA_DATA = "EDATA_MAINCAMERA_DATA";

    /// <summary>
    /// These are the keys for history, opening and notice index data.
    /// </summary>
    public static readonly string EDATA_HISTORY_DATA = "EDATA_HISTORY_DATA";
    public static readonly string EDATA_OPENING_DATA = "EDATA_OPENING_DATA";
    public static readonly string EDATA_NOTICE_IDX_DATA = "EDATA_NOTICE_IDX_DATA";

    /// <summary>
    /// These four keys end in YN_DATA and cover the BGM, EFM, notice and graphic settings.
    /// </summary>
    public static readonly string EDATA_BGM_YN_DATA = "EDATA_BGM_YN_DATA";
    public static readonly string EDATA_EFM_YN_DATA = "EDATA_EFM_YN_DATA";
    public static readonly string EDATA_NOTICE_YN_DATA = "EDATA_NOTICE_YN_DATA";
    public static readonly string EDATA_GRAPHIC_YN_DATA = "EDATA_GRAPHIC_YN_DATA";
}
