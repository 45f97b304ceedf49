/*
 * Builds the isometric tile grid that other managers read through the static mMapData, then tags
 * each tile with an area type from the admin map. Awake first lays out a TILE_SIZE by TILE_SIZE
 * grid of empty tiles with screen positions and saves it to prefs with the map version. It then
 * applies the admin area codes and gathers hunting, boss and build tiles into lists.
 * PathfindManager indexes mMapData directly, so it depends on this Awake having run.
 */
using System.Collections.Generic;
using UnityEngine;

public class MapManager : MonoBehaviour
{
    public GameObject mThisObj;

    [HideInInspector]
    public int editMode = 0;
    public Dictionary<Vector2, int> blockMap;

    /// <summary>
    /// Grid coordinates collected by mepSetting: codes 2, 3 and 4 go to the three hunting lists, 5
    /// to mBuildArea, and only code 7 to mBossArea.
    /// </summary>
    [HideInInspector]
    public List<Vector2> mHuntingArea1;
    [HideInInspector]
    public List<Vector2> mHuntingArea2;
    [HideInInspector]
    public List<Vector2> mHuntingArea3;
    [HideInInspector]
    public List<Vector2> mBossArea;
    [HideInInspector]
    public List<Vector2> mBuildArea;

    /// <summary>
    /// Indexed [x, y]; init creates it, mepSetting adds area data, and PathfindManager reads it
    /// directly.
    /// </summary>
    public static MapData[,] mMapData;

    private static MapManager mInstance = null;
    /// <summary>
    /// Lazily finds the scene instance and caches it; a destroyed instance tests false in Unity, so
    /// the lookup runs again. Awake in this class does not assign mInstance.
    /// </summary>
    public static MapManager getInstance()
    {
        if (!mInstance)
        {
            mInstance = FindObjectOfType(typeof(MapManager)) as MapManager;
        }

        return mInstance;
    }


    // Use this for initialization
    void Awake()
    {
        // init must run before mepSetting, because mepSetting writes area data into the array that
        // init creates.
        init();
        mepSetting();
    }

    private void init()
    { //0,0부터 시작하여 v형태 <<
        // Row i starts half a tile right and half a tile down from the previous row, and each
        // column j steps half a tile right and half a tile up. For i = 1, j = 2 the tile lands at
        // x = 4 * TILE_WIDTH_HALF and y = TILE_ISOMETRIC_CENTER_Y + TILE_HEIGHT_HALF, with index 1
        // * TILE_SIZE + 2.
        MapData[,] data = new MapData[ConstantData.TILE_SIZE, ConstantData.TILE_SIZE];
        float x = ConstantData.TILE_WIDTH_HALF;
        float y = ConstantData.TILE_ISOMETRIC_CENTER_Y;
        float isoX = 0f;
        float isoY = 0f;

        for (int i = 0; i < ConstantData.TILE_SIZE; i++)
        {
            isoX = x + (ConstantData.TILE_WIDTH_HALF * i);
            isoY = y - (ConstantData.TILE_HEIGHT_HALF * i);

            for (int j = 0; j < ConstantData.TILE_SIZE; j++)
            {
                MapData mapData = new MapData();
                mapData.index = i * ConstantData.TILE_SIZE + j;

                mapData.buildIndex = 0;

                mapData.buildingIndex = ConstantData.BUILD_EMPTY_IDX;
                mapData.buildName = ConstantData.BUILD_EMPTY_NAME;
                mapData.position = new Vector3(isoX, isoY, isoY);
                isoX = isoX + ConstantData.TILE_WIDTH_HALF;
                isoY = isoY + ConstantData.TILE_HEIGHT_HALF;

                data[i, j] = mapData;
            }
        }

        // Saves the new empty grid and the current MAP_VERSION, replacing whatever was stored
        // under these keys before.
        PrefUtility.setPrefObj(PrefData.EDATA_MAP_DATA, data);
        PrefUtility.setPrefObj(PrefData.EDATA_MAP_VERSION, ConstantData.MAP_VERSION);
        mMapData = data;
    }
    

    private void mepSetting()
    {
        mHuntingArea1 = new List<Vector2>();
        mHuntingArea2 = new List<Vector2>();
        mHuntingArea3 = new List<Vector2>();
        mBossArea = new List<Vector2>();
        mBuildArea = new List<Vector2>();
        // Codes are 1 block, 2 to 4 hunting areas, 5 build, 6 neutral, and 7 and 8 the two boss
        // areas; code 8 joins no list, and other values leave the tile untouched. Keys are
        // truncated to int and must lie inside the grid, or the array access throws.
        Dictionary<Vector2, int> result = AdminMapData.getAdminMapData();

        foreach (KeyValuePair<Vector2, int> pair in result)
        {
            if (pair.Value == 1)
            {//블록
                mMapData[(int)pair.Key.x, (int)pair.Key.y].areaIndex = ConstantData.AREA_BLOCK_IDX;
                mMapData[(int)pair.Key.x, (int)pair.Key.y].areaName = ConstantData.AREA_BLOCK_NAME;
            }
            else if (pair.Value == 2)
            {
                mMapData[(int)pair.Key.x, (int)pair.Key.y].areaIndex = ConstantData.AREA_HUNTING1_IDX;
                mMapData[(int)pair.Key.x, (int)pair.Key.y].areaName = ConstantData.AREA_HUNTING1_NAME;
                mHuntingArea1.Add(pair.Key);
            }
            else if (pair.Value == 3)
            {
                mMapData[(int)pair.Key.x, (int)pair.Key.y].areaIndex = ConstantData.AREA_HUNTING2_IDX;
                mMapData[(int)pair.Key.x, (int)pair.Key.y].areaName = ConstantData.AREA_HUNTING2_NAME;
                mHuntingArea2.Add(pair.Key);
            }
            else if (pair.Value == 4)
            {
                mMapData[(int)pair.Key.x, (int)pair.Key.y].areaIndex = ConstantData.AREA_HUNTING3_IDX;
                mMapData[(int)pair.Key.x, (int)pair.Key.y].areaName = ConstantData.AREA_HUNTING3_NAME;
                mHuntingArea3.Add(pair.Key);
            }
            else if (pair.Value == 5)
            {
                mMapData[(int)pair.Key.x, (int)pair.Key.y].areaIndex = ConstantData.AREA_BUILD_IDX;
                mMapData[(int)pair.Key.x, (int)pair.Key.y].areaName = ConstantData.AREA_BUILD_NAME;
                mBuildArea.Add(pair.Key);
            }
            else if (pair.Value == 6)
            {
                mMapData[(int)pair.Key.x, (int)pair.Key.y].areaIndex = ConstantData.AREA_NAUTRAL_IDX;
                mMapData[(int)pair.Key.x, (int)pair.Key.y].areaName = ConstantData.AREA_NAUTRAL_NAME;
            }
            else if (pair.Value == 7)
            {
                mMapData[(int)pair.Key.x, (int)pair.Key.y].areaIndex = ConstantData.AREA_BOSS1_IDX;
                mMapData[(int)pair.Key.x, (int)pair.Key.y].areaName = ConstantData.AREA_BOSS1_NAME;
                mBossArea.Add(pair.Key);
            }
            else if (pair.Value == 8)
            {
                mMapData[(int)pair.Key.x, (int)pair.Key.y].areaIndex = ConstantData.AREA_BOSS2_IDX;
                mMapData[(int)pair.Key.x, (int)pair.Key.y].areaName = ConstantData.AREA_BOSS2_NAME;
            }
        }
    }

    MapData[,] getMapData()
    {
        // Refolds a flat saved array row by row, so element k lands at [k / TILE_SIZE, k %
        // TILE_SIZE] and the array needs at least TILE_SIZE squared items. Returns null when
        // nothing is stored.
        MapData[] result = (MapData[])PrefUtility.getPrefObj(PrefData.EDATA_MAP_DATA);
        if (result != null)
        {
            MapData[,] data = new MapData[ConstantData.TILE_SIZE, ConstantData.TILE_SIZE];

            int tempIdx = 0;
            for (int i = 0; i < ConstantData.TILE_SIZE; i++)
            {
                for (int j = 0; j < ConstantData.TILE_SIZE; j++)
                {
                    data[i, j] = result[tempIdx];
                    tempIdx++;
                }
            }
            return data;
        }
        return null;

    }
}
