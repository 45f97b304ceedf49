/*
 * SaveData is one server-saved entry: a key, its serialized text and two flags. SaveDataDic maps
 * keys to these entries. Its constructor seeds one empty entry for each of ten PrefData keys, from
 * hunter data through build data.
 */
using System.Collections.Generic;
using UnityEngine;

//서버 저장 데이타 클래스
[System.Serializable]
public class SaveData
{
    /// <summary>
    /// Repeats the key the entry is stored under in SaveDataDic; the constructor sets both from the
    /// same PrefData constant.
    /// </summary>
    public string index { get; set; }
    public string data { get; set; }
    public bool action { get; set; }    
    public bool clear { get; set; }
}

//서버 저장 데이타 리스트
[System.Serializable]
public class SaveDataDic
{
    public Dictionary<string, SaveData> data { get; set; }

    public SaveDataDic()
    {
        // Each block below reuses dataInfo for a new SaveData. Dictionary.Add throws
        // ArgumentException on a repeated key, so all ten PrefData constants must differ.
        data = new Dictionary<string, SaveData>();

        SaveData dataInfo = new SaveData();
        dataInfo.index = PrefData.EDATA_HUNTER_DATA;
        // Every seeded entry starts with an empty string and both flags false, so a new
        // SaveDataDic always holds exactly these ten keys.
        dataInfo.data = string.Empty;
        dataInfo.clear = false;
        dataInfo.action = false;
        data.Add(dataInfo.index, dataInfo);        

        dataInfo = new SaveData();
        dataInfo.index = PrefData.EDATA_HUNTER_WAIT_DATA;
        dataInfo.data = string.Empty;
        dataInfo.clear = false;
        dataInfo.action = false;
        data.Add(dataInfo.index, dataInfo);

        dataInfo = new SaveData();
        dataInfo.index = PrefData.EDATA_EVIL_DATA;
        dataInfo.data = string.Empty;
        dataInfo.clear = false;
        dataInfo.action = false;
        data.Add(dataInfo.index, dataInfo);

        dataInfo = new SaveData();
        dataInfo.index = PrefData.EDATA_RAID_DATA;
        dataInfo.data = string.Empty;
        dataInfo.clear = false;
        dataInfo.action = false;
        data.Add(dataInfo.index, dataInfo);

        dataInfo = new SaveData();
        dataInfo.index = PrefData.EDATA_GEAR_DATA;
        dataInfo.data = string.Empty;
        dataInfo.clear = false;
        dataInfo.action = false;
        data.Add(dataInfo.index, dataInfo);

        dataInfo = new SaveData();
        dataInfo.index = PrefData.EDATA_ITEM_DATA;
        dataInfo.data = string.Empty;
        dataInfo.clear = false;
        dataInfo.action = false;
        data.Add(dataInfo.index, dataInfo);

        dataInfo = new SaveData();
        dataInfo.index = PrefData.EDATA_USER_DATA;
        dataInfo.data = string.Empty;
        dataInfo.clear = false;
        dataInfo.action = false;
        data.Add(dataInfo.index, dataInfo);

        dataInfo = new SaveData();
        dataInfo.index = PrefData.EDATA_BUFF_DATA;
        dataInfo.data = string.Empty;
        dataInfo.clear = false;
        dataInfo.action = false;
        data.Add(dataInfo.index, dataInfo);


        dataInfo = new SaveData();
        dataInfo.index = PrefData.EDATA_CONSUM_DATA;
        dataInfo.data = string.Empty;
        dataInfo.clear = false;
        dataInfo.action = false;
        data.Add(dataInfo.index, dataInfo);

        dataInfo = new SaveData();
        dataInfo.index = PrefData.EDATA_BUILD_DATA;
        dataInfo.data = string.Empty;
        dataInfo.clear = false;
        dataInfo.action = false;
        data.Add(dataInfo.index, dataInfo);
    }
}
