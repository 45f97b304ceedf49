/*
 * Converts between integer isometric tile coordinates and screen positions, maps a screen point
 * back to a map tile, and parses hex color strings. The forward pair
 * `convertScreenX`/`convertScreenY` and the inverse pair `convertIsometricX`/`convertIsometricY`
 * use the same half-tile constants and the same optional `TILE_ISOMETRIC_CENTER_Y` offset, so a
 * tile sent to the screen and back returns to itself when the offset flag matches.
 * `convertMapIndex` and `convertMapVector` always apply that offset before inverting.
 */
using UnityEngine;

public class ConvertUtility : MonoBehaviour
{
    public static float convertScreenX(int isoX, int isoY, bool isCenter)
    {
        // Each step in x or y moves half a tile width along screen x. For example, tile (2,3)
        // gives 5 * `TILE_WIDTH_HALF`, or 6 half-widths when `isCenter` adds one more.
        float screen_x = (isoY + isoX) * ConstantData.TILE_WIDTH_HALF;

        if (isCenter)
            screen_x += ConstantData.TILE_WIDTH_HALF;

        return screen_x;
    }

    public static float convertScreenY(int isoX, int isoY, bool isOriginalTrasform)
    {
        // Raising y moves the point up half a tile height and raising x moves it down. For
        // example, tile (2,3) gives 1 * `TILE_HEIGHT_HALF` before the optional center offset.
        float screen_y = (isoY - isoX) * ConstantData.TILE_HEIGHT_HALF;

        if (isOriginalTrasform)
            screen_y += ConstantData.TILE_ISOMETRIC_CENTER_Y;

        return screen_y;
    }

    public static Vector3 convertScreenVector(int isoX, int isoY, bool isCenter = true, bool isOriginalTrasform = true)
    {
        Vector3 vector = new Vector3(convertScreenX(isoX, isoY, isCenter), convertScreenY(isoX, isoY, isOriginalTrasform));
        return vector;
    }

    public static int convertIsometricX(float screenX, float screenY, bool isOriginalTrasform)
    {
        if (isOriginalTrasform)
            screenY -= ConstantData.TILE_ISOMETRIC_CENTER_Y;

        // This inverts the forward mapping: screenX / W is x + y and screenY / H is y - x. For the
        // centered point of tile (2,3), that gives (6 - 1) / 2 = 2.5, which floors to 2.
        float isometric_x = ((screenX / ConstantData.TILE_WIDTH_HALF) - (screenY / ConstantData.TILE_HEIGHT_HALF)) / 2;
        // The small epsilon stops float error from pushing an exact integer such as 3 down to
        // 2.9999 and flooring it one tile too low.
        return (int)Mathf.Floor(isometric_x + 0.0001f);
    }

    public static int convertIsometricY(float screenX, float screenY, bool isOriginalTrasform)
    {
        if (isOriginalTrasform)
            screenY -= ConstantData.TILE_ISOMETRIC_CENTER_Y;

        // For the centered point of tile (2,3), this gives (1 + 6) / 2 = 3.5, which floors to 3.
        // The extra half-width from `isCenter` lands inside the same tile.
        float isometric_y = ((screenY / ConstantData.TILE_HEIGHT_HALF) + (screenX / ConstantData.TILE_WIDTH_HALF)) / 2;
        return (int)Mathf.Floor(isometric_y + 0.0001f);
    }

    public static int convertIsometicZ(float screenX, float screenY, bool isOriginalTrasform = true)
    {
        if (isOriginalTrasform)
            screenY -= ConstantData.TILE_ISOMETRIC_CENTER_Y;

        float isometric_x = ((screenX / ConstantData.TILE_WIDTH_HALF) - (screenY / ConstantData.TILE_HEIGHT_HALF)) / 2;
        float isometric_y = ((screenY / ConstantData.TILE_HEIGHT_HALF) + (screenX / ConstantData.TILE_WIDTH_HALF)) / 2;

        // Depth is `POSITION_Z` minus the tile x plus the tile y. For example, tile (2,3) gives
        // `POSITION_Z` + 1.
        return ConstantData.POSITION_Z - (int)Mathf.Floor(isometric_x + 0.0001f) + (int)Mathf.Floor(isometric_y + 0.0001f);
    }

    public static int convertMapIndex(float screenX, float screenY)
    {
        int x = convertIsometricX(screenX, screenY, true);
        int y = convertIsometricY(screenX, screenY, true);
  
        // No range check is made here, so the screen point must fall on a tile that exists in
        // `mMapData`.
        return MapManager.mMapData[x,y].index;
    }

    public static Vector2 convertMapVector(float screenX, float screenY)
    {
        int x = convertIsometricX(screenX, screenY, true);
        int y = convertIsometricY(screenX, screenY, true);

        return new Vector2(x,y);
    }

    public static Color convertColor(string hexstring,byte alpha = 255)
    {       
        // A leading "#" is stripped first and then a leading "0x" (case-sensitive). What remains
        // must be exactly six hex digits.
        if (hexstring.StartsWith("#"))
        {
            hexstring = hexstring.Substring(1);
        }

        if (hexstring.StartsWith("0x"))
        {
            hexstring = hexstring.Substring(2);
        }

        if (hexstring.Length != 6)
        {
            throw new System.Exception(string.Format("{0} is not a valid color string.", hexstring));
        }

        // Each pair of hex digits becomes one channel. For example, "FF8000" gives r=255, g=128,
        // b=0. A non-hex character makes `byte.Parse` throw.
        byte r = byte.Parse(hexstring.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
        byte g = byte.Parse(hexstring.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
        byte b = byte.Parse(hexstring.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);

        return new Color32(r, g, b, alpha);
    }
}
