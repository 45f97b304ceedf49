/*
 * Builds a fixed table that maps whole-number grid coordinates to small integer codes. The table
 * is written out entry by entry in the code and is returned to callers as a dictionary. Both axes
 * run from 0 to 59, and the values range from 1 through 7. Nothing outside the returned dictionary
 * is read or changed, so callers get the same contents on every call.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class AdminMapData : MonoBehaviour
{
	/// <summary>
	/// Static, so it can be called without an AdminMapData instance or a scene object. Each call
	/// allocates and fills a brand-new dictionary with every entry below. A caller can therefore
	/// add, remove or change entries without affecting later calls. The cost is that calling it
	/// repeatedly, for example every frame, rebuilds the whole table each time. A caller that needs
	/// it often should call once and keep the result. Lookups are exact: new Vector2(15f, 36f)
	/// returns 6, new Vector2(16f, 32f) returns 5 and new Vector2(3f, 23f) returns 2.
	/// </summary>
	public static Dictionary<Vector2, int> getAdminMapData()
	{
		// The collection initializer calls Add once per entry, so a repeated coordinate throws an
		// ArgumentException when this method runs, not when it is compiled. Any new entry must use
		// a coordinate not already listed, and an existing value should be changed in place.
		// Dictionary lookups go through Vector2.Equals, which compares components exactly, unlike
		// the tolerant == operator. A position such as (3.0001, 23) will not match (3, 23), so
		// callers should round to whole numbers before looking up. The indexer throws
		// KeyNotFoundException for a coordinate not listed here, while TryGetValue returns false.
		return new Dictionary<Vector2, int>
		{
			{
				new Vector2(38f, 29f),
				1
			},
			{
				new Vector2(34f, 25f),
				1
			},
			{
				new Vector2(33f, 25f),
				1
			},
			{
				new Vector2(32f, 25f),
				1
			},
			{
				new Vector2(31f, 25f),
				1
			},
			{
				new Vector2(29f, 25f),
				1
			},
			{
				new Vector2(30f, 25f),
				1
			},
			{
				new Vector2(37f, 29f),
				1
			},
			{
				new Vector2(36f, 29f),
				1
			},
			{
				new Vector2(38f, 28f),
				1
			},
			{
				new Vector2(35f, 26f),
				1
			},
			{
				new Vector2(36f, 27f),
				1
			},
			{
				new Vector2(39f, 26f),
				1
			},
			{
				new Vector2(40f, 26f),
				1
			},
			{
				new Vector2(33f, 24f),
				1
			},
			{
				new Vector2(31f, 24f),
				1
			},
			{
				new Vector2(32f, 24f),
				1
			},
			{
				new Vector2(30f, 24f),
				1
			},
			{
				new Vector2(29f, 24f),
				1
			},
			{
				new Vector2(35f, 24f),
				1
			},
			{
				new Vector2(36f, 25f),
				1
			},
			{
				new Vector2(39f, 24f),
				1
			},
			{
				new Vector2(37f, 24f),
				1
			},
			{
				new Vector2(37f, 25f),
				1
			},
			{
				new Vector2(37f, 28f),
				1
			},
			{
				new Vector2(36f, 28f),
				1
			},
			{
				new Vector2(38f, 27f),
				1
			},
			{
				new Vector2(40f, 27f),
				1
			},
			{
				new Vector2(39f, 27f),
				1
			},
			{
				new Vector2(34f, 29f),
				1
			},
			{
				new Vector2(34f, 26f),
				1
			},
			{
				new Vector2(34f, 27f),
				1
			},
			{
				new Vector2(34f, 28f),
				1
			},
			{
				new Vector2(40f, 28f),
				1
			},
			{
				new Vector2(39f, 28f),
				1
			},
			{
				new Vector2(35f, 28f),
				1
			},
			{
				new Vector2(35f, 29f),
				1
			},
			{
				new Vector2(35f, 27f),
				1
			},
			{
				new Vector2(37f, 27f),
				1
			},
			{
				new Vector2(36f, 26f),
				1
			},
			{
				new Vector2(37f, 26f),
				1
			},
			{
				new Vector2(38f, 24f),
				1
			},
			{
				new Vector2(38f, 26f),
				1
			},
			{
				new Vector2(38f, 25f),
				1
			},
			{
				new Vector2(39f, 25f),
				1
			},
			{
				new Vector2(36f, 24f),
				1
			},
			{
				new Vector2(35f, 25f),
				1
			},
			{
				new Vector2(34f, 24f),
				1
			},
			{
				new Vector2(34f, 32f),
				1
			},
			{
				new Vector2(34f, 33f),
				1
			},
			{
				new Vector2(34f, 34f),
				1
			},
			{
				new Vector2(34f, 35f),
				1
			},
			{
				new Vector2(34f, 36f),
				1
			},
			{
				new Vector2(34f, 39f),
				1
			},
			{
				new Vector2(34f, 40f),
				1
			},
			{
				new Vector2(34f, 41f),
				1
			},
			{
				new Vector2(34f, 42f),
				1
			},
			{
				new Vector2(34f, 43f),
				1
			},
			{
				new Vector2(33f, 43f),
				1
			},
			{
				new Vector2(33f, 44f),
				1
			},
			{
				new Vector2(34f, 44f),
				1
			},
			{
				new Vector2(34f, 45f),
				1
			},
			{
				new Vector2(35f, 45f),
				1
			},
			{
				new Vector2(35f, 46f),
				1
			},
			{
				new Vector2(34f, 46f),
				1
			},
			{
				new Vector2(33f, 46f),
				1
			},
			{
				new Vector2(33f, 45f),
				1
			},
			{
				new Vector2(32f, 45f),
				1
			},
			{
				new Vector2(31f, 45f),
				1
			},
			{
				new Vector2(30f, 45f),
				1
			},
			{
				new Vector2(29f, 46f),
				1
			},
			{
				new Vector2(28f, 46f),
				1
			},
			{
				new Vector2(28f, 45f),
				1
			},
			{
				new Vector2(29f, 45f),
				1
			},
			{
				new Vector2(27f, 45f),
				1
			},
			{
				new Vector2(27f, 46f),
				1
			},
			{
				new Vector2(26f, 45f),
				1
			},
			{
				new Vector2(26f, 46f),
				1
			},
			{
				new Vector2(32f, 46f),
				1
			},
			{
				new Vector2(35f, 44f),
				1
			},
			{
				new Vector2(32f, 44f),
				1
			},
			{
				new Vector2(33f, 42f),
				1
			},
			{
				new Vector2(33f, 41f),
				1
			},
			{
				new Vector2(33f, 40f),
				1
			},
			{
				new Vector2(33f, 39f),
				1
			},
			{
				new Vector2(33f, 37f),
				1
			},
			{
				new Vector2(34f, 37f),
				1
			},
			{
				new Vector2(35f, 37f),
				1
			},
			{
				new Vector2(35f, 39f),
				1
			},
			{
				new Vector2(35f, 40f),
				1
			},
			{
				new Vector2(35f, 41f),
				1
			},
			{
				new Vector2(35f, 42f),
				1
			},
			{
				new Vector2(35f, 43f),
				1
			},
			{
				new Vector2(35f, 36f),
				1
			},
			{
				new Vector2(35f, 35f),
				1
			},
			{
				new Vector2(35f, 34f),
				1
			},
			{
				new Vector2(35f, 33f),
				1
			},
			{
				new Vector2(35f, 32f),
				1
			},
			{
				new Vector2(34f, 31f),
				1
			},
			{
				new Vector2(35f, 31f),
				1
			},
			{
				new Vector2(36f, 30f),
				1
			},
			{
				new Vector2(35f, 30f),
				1
			},
			{
				new Vector2(34f, 30f),
				1
			},
			{
				new Vector2(33f, 36f),
				1
			},
			{
				new Vector2(33f, 35f),
				1
			},
			{
				new Vector2(33f, 34f),
				1
			},
			{
				new Vector2(33f, 33f),
				1
			},
			{
				new Vector2(33f, 32f),
				1
			},
			{
				new Vector2(33f, 31f),
				1
			},
			{
				new Vector2(33f, 30f),
				1
			},
			{
				new Vector2(33f, 29f),
				1
			},
			{
				new Vector2(33f, 28f),
				1
			},
			{
				new Vector2(33f, 27f),
				1
			},
			{
				new Vector2(33f, 26f),
				1
			},
			{
				new Vector2(32f, 26f),
				1
			},
			{
				new Vector2(31f, 26f),
				1
			},
			{
				new Vector2(30f, 26f),
				1
			},
			{
				new Vector2(29f, 26f),
				1
			},
			{
				new Vector2(25f, 45f),
				1
			},
			{
				new Vector2(25f, 46f),
				1
			},
			{
				new Vector2(24f, 45f),
				1
			},
			{
				new Vector2(24f, 46f),
				1
			},
			{
				new Vector2(23f, 45f),
				1
			},
			{
				new Vector2(23f, 46f),
				1
			},
			{
				new Vector2(22f, 46f),
				1
			},
			{
				new Vector2(22f, 45f),
				1
			},
			{
				new Vector2(21f, 45f),
				1
			},
			{
				new Vector2(21f, 46f),
				1
			},
			{
				new Vector2(20f, 46f),
				1
			},
			{
				new Vector2(22f, 47f),
				1
			},
			{
				new Vector2(20f, 47f),
				1
			},
			{
				new Vector2(20f, 48f),
				1
			},
			{
				new Vector2(20f, 49f),
				1
			},
			{
				new Vector2(20f, 50f),
				1
			},
			{
				new Vector2(20f, 51f),
				1
			},
			{
				new Vector2(20f, 52f),
				1
			},
			{
				new Vector2(21f, 52f),
				1
			},
			{
				new Vector2(22f, 53f),
				1
			},
			{
				new Vector2(23f, 53f),
				1
			},
			{
				new Vector2(23f, 54f),
				1
			},
			{
				new Vector2(24f, 54f),
				1
			},
			{
				new Vector2(22f, 54f),
				1
			},
			{
				new Vector2(21f, 54f),
				1
			},
			{
				new Vector2(21f, 53f),
				1
			},
			{
				new Vector2(20f, 53f),
				1
			},
			{
				new Vector2(20f, 54f),
				1
			},
			{
				new Vector2(19f, 54f),
				1
			},
			{
				new Vector2(19f, 53f),
				1
			},
			{
				new Vector2(19f, 52f),
				1
			},
			{
				new Vector2(19f, 51f),
				1
			},
			{
				new Vector2(19f, 50f),
				1
			},
			{
				new Vector2(19f, 49f),
				1
			},
			{
				new Vector2(19f, 48f),
				1
			},
			{
				new Vector2(19f, 47f),
				1
			},
			{
				new Vector2(19f, 46f),
				1
			},
			{
				new Vector2(25f, 55f),
				1
			},
			{
				new Vector2(24f, 55f),
				1
			},
			{
				new Vector2(26f, 56f),
				1
			},
			{
				new Vector2(25f, 56f),
				1
			},
			{
				new Vector2(27f, 57f),
				1
			},
			{
				new Vector2(26f, 57f),
				1
			},
			{
				new Vector2(27f, 58f),
				1
			},
			{
				new Vector2(28f, 58f),
				1
			},
			{
				new Vector2(29f, 59f),
				1
			},
			{
				new Vector2(27f, 59f),
				1
			},
			{
				new Vector2(28f, 59f),
				1
			},
			{
				new Vector2(26f, 59f),
				1
			},
			{
				new Vector2(26f, 58f),
				1
			},
			{
				new Vector2(25f, 58f),
				1
			},
			{
				new Vector2(25f, 59f),
				1
			},
			{
				new Vector2(25f, 57f),
				1
			},
			{
				new Vector2(24f, 57f),
				1
			},
			{
				new Vector2(24f, 56f),
				1
			},
			{
				new Vector2(24f, 58f),
				1
			},
			{
				new Vector2(24f, 59f),
				1
			},
			{
				new Vector2(23f, 55f),
				1
			},
			{
				new Vector2(23f, 56f),
				1
			},
			{
				new Vector2(23f, 57f),
				1
			},
			{
				new Vector2(23f, 58f),
				1
			},
			{
				new Vector2(23f, 59f),
				1
			},
			{
				new Vector2(22f, 55f),
				1
			},
			{
				new Vector2(21f, 55f),
				1
			},
			{
				new Vector2(22f, 59f),
				1
			},
			{
				new Vector2(20f, 59f),
				1
			},
			{
				new Vector2(21f, 59f),
				1
			},
			{
				new Vector2(22f, 58f),
				1
			},
			{
				new Vector2(21f, 58f),
				1
			},
			{
				new Vector2(22f, 57f),
				1
			},
			{
				new Vector2(22f, 56f),
				1
			},
			{
				new Vector2(21f, 56f),
				1
			},
			{
				new Vector2(21f, 57f),
				1
			},
			{
				new Vector2(20f, 58f),
				1
			},
			{
				new Vector2(20f, 57f),
				1
			},
			{
				new Vector2(20f, 56f),
				1
			},
			{
				new Vector2(20f, 55f),
				1
			},
			{
				new Vector2(19f, 56f),
				1
			},
			{
				new Vector2(19f, 55f),
				1
			},
			{
				new Vector2(19f, 57f),
				1
			},
			{
				new Vector2(19f, 58f),
				1
			},
			{
				new Vector2(19f, 59f),
				1
			},
			{
				new Vector2(18f, 59f),
				1
			},
			{
				new Vector2(18f, 58f),
				1
			},
			{
				new Vector2(17f, 59f),
				1
			},
			{
				new Vector2(16f, 59f),
				1
			},
			{
				new Vector2(17f, 58f),
				1
			},
			{
				new Vector2(18f, 57f),
				1
			},
			{
				new Vector2(18f, 56f),
				1
			},
			{
				new Vector2(18f, 54f),
				1
			},
			{
				new Vector2(18f, 55f),
				1
			},
			{
				new Vector2(18f, 53f),
				1
			},
			{
				new Vector2(18f, 52f),
				1
			},
			{
				new Vector2(18f, 51f),
				1
			},
			{
				new Vector2(18f, 48f),
				1
			},
			{
				new Vector2(18f, 47f),
				1
			},
			{
				new Vector2(18f, 50f),
				1
			},
			{
				new Vector2(18f, 49f),
				1
			},
			{
				new Vector2(17f, 57f),
				1
			},
			{
				new Vector2(17f, 56f),
				1
			},
			{
				new Vector2(17f, 55f),
				1
			},
			{
				new Vector2(17f, 54f),
				1
			},
			{
				new Vector2(17f, 52f),
				1
			},
			{
				new Vector2(17f, 53f),
				1
			},
			{
				new Vector2(17f, 51f),
				1
			},
			{
				new Vector2(17f, 49f),
				1
			},
			{
				new Vector2(17f, 50f),
				1
			},
			{
				new Vector2(17f, 48f),
				1
			},
			{
				new Vector2(17f, 47f),
				1
			},
			{
				new Vector2(16f, 58f),
				1
			},
			{
				new Vector2(15f, 59f),
				1
			},
			{
				new Vector2(15f, 58f),
				1
			},
			{
				new Vector2(9f, 52f),
				1
			},
			{
				new Vector2(9f, 53f),
				1
			},
			{
				new Vector2(9f, 54f),
				1
			},
			{
				new Vector2(9f, 55f),
				1
			},
			{
				new Vector2(9f, 56f),
				1
			},
			{
				new Vector2(9f, 57f),
				1
			},
			{
				new Vector2(9f, 58f),
				1
			},
			{
				new Vector2(9f, 59f),
				1
			},
			{
				new Vector2(8f, 52f),
				1
			},
			{
				new Vector2(8f, 53f),
				1
			},
			{
				new Vector2(8f, 54f),
				1
			},
			{
				new Vector2(8f, 55f),
				1
			},
			{
				new Vector2(8f, 56f),
				1
			},
			{
				new Vector2(8f, 57f),
				1
			},
			{
				new Vector2(8f, 59f),
				1
			},
			{
				new Vector2(8f, 58f),
				1
			},
			{
				new Vector2(7f, 59f),
				1
			},
			{
				new Vector2(7f, 58f),
				1
			},
			{
				new Vector2(7f, 57f),
				1
			},
			{
				new Vector2(7f, 56f),
				1
			},
			{
				new Vector2(7f, 55f),
				1
			},
			{
				new Vector2(7f, 54f),
				1
			},
			{
				new Vector2(7f, 53f),
				1
			},
			{
				new Vector2(7f, 52f),
				1
			},
			{
				new Vector2(6f, 52f),
				1
			},
			{
				new Vector2(6f, 53f),
				1
			},
			{
				new Vector2(6f, 54f),
				1
			},
			{
				new Vector2(6f, 55f),
				1
			},
			{
				new Vector2(6f, 56f),
				1
			},
			{
				new Vector2(6f, 57f),
				1
			},
			{
				new Vector2(6f, 58f),
				1
			},
			{
				new Vector2(6f, 59f),
				1
			},
			{
				new Vector2(5f, 59f),
				1
			},
			{
				new Vector2(5f, 58f),
				1
			},
			{
				new Vector2(5f, 57f),
				1
			},
			{
				new Vector2(5f, 56f),
				1
			},
			{
				new Vector2(5f, 55f),
				1
			},
			{
				new Vector2(5f, 54f),
				1
			},
			{
				new Vector2(5f, 53f),
				1
			},
			{
				new Vector2(5f, 52f),
				1
			},
			{
				new Vector2(4f, 52f),
				1
			},
			{
				new Vector2(4f, 53f),
				1
			},
			{
				new Vector2(4f, 54f),
				1
			},
			{
				new Vector2(4f, 55f),
				1
			},
			{
				new Vector2(4f, 56f),
				1
			},
			{
				new Vector2(4f, 57f),
				1
			},
			{
				new Vector2(4f, 58f),
				1
			},
			{
				new Vector2(4f, 59f),
				1
			},
			{
				new Vector2(3f, 59f),
				1
			},
			{
				new Vector2(2f, 59f),
				1
			},
			{
				new Vector2(1f, 59f),
				1
			},
			{
				new Vector2(0f, 59f),
				1
			},
			{
				new Vector2(0f, 58f),
				1
			},
			{
				new Vector2(1f, 58f),
				1
			},
			{
				new Vector2(2f, 58f),
				1
			},
			{
				new Vector2(3f, 58f),
				1
			},
			{
				new Vector2(0f, 57f),
				1
			},
			{
				new Vector2(1f, 57f),
				1
			},
			{
				new Vector2(2f, 57f),
				1
			},
			{
				new Vector2(3f, 57f),
				1
			},
			{
				new Vector2(3f, 56f),
				1
			},
			{
				new Vector2(2f, 56f),
				1
			},
			{
				new Vector2(1f, 56f),
				1
			},
			{
				new Vector2(0f, 56f),
				1
			},
			{
				new Vector2(0f, 55f),
				1
			},
			{
				new Vector2(1f, 55f),
				1
			},
			{
				new Vector2(2f, 55f),
				1
			},
			{
				new Vector2(3f, 55f),
				1
			},
			{
				new Vector2(2f, 54f),
				1
			},
			{
				new Vector2(3f, 54f),
				1
			},
			{
				new Vector2(1f, 54f),
				1
			},
			{
				new Vector2(0f, 54f),
				1
			},
			{
				new Vector2(0f, 53f),
				1
			},
			{
				new Vector2(1f, 53f),
				1
			},
			{
				new Vector2(2f, 53f),
				1
			},
			{
				new Vector2(3f, 53f),
				1
			},
			{
				new Vector2(3f, 52f),
				1
			},
			{
				new Vector2(2f, 52f),
				1
			},
			{
				new Vector2(1f, 52f),
				1
			},
			{
				new Vector2(0f, 52f),
				1
			},
			{
				new Vector2(0f, 51f),
				1
			},
			{
				new Vector2(1f, 51f),
				1
			},
			{
				new Vector2(2f, 51f),
				1
			},
			{
				new Vector2(3f, 51f),
				1
			},
			{
				new Vector2(4f, 51f),
				1
			},
			{
				new Vector2(5f, 51f),
				1
			},
			{
				new Vector2(6f, 51f),
				1
			},
			{
				new Vector2(7f, 51f),
				1
			},
			{
				new Vector2(8f, 51f),
				1
			},
			{
				new Vector2(9f, 51f),
				1
			},
			{
				new Vector2(10f, 51f),
				1
			},
			{
				new Vector2(11f, 51f),
				1
			},
			{
				new Vector2(12f, 51f),
				1
			},
			{
				new Vector2(13f, 46f),
				1
			},
			{
				new Vector2(14f, 46f),
				1
			},
			{
				new Vector2(15f, 46f),
				1
			},
			{
				new Vector2(16f, 46f),
				1
			},
			{
				new Vector2(17f, 46f),
				1
			},
			{
				new Vector2(18f, 46f),
				1
			},
			{
				new Vector2(20f, 45f),
				1
			},
			{
				new Vector2(19f, 45f),
				1
			},
			{
				new Vector2(18f, 45f),
				1
			},
			{
				new Vector2(17f, 45f),
				1
			},
			{
				new Vector2(16f, 45f),
				1
			},
			{
				new Vector2(15f, 45f),
				1
			},
			{
				new Vector2(14f, 45f),
				1
			},
			{
				new Vector2(14f, 44f),
				1
			},
			{
				new Vector2(15f, 44f),
				1
			},
			{
				new Vector2(15f, 43f),
				1
			},
			{
				new Vector2(15f, 42f),
				1
			},
			{
				new Vector2(15f, 41f),
				1
			},
			{
				new Vector2(15f, 40f),
				1
			},
			{
				new Vector2(15f, 39f),
				1
			},
			{
				new Vector2(15f, 38f),
				1
			},
			{
				new Vector2(15f, 37f),
				1
			},
			{
				new Vector2(15f, 36f),
				6
			},
			{
				new Vector2(15f, 35f),
				1
			},
			{
				new Vector2(14f, 37f),
				1
			},
			{
				new Vector2(14f, 38f),
				1
			},
			{
				new Vector2(14f, 39f),
				1
			},
			{
				new Vector2(14f, 40f),
				1
			},
			{
				new Vector2(14f, 41f),
				1
			},
			{
				new Vector2(14f, 42f),
				1
			},
			{
				new Vector2(14f, 43f),
				1
			},
			{
				new Vector2(13f, 45f),
				1
			},
			{
				new Vector2(13f, 44f),
				1
			},
			{
				new Vector2(13f, 43f),
				1
			},
			{
				new Vector2(13f, 42f),
				1
			},
			{
				new Vector2(13f, 41f),
				1
			},
			{
				new Vector2(13f, 39f),
				1
			},
			{
				new Vector2(13f, 40f),
				1
			},
			{
				new Vector2(13f, 38f),
				1
			},
			{
				new Vector2(13f, 37f),
				1
			},
			{
				new Vector2(13f, 36f),
				6
			},
			{
				new Vector2(14f, 36f),
				6
			},
			{
				new Vector2(0f, 50f),
				1
			},
			{
				new Vector2(1f, 50f),
				1
			},
			{
				new Vector2(2f, 50f),
				1
			},
			{
				new Vector2(3f, 50f),
				1
			},
			{
				new Vector2(4f, 50f),
				1
			},
			{
				new Vector2(5f, 50f),
				1
			},
			{
				new Vector2(6f, 50f),
				1
			},
			{
				new Vector2(7f, 50f),
				1
			},
			{
				new Vector2(8f, 50f),
				1
			},
			{
				new Vector2(9f, 50f),
				1
			},
			{
				new Vector2(10f, 50f),
				1
			},
			{
				new Vector2(11f, 50f),
				1
			},
			{
				new Vector2(12f, 50f),
				1
			},
			{
				new Vector2(12f, 49f),
				1
			},
			{
				new Vector2(11f, 49f),
				1
			},
			{
				new Vector2(10f, 49f),
				1
			},
			{
				new Vector2(9f, 49f),
				1
			},
			{
				new Vector2(8f, 49f),
				1
			},
			{
				new Vector2(7f, 49f),
				1
			},
			{
				new Vector2(6f, 49f),
				1
			},
			{
				new Vector2(5f, 49f),
				1
			},
			{
				new Vector2(4f, 49f),
				1
			},
			{
				new Vector2(3f, 49f),
				1
			},
			{
				new Vector2(2f, 49f),
				1
			},
			{
				new Vector2(1f, 49f),
				1
			},
			{
				new Vector2(0f, 49f),
				1
			},
			{
				new Vector2(1f, 48f),
				1
			},
			{
				new Vector2(0f, 48f),
				1
			},
			{
				new Vector2(2f, 48f),
				1
			},
			{
				new Vector2(3f, 48f),
				1
			},
			{
				new Vector2(4f, 48f),
				1
			},
			{
				new Vector2(5f, 48f),
				1
			},
			{
				new Vector2(6f, 48f),
				1
			},
			{
				new Vector2(7f, 48f),
				1
			},
			{
				new Vector2(8f, 48f),
				1
			},
			{
				new Vector2(9f, 48f),
				1
			},
			{
				new Vector2(10f, 48f),
				1
			},
			{
				new Vector2(11f, 48f),
				1
			},
			{
				new Vector2(12f, 48f),
				1
			},
			{
				new Vector2(12f, 47f),
				1
			},
			{
				new Vector2(11f, 47f),
				1
			},
			{
				new Vector2(10f, 47f),
				1
			},
			{
				new Vector2(9f, 47f),
				1
			},
			{
				new Vector2(8f, 47f),
				1
			},
			{
				new Vector2(7f, 47f),
				1
			},
			{
				new Vector2(6f, 47f),
				1
			},
			{
				new Vector2(5f, 47f),
				1
			},
			{
				new Vector2(4f, 47f),
				1
			},
			{
				new Vector2(3f, 47f),
				1
			},
			{
				new Vector2(2f, 47f),
				1
			},
			{
				new Vector2(1f, 47f),
				1
			},
			{
				new Vector2(0f, 47f),
				1
			},
			{
				new Vector2(0f, 46f),
				1
			},
			{
				new Vector2(1f, 46f),
				1
			},
			{
				new Vector2(2f, 46f),
				1
			},
			{
				new Vector2(3f, 46f),
				1
			},
			{
				new Vector2(4f, 46f),
				1
			},
			{
				new Vector2(6f, 46f),
				1
			},
			{
				new Vector2(5f, 46f),
				1
			},
			{
				new Vector2(7f, 46f),
				1
			},
			{
				new Vector2(8f, 46f),
				1
			},
			{
				new Vector2(9f, 46f),
				1
			},
			{
				new Vector2(10f, 46f),
				1
			},
			{
				new Vector2(11f, 46f),
				1
			},
			{
				new Vector2(12f, 46f),
				1
			},
			{
				new Vector2(0f, 45f),
				1
			},
			{
				new Vector2(1f, 45f),
				1
			},
			{
				new Vector2(2f, 45f),
				1
			},
			{
				new Vector2(3f, 45f),
				1
			},
			{
				new Vector2(4f, 45f),
				1
			},
			{
				new Vector2(5f, 45f),
				1
			},
			{
				new Vector2(6f, 45f),
				1
			},
			{
				new Vector2(7f, 45f),
				1
			},
			{
				new Vector2(8f, 45f),
				1
			},
			{
				new Vector2(9f, 45f),
				1
			},
			{
				new Vector2(10f, 45f),
				1
			},
			{
				new Vector2(11f, 45f),
				1
			},
			{
				new Vector2(12f, 45f),
				1
			},
			{
				new Vector2(0f, 44f),
				1
			},
			{
				new Vector2(1f, 44f),
				1
			},
			{
				new Vector2(2f, 44f),
				1
			},
			{
				new Vector2(3f, 44f),
				1
			},
			{
				new Vector2(4f, 44f),
				1
			},
			{
				new Vector2(5f, 44f),
				1
			},
			{
				new Vector2(6f, 44f),
				1
			},
			{
				new Vector2(7f, 44f),
				1
			},
			{
				new Vector2(8f, 44f),
				1
			},
			{
				new Vector2(9f, 44f),
				1
			},
			{
				new Vector2(10f, 44f),
				1
			},
			{
				new Vector2(11f, 44f),
				1
			},
			{
				new Vector2(12f, 44f),
				1
			},
			{
				new Vector2(12f, 43f),
				1
			},
			{
				new Vector2(11f, 43f),
				1
			},
			{
				new Vector2(10f, 43f),
				1
			},
			{
				new Vector2(9f, 43f),
				1
			},
			{
				new Vector2(8f, 43f),
				1
			},
			{
				new Vector2(7f, 43f),
				1
			},
			{
				new Vector2(6f, 43f),
				1
			},
			{
				new Vector2(5f, 43f),
				1
			},
			{
				new Vector2(4f, 43f),
				1
			},
			{
				new Vector2(3f, 43f),
				1
			},
			{
				new Vector2(2f, 43f),
				1
			},
			{
				new Vector2(1f, 43f),
				1
			},
			{
				new Vector2(0f, 43f),
				1
			},
			{
				new Vector2(1f, 41f),
				1
			},
			{
				new Vector2(0f, 42f),
				1
			},
			{
				new Vector2(1f, 42f),
				1
			},
			{
				new Vector2(2f, 42f),
				1
			},
			{
				new Vector2(3f, 42f),
				1
			},
			{
				new Vector2(4f, 42f),
				1
			},
			{
				new Vector2(5f, 42f),
				1
			},
			{
				new Vector2(6f, 42f),
				1
			},
			{
				new Vector2(7f, 42f),
				1
			},
			{
				new Vector2(8f, 42f),
				1
			},
			{
				new Vector2(9f, 42f),
				1
			},
			{
				new Vector2(10f, 42f),
				1
			},
			{
				new Vector2(11f, 42f),
				1
			},
			{
				new Vector2(12f, 42f),
				1
			},
			{
				new Vector2(12f, 41f),
				1
			},
			{
				new Vector2(11f, 41f),
				1
			},
			{
				new Vector2(10f, 41f),
				1
			},
			{
				new Vector2(9f, 41f),
				1
			},
			{
				new Vector2(8f, 41f),
				1
			},
			{
				new Vector2(7f, 41f),
				1
			},
			{
				new Vector2(6f, 41f),
				1
			},
			{
				new Vector2(5f, 41f),
				1
			},
			{
				new Vector2(4f, 41f),
				1
			},
			{
				new Vector2(3f, 41f),
				1
			},
			{
				new Vector2(2f, 41f),
				1
			},
			{
				new Vector2(0f, 41f),
				1
			},
			{
				new Vector2(0f, 40f),
				1
			},
			{
				new Vector2(1f, 40f),
				1
			},
			{
				new Vector2(2f, 40f),
				1
			},
			{
				new Vector2(3f, 40f),
				1
			},
			{
				new Vector2(4f, 40f),
				1
			},
			{
				new Vector2(5f, 40f),
				1
			},
			{
				new Vector2(6f, 40f),
				1
			},
			{
				new Vector2(7f, 40f),
				1
			},
			{
				new Vector2(8f, 40f),
				1
			},
			{
				new Vector2(9f, 40f),
				1
			},
			{
				new Vector2(10f, 40f),
				1
			},
			{
				new Vector2(11f, 40f),
				1
			},
			{
				new Vector2(12f, 40f),
				1
			},
			{
				new Vector2(12f, 39f),
				1
			},
			{
				new Vector2(11f, 39f),
				1
			},
			{
				new Vector2(10f, 39f),
				1
			},
			{
				new Vector2(9f, 38f),
				6
			},
			{
				new Vector2(8f, 39f),
				1
			},
			{
				new Vector2(7f, 39f),
				1
			},
			{
				new Vector2(6f, 39f),
				1
			},
			{
				new Vector2(5f, 39f),
				1
			},
			{
				new Vector2(4f, 39f),
				1
			},
			{
				new Vector2(3f, 39f),
				1
			},
			{
				new Vector2(2f, 39f),
				1
			},
			{
				new Vector2(1f, 39f),
				1
			},
			{
				new Vector2(0f, 39f),
				1
			},
			{
				new Vector2(0f, 38f),
				1
			},
			{
				new Vector2(1f, 38f),
				1
			},
			{
				new Vector2(2f, 38f),
				1
			},
			{
				new Vector2(3f, 38f),
				1
			},
			{
				new Vector2(4f, 38f),
				1
			},
			{
				new Vector2(5f, 38f),
				1
			},
			{
				new Vector2(6f, 38f),
				1
			},
			{
				new Vector2(7f, 38f),
				1
			},
			{
				new Vector2(8f, 38f),
				1
			},
			{
				new Vector2(9f, 39f),
				6
			},
			{
				new Vector2(10f, 38f),
				1
			},
			{
				new Vector2(11f, 38f),
				1
			},
			{
				new Vector2(12f, 38f),
				1
			},
			{
				new Vector2(12f, 37f),
				1
			},
			{
				new Vector2(11f, 37f),
				1
			},
			{
				new Vector2(9f, 37f),
				6
			},
			{
				new Vector2(8f, 37f),
				1
			},
			{
				new Vector2(7f, 37f),
				1
			},
			{
				new Vector2(6f, 37f),
				1
			},
			{
				new Vector2(5f, 37f),
				1
			},
			{
				new Vector2(4f, 37f),
				1
			},
			{
				new Vector2(3f, 37f),
				1
			},
			{
				new Vector2(2f, 37f),
				1
			},
			{
				new Vector2(1f, 37f),
				1
			},
			{
				new Vector2(0f, 37f),
				1
			},
			{
				new Vector2(0f, 36f),
				1
			},
			{
				new Vector2(1f, 36f),
				1
			},
			{
				new Vector2(2f, 36f),
				1
			},
			{
				new Vector2(4f, 36f),
				1
			},
			{
				new Vector2(3f, 36f),
				1
			},
			{
				new Vector2(5f, 36f),
				1
			},
			{
				new Vector2(6f, 36f),
				1
			},
			{
				new Vector2(7f, 36f),
				6
			},
			{
				new Vector2(8f, 36f),
				6
			},
			{
				new Vector2(9f, 36f),
				6
			},
			{
				new Vector2(10f, 36f),
				6
			},
			{
				new Vector2(11f, 36f),
				6
			},
			{
				new Vector2(12f, 36f),
				6
			},
			{
				new Vector2(13f, 35f),
				1
			},
			{
				new Vector2(14f, 35f),
				1
			},
			{
				new Vector2(12f, 35f),
				1
			},
			{
				new Vector2(11f, 35f),
				1
			},
			{
				new Vector2(10f, 35f),
				1
			},
			{
				new Vector2(8f, 35f),
				1
			},
			{
				new Vector2(9f, 35f),
				1
			},
			{
				new Vector2(7f, 35f),
				1
			},
			{
				new Vector2(6f, 35f),
				1
			},
			{
				new Vector2(5f, 35f),
				1
			},
			{
				new Vector2(4f, 35f),
				1
			},
			{
				new Vector2(3f, 35f),
				1
			},
			{
				new Vector2(2f, 35f),
				1
			},
			{
				new Vector2(1f, 35f),
				1
			},
			{
				new Vector2(0f, 35f),
				1
			},
			{
				new Vector2(0f, 34f),
				1
			},
			{
				new Vector2(1f, 34f),
				1
			},
			{
				new Vector2(2f, 34f),
				1
			},
			{
				new Vector2(3f, 34f),
				1
			},
			{
				new Vector2(4f, 34f),
				1
			},
			{
				new Vector2(5f, 34f),
				1
			},
			{
				new Vector2(6f, 34f),
				1
			},
			{
				new Vector2(7f, 34f),
				1
			},
			{
				new Vector2(8f, 34f),
				1
			},
			{
				new Vector2(9f, 34f),
				1
			},
			{
				new Vector2(9f, 33f),
				1
			},
			{
				new Vector2(8f, 33f),
				1
			},
			{
				new Vector2(10f, 34f),
				1
			},
			{
				new Vector2(11f, 34f),
				1
			},
			{
				new Vector2(13f, 34f),
				1
			},
			{
				new Vector2(12f, 34f),
				1
			},
			{
				new Vector2(15f, 34f),
				1
			},
			{
				new Vector2(14f, 34f),
				1
			},
			{
				new Vector2(16f, 32f),
				5
			},
			{
				new Vector2(16f, 34f),
				5
			},
			{
				new Vector2(14f, 32f),
				1
			},
			{
				new Vector2(15f, 32f),
				1
			},
			{
				new Vector2(13f, 32f),
				1
			},
			{
				new Vector2(12f, 32f),
				1
			},
			{
				new Vector2(11f, 32f),
				1
			},
			{
				new Vector2(10f, 32f),
				1
			},
			{
				new Vector2(9f, 32f),
				1
			},
			{
				new Vector2(8f, 32f),
				1
			},
			{
				new Vector2(8f, 30f),
				1
			},
			{
				new Vector2(8f, 31f),
				1
			},
			{
				new Vector2(7f, 33f),
				1
			},
			{
				new Vector2(7f, 32f),
				1
			},
			{
				new Vector2(6f, 33f),
				1
			},
			{
				new Vector2(6f, 32f),
				1
			},
			{
				new Vector2(5f, 33f),
				1
			},
			{
				new Vector2(5f, 32f),
				1
			},
			{
				new Vector2(4f, 33f),
				1
			},
			{
				new Vector2(4f, 32f),
				1
			},
			{
				new Vector2(3f, 33f),
				1
			},
			{
				new Vector2(3f, 32f),
				1
			},
			{
				new Vector2(2f, 32f),
				1
			},
			{
				new Vector2(1f, 32f),
				1
			},
			{
				new Vector2(0f, 32f),
				1
			},
			{
				new Vector2(0f, 33f),
				1
			},
			{
				new Vector2(1f, 33f),
				1
			},
			{
				new Vector2(2f, 33f),
				1
			},
			{
				new Vector2(0f, 31f),
				1
			},
			{
				new Vector2(2f, 31f),
				1
			},
			{
				new Vector2(1f, 31f),
				1
			},
			{
				new Vector2(3f, 31f),
				1
			},
			{
				new Vector2(4f, 31f),
				1
			},
			{
				new Vector2(5f, 31f),
				1
			},
			{
				new Vector2(6f, 31f),
				1
			},
			{
				new Vector2(7f, 31f),
				1
			},
			{
				new Vector2(9f, 31f),
				1
			},
			{
				new Vector2(11f, 30f),
				1
			},
			{
				new Vector2(10f, 31f),
				1
			},
			{
				new Vector2(11f, 31f),
				1
			},
			{
				new Vector2(12f, 31f),
				1
			},
			{
				new Vector2(13f, 31f),
				1
			},
			{
				new Vector2(15f, 31f),
				1
			},
			{
				new Vector2(14f, 31f),
				1
			},
			{
				new Vector2(15f, 30f),
				1
			},
			{
				new Vector2(14f, 30f),
				1
			},
			{
				new Vector2(13f, 30f),
				1
			},
			{
				new Vector2(12f, 30f),
				1
			},
			{
				new Vector2(10f, 30f),
				1
			},
			{
				new Vector2(9f, 30f),
				1
			},
			{
				new Vector2(7f, 30f),
				1
			},
			{
				new Vector2(6f, 30f),
				1
			},
			{
				new Vector2(5f, 30f),
				1
			},
			{
				new Vector2(3f, 30f),
				1
			},
			{
				new Vector2(4f, 30f),
				1
			},
			{
				new Vector2(0f, 30f),
				1
			},
			{
				new Vector2(2f, 30f),
				1
			},
			{
				new Vector2(1f, 30f),
				1
			},
			{
				new Vector2(0f, 29f),
				1
			},
			{
				new Vector2(1f, 29f),
				1
			},
			{
				new Vector2(2f, 29f),
				1
			},
			{
				new Vector2(3f, 29f),
				1
			},
			{
				new Vector2(4f, 29f),
				1
			},
			{
				new Vector2(5f, 29f),
				1
			},
			{
				new Vector2(6f, 29f),
				1
			},
			{
				new Vector2(7f, 29f),
				1
			},
			{
				new Vector2(8f, 29f),
				1
			},
			{
				new Vector2(9f, 29f),
				1
			},
			{
				new Vector2(11f, 29f),
				1
			},
			{
				new Vector2(10f, 29f),
				1
			},
			{
				new Vector2(12f, 29f),
				1
			},
			{
				new Vector2(13f, 29f),
				1
			},
			{
				new Vector2(14f, 29f),
				1
			},
			{
				new Vector2(15f, 29f),
				1
			},
			{
				new Vector2(15f, 28f),
				1
			},
			{
				new Vector2(14f, 28f),
				1
			},
			{
				new Vector2(12f, 28f),
				1
			},
			{
				new Vector2(13f, 28f),
				1
			},
			{
				new Vector2(11f, 28f),
				1
			},
			{
				new Vector2(10f, 28f),
				1
			},
			{
				new Vector2(9f, 28f),
				1
			},
			{
				new Vector2(8f, 28f),
				1
			},
			{
				new Vector2(7f, 28f),
				1
			},
			{
				new Vector2(6f, 28f),
				1
			},
			{
				new Vector2(5f, 28f),
				1
			},
			{
				new Vector2(4f, 28f),
				1
			},
			{
				new Vector2(3f, 28f),
				1
			},
			{
				new Vector2(2f, 28f),
				1
			},
			{
				new Vector2(1f, 28f),
				1
			},
			{
				new Vector2(0f, 28f),
				1
			},
			{
				new Vector2(15f, 27f),
				1
			},
			{
				new Vector2(14f, 27f),
				1
			},
			{
				new Vector2(15f, 26f),
				1
			},
			{
				new Vector2(14f, 26f),
				1
			},
			{
				new Vector2(16f, 26f),
				1
			},
			{
				new Vector2(16f, 25f),
				1
			},
			{
				new Vector2(17f, 26f),
				1
			},
			{
				new Vector2(15f, 25f),
				1
			},
			{
				new Vector2(16f, 24f),
				1
			},
			{
				new Vector2(17f, 24f),
				1
			},
			{
				new Vector2(18f, 23f),
				1
			},
			{
				new Vector2(17f, 23f),
				1
			},
			{
				new Vector2(19f, 23f),
				1
			},
			{
				new Vector2(19f, 24f),
				1
			},
			{
				new Vector2(18f, 24f),
				1
			},
			{
				new Vector2(17f, 25f),
				1
			},
			{
				new Vector2(18f, 25f),
				1
			},
			{
				new Vector2(19f, 26f),
				1
			},
			{
				new Vector2(18f, 26f),
				1
			},
			{
				new Vector2(19f, 25f),
				1
			},
			{
				new Vector2(20f, 26f),
				1
			},
			{
				new Vector2(22f, 26f),
				1
			},
			{
				new Vector2(23f, 26f),
				1
			},
			{
				new Vector2(25f, 26f),
				1
			},
			{
				new Vector2(24f, 26f),
				1
			},
			{
				new Vector2(21f, 26f),
				1
			},
			{
				new Vector2(28f, 26f),
				1
			},
			{
				new Vector2(28f, 25f),
				1
			},
			{
				new Vector2(28f, 24f),
				1
			},
			{
				new Vector2(27f, 26f),
				1
			},
			{
				new Vector2(27f, 25f),
				1
			},
			{
				new Vector2(27f, 24f),
				1
			},
			{
				new Vector2(25f, 25f),
				1
			},
			{
				new Vector2(25f, 24f),
				1
			},
			{
				new Vector2(24f, 24f),
				1
			},
			{
				new Vector2(23f, 24f),
				1
			},
			{
				new Vector2(22f, 24f),
				1
			},
			{
				new Vector2(21f, 24f),
				1
			},
			{
				new Vector2(20f, 24f),
				1
			},
			{
				new Vector2(20f, 25f),
				1
			},
			{
				new Vector2(21f, 25f),
				1
			},
			{
				new Vector2(22f, 25f),
				1
			},
			{
				new Vector2(23f, 25f),
				1
			},
			{
				new Vector2(24f, 25f),
				1
			},
			{
				new Vector2(0f, 27f),
				1
			},
			{
				new Vector2(1f, 27f),
				1
			},
			{
				new Vector2(2f, 27f),
				1
			},
			{
				new Vector2(4f, 27f),
				1
			},
			{
				new Vector2(3f, 27f),
				1
			},
			{
				new Vector2(5f, 27f),
				1
			},
			{
				new Vector2(5f, 26f),
				1
			},
			{
				new Vector2(4f, 26f),
				1
			},
			{
				new Vector2(3f, 26f),
				1
			},
			{
				new Vector2(2f, 26f),
				1
			},
			{
				new Vector2(1f, 26f),
				1
			},
			{
				new Vector2(0f, 26f),
				1
			},
			{
				new Vector2(2f, 24f),
				1
			},
			{
				new Vector2(3f, 24f),
				1
			},
			{
				new Vector2(1f, 25f),
				1
			},
			{
				new Vector2(2f, 25f),
				1
			},
			{
				new Vector2(3f, 25f),
				1
			},
			{
				new Vector2(1f, 24f),
				1
			},
			{
				new Vector2(4f, 25f),
				1
			},
			{
				new Vector2(4f, 24f),
				1
			},
			{
				new Vector2(3f, 23f),
				2
			},
			{
				new Vector2(4f, 23f),
				2
			},
			{
				new Vector2(2f, 23f),
				2
			},
			{
				new Vector2(16f, 31f),
				5
			},
			{
				new Vector2(16f, 30f),
				5
			},
			{
				new Vector2(16f, 29f),
				5
			},
			{
				new Vector2(16f, 28f),
				5
			},
			{
				new Vector2(16f, 27f),
				5
			},
			{
				new Vector2(16f, 35f),
				5
			},
			{
				new Vector2(16f, 36f),
				5
			},
			{
				new Vector2(16f, 37f),
				5
			},
			{
				new Vector2(16f, 38f),
				5
			},
			{
				new Vector2(16f, 39f),
				5
			},
			{
				new Vector2(16f, 40f),
				5
			},
			{
				new Vector2(16f, 41f),
				5
			},
			{
				new Vector2(16f, 42f),
				5
			},
			{
				new Vector2(16f, 43f),
				5
			},
			{
				new Vector2(16f, 44f),
				1
			},
			{
				new Vector2(30f, 46f),
				1
			},
			{
				new Vector2(31f, 46f),
				1
			},
			{
				new Vector2(25f, 23f),
				1
			},
			{
				new Vector2(25f, 22f),
				1
			},
			{
				new Vector2(24f, 23f),
				1
			},
			{
				new Vector2(24f, 22f),
				1
			},
			{
				new Vector2(23f, 22f),
				1
			},
			{
				new Vector2(23f, 23f),
				1
			},
			{
				new Vector2(22f, 22f),
				1
			},
			{
				new Vector2(22f, 23f),
				1
			},
			{
				new Vector2(21f, 23f),
				1
			},
			{
				new Vector2(20f, 23f),
				1
			},
			{
				new Vector2(21f, 22f),
				1
			},
			{
				new Vector2(20f, 22f),
				1
			},
			{
				new Vector2(24f, 21f),
				2
			},
			{
				new Vector2(25f, 20f),
				2
			},
			{
				new Vector2(25f, 21f),
				2
			},
			{
				new Vector2(29f, 19f),
				3
			},
			{
				new Vector2(28f, 18f),
				3
			},
			{
				new Vector2(29f, 17f),
				3
			},
			{
				new Vector2(29f, 16f),
				3
			},
			{
				new Vector2(29f, 15f),
				3
			},
			{
				new Vector2(29f, 14f),
				3
			},
			{
				new Vector2(29f, 13f),
				1
			},
			{
				new Vector2(29f, 11f),
				1
			},
			{
				new Vector2(29f, 12f),
				1
			},
			{
				new Vector2(29f, 10f),
				1
			},
			{
				new Vector2(29f, 9f),
				1
			},
			{
				new Vector2(29f, 8f),
				1
			},
			{
				new Vector2(29f, 7f),
				1
			},
			{
				new Vector2(29f, 6f),
				1
			},
			{
				new Vector2(30f, 4f),
				3
			},
			{
				new Vector2(29f, 5f),
				1
			},
			{
				new Vector2(30f, 5f),
				3
			},
			{
				new Vector2(30f, 7f),
				3
			},
			{
				new Vector2(30f, 6f),
				3
			},
			{
				new Vector2(30f, 8f),
				3
			},
			{
				new Vector2(30f, 9f),
				3
			},
			{
				new Vector2(30f, 10f),
				3
			},
			{
				new Vector2(30f, 11f),
				3
			},
			{
				new Vector2(30f, 13f),
				3
			},
			{
				new Vector2(30f, 12f),
				3
			},
			{
				new Vector2(30f, 14f),
				3
			},
			{
				new Vector2(30f, 15f),
				3
			},
			{
				new Vector2(30f, 16f),
				3
			},
			{
				new Vector2(30f, 17f),
				3
			},
			{
				new Vector2(30f, 18f),
				3
			},
			{
				new Vector2(30f, 19f),
				3
			},
			{
				new Vector2(29f, 4f),
				1
			},
			{
				new Vector2(29f, 3f),
				1
			},
			{
				new Vector2(29f, 2f),
				1
			},
			{
				new Vector2(29f, 1f),
				1
			},
			{
				new Vector2(29f, 0f),
				1
			},
			{
				new Vector2(30f, 1f),
				1
			},
			{
				new Vector2(30f, 0f),
				1
			},
			{
				new Vector2(30f, 3f),
				3
			},
			{
				new Vector2(30f, 2f),
				1
			},
			{
				new Vector2(40f, 22f),
				3
			},
			{
				new Vector2(40f, 23f),
				1
			},
			{
				new Vector2(41f, 23f),
				1
			},
			{
				new Vector2(42f, 23f),
				1
			},
			{
				new Vector2(43f, 23f),
				1
			},
			{
				new Vector2(44f, 23f),
				1
			},
			{
				new Vector2(45f, 23f),
				1
			},
			{
				new Vector2(46f, 23f),
				1
			},
			{
				new Vector2(47f, 23f),
				1
			},
			{
				new Vector2(49f, 23f),
				1
			},
			{
				new Vector2(48f, 23f),
				1
			},
			{
				new Vector2(50f, 23f),
				1
			},
			{
				new Vector2(51f, 23f),
				1
			},
			{
				new Vector2(52f, 23f),
				1
			},
			{
				new Vector2(53f, 23f),
				1
			},
			{
				new Vector2(54f, 23f),
				1
			},
			{
				new Vector2(55f, 23f),
				1
			},
			{
				new Vector2(56f, 23f),
				1
			},
			{
				new Vector2(58f, 23f),
				1
			},
			{
				new Vector2(57f, 23f),
				1
			},
			{
				new Vector2(59f, 23f),
				1
			},
			{
				new Vector2(59f, 22f),
				1
			},
			{
				new Vector2(59f, 21f),
				1
			},
			{
				new Vector2(59f, 20f),
				1
			},
			{
				new Vector2(59f, 19f),
				1
			},
			{
				new Vector2(59f, 18f),
				1
			},
			{
				new Vector2(59f, 17f),
				1
			},
			{
				new Vector2(59f, 16f),
				1
			},
			{
				new Vector2(59f, 15f),
				1
			},
			{
				new Vector2(59f, 14f),
				1
			},
			{
				new Vector2(59f, 13f),
				1
			},
			{
				new Vector2(59f, 12f),
				1
			},
			{
				new Vector2(59f, 11f),
				1
			},
			{
				new Vector2(59f, 10f),
				1
			},
			{
				new Vector2(59f, 9f),
				1
			},
			{
				new Vector2(59f, 8f),
				1
			},
			{
				new Vector2(59f, 7f),
				1
			},
			{
				new Vector2(58f, 7f),
				1
			},
			{
				new Vector2(58f, 6f),
				1
			},
			{
				new Vector2(57f, 6f),
				1
			},
			{
				new Vector2(57f, 5f),
				1
			},
			{
				new Vector2(56f, 5f),
				1
			},
			{
				new Vector2(56f, 4f),
				1
			},
			{
				new Vector2(55f, 4f),
				1
			},
			{
				new Vector2(55f, 3f),
				1
			},
			{
				new Vector2(54f, 3f),
				1
			},
			{
				new Vector2(54f, 2f),
				1
			},
			{
				new Vector2(53f, 2f),
				1
			},
			{
				new Vector2(53f, 1f),
				1
			},
			{
				new Vector2(52f, 1f),
				1
			},
			{
				new Vector2(52f, 0f),
				1
			},
			{
				new Vector2(51f, 0f),
				1
			},
			{
				new Vector2(50f, 0f),
				1
			},
			{
				new Vector2(49f, 0f),
				1
			},
			{
				new Vector2(48f, 0f),
				1
			},
			{
				new Vector2(47f, 0f),
				1
			},
			{
				new Vector2(46f, 0f),
				1
			},
			{
				new Vector2(45f, 0f),
				1
			},
			{
				new Vector2(44f, 0f),
				1
			},
			{
				new Vector2(43f, 0f),
				1
			},
			{
				new Vector2(42f, 0f),
				1
			},
			{
				new Vector2(41f, 0f),
				1
			},
			{
				new Vector2(40f, 0f),
				1
			},
			{
				new Vector2(39f, 0f),
				1
			},
			{
				new Vector2(38f, 0f),
				1
			},
			{
				new Vector2(37f, 0f),
				1
			},
			{
				new Vector2(35f, 0f),
				1
			},
			{
				new Vector2(36f, 0f),
				1
			},
			{
				new Vector2(34f, 0f),
				1
			},
			{
				new Vector2(33f, 0f),
				1
			},
			{
				new Vector2(32f, 0f),
				1
			},
			{
				new Vector2(31f, 0f),
				1
			},
			{
				new Vector2(31f, 1f),
				1
			},
			{
				new Vector2(31f, 2f),
				3
			},
			{
				new Vector2(31f, 3f),
				3
			},
			{
				new Vector2(31f, 5f),
				3
			},
			{
				new Vector2(31f, 4f),
				3
			},
			{
				new Vector2(31f, 6f),
				3
			},
			{
				new Vector2(31f, 7f),
				3
			},
			{
				new Vector2(31f, 8f),
				3
			},
			{
				new Vector2(31f, 9f),
				3
			},
			{
				new Vector2(31f, 10f),
				3
			},
			{
				new Vector2(31f, 11f),
				3
			},
			{
				new Vector2(31f, 12f),
				3
			},
			{
				new Vector2(31f, 13f),
				3
			},
			{
				new Vector2(31f, 15f),
				3
			},
			{
				new Vector2(31f, 14f),
				3
			},
			{
				new Vector2(31f, 16f),
				3
			},
			{
				new Vector2(31f, 17f),
				3
			},
			{
				new Vector2(31f, 18f),
				3
			},
			{
				new Vector2(31f, 19f),
				3
			},
			{
				new Vector2(32f, 19f),
				3
			},
			{
				new Vector2(32f, 18f),
				3
			},
			{
				new Vector2(32f, 17f),
				3
			},
			{
				new Vector2(32f, 16f),
				3
			},
			{
				new Vector2(32f, 15f),
				3
			},
			{
				new Vector2(32f, 14f),
				3
			},
			{
				new Vector2(32f, 13f),
				3
			},
			{
				new Vector2(32f, 11f),
				3
			},
			{
				new Vector2(32f, 12f),
				3
			},
			{
				new Vector2(32f, 10f),
				3
			},
			{
				new Vector2(32f, 9f),
				3
			},
			{
				new Vector2(32f, 8f),
				3
			},
			{
				new Vector2(32f, 7f),
				3
			},
			{
				new Vector2(32f, 6f),
				3
			},
			{
				new Vector2(32f, 5f),
				3
			},
			{
				new Vector2(32f, 4f),
				3
			},
			{
				new Vector2(32f, 3f),
				3
			},
			{
				new Vector2(32f, 2f),
				3
			},
			{
				new Vector2(32f, 1f),
				1
			},
			{
				new Vector2(33f, 1f),
				1
			},
			{
				new Vector2(33f, 2f),
				3
			},
			{
				new Vector2(33f, 3f),
				3
			},
			{
				new Vector2(33f, 4f),
				3
			},
			{
				new Vector2(33f, 5f),
				3
			},
			{
				new Vector2(33f, 6f),
				3
			},
			{
				new Vector2(33f, 7f),
				3
			},
			{
				new Vector2(33f, 8f),
				3
			},
			{
				new Vector2(33f, 9f),
				3
			},
			{
				new Vector2(33f, 10f),
				3
			},
			{
				new Vector2(33f, 11f),
				3
			},
			{
				new Vector2(33f, 12f),
				3
			},
			{
				new Vector2(33f, 14f),
				3
			},
			{
				new Vector2(33f, 13f),
				3
			},
			{
				new Vector2(33f, 15f),
				3
			},
			{
				new Vector2(33f, 16f),
				3
			},
			{
				new Vector2(33f, 17f),
				3
			},
			{
				new Vector2(33f, 18f),
				3
			},
			{
				new Vector2(33f, 19f),
				3
			},
			{
				new Vector2(34f, 19f),
				3
			},
			{
				new Vector2(34f, 18f),
				3
			},
			{
				new Vector2(34f, 17f),
				3
			},
			{
				new Vector2(34f, 16f),
				3
			},
			{
				new Vector2(34f, 15f),
				3
			},
			{
				new Vector2(34f, 14f),
				3
			},
			{
				new Vector2(34f, 13f),
				3
			},
			{
				new Vector2(34f, 11f),
				3
			},
			{
				new Vector2(34f, 12f),
				3
			},
			{
				new Vector2(34f, 10f),
				3
			},
			{
				new Vector2(34f, 9f),
				3
			},
			{
				new Vector2(34f, 8f),
				3
			},
			{
				new Vector2(34f, 7f),
				3
			},
			{
				new Vector2(34f, 6f),
				3
			},
			{
				new Vector2(34f, 5f),
				3
			},
			{
				new Vector2(34f, 4f),
				3
			},
			{
				new Vector2(34f, 3f),
				3
			},
			{
				new Vector2(34f, 2f),
				3
			},
			{
				new Vector2(34f, 1f),
				3
			},
			{
				new Vector2(35f, 1f),
				3
			},
			{
				new Vector2(35f, 2f),
				3
			},
			{
				new Vector2(35f, 3f),
				3
			},
			{
				new Vector2(35f, 4f),
				3
			},
			{
				new Vector2(35f, 5f),
				3
			},
			{
				new Vector2(35f, 6f),
				3
			},
			{
				new Vector2(35f, 7f),
				3
			},
			{
				new Vector2(35f, 8f),
				3
			},
			{
				new Vector2(35f, 9f),
				3
			},
			{
				new Vector2(35f, 10f),
				3
			},
			{
				new Vector2(35f, 11f),
				3
			},
			{
				new Vector2(35f, 12f),
				3
			},
			{
				new Vector2(35f, 13f),
				3
			},
			{
				new Vector2(35f, 14f),
				3
			},
			{
				new Vector2(35f, 15f),
				3
			},
			{
				new Vector2(35f, 16f),
				3
			},
			{
				new Vector2(35f, 17f),
				3
			},
			{
				new Vector2(35f, 18f),
				3
			},
			{
				new Vector2(35f, 19f),
				3
			},
			{
				new Vector2(36f, 19f),
				3
			},
			{
				new Vector2(36f, 18f),
				3
			},
			{
				new Vector2(36f, 17f),
				3
			},
			{
				new Vector2(36f, 16f),
				3
			},
			{
				new Vector2(36f, 15f),
				3
			},
			{
				new Vector2(36f, 14f),
				3
			},
			{
				new Vector2(36f, 13f),
				3
			},
			{
				new Vector2(36f, 12f),
				3
			},
			{
				new Vector2(36f, 10f),
				3
			},
			{
				new Vector2(36f, 11f),
				3
			},
			{
				new Vector2(36f, 8f),
				3
			},
			{
				new Vector2(36f, 9f),
				3
			},
			{
				new Vector2(36f, 7f),
				3
			},
			{
				new Vector2(36f, 6f),
				3
			},
			{
				new Vector2(36f, 5f),
				3
			},
			{
				new Vector2(36f, 4f),
				3
			},
			{
				new Vector2(36f, 2f),
				3
			},
			{
				new Vector2(36f, 3f),
				3
			},
			{
				new Vector2(36f, 1f),
				3
			},
			{
				new Vector2(48f, 16f),
				3
			},
			{
				new Vector2(43f, 13f),
				3
			},
			{
				new Vector2(42f, 7f),
				3
			},
			{
				new Vector2(43f, 8f),
				3
			},
			{
				new Vector2(47f, 11f),
				3
			},
			{
				new Vector2(48f, 11f),
				3
			},
			{
				new Vector2(42f, 15f),
				3
			},
			{
				new Vector2(49f, 15f),
				3
			},
			{
				new Vector2(49f, 16f),
				3
			},
			{
				new Vector2(49f, 17f),
				3
			},
			{
				new Vector2(49f, 18f),
				3
			},
			{
				new Vector2(48f, 17f),
				3
			},
			{
				new Vector2(48f, 19f),
				3
			},
			{
				new Vector2(48f, 18f),
				3
			},
			{
				new Vector2(48f, 20f),
				3
			},
			{
				new Vector2(49f, 19f),
				3
			},
			{
				new Vector2(49f, 20f),
				3
			},
			{
				new Vector2(48f, 21f),
				3
			},
			{
				new Vector2(49f, 21f),
				3
			},
			{
				new Vector2(48f, 22f),
				3
			},
			{
				new Vector2(49f, 22f),
				3
			},
			{
				new Vector2(50f, 16f),
				3
			},
			{
				new Vector2(50f, 15f),
				3
			},
			{
				new Vector2(50f, 17f),
				3
			},
			{
				new Vector2(50f, 18f),
				3
			},
			{
				new Vector2(50f, 19f),
				3
			},
			{
				new Vector2(50f, 20f),
				3
			},
			{
				new Vector2(50f, 21f),
				3
			},
			{
				new Vector2(50f, 22f),
				3
			},
			{
				new Vector2(51f, 22f),
				3
			},
			{
				new Vector2(51f, 21f),
				3
			},
			{
				new Vector2(51f, 20f),
				3
			},
			{
				new Vector2(51f, 19f),
				3
			},
			{
				new Vector2(51f, 18f),
				3
			},
			{
				new Vector2(51f, 17f),
				3
			},
			{
				new Vector2(51f, 16f),
				3
			},
			{
				new Vector2(51f, 15f),
				3
			},
			{
				new Vector2(52f, 15f),
				3
			},
			{
				new Vector2(52f, 16f),
				3
			},
			{
				new Vector2(52f, 17f),
				3
			},
			{
				new Vector2(52f, 18f),
				3
			},
			{
				new Vector2(52f, 19f),
				3
			},
			{
				new Vector2(52f, 20f),
				3
			},
			{
				new Vector2(52f, 21f),
				3
			},
			{
				new Vector2(52f, 22f),
				3
			},
			{
				new Vector2(48f, 15f),
				3
			},
			{
				new Vector2(48f, 14f),
				3
			},
			{
				new Vector2(48f, 13f),
				3
			},
			{
				new Vector2(48f, 12f),
				3
			},
			{
				new Vector2(49f, 13f),
				3
			},
			{
				new Vector2(49f, 14f),
				3
			},
			{
				new Vector2(49f, 12f),
				3
			},
			{
				new Vector2(49f, 11f),
				3
			},
			{
				new Vector2(50f, 11f),
				3
			},
			{
				new Vector2(50f, 12f),
				3
			},
			{
				new Vector2(50f, 14f),
				3
			},
			{
				new Vector2(50f, 13f),
				3
			},
			{
				new Vector2(51f, 14f),
				3
			},
			{
				new Vector2(51f, 13f),
				3
			},
			{
				new Vector2(51f, 12f),
				3
			},
			{
				new Vector2(51f, 11f),
				3
			},
			{
				new Vector2(52f, 11f),
				3
			},
			{
				new Vector2(52f, 13f),
				3
			},
			{
				new Vector2(52f, 12f),
				3
			},
			{
				new Vector2(52f, 14f),
				3
			},
			{
				new Vector2(53f, 22f),
				3
			},
			{
				new Vector2(39f, 23f),
				1
			},
			{
				new Vector2(38f, 23f),
				1
			},
			{
				new Vector2(37f, 23f),
				1
			},
			{
				new Vector2(36f, 23f),
				1
			},
			{
				new Vector2(35f, 23f),
				1
			},
			{
				new Vector2(34f, 23f),
				1
			},
			{
				new Vector2(33f, 23f),
				1
			},
			{
				new Vector2(32f, 23f),
				1
			},
			{
				new Vector2(31f, 23f),
				1
			},
			{
				new Vector2(29f, 23f),
				1
			},
			{
				new Vector2(30f, 23f),
				1
			},
			{
				new Vector2(29f, 22f),
				1
			},
			{
				new Vector2(29f, 21f),
				3
			},
			{
				new Vector2(29f, 20f),
				3
			},
			{
				new Vector2(30f, 20f),
				3
			},
			{
				new Vector2(30f, 21f),
				3
			},
			{
				new Vector2(30f, 22f),
				1
			},
			{
				new Vector2(32f, 22f),
				1
			},
			{
				new Vector2(31f, 22f),
				1
			},
			{
				new Vector2(31f, 20f),
				3
			},
			{
				new Vector2(31f, 21f),
				1
			},
			{
				new Vector2(32f, 20f),
				3
			},
			{
				new Vector2(32f, 21f),
				1
			},
			{
				new Vector2(33f, 21f),
				1
			},
			{
				new Vector2(33f, 20f),
				3
			},
			{
				new Vector2(33f, 22f),
				1
			},
			{
				new Vector2(34f, 22f),
				1
			},
			{
				new Vector2(35f, 22f),
				1
			},
			{
				new Vector2(36f, 22f),
				1
			},
			{
				new Vector2(37f, 22f),
				1
			},
			{
				new Vector2(38f, 22f),
				3
			},
			{
				new Vector2(39f, 22f),
				3
			},
			{
				new Vector2(41f, 22f),
				3
			},
			{
				new Vector2(34f, 21f),
				1
			},
			{
				new Vector2(35f, 20f),
				3
			},
			{
				new Vector2(34f, 20f),
				3
			},
			{
				new Vector2(35f, 21f),
				1
			},
			{
				new Vector2(36f, 20f),
				3
			},
			{
				new Vector2(36f, 21f),
				3
			},
			{
				new Vector2(38f, 21f),
				3
			},
			{
				new Vector2(37f, 21f),
				3
			},
			{
				new Vector2(40f, 21f),
				3
			},
			{
				new Vector2(39f, 21f),
				3
			},
			{
				new Vector2(41f, 21f),
				3
			},
			{
				new Vector2(42f, 21f),
				3
			},
			{
				new Vector2(42f, 22f),
				3
			},
			{
				new Vector2(43f, 22f),
				3
			},
			{
				new Vector2(37f, 20f),
				3
			},
			{
				new Vector2(38f, 20f),
				3
			},
			{
				new Vector2(39f, 20f),
				3
			},
			{
				new Vector2(40f, 20f),
				3
			},
			{
				new Vector2(41f, 20f),
				3
			},
			{
				new Vector2(42f, 20f),
				3
			},
			{
				new Vector2(43f, 20f),
				3
			},
			{
				new Vector2(43f, 21f),
				3
			},
			{
				new Vector2(44f, 21f),
				3
			},
			{
				new Vector2(44f, 20f),
				3
			},
			{
				new Vector2(44f, 22f),
				3
			},
			{
				new Vector2(45f, 22f),
				3
			},
			{
				new Vector2(47f, 22f),
				3
			},
			{
				new Vector2(46f, 22f),
				3
			},
			{
				new Vector2(45f, 21f),
				3
			},
			{
				new Vector2(46f, 21f),
				3
			},
			{
				new Vector2(47f, 21f),
				3
			},
			{
				new Vector2(47f, 20f),
				3
			},
			{
				new Vector2(46f, 20f),
				3
			},
			{
				new Vector2(45f, 20f),
				3
			},
			{
				new Vector2(47f, 19f),
				3
			},
			{
				new Vector2(45f, 19f),
				3
			},
			{
				new Vector2(46f, 19f),
				3
			},
			{
				new Vector2(44f, 19f),
				3
			},
			{
				new Vector2(43f, 19f),
				3
			},
			{
				new Vector2(42f, 19f),
				3
			},
			{
				new Vector2(41f, 19f),
				3
			},
			{
				new Vector2(40f, 19f),
				3
			},
			{
				new Vector2(39f, 19f),
				3
			},
			{
				new Vector2(38f, 19f),
				3
			},
			{
				new Vector2(37f, 19f),
				3
			},
			{
				new Vector2(37f, 18f),
				3
			},
			{
				new Vector2(38f, 18f),
				3
			},
			{
				new Vector2(39f, 18f),
				3
			},
			{
				new Vector2(40f, 18f),
				3
			},
			{
				new Vector2(41f, 18f),
				3
			},
			{
				new Vector2(42f, 18f),
				3
			},
			{
				new Vector2(43f, 18f),
				3
			},
			{
				new Vector2(44f, 18f),
				3
			},
			{
				new Vector2(45f, 18f),
				3
			},
			{
				new Vector2(46f, 18f),
				3
			},
			{
				new Vector2(47f, 18f),
				3
			},
			{
				new Vector2(37f, 17f),
				3
			},
			{
				new Vector2(38f, 17f),
				3
			},
			{
				new Vector2(39f, 17f),
				3
			},
			{
				new Vector2(40f, 17f),
				3
			},
			{
				new Vector2(41f, 17f),
				3
			},
			{
				new Vector2(42f, 17f),
				3
			},
			{
				new Vector2(43f, 17f),
				3
			},
			{
				new Vector2(44f, 17f),
				3
			},
			{
				new Vector2(45f, 17f),
				3
			},
			{
				new Vector2(46f, 17f),
				3
			},
			{
				new Vector2(47f, 17f),
				3
			},
			{
				new Vector2(47f, 16f),
				3
			},
			{
				new Vector2(37f, 16f),
				3
			},
			{
				new Vector2(38f, 16f),
				3
			},
			{
				new Vector2(39f, 16f),
				3
			},
			{
				new Vector2(40f, 16f),
				3
			},
			{
				new Vector2(41f, 16f),
				3
			},
			{
				new Vector2(42f, 16f),
				3
			},
			{
				new Vector2(43f, 16f),
				3
			},
			{
				new Vector2(44f, 16f),
				3
			},
			{
				new Vector2(45f, 16f),
				3
			},
			{
				new Vector2(46f, 16f),
				3
			},
			{
				new Vector2(47f, 15f),
				3
			},
			{
				new Vector2(46f, 15f),
				3
			},
			{
				new Vector2(45f, 15f),
				3
			},
			{
				new Vector2(44f, 15f),
				3
			},
			{
				new Vector2(43f, 15f),
				3
			},
			{
				new Vector2(41f, 15f),
				3
			},
			{
				new Vector2(40f, 15f),
				3
			},
			{
				new Vector2(39f, 15f),
				3
			},
			{
				new Vector2(38f, 15f),
				3
			},
			{
				new Vector2(37f, 15f),
				3
			},
			{
				new Vector2(37f, 14f),
				3
			},
			{
				new Vector2(38f, 14f),
				3
			},
			{
				new Vector2(39f, 14f),
				3
			},
			{
				new Vector2(40f, 14f),
				3
			},
			{
				new Vector2(41f, 14f),
				3
			},
			{
				new Vector2(42f, 14f),
				3
			},
			{
				new Vector2(43f, 14f),
				3
			},
			{
				new Vector2(44f, 14f),
				3
			},
			{
				new Vector2(45f, 14f),
				3
			},
			{
				new Vector2(47f, 14f),
				3
			},
			{
				new Vector2(46f, 14f),
				3
			},
			{
				new Vector2(47f, 13f),
				3
			},
			{
				new Vector2(46f, 13f),
				3
			},
			{
				new Vector2(45f, 13f),
				3
			},
			{
				new Vector2(44f, 13f),
				3
			},
			{
				new Vector2(42f, 13f),
				3
			},
			{
				new Vector2(41f, 13f),
				3
			},
			{
				new Vector2(40f, 13f),
				3
			},
			{
				new Vector2(39f, 13f),
				3
			},
			{
				new Vector2(38f, 13f),
				3
			},
			{
				new Vector2(37f, 13f),
				3
			},
			{
				new Vector2(37f, 12f),
				3
			},
			{
				new Vector2(38f, 12f),
				3
			},
			{
				new Vector2(39f, 12f),
				3
			},
			{
				new Vector2(40f, 12f),
				3
			},
			{
				new Vector2(41f, 12f),
				3
			},
			{
				new Vector2(42f, 12f),
				3
			},
			{
				new Vector2(43f, 12f),
				3
			},
			{
				new Vector2(44f, 12f),
				3
			},
			{
				new Vector2(45f, 12f),
				3
			},
			{
				new Vector2(46f, 12f),
				3
			},
			{
				new Vector2(47f, 12f),
				3
			},
			{
				new Vector2(46f, 11f),
				3
			},
			{
				new Vector2(45f, 11f),
				3
			},
			{
				new Vector2(44f, 11f),
				3
			},
			{
				new Vector2(43f, 11f),
				3
			},
			{
				new Vector2(42f, 11f),
				3
			},
			{
				new Vector2(41f, 11f),
				3
			},
			{
				new Vector2(40f, 11f),
				3
			},
			{
				new Vector2(37f, 11f),
				3
			},
			{
				new Vector2(38f, 11f),
				3
			},
			{
				new Vector2(39f, 11f),
				3
			},
			{
				new Vector2(37f, 10f),
				3
			},
			{
				new Vector2(38f, 10f),
				3
			},
			{
				new Vector2(39f, 10f),
				3
			},
			{
				new Vector2(40f, 10f),
				3
			},
			{
				new Vector2(41f, 10f),
				3
			},
			{
				new Vector2(42f, 10f),
				3
			},
			{
				new Vector2(43f, 10f),
				3
			},
			{
				new Vector2(44f, 10f),
				3
			},
			{
				new Vector2(45f, 10f),
				3
			},
			{
				new Vector2(46f, 10f),
				3
			},
			{
				new Vector2(47f, 10f),
				3
			},
			{
				new Vector2(48f, 10f),
				3
			},
			{
				new Vector2(49f, 10f),
				3
			},
			{
				new Vector2(50f, 10f),
				3
			},
			{
				new Vector2(52f, 10f),
				3
			},
			{
				new Vector2(51f, 10f),
				3
			},
			{
				new Vector2(37f, 9f),
				3
			},
			{
				new Vector2(38f, 9f),
				3
			},
			{
				new Vector2(39f, 9f),
				3
			},
			{
				new Vector2(40f, 9f),
				3
			},
			{
				new Vector2(41f, 9f),
				3
			},
			{
				new Vector2(42f, 9f),
				3
			},
			{
				new Vector2(43f, 9f),
				3
			},
			{
				new Vector2(44f, 9f),
				3
			},
			{
				new Vector2(45f, 9f),
				3
			},
			{
				new Vector2(46f, 9f),
				3
			},
			{
				new Vector2(47f, 9f),
				3
			},
			{
				new Vector2(48f, 9f),
				3
			},
			{
				new Vector2(49f, 9f),
				3
			},
			{
				new Vector2(50f, 9f),
				3
			},
			{
				new Vector2(52f, 9f),
				3
			},
			{
				new Vector2(51f, 9f),
				3
			},
			{
				new Vector2(42f, 8f),
				3
			},
			{
				new Vector2(41f, 8f),
				3
			},
			{
				new Vector2(40f, 8f),
				3
			},
			{
				new Vector2(39f, 8f),
				3
			},
			{
				new Vector2(37f, 8f),
				3
			},
			{
				new Vector2(38f, 8f),
				3
			},
			{
				new Vector2(37f, 7f),
				3
			},
			{
				new Vector2(37f, 6f),
				3
			},
			{
				new Vector2(37f, 5f),
				3
			},
			{
				new Vector2(37f, 4f),
				3
			},
			{
				new Vector2(37f, 2f),
				3
			},
			{
				new Vector2(37f, 3f),
				3
			},
			{
				new Vector2(37f, 1f),
				3
			},
			{
				new Vector2(38f, 1f),
				3
			},
			{
				new Vector2(38f, 2f),
				3
			},
			{
				new Vector2(38f, 3f),
				3
			},
			{
				new Vector2(38f, 4f),
				3
			},
			{
				new Vector2(38f, 5f),
				3
			},
			{
				new Vector2(38f, 6f),
				3
			},
			{
				new Vector2(38f, 7f),
				3
			},
			{
				new Vector2(39f, 7f),
				3
			},
			{
				new Vector2(39f, 6f),
				3
			},
			{
				new Vector2(39f, 5f),
				3
			},
			{
				new Vector2(39f, 4f),
				3
			},
			{
				new Vector2(39f, 3f),
				3
			},
			{
				new Vector2(39f, 2f),
				3
			},
			{
				new Vector2(39f, 1f),
				3
			},
			{
				new Vector2(40f, 1f),
				3
			},
			{
				new Vector2(40f, 2f),
				3
			},
			{
				new Vector2(40f, 3f),
				3
			},
			{
				new Vector2(40f, 4f),
				3
			},
			{
				new Vector2(40f, 5f),
				3
			},
			{
				new Vector2(40f, 7f),
				3
			},
			{
				new Vector2(40f, 6f),
				3
			},
			{
				new Vector2(41f, 7f),
				3
			},
			{
				new Vector2(41f, 6f),
				3
			},
			{
				new Vector2(41f, 5f),
				3
			},
			{
				new Vector2(41f, 4f),
				3
			},
			{
				new Vector2(41f, 3f),
				3
			},
			{
				new Vector2(41f, 2f),
				3
			},
			{
				new Vector2(41f, 1f),
				3
			},
			{
				new Vector2(10f, 52f),
				1
			},
			{
				new Vector2(10f, 53f),
				1
			},
			{
				new Vector2(10f, 54f),
				1
			},
			{
				new Vector2(10f, 55f),
				1
			},
			{
				new Vector2(10f, 56f),
				1
			},
			{
				new Vector2(10f, 57f),
				1
			},
			{
				new Vector2(10f, 58f),
				1
			},
			{
				new Vector2(10f, 59f),
				1
			},
			{
				new Vector2(11f, 59f),
				1
			},
			{
				new Vector2(12f, 59f),
				1
			},
			{
				new Vector2(13f, 59f),
				1
			},
			{
				new Vector2(14f, 59f),
				1
			},
			{
				new Vector2(14f, 58f),
				1
			},
			{
				new Vector2(13f, 58f),
				1
			},
			{
				new Vector2(12f, 58f),
				1
			},
			{
				new Vector2(11f, 58f),
				1
			},
			{
				new Vector2(11f, 57f),
				1
			},
			{
				new Vector2(11f, 56f),
				1
			},
			{
				new Vector2(11f, 55f),
				1
			},
			{
				new Vector2(11f, 54f),
				1
			},
			{
				new Vector2(11f, 53f),
				1
			},
			{
				new Vector2(11f, 52f),
				1
			},
			{
				new Vector2(12f, 52f),
				1
			},
			{
				new Vector2(12f, 53f),
				1
			},
			{
				new Vector2(12f, 54f),
				1
			},
			{
				new Vector2(12f, 55f),
				1
			},
			{
				new Vector2(12f, 56f),
				1
			},
			{
				new Vector2(12f, 57f),
				1
			},
			{
				new Vector2(13f, 57f),
				1
			},
			{
				new Vector2(13f, 56f),
				1
			},
			{
				new Vector2(13f, 55f),
				1
			},
			{
				new Vector2(13f, 54f),
				1
			},
			{
				new Vector2(13f, 53f),
				1
			},
			{
				new Vector2(13f, 52f),
				1
			},
			{
				new Vector2(13f, 51f),
				1
			},
			{
				new Vector2(13f, 50f),
				1
			},
			{
				new Vector2(13f, 49f),
				1
			},
			{
				new Vector2(13f, 48f),
				1
			},
			{
				new Vector2(13f, 47f),
				1
			},
			{
				new Vector2(14f, 47f),
				1
			},
			{
				new Vector2(15f, 47f),
				1
			},
			{
				new Vector2(16f, 47f),
				1
			},
			{
				new Vector2(16f, 48f),
				1
			},
			{
				new Vector2(15f, 48f),
				1
			},
			{
				new Vector2(14f, 48f),
				1
			},
			{
				new Vector2(14f, 49f),
				1
			},
			{
				new Vector2(15f, 49f),
				1
			},
			{
				new Vector2(16f, 49f),
				1
			},
			{
				new Vector2(16f, 50f),
				1
			},
			{
				new Vector2(15f, 50f),
				1
			},
			{
				new Vector2(14f, 50f),
				1
			},
			{
				new Vector2(14f, 51f),
				1
			},
			{
				new Vector2(15f, 51f),
				1
			},
			{
				new Vector2(16f, 51f),
				1
			},
			{
				new Vector2(16f, 52f),
				1
			},
			{
				new Vector2(15f, 52f),
				1
			},
			{
				new Vector2(14f, 52f),
				1
			},
			{
				new Vector2(14f, 53f),
				1
			},
			{
				new Vector2(15f, 53f),
				1
			},
			{
				new Vector2(16f, 53f),
				1
			},
			{
				new Vector2(16f, 54f),
				1
			},
			{
				new Vector2(15f, 54f),
				1
			},
			{
				new Vector2(14f, 54f),
				1
			},
			{
				new Vector2(14f, 55f),
				1
			},
			{
				new Vector2(15f, 55f),
				1
			},
			{
				new Vector2(14f, 56f),
				1
			},
			{
				new Vector2(15f, 56f),
				1
			},
			{
				new Vector2(14f, 57f),
				1
			},
			{
				new Vector2(15f, 57f),
				1
			},
			{
				new Vector2(16f, 57f),
				1
			},
			{
				new Vector2(16f, 56f),
				1
			},
			{
				new Vector2(16f, 55f),
				1
			},
			{
				new Vector2(42f, 1f),
				1
			},
			{
				new Vector2(42f, 2f),
				3
			},
			{
				new Vector2(42f, 3f),
				3
			},
			{
				new Vector2(42f, 4f),
				3
			},
			{
				new Vector2(42f, 5f),
				3
			},
			{
				new Vector2(42f, 6f),
				3
			},
			{
				new Vector2(43f, 7f),
				3
			},
			{
				new Vector2(43f, 6f),
				3
			},
			{
				new Vector2(43f, 5f),
				3
			},
			{
				new Vector2(43f, 4f),
				3
			},
			{
				new Vector2(43f, 3f),
				3
			},
			{
				new Vector2(43f, 2f),
				3
			},
			{
				new Vector2(43f, 1f),
				1
			},
			{
				new Vector2(44f, 8f),
				3
			},
			{
				new Vector2(44f, 7f),
				3
			},
			{
				new Vector2(44f, 6f),
				3
			},
			{
				new Vector2(44f, 5f),
				3
			},
			{
				new Vector2(44f, 4f),
				3
			},
			{
				new Vector2(44f, 3f),
				3
			},
			{
				new Vector2(44f, 2f),
				3
			},
			{
				new Vector2(44f, 1f),
				1
			},
			{
				new Vector2(45f, 1f),
				1
			},
			{
				new Vector2(45f, 2f),
				3
			},
			{
				new Vector2(45f, 3f),
				3
			},
			{
				new Vector2(45f, 4f),
				3
			},
			{
				new Vector2(45f, 5f),
				3
			},
			{
				new Vector2(45f, 6f),
				3
			},
			{
				new Vector2(45f, 7f),
				3
			},
			{
				new Vector2(45f, 8f),
				3
			},
			{
				new Vector2(46f, 8f),
				3
			},
			{
				new Vector2(46f, 7f),
				3
			},
			{
				new Vector2(46f, 6f),
				3
			},
			{
				new Vector2(46f, 5f),
				3
			},
			{
				new Vector2(46f, 4f),
				3
			},
			{
				new Vector2(46f, 3f),
				3
			},
			{
				new Vector2(46f, 2f),
				3
			},
			{
				new Vector2(46f, 1f),
				1
			},
			{
				new Vector2(47f, 1f),
				1
			},
			{
				new Vector2(47f, 2f),
				1
			},
			{
				new Vector2(47f, 3f),
				3
			},
			{
				new Vector2(47f, 4f),
				3
			},
			{
				new Vector2(47f, 5f),
				3
			},
			{
				new Vector2(47f, 6f),
				3
			},
			{
				new Vector2(47f, 7f),
				3
			},
			{
				new Vector2(47f, 8f),
				3
			},
			{
				new Vector2(48f, 8f),
				3
			},
			{
				new Vector2(48f, 7f),
				3
			},
			{
				new Vector2(48f, 6f),
				3
			},
			{
				new Vector2(48f, 5f),
				3
			},
			{
				new Vector2(48f, 4f),
				3
			},
			{
				new Vector2(48f, 3f),
				1
			},
			{
				new Vector2(48f, 2f),
				1
			},
			{
				new Vector2(48f, 1f),
				1
			},
			{
				new Vector2(49f, 1f),
				1
			},
			{
				new Vector2(49f, 2f),
				1
			},
			{
				new Vector2(49f, 3f),
				1
			},
			{
				new Vector2(49f, 4f),
				1
			},
			{
				new Vector2(49f, 5f),
				3
			},
			{
				new Vector2(49f, 6f),
				3
			},
			{
				new Vector2(49f, 7f),
				3
			},
			{
				new Vector2(49f, 8f),
				3
			},
			{
				new Vector2(50f, 8f),
				3
			},
			{
				new Vector2(50f, 7f),
				3
			},
			{
				new Vector2(50f, 6f),
				3
			},
			{
				new Vector2(50f, 5f),
				1
			},
			{
				new Vector2(50f, 4f),
				1
			},
			{
				new Vector2(50f, 3f),
				1
			},
			{
				new Vector2(50f, 2f),
				1
			},
			{
				new Vector2(50f, 1f),
				1
			},
			{
				new Vector2(51f, 1f),
				1
			},
			{
				new Vector2(51f, 2f),
				1
			},
			{
				new Vector2(51f, 3f),
				1
			},
			{
				new Vector2(51f, 4f),
				1
			},
			{
				new Vector2(51f, 5f),
				1
			},
			{
				new Vector2(51f, 6f),
				1
			},
			{
				new Vector2(51f, 7f),
				3
			},
			{
				new Vector2(51f, 8f),
				3
			},
			{
				new Vector2(52f, 8f),
				3
			},
			{
				new Vector2(52f, 6f),
				1
			},
			{
				new Vector2(52f, 5f),
				1
			},
			{
				new Vector2(52f, 2f),
				1
			},
			{
				new Vector2(52f, 3f),
				1
			},
			{
				new Vector2(52f, 4f),
				1
			},
			{
				new Vector2(52f, 7f),
				1
			},
			{
				new Vector2(53f, 3f),
				1
			},
			{
				new Vector2(53f, 4f),
				1
			},
			{
				new Vector2(54f, 4f),
				1
			},
			{
				new Vector2(55f, 5f),
				1
			},
			{
				new Vector2(54f, 5f),
				1
			},
			{
				new Vector2(53f, 5f),
				1
			},
			{
				new Vector2(53f, 6f),
				1
			},
			{
				new Vector2(54f, 6f),
				1
			},
			{
				new Vector2(55f, 6f),
				1
			},
			{
				new Vector2(56f, 6f),
				1
			},
			{
				new Vector2(57f, 7f),
				1
			},
			{
				new Vector2(56f, 7f),
				1
			},
			{
				new Vector2(55f, 7f),
				1
			},
			{
				new Vector2(54f, 7f),
				1
			},
			{
				new Vector2(53f, 7f),
				1
			},
			{
				new Vector2(53f, 8f),
				1
			},
			{
				new Vector2(54f, 8f),
				1
			},
			{
				new Vector2(55f, 8f),
				1
			},
			{
				new Vector2(56f, 8f),
				1
			},
			{
				new Vector2(57f, 8f),
				1
			},
			{
				new Vector2(53f, 9f),
				3
			},
			{
				new Vector2(54f, 9f),
				1
			},
			{
				new Vector2(55f, 9f),
				1
			},
			{
				new Vector2(56f, 9f),
				1
			},
			{
				new Vector2(57f, 9f),
				1
			},
			{
				new Vector2(58f, 9f),
				1
			},
			{
				new Vector2(58f, 8f),
				1
			},
			{
				new Vector2(58f, 10f),
				1
			},
			{
				new Vector2(57f, 10f),
				1
			},
			{
				new Vector2(56f, 10f),
				1
			},
			{
				new Vector2(55f, 10f),
				1
			},
			{
				new Vector2(54f, 10f),
				3
			},
			{
				new Vector2(53f, 10f),
				3
			},
			{
				new Vector2(53f, 11f),
				3
			},
			{
				new Vector2(54f, 11f),
				3
			},
			{
				new Vector2(55f, 11f),
				3
			},
			{
				new Vector2(56f, 11f),
				1
			},
			{
				new Vector2(57f, 11f),
				1
			},
			{
				new Vector2(58f, 11f),
				1
			},
			{
				new Vector2(58f, 12f),
				1
			},
			{
				new Vector2(57f, 12f),
				1
			},
			{
				new Vector2(56f, 12f),
				3
			},
			{
				new Vector2(55f, 12f),
				3
			},
			{
				new Vector2(54f, 12f),
				3
			},
			{
				new Vector2(53f, 12f),
				3
			},
			{
				new Vector2(53f, 13f),
				3
			},
			{
				new Vector2(54f, 13f),
				3
			},
			{
				new Vector2(55f, 13f),
				3
			},
			{
				new Vector2(56f, 13f),
				3
			},
			{
				new Vector2(57f, 13f),
				3
			},
			{
				new Vector2(58f, 13f),
				1
			},
			{
				new Vector2(58f, 14f),
				3
			},
			{
				new Vector2(57f, 14f),
				3
			},
			{
				new Vector2(56f, 14f),
				3
			},
			{
				new Vector2(55f, 14f),
				3
			},
			{
				new Vector2(54f, 14f),
				3
			},
			{
				new Vector2(53f, 14f),
				3
			},
			{
				new Vector2(53f, 15f),
				3
			},
			{
				new Vector2(54f, 15f),
				3
			},
			{
				new Vector2(55f, 15f),
				3
			},
			{
				new Vector2(56f, 15f),
				3
			},
			{
				new Vector2(57f, 15f),
				3
			},
			{
				new Vector2(58f, 15f),
				3
			},
			{
				new Vector2(58f, 16f),
				3
			},
			{
				new Vector2(57f, 16f),
				3
			},
			{
				new Vector2(56f, 16f),
				3
			},
			{
				new Vector2(55f, 16f),
				3
			},
			{
				new Vector2(54f, 16f),
				3
			},
			{
				new Vector2(53f, 16f),
				3
			},
			{
				new Vector2(53f, 17f),
				3
			},
			{
				new Vector2(54f, 17f),
				3
			},
			{
				new Vector2(55f, 17f),
				3
			},
			{
				new Vector2(53f, 18f),
				3
			},
			{
				new Vector2(54f, 18f),
				3
			},
			{
				new Vector2(53f, 19f),
				3
			},
			{
				new Vector2(54f, 19f),
				3
			},
			{
				new Vector2(53f, 20f),
				3
			},
			{
				new Vector2(53f, 21f),
				3
			},
			{
				new Vector2(54f, 21f),
				3
			},
			{
				new Vector2(54f, 22f),
				3
			},
			{
				new Vector2(54f, 20f),
				3
			},
			{
				new Vector2(55f, 19f),
				3
			},
			{
				new Vector2(55f, 18f),
				3
			},
			{
				new Vector2(55f, 20f),
				3
			},
			{
				new Vector2(55f, 21f),
				3
			},
			{
				new Vector2(55f, 22f),
				1
			},
			{
				new Vector2(56f, 22f),
				1
			},
			{
				new Vector2(58f, 22f),
				1
			},
			{
				new Vector2(57f, 22f),
				1
			},
			{
				new Vector2(58f, 21f),
				1
			},
			{
				new Vector2(57f, 21f),
				1
			},
			{
				new Vector2(56f, 21f),
				1
			},
			{
				new Vector2(56f, 20f),
				3
			},
			{
				new Vector2(56f, 19f),
				3
			},
			{
				new Vector2(56f, 18f),
				3
			},
			{
				new Vector2(56f, 17f),
				3
			},
			{
				new Vector2(57f, 17f),
				3
			},
			{
				new Vector2(57f, 18f),
				3
			},
			{
				new Vector2(57f, 19f),
				3
			},
			{
				new Vector2(57f, 20f),
				1
			},
			{
				new Vector2(58f, 20f),
				1
			},
			{
				new Vector2(58f, 19f),
				1
			},
			{
				new Vector2(58f, 18f),
				3
			},
			{
				new Vector2(58f, 17f),
				3
			},
			{
				new Vector2(27f, 23f),
				1
			},
			{
				new Vector2(28f, 23f),
				1
			},
			{
				new Vector2(27f, 22f),
				1
			},
			{
				new Vector2(28f, 22f),
				1
			},
			{
				new Vector2(27f, 21f),
				3
			},
			{
				new Vector2(28f, 21f),
				3
			},
			{
				new Vector2(28f, 20f),
				3
			},
			{
				new Vector2(27f, 20f),
				3
			},
			{
				new Vector2(28f, 19f),
				3
			},
			{
				new Vector2(27f, 19f),
				1
			},
			{
				new Vector2(27f, 18f),
				1
			},
			{
				new Vector2(29f, 18f),
				3
			},
			{
				new Vector2(28f, 17f),
				1
			},
			{
				new Vector2(27f, 17f),
				1
			},
			{
				new Vector2(27f, 16f),
				1
			},
			{
				new Vector2(28f, 16f),
				1
			},
			{
				new Vector2(28f, 15f),
				1
			},
			{
				new Vector2(27f, 15f),
				1
			},
			{
				new Vector2(27f, 14f),
				1
			},
			{
				new Vector2(28f, 14f),
				1
			},
			{
				new Vector2(28f, 13f),
				1
			},
			{
				new Vector2(27f, 13f),
				1
			},
			{
				new Vector2(27f, 12f),
				1
			},
			{
				new Vector2(27f, 11f),
				1
			},
			{
				new Vector2(27f, 10f),
				1
			},
			{
				new Vector2(27f, 9f),
				1
			},
			{
				new Vector2(27f, 8f),
				1
			},
			{
				new Vector2(28f, 7f),
				1
			},
			{
				new Vector2(27f, 7f),
				1
			},
			{
				new Vector2(28f, 8f),
				1
			},
			{
				new Vector2(28f, 9f),
				1
			},
			{
				new Vector2(28f, 11f),
				1
			},
			{
				new Vector2(28f, 12f),
				1
			},
			{
				new Vector2(28f, 10f),
				1
			},
			{
				new Vector2(27f, 6f),
				1
			},
			{
				new Vector2(28f, 6f),
				1
			},
			{
				new Vector2(28f, 5f),
				1
			},
			{
				new Vector2(27f, 5f),
				1
			},
			{
				new Vector2(27f, 4f),
				1
			},
			{
				new Vector2(27f, 3f),
				1
			},
			{
				new Vector2(27f, 2f),
				1
			},
			{
				new Vector2(27f, 1f),
				1
			},
			{
				new Vector2(27f, 0f),
				1
			},
			{
				new Vector2(28f, 0f),
				1
			},
			{
				new Vector2(28f, 1f),
				1
			},
			{
				new Vector2(28f, 2f),
				1
			},
			{
				new Vector2(28f, 3f),
				1
			},
			{
				new Vector2(28f, 4f),
				1
			},
			{
				new Vector2(17f, 27f),
				5
			},
			{
				new Vector2(18f, 27f),
				5
			},
			{
				new Vector2(19f, 27f),
				5
			},
			{
				new Vector2(20f, 27f),
				5
			},
			{
				new Vector2(21f, 27f),
				5
			},
			{
				new Vector2(22f, 27f),
				5
			},
			{
				new Vector2(23f, 27f),
				5
			},
			{
				new Vector2(24f, 27f),
				5
			},
			{
				new Vector2(25f, 27f),
				5
			},
			{
				new Vector2(26f, 27f),
				5
			},
			{
				new Vector2(27f, 27f),
				5
			},
			{
				new Vector2(28f, 27f),
				5
			},
			{
				new Vector2(29f, 27f),
				5
			},
			{
				new Vector2(30f, 27f),
				5
			},
			{
				new Vector2(31f, 27f),
				5
			},
			{
				new Vector2(32f, 27f),
				5
			},
			{
				new Vector2(32f, 28f),
				5
			},
			{
				new Vector2(31f, 28f),
				5
			},
			{
				new Vector2(30f, 28f),
				5
			},
			{
				new Vector2(29f, 28f),
				5
			},
			{
				new Vector2(28f, 28f),
				5
			},
			{
				new Vector2(27f, 28f),
				5
			},
			{
				new Vector2(25f, 28f),
				5
			},
			{
				new Vector2(26f, 28f),
				5
			},
			{
				new Vector2(24f, 28f),
				5
			},
			{
				new Vector2(23f, 28f),
				5
			},
			{
				new Vector2(22f, 28f),
				5
			},
			{
				new Vector2(21f, 28f),
				5
			},
			{
				new Vector2(20f, 28f),
				5
			},
			{
				new Vector2(19f, 28f),
				5
			},
			{
				new Vector2(18f, 28f),
				5
			},
			{
				new Vector2(17f, 28f),
				5
			},
			{
				new Vector2(17f, 29f),
				5
			},
			{
				new Vector2(18f, 29f),
				5
			},
			{
				new Vector2(19f, 29f),
				5
			},
			{
				new Vector2(20f, 29f),
				5
			},
			{
				new Vector2(21f, 29f),
				5
			},
			{
				new Vector2(22f, 29f),
				5
			},
			{
				new Vector2(23f, 29f),
				5
			},
			{
				new Vector2(24f, 29f),
				5
			},
			{
				new Vector2(25f, 29f),
				5
			},
			{
				new Vector2(26f, 29f),
				5
			},
			{
				new Vector2(27f, 29f),
				5
			},
			{
				new Vector2(28f, 29f),
				5
			},
			{
				new Vector2(29f, 29f),
				5
			},
			{
				new Vector2(30f, 29f),
				5
			},
			{
				new Vector2(31f, 29f),
				5
			},
			{
				new Vector2(32f, 29f),
				5
			},
			{
				new Vector2(32f, 30f),
				5
			},
			{
				new Vector2(31f, 30f),
				5
			},
			{
				new Vector2(30f, 30f),
				5
			},
			{
				new Vector2(29f, 30f),
				5
			},
			{
				new Vector2(28f, 30f),
				5
			},
			{
				new Vector2(27f, 30f),
				5
			},
			{
				new Vector2(26f, 30f),
				5
			},
			{
				new Vector2(25f, 30f),
				5
			},
			{
				new Vector2(24f, 30f),
				5
			},
			{
				new Vector2(23f, 30f),
				5
			},
			{
				new Vector2(22f, 30f),
				5
			},
			{
				new Vector2(21f, 30f),
				5
			},
			{
				new Vector2(20f, 30f),
				5
			},
			{
				new Vector2(19f, 30f),
				5
			},
			{
				new Vector2(18f, 30f),
				5
			},
			{
				new Vector2(17f, 30f),
				5
			},
			{
				new Vector2(17f, 31f),
				5
			},
			{
				new Vector2(18f, 31f),
				5
			},
			{
				new Vector2(19f, 31f),
				5
			},
			{
				new Vector2(20f, 31f),
				5
			},
			{
				new Vector2(21f, 31f),
				5
			},
			{
				new Vector2(22f, 31f),
				5
			},
			{
				new Vector2(23f, 31f),
				5
			},
			{
				new Vector2(24f, 31f),
				5
			},
			{
				new Vector2(25f, 31f),
				5
			},
			{
				new Vector2(26f, 31f),
				5
			},
			{
				new Vector2(27f, 31f),
				5
			},
			{
				new Vector2(28f, 31f),
				5
			},
			{
				new Vector2(29f, 31f),
				5
			},
			{
				new Vector2(30f, 31f),
				5
			},
			{
				new Vector2(31f, 31f),
				5
			},
			{
				new Vector2(32f, 31f),
				5
			},
			{
				new Vector2(32f, 32f),
				5
			},
			{
				new Vector2(31f, 32f),
				5
			},
			{
				new Vector2(30f, 32f),
				5
			},
			{
				new Vector2(29f, 32f),
				5
			},
			{
				new Vector2(27f, 32f),
				5
			},
			{
				new Vector2(26f, 32f),
				5
			},
			{
				new Vector2(25f, 32f),
				5
			},
			{
				new Vector2(24f, 32f),
				5
			},
			{
				new Vector2(23f, 32f),
				5
			},
			{
				new Vector2(22f, 32f),
				5
			},
			{
				new Vector2(21f, 32f),
				5
			},
			{
				new Vector2(20f, 32f),
				5
			},
			{
				new Vector2(19f, 32f),
				5
			},
			{
				new Vector2(17f, 32f),
				5
			},
			{
				new Vector2(18f, 32f),
				5
			},
			{
				new Vector2(17f, 33f),
				5
			},
			{
				new Vector2(18f, 33f),
				5
			},
			{
				new Vector2(19f, 33f),
				5
			},
			{
				new Vector2(20f, 33f),
				5
			},
			{
				new Vector2(21f, 33f),
				5
			},
			{
				new Vector2(22f, 33f),
				5
			},
			{
				new Vector2(23f, 33f),
				5
			},
			{
				new Vector2(24f, 33f),
				5
			},
			{
				new Vector2(25f, 33f),
				5
			},
			{
				new Vector2(26f, 33f),
				5
			},
			{
				new Vector2(27f, 33f),
				5
			},
			{
				new Vector2(28f, 33f),
				5
			},
			{
				new Vector2(29f, 33f),
				5
			},
			{
				new Vector2(30f, 33f),
				5
			},
			{
				new Vector2(31f, 33f),
				5
			},
			{
				new Vector2(32f, 33f),
				5
			},
			{
				new Vector2(32f, 34f),
				5
			},
			{
				new Vector2(31f, 34f),
				5
			},
			{
				new Vector2(30f, 34f),
				5
			},
			{
				new Vector2(29f, 34f),
				5
			},
			{
				new Vector2(28f, 34f),
				5
			},
			{
				new Vector2(27f, 34f),
				5
			},
			{
				new Vector2(26f, 34f),
				5
			},
			{
				new Vector2(25f, 34f),
				5
			},
			{
				new Vector2(24f, 34f),
				5
			},
			{
				new Vector2(23f, 34f),
				5
			},
			{
				new Vector2(22f, 34f),
				5
			},
			{
				new Vector2(21f, 34f),
				5
			},
			{
				new Vector2(20f, 34f),
				5
			},
			{
				new Vector2(19f, 34f),
				5
			},
			{
				new Vector2(18f, 34f),
				5
			},
			{
				new Vector2(17f, 34f),
				5
			},
			{
				new Vector2(17f, 35f),
				5
			},
			{
				new Vector2(18f, 35f),
				5
			},
			{
				new Vector2(32f, 35f),
				5
			},
			{
				new Vector2(31f, 35f),
				5
			},
			{
				new Vector2(30f, 35f),
				5
			},
			{
				new Vector2(29f, 35f),
				5
			},
			{
				new Vector2(28f, 35f),
				5
			},
			{
				new Vector2(27f, 35f),
				5
			},
			{
				new Vector2(26f, 35f),
				5
			},
			{
				new Vector2(25f, 35f),
				5
			},
			{
				new Vector2(24f, 35f),
				5
			},
			{
				new Vector2(23f, 35f),
				5
			},
			{
				new Vector2(22f, 35f),
				5
			},
			{
				new Vector2(21f, 35f),
				5
			},
			{
				new Vector2(20f, 35f),
				5
			},
			{
				new Vector2(19f, 35f),
				5
			},
			{
				new Vector2(32f, 36f),
				5
			},
			{
				new Vector2(31f, 36f),
				5
			},
			{
				new Vector2(30f, 36f),
				5
			},
			{
				new Vector2(29f, 36f),
				5
			},
			{
				new Vector2(28f, 36f),
				5
			},
			{
				new Vector2(27f, 36f),
				5
			},
			{
				new Vector2(26f, 36f),
				5
			},
			{
				new Vector2(25f, 36f),
				5
			},
			{
				new Vector2(24f, 36f),
				5
			},
			{
				new Vector2(23f, 36f),
				5
			},
			{
				new Vector2(22f, 36f),
				5
			},
			{
				new Vector2(21f, 36f),
				5
			},
			{
				new Vector2(20f, 36f),
				5
			},
			{
				new Vector2(19f, 36f),
				5
			},
			{
				new Vector2(18f, 36f),
				5
			},
			{
				new Vector2(17f, 36f),
				5
			},
			{
				new Vector2(17f, 37f),
				5
			},
			{
				new Vector2(18f, 37f),
				5
			},
			{
				new Vector2(19f, 37f),
				5
			},
			{
				new Vector2(20f, 37f),
				5
			},
			{
				new Vector2(21f, 37f),
				5
			},
			{
				new Vector2(22f, 37f),
				5
			},
			{
				new Vector2(23f, 37f),
				5
			},
			{
				new Vector2(24f, 37f),
				5
			},
			{
				new Vector2(25f, 37f),
				5
			},
			{
				new Vector2(26f, 37f),
				5
			},
			{
				new Vector2(27f, 37f),
				5
			},
			{
				new Vector2(28f, 37f),
				5
			},
			{
				new Vector2(29f, 37f),
				5
			},
			{
				new Vector2(30f, 37f),
				5
			},
			{
				new Vector2(31f, 37f),
				5
			},
			{
				new Vector2(32f, 37f),
				5
			},
			{
				new Vector2(32f, 38f),
				5
			},
			{
				new Vector2(31f, 38f),
				5
			},
			{
				new Vector2(30f, 38f),
				5
			},
			{
				new Vector2(29f, 38f),
				5
			},
			{
				new Vector2(28f, 38f),
				5
			},
			{
				new Vector2(27f, 38f),
				5
			},
			{
				new Vector2(26f, 38f),
				5
			},
			{
				new Vector2(25f, 38f),
				5
			},
			{
				new Vector2(24f, 38f),
				5
			},
			{
				new Vector2(23f, 38f),
				5
			},
			{
				new Vector2(22f, 38f),
				5
			},
			{
				new Vector2(21f, 38f),
				5
			},
			{
				new Vector2(20f, 38f),
				5
			},
			{
				new Vector2(19f, 38f),
				5
			},
			{
				new Vector2(18f, 38f),
				5
			},
			{
				new Vector2(17f, 38f),
				5
			},
			{
				new Vector2(17f, 39f),
				5
			},
			{
				new Vector2(18f, 39f),
				5
			},
			{
				new Vector2(19f, 39f),
				5
			},
			{
				new Vector2(20f, 39f),
				5
			},
			{
				new Vector2(21f, 39f),
				5
			},
			{
				new Vector2(22f, 39f),
				5
			},
			{
				new Vector2(23f, 39f),
				5
			},
			{
				new Vector2(24f, 39f),
				5
			},
			{
				new Vector2(25f, 39f),
				5
			},
			{
				new Vector2(26f, 39f),
				5
			},
			{
				new Vector2(27f, 39f),
				5
			},
			{
				new Vector2(28f, 39f),
				5
			},
			{
				new Vector2(29f, 39f),
				5
			},
			{
				new Vector2(30f, 39f),
				5
			},
			{
				new Vector2(31f, 39f),
				5
			},
			{
				new Vector2(32f, 39f),
				5
			},
			{
				new Vector2(32f, 40f),
				5
			},
			{
				new Vector2(31f, 40f),
				5
			},
			{
				new Vector2(30f, 40f),
				5
			},
			{
				new Vector2(29f, 40f),
				5
			},
			{
				new Vector2(28f, 40f),
				5
			},
			{
				new Vector2(27f, 40f),
				5
			},
			{
				new Vector2(26f, 40f),
				5
			},
			{
				new Vector2(25f, 40f),
				5
			},
			{
				new Vector2(24f, 40f),
				5
			},
			{
				new Vector2(23f, 40f),
				5
			},
			{
				new Vector2(22f, 40f),
				5
			},
			{
				new Vector2(21f, 40f),
				5
			},
			{
				new Vector2(20f, 40f),
				5
			},
			{
				new Vector2(19f, 40f),
				5
			},
			{
				new Vector2(18f, 40f),
				5
			},
			{
				new Vector2(17f, 40f),
				5
			},
			{
				new Vector2(17f, 41f),
				5
			},
			{
				new Vector2(18f, 41f),
				5
			},
			{
				new Vector2(19f, 41f),
				5
			},
			{
				new Vector2(20f, 41f),
				5
			},
			{
				new Vector2(21f, 41f),
				5
			},
			{
				new Vector2(22f, 41f),
				5
			},
			{
				new Vector2(23f, 41f),
				5
			},
			{
				new Vector2(24f, 41f),
				5
			},
			{
				new Vector2(25f, 41f),
				5
			},
			{
				new Vector2(26f, 41f),
				5
			},
			{
				new Vector2(27f, 41f),
				5
			},
			{
				new Vector2(28f, 41f),
				5
			},
			{
				new Vector2(29f, 41f),
				5
			},
			{
				new Vector2(30f, 41f),
				5
			},
			{
				new Vector2(31f, 41f),
				5
			},
			{
				new Vector2(32f, 41f),
				5
			},
			{
				new Vector2(32f, 42f),
				5
			},
			{
				new Vector2(31f, 42f),
				5
			},
			{
				new Vector2(30f, 42f),
				5
			},
			{
				new Vector2(30f, 43f),
				5
			},
			{
				new Vector2(30f, 44f),
				1
			},
			{
				new Vector2(31f, 44f),
				1
			},
			{
				new Vector2(31f, 43f),
				5
			},
			{
				new Vector2(32f, 43f),
				5
			},
			{
				new Vector2(29f, 42f),
				5
			},
			{
				new Vector2(29f, 43f),
				5
			},
			{
				new Vector2(29f, 44f),
				1
			},
			{
				new Vector2(28f, 44f),
				1
			},
			{
				new Vector2(28f, 43f),
				5
			},
			{
				new Vector2(28f, 42f),
				5
			},
			{
				new Vector2(27f, 42f),
				5
			},
			{
				new Vector2(27f, 43f),
				5
			},
			{
				new Vector2(27f, 44f),
				1
			},
			{
				new Vector2(26f, 44f),
				1
			},
			{
				new Vector2(26f, 43f),
				5
			},
			{
				new Vector2(26f, 42f),
				5
			},
			{
				new Vector2(25f, 42f),
				5
			},
			{
				new Vector2(25f, 43f),
				5
			},
			{
				new Vector2(25f, 44f),
				1
			},
			{
				new Vector2(24f, 42f),
				5
			},
			{
				new Vector2(24f, 43f),
				5
			},
			{
				new Vector2(24f, 44f),
				1
			},
			{
				new Vector2(23f, 44f),
				1
			},
			{
				new Vector2(23f, 43f),
				5
			},
			{
				new Vector2(23f, 42f),
				5
			},
			{
				new Vector2(22f, 42f),
				5
			},
			{
				new Vector2(21f, 42f),
				5
			},
			{
				new Vector2(21f, 43f),
				5
			},
			{
				new Vector2(22f, 43f),
				5
			},
			{
				new Vector2(22f, 44f),
				1
			},
			{
				new Vector2(21f, 44f),
				1
			},
			{
				new Vector2(20f, 44f),
				1
			},
			{
				new Vector2(20f, 43f),
				5
			},
			{
				new Vector2(20f, 42f),
				5
			},
			{
				new Vector2(19f, 42f),
				5
			},
			{
				new Vector2(19f, 43f),
				5
			},
			{
				new Vector2(19f, 44f),
				1
			},
			{
				new Vector2(18f, 44f),
				1
			},
			{
				new Vector2(18f, 43f),
				5
			},
			{
				new Vector2(18f, 42f),
				5
			},
			{
				new Vector2(17f, 42f),
				5
			},
			{
				new Vector2(17f, 43f),
				5
			},
			{
				new Vector2(17f, 44f),
				1
			},
			{
				new Vector2(16f, 33f),
				5
			},
			{
				new Vector2(15f, 33f),
				1
			},
			{
				new Vector2(14f, 33f),
				1
			},
			{
				new Vector2(13f, 33f),
				1
			},
			{
				new Vector2(12f, 33f),
				1
			},
			{
				new Vector2(11f, 33f),
				1
			},
			{
				new Vector2(10f, 33f),
				1
			},
			{
				new Vector2(26f, 26f),
				6
			},
			{
				new Vector2(26f, 25f),
				6
			},
			{
				new Vector2(26f, 24f),
				6
			},
			{
				new Vector2(26f, 23f),
				6
			},
			{
				new Vector2(26f, 22f),
				6
			},
			{
				new Vector2(26f, 21f),
				6
			},
			{
				new Vector2(26f, 20f),
				6
			},
			{
				new Vector2(26f, 19f),
				1
			},
			{
				new Vector2(26f, 18f),
				1
			},
			{
				new Vector2(26f, 17f),
				1
			},
			{
				new Vector2(26f, 16f),
				1
			},
			{
				new Vector2(26f, 15f),
				1
			},
			{
				new Vector2(26f, 14f),
				1
			},
			{
				new Vector2(26f, 13f),
				1
			},
			{
				new Vector2(26f, 12f),
				1
			},
			{
				new Vector2(26f, 11f),
				1
			},
			{
				new Vector2(26f, 10f),
				1
			},
			{
				new Vector2(26f, 9f),
				1
			},
			{
				new Vector2(26f, 8f),
				1
			},
			{
				new Vector2(26f, 7f),
				1
			},
			{
				new Vector2(26f, 6f),
				1
			},
			{
				new Vector2(26f, 5f),
				1
			},
			{
				new Vector2(26f, 4f),
				1
			},
			{
				new Vector2(26f, 3f),
				1
			},
			{
				new Vector2(26f, 2f),
				1
			},
			{
				new Vector2(26f, 1f),
				1
			},
			{
				new Vector2(26f, 0f),
				1
			},
			{
				new Vector2(33f, 38f),
				6
			},
			{
				new Vector2(34f, 38f),
				6
			},
			{
				new Vector2(35f, 38f),
				6
			},
			{
				new Vector2(24f, 20f),
				2
			},
			{
				new Vector2(23f, 21f),
				2
			},
			{
				new Vector2(22f, 21f),
				2
			},
			{
				new Vector2(21f, 20f),
				2
			},
			{
				new Vector2(25f, 19f),
				2
			},
			{
				new Vector2(25f, 18f),
				2
			},
			{
				new Vector2(25f, 17f),
				2
			},
			{
				new Vector2(25f, 16f),
				2
			},
			{
				new Vector2(25f, 15f),
				2
			},
			{
				new Vector2(25f, 14f),
				2
			},
			{
				new Vector2(25f, 13f),
				2
			},
			{
				new Vector2(25f, 12f),
				2
			},
			{
				new Vector2(25f, 11f),
				2
			},
			{
				new Vector2(25f, 10f),
				2
			},
			{
				new Vector2(25f, 9f),
				2
			},
			{
				new Vector2(25f, 8f),
				2
			},
			{
				new Vector2(25f, 7f),
				2
			},
			{
				new Vector2(25f, 6f),
				2
			},
			{
				new Vector2(25f, 5f),
				1
			},
			{
				new Vector2(25f, 4f),
				1
			},
			{
				new Vector2(25f, 3f),
				1
			},
			{
				new Vector2(25f, 2f),
				1
			},
			{
				new Vector2(25f, 1f),
				1
			},
			{
				new Vector2(25f, 0f),
				1
			},
			{
				new Vector2(24f, 0f),
				1
			},
			{
				new Vector2(23f, 0f),
				1
			},
			{
				new Vector2(22f, 0f),
				1
			},
			{
				new Vector2(21f, 0f),
				1
			},
			{
				new Vector2(20f, 0f),
				1
			},
			{
				new Vector2(19f, 0f),
				1
			},
			{
				new Vector2(18f, 0f),
				1
			},
			{
				new Vector2(17f, 0f),
				1
			},
			{
				new Vector2(16f, 0f),
				1
			},
			{
				new Vector2(15f, 0f),
				1
			},
			{
				new Vector2(14f, 0f),
				1
			},
			{
				new Vector2(13f, 0f),
				1
			},
			{
				new Vector2(12f, 0f),
				1
			},
			{
				new Vector2(11f, 0f),
				1
			},
			{
				new Vector2(10f, 1f),
				1
			},
			{
				new Vector2(10f, 2f),
				1
			},
			{
				new Vector2(11f, 1f),
				1
			},
			{
				new Vector2(9f, 2f),
				1
			},
			{
				new Vector2(9f, 3f),
				1
			},
			{
				new Vector2(8f, 3f),
				1
			},
			{
				new Vector2(8f, 4f),
				1
			},
			{
				new Vector2(7f, 4f),
				1
			},
			{
				new Vector2(7f, 5f),
				1
			},
			{
				new Vector2(6f, 5f),
				1
			},
			{
				new Vector2(6f, 6f),
				1
			},
			{
				new Vector2(5f, 6f),
				1
			},
			{
				new Vector2(5f, 7f),
				1
			},
			{
				new Vector2(4f, 7f),
				1
			},
			{
				new Vector2(4f, 8f),
				1
			},
			{
				new Vector2(3f, 8f),
				1
			},
			{
				new Vector2(3f, 9f),
				1
			},
			{
				new Vector2(2f, 10f),
				1
			},
			{
				new Vector2(2f, 9f),
				1
			},
			{
				new Vector2(1f, 10f),
				1
			},
			{
				new Vector2(1f, 11f),
				1
			},
			{
				new Vector2(0f, 11f),
				1
			},
			{
				new Vector2(0f, 12f),
				1
			},
			{
				new Vector2(0f, 13f),
				1
			},
			{
				new Vector2(0f, 14f),
				1
			},
			{
				new Vector2(0f, 15f),
				1
			},
			{
				new Vector2(0f, 16f),
				1
			},
			{
				new Vector2(0f, 17f),
				1
			},
			{
				new Vector2(0f, 18f),
				1
			},
			{
				new Vector2(0f, 19f),
				1
			},
			{
				new Vector2(0f, 20f),
				1
			},
			{
				new Vector2(0f, 21f),
				1
			},
			{
				new Vector2(0f, 22f),
				1
			},
			{
				new Vector2(0f, 23f),
				1
			},
			{
				new Vector2(1f, 23f),
				2
			},
			{
				new Vector2(0f, 24f),
				1
			},
			{
				new Vector2(0f, 25f),
				1
			},
			{
				new Vector2(1f, 22f),
				2
			},
			{
				new Vector2(2f, 22f),
				2
			},
			{
				new Vector2(3f, 22f),
				2
			},
			{
				new Vector2(4f, 22f),
				2
			},
			{
				new Vector2(5f, 22f),
				2
			},
			{
				new Vector2(5f, 23f),
				2
			},
			{
				new Vector2(5f, 24f),
				1
			},
			{
				new Vector2(5f, 25f),
				1
			},
			{
				new Vector2(6f, 25f),
				1
			},
			{
				new Vector2(6f, 26f),
				1
			},
			{
				new Vector2(6f, 27f),
				1
			},
			{
				new Vector2(7f, 27f),
				1
			},
			{
				new Vector2(8f, 27f),
				1
			},
			{
				new Vector2(13f, 25f),
				1
			},
			{
				new Vector2(10f, 27f),
				1
			},
			{
				new Vector2(11f, 27f),
				1
			},
			{
				new Vector2(12f, 27f),
				1
			},
			{
				new Vector2(13f, 27f),
				1
			},
			{
				new Vector2(13f, 26f),
				1
			},
			{
				new Vector2(9f, 27f),
				1
			},
			{
				new Vector2(11f, 26f),
				1
			},
			{
				new Vector2(12f, 26f),
				1
			},
			{
				new Vector2(9f, 26f),
				1
			},
			{
				new Vector2(8f, 26f),
				1
			},
			{
				new Vector2(7f, 26f),
				1
			},
			{
				new Vector2(7f, 25f),
				1
			},
			{
				new Vector2(8f, 25f),
				1
			},
			{
				new Vector2(9f, 25f),
				1
			},
			{
				new Vector2(10f, 25f),
				1
			},
			{
				new Vector2(11f, 25f),
				1
			},
			{
				new Vector2(12f, 25f),
				1
			},
			{
				new Vector2(10f, 26f),
				1
			},
			{
				new Vector2(14f, 25f),
				1
			},
			{
				new Vector2(15f, 24f),
				1
			},
			{
				new Vector2(16f, 23f),
				1
			},
			{
				new Vector2(17f, 22f),
				1
			},
			{
				new Vector2(18f, 22f),
				1
			},
			{
				new Vector2(19f, 22f),
				1
			},
			{
				new Vector2(14f, 24f),
				1
			},
			{
				new Vector2(15f, 23f),
				1
			},
			{
				new Vector2(16f, 22f),
				2
			},
			{
				new Vector2(12f, 1f),
				1
			},
			{
				new Vector2(13f, 1f),
				1
			},
			{
				new Vector2(14f, 1f),
				1
			},
			{
				new Vector2(15f, 1f),
				1
			},
			{
				new Vector2(16f, 1f),
				1
			},
			{
				new Vector2(17f, 1f),
				1
			},
			{
				new Vector2(18f, 1f),
				1
			},
			{
				new Vector2(19f, 1f),
				1
			},
			{
				new Vector2(20f, 1f),
				1
			},
			{
				new Vector2(21f, 1f),
				1
			},
			{
				new Vector2(22f, 1f),
				1
			},
			{
				new Vector2(23f, 1f),
				1
			},
			{
				new Vector2(24f, 1f),
				1
			},
			{
				new Vector2(24f, 2f),
				1
			},
			{
				new Vector2(23f, 2f),
				2
			},
			{
				new Vector2(22f, 2f),
				2
			},
			{
				new Vector2(21f, 2f),
				2
			},
			{
				new Vector2(20f, 2f),
				2
			},
			{
				new Vector2(1f, 19f),
				2
			},
			{
				new Vector2(2f, 19f),
				2
			},
			{
				new Vector2(17f, 2f),
				1
			},
			{
				new Vector2(16f, 2f),
				1
			},
			{
				new Vector2(15f, 2f),
				1
			},
			{
				new Vector2(14f, 2f),
				1
			},
			{
				new Vector2(13f, 2f),
				1
			},
			{
				new Vector2(12f, 3f),
				1
			},
			{
				new Vector2(11f, 2f),
				1
			},
			{
				new Vector2(10f, 3f),
				1
			},
			{
				new Vector2(11f, 3f),
				1
			},
			{
				new Vector2(12f, 2f),
				1
			},
			{
				new Vector2(13f, 3f),
				1
			},
			{
				new Vector2(14f, 3f),
				1
			},
			{
				new Vector2(15f, 3f),
				1
			},
			{
				new Vector2(16f, 3f),
				1
			},
			{
				new Vector2(3f, 18f),
				2
			},
			{
				new Vector2(2f, 18f),
				2
			},
			{
				new Vector2(19f, 3f),
				2
			},
			{
				new Vector2(20f, 3f),
				2
			},
			{
				new Vector2(21f, 3f),
				2
			},
			{
				new Vector2(22f, 3f),
				2
			},
			{
				new Vector2(23f, 3f),
				2
			},
			{
				new Vector2(24f, 3f),
				1
			},
			{
				new Vector2(24f, 4f),
				2
			},
			{
				new Vector2(23f, 4f),
				2
			},
			{
				new Vector2(22f, 4f),
				2
			},
			{
				new Vector2(21f, 4f),
				2
			},
			{
				new Vector2(20f, 4f),
				2
			},
			{
				new Vector2(19f, 4f),
				2
			},
			{
				new Vector2(18f, 4f),
				2
			},
			{
				new Vector2(3f, 17f),
				2
			},
			{
				new Vector2(4f, 17f),
				2
			},
			{
				new Vector2(15f, 4f),
				1
			},
			{
				new Vector2(14f, 4f),
				1
			},
			{
				new Vector2(13f, 4f),
				1
			},
			{
				new Vector2(12f, 4f),
				1
			},
			{
				new Vector2(11f, 4f),
				1
			},
			{
				new Vector2(10f, 4f),
				1
			},
			{
				new Vector2(9f, 4f),
				1
			},
			{
				new Vector2(8f, 5f),
				1
			},
			{
				new Vector2(9f, 5f),
				1
			},
			{
				new Vector2(10f, 5f),
				1
			},
			{
				new Vector2(11f, 5f),
				1
			},
			{
				new Vector2(12f, 5f),
				1
			},
			{
				new Vector2(13f, 5f),
				1
			},
			{
				new Vector2(14f, 5f),
				1
			},
			{
				new Vector2(5f, 16f),
				2
			},
			{
				new Vector2(4f, 16f),
				2
			},
			{
				new Vector2(17f, 5f),
				2
			},
			{
				new Vector2(18f, 5f),
				2
			},
			{
				new Vector2(19f, 5f),
				2
			},
			{
				new Vector2(20f, 5f),
				2
			},
			{
				new Vector2(21f, 5f),
				2
			},
			{
				new Vector2(22f, 5f),
				2
			},
			{
				new Vector2(23f, 5f),
				2
			},
			{
				new Vector2(24f, 5f),
				2
			},
			{
				new Vector2(24f, 6f),
				2
			},
			{
				new Vector2(23f, 6f),
				2
			},
			{
				new Vector2(22f, 6f),
				2
			},
			{
				new Vector2(21f, 6f),
				2
			},
			{
				new Vector2(20f, 6f),
				2
			},
			{
				new Vector2(19f, 6f),
				2
			},
			{
				new Vector2(18f, 6f),
				2
			},
			{
				new Vector2(17f, 6f),
				2
			},
			{
				new Vector2(16f, 6f),
				2
			},
			{
				new Vector2(5f, 15f),
				2
			},
			{
				new Vector2(6f, 15f),
				2
			},
			{
				new Vector2(13f, 6f),
				1
			},
			{
				new Vector2(12f, 6f),
				1
			},
			{
				new Vector2(11f, 6f),
				1
			},
			{
				new Vector2(10f, 6f),
				1
			},
			{
				new Vector2(9f, 6f),
				1
			},
			{
				new Vector2(8f, 6f),
				1
			},
			{
				new Vector2(7f, 6f),
				1
			},
			{
				new Vector2(6f, 7f),
				1
			},
			{
				new Vector2(7f, 7f),
				1
			},
			{
				new Vector2(8f, 7f),
				1
			},
			{
				new Vector2(9f, 7f),
				1
			},
			{
				new Vector2(10f, 7f),
				1
			},
			{
				new Vector2(11f, 7f),
				1
			},
			{
				new Vector2(12f, 7f),
				1
			},
			{
				new Vector2(7f, 14f),
				2
			},
			{
				new Vector2(7f, 13f),
				2
			},
			{
				new Vector2(15f, 7f),
				2
			},
			{
				new Vector2(16f, 7f),
				2
			},
			{
				new Vector2(17f, 7f),
				2
			},
			{
				new Vector2(19f, 7f),
				2
			},
			{
				new Vector2(18f, 7f),
				2
			},
			{
				new Vector2(20f, 7f),
				2
			},
			{
				new Vector2(21f, 7f),
				2
			},
			{
				new Vector2(22f, 7f),
				2
			},
			{
				new Vector2(23f, 7f),
				2
			},
			{
				new Vector2(24f, 7f),
				2
			},
			{
				new Vector2(24f, 8f),
				2
			},
			{
				new Vector2(23f, 8f),
				2
			},
			{
				new Vector2(22f, 8f),
				2
			},
			{
				new Vector2(21f, 8f),
				2
			},
			{
				new Vector2(19f, 8f),
				2
			},
			{
				new Vector2(20f, 8f),
				2
			},
			{
				new Vector2(18f, 8f),
				2
			},
			{
				new Vector2(17f, 8f),
				2
			},
			{
				new Vector2(16f, 8f),
				2
			},
			{
				new Vector2(14f, 8f),
				2
			},
			{
				new Vector2(15f, 8f),
				2
			},
			{
				new Vector2(6f, 14f),
				2
			},
			{
				new Vector2(8f, 13f),
				2
			},
			{
				new Vector2(11f, 8f),
				1
			},
			{
				new Vector2(10f, 8f),
				1
			},
			{
				new Vector2(9f, 8f),
				1
			},
			{
				new Vector2(8f, 8f),
				1
			},
			{
				new Vector2(7f, 8f),
				1
			},
			{
				new Vector2(6f, 8f),
				1
			},
			{
				new Vector2(5f, 8f),
				1
			},
			{
				new Vector2(24f, 9f),
				2
			},
			{
				new Vector2(23f, 9f),
				2
			},
			{
				new Vector2(22f, 9f),
				2
			},
			{
				new Vector2(21f, 9f),
				2
			},
			{
				new Vector2(20f, 9f),
				2
			},
			{
				new Vector2(19f, 9f),
				2
			},
			{
				new Vector2(18f, 9f),
				2
			},
			{
				new Vector2(17f, 9f),
				2
			},
			{
				new Vector2(16f, 9f),
				2
			},
			{
				new Vector2(15f, 9f),
				2
			},
			{
				new Vector2(14f, 9f),
				2
			},
			{
				new Vector2(13f, 9f),
				2
			},
			{
				new Vector2(8f, 12f),
				2
			},
			{
				new Vector2(9f, 12f),
				2
			},
			{
				new Vector2(10f, 9f),
				1
			},
			{
				new Vector2(9f, 9f),
				1
			},
			{
				new Vector2(8f, 9f),
				1
			},
			{
				new Vector2(7f, 9f),
				1
			},
			{
				new Vector2(6f, 9f),
				1
			},
			{
				new Vector2(4f, 9f),
				1
			},
			{
				new Vector2(5f, 9f),
				1
			},
			{
				new Vector2(24f, 10f),
				2
			},
			{
				new Vector2(23f, 10f),
				2
			},
			{
				new Vector2(22f, 10f),
				2
			},
			{
				new Vector2(21f, 10f),
				2
			},
			{
				new Vector2(20f, 10f),
				2
			},
			{
				new Vector2(19f, 10f),
				2
			},
			{
				new Vector2(18f, 10f),
				2
			},
			{
				new Vector2(17f, 10f),
				2
			},
			{
				new Vector2(16f, 10f),
				2
			},
			{
				new Vector2(15f, 10f),
				2
			},
			{
				new Vector2(14f, 10f),
				2
			},
			{
				new Vector2(13f, 10f),
				2
			},
			{
				new Vector2(12f, 10f),
				2
			},
			{
				new Vector2(9f, 11f),
				2
			},
			{
				new Vector2(10f, 11f),
				2
			},
			{
				new Vector2(9f, 10f),
				1
			},
			{
				new Vector2(8f, 10f),
				1
			},
			{
				new Vector2(7f, 10f),
				1
			},
			{
				new Vector2(6f, 10f),
				1
			},
			{
				new Vector2(5f, 10f),
				1
			},
			{
				new Vector2(4f, 10f),
				1
			},
			{
				new Vector2(3f, 10f),
				1
			},
			{
				new Vector2(2f, 11f),
				1
			},
			{
				new Vector2(3f, 11f),
				1
			},
			{
				new Vector2(4f, 11f),
				1
			},
			{
				new Vector2(5f, 11f),
				1
			},
			{
				new Vector2(6f, 11f),
				1
			},
			{
				new Vector2(7f, 11f),
				1
			},
			{
				new Vector2(8f, 11f),
				1
			},
			{
				new Vector2(10f, 10f),
				2
			},
			{
				new Vector2(11f, 10f),
				2
			},
			{
				new Vector2(11f, 11f),
				2
			},
			{
				new Vector2(12f, 11f),
				2
			},
			{
				new Vector2(13f, 11f),
				2
			},
			{
				new Vector2(15f, 11f),
				2
			},
			{
				new Vector2(14f, 11f),
				2
			},
			{
				new Vector2(16f, 11f),
				2
			},
			{
				new Vector2(17f, 11f),
				2
			},
			{
				new Vector2(18f, 11f),
				2
			},
			{
				new Vector2(19f, 11f),
				2
			},
			{
				new Vector2(20f, 11f),
				2
			},
			{
				new Vector2(21f, 11f),
				2
			},
			{
				new Vector2(22f, 11f),
				2
			},
			{
				new Vector2(23f, 11f),
				2
			},
			{
				new Vector2(24f, 11f),
				2
			},
			{
				new Vector2(24f, 12f),
				2
			},
			{
				new Vector2(23f, 12f),
				2
			},
			{
				new Vector2(22f, 12f),
				2
			},
			{
				new Vector2(21f, 12f),
				2
			},
			{
				new Vector2(24f, 13f),
				2
			},
			{
				new Vector2(24f, 14f),
				2
			},
			{
				new Vector2(24f, 15f),
				2
			},
			{
				new Vector2(24f, 16f),
				2
			},
			{
				new Vector2(24f, 17f),
				2
			},
			{
				new Vector2(24f, 18f),
				2
			},
			{
				new Vector2(24f, 19f),
				2
			},
			{
				new Vector2(23f, 20f),
				2
			},
			{
				new Vector2(23f, 19f),
				2
			},
			{
				new Vector2(23f, 18f),
				2
			},
			{
				new Vector2(23f, 17f),
				2
			},
			{
				new Vector2(23f, 15f),
				2
			},
			{
				new Vector2(23f, 16f),
				2
			},
			{
				new Vector2(23f, 14f),
				2
			},
			{
				new Vector2(22f, 13f),
				2
			},
			{
				new Vector2(23f, 13f),
				2
			},
			{
				new Vector2(22f, 14f),
				2
			},
			{
				new Vector2(22f, 15f),
				2
			},
			{
				new Vector2(22f, 17f),
				2
			},
			{
				new Vector2(22f, 16f),
				2
			},
			{
				new Vector2(22f, 19f),
				2
			},
			{
				new Vector2(22f, 20f),
				2
			},
			{
				new Vector2(22f, 18f),
				2
			},
			{
				new Vector2(21f, 21f),
				2
			},
			{
				new Vector2(21f, 19f),
				2
			},
			{
				new Vector2(21f, 18f),
				2
			},
			{
				new Vector2(21f, 17f),
				2
			},
			{
				new Vector2(21f, 16f),
				2
			},
			{
				new Vector2(21f, 15f),
				2
			},
			{
				new Vector2(21f, 14f),
				2
			},
			{
				new Vector2(21f, 13f),
				2
			},
			{
				new Vector2(20f, 12f),
				2
			},
			{
				new Vector2(20f, 13f),
				2
			},
			{
				new Vector2(20f, 14f),
				2
			},
			{
				new Vector2(20f, 15f),
				2
			},
			{
				new Vector2(20f, 16f),
				2
			},
			{
				new Vector2(20f, 17f),
				2
			},
			{
				new Vector2(20f, 18f),
				2
			},
			{
				new Vector2(20f, 19f),
				2
			},
			{
				new Vector2(20f, 20f),
				2
			},
			{
				new Vector2(20f, 21f),
				2
			},
			{
				new Vector2(19f, 21f),
				2
			},
			{
				new Vector2(19f, 20f),
				2
			},
			{
				new Vector2(19f, 19f),
				2
			},
			{
				new Vector2(19f, 18f),
				2
			},
			{
				new Vector2(19f, 17f),
				2
			},
			{
				new Vector2(19f, 16f),
				2
			},
			{
				new Vector2(19f, 15f),
				2
			},
			{
				new Vector2(19f, 14f),
				2
			},
			{
				new Vector2(19f, 13f),
				2
			},
			{
				new Vector2(19f, 12f),
				2
			},
			{
				new Vector2(18f, 13f),
				2
			},
			{
				new Vector2(18f, 12f),
				2
			},
			{
				new Vector2(18f, 14f),
				2
			},
			{
				new Vector2(18f, 15f),
				2
			},
			{
				new Vector2(18f, 16f),
				2
			},
			{
				new Vector2(18f, 17f),
				2
			},
			{
				new Vector2(18f, 19f),
				2
			},
			{
				new Vector2(18f, 18f),
				2
			},
			{
				new Vector2(18f, 20f),
				2
			},
			{
				new Vector2(18f, 21f),
				2
			},
			{
				new Vector2(17f, 21f),
				2
			},
			{
				new Vector2(17f, 20f),
				2
			},
			{
				new Vector2(17f, 19f),
				2
			},
			{
				new Vector2(17f, 18f),
				2
			},
			{
				new Vector2(17f, 17f),
				2
			},
			{
				new Vector2(17f, 16f),
				2
			},
			{
				new Vector2(17f, 15f),
				2
			},
			{
				new Vector2(17f, 14f),
				2
			},
			{
				new Vector2(17f, 12f),
				2
			},
			{
				new Vector2(17f, 13f),
				2
			},
			{
				new Vector2(16f, 12f),
				2
			},
			{
				new Vector2(16f, 13f),
				2
			},
			{
				new Vector2(16f, 14f),
				2
			},
			{
				new Vector2(16f, 15f),
				2
			},
			{
				new Vector2(16f, 16f),
				2
			},
			{
				new Vector2(16f, 17f),
				2
			},
			{
				new Vector2(16f, 18f),
				2
			},
			{
				new Vector2(16f, 19f),
				2
			},
			{
				new Vector2(16f, 20f),
				2
			},
			{
				new Vector2(16f, 21f),
				2
			},
			{
				new Vector2(15f, 22f),
				2
			},
			{
				new Vector2(15f, 21f),
				2
			},
			{
				new Vector2(15f, 20f),
				2
			},
			{
				new Vector2(15f, 19f),
				2
			},
			{
				new Vector2(15f, 18f),
				2
			},
			{
				new Vector2(15f, 17f),
				2
			},
			{
				new Vector2(15f, 16f),
				2
			},
			{
				new Vector2(15f, 15f),
				2
			},
			{
				new Vector2(15f, 14f),
				2
			},
			{
				new Vector2(15f, 13f),
				2
			},
			{
				new Vector2(15f, 12f),
				2
			},
			{
				new Vector2(14f, 12f),
				2
			},
			{
				new Vector2(14f, 13f),
				2
			},
			{
				new Vector2(14f, 15f),
				2
			},
			{
				new Vector2(14f, 14f),
				2
			},
			{
				new Vector2(14f, 16f),
				2
			},
			{
				new Vector2(14f, 17f),
				2
			},
			{
				new Vector2(14f, 18f),
				2
			},
			{
				new Vector2(14f, 19f),
				2
			},
			{
				new Vector2(14f, 20f),
				2
			},
			{
				new Vector2(14f, 21f),
				2
			},
			{
				new Vector2(14f, 22f),
				2
			},
			{
				new Vector2(14f, 23f),
				2
			},
			{
				new Vector2(13f, 24f),
				2
			},
			{
				new Vector2(12f, 24f),
				2
			},
			{
				new Vector2(11f, 24f),
				2
			},
			{
				new Vector2(10f, 24f),
				2
			},
			{
				new Vector2(9f, 24f),
				2
			},
			{
				new Vector2(8f, 24f),
				2
			},
			{
				new Vector2(7f, 24f),
				2
			},
			{
				new Vector2(6f, 24f),
				1
			},
			{
				new Vector2(6f, 23f),
				2
			},
			{
				new Vector2(7f, 23f),
				2
			},
			{
				new Vector2(8f, 23f),
				2
			},
			{
				new Vector2(9f, 23f),
				2
			},
			{
				new Vector2(10f, 23f),
				2
			},
			{
				new Vector2(11f, 23f),
				2
			},
			{
				new Vector2(12f, 23f),
				2
			},
			{
				new Vector2(13f, 23f),
				2
			},
			{
				new Vector2(13f, 22f),
				2
			},
			{
				new Vector2(12f, 22f),
				2
			},
			{
				new Vector2(10f, 22f),
				2
			},
			{
				new Vector2(11f, 22f),
				2
			},
			{
				new Vector2(9f, 22f),
				2
			},
			{
				new Vector2(8f, 22f),
				2
			},
			{
				new Vector2(7f, 22f),
				2
			},
			{
				new Vector2(6f, 22f),
				2
			},
			{
				new Vector2(1f, 12f),
				1
			},
			{
				new Vector2(1f, 13f),
				1
			},
			{
				new Vector2(1f, 14f),
				1
			},
			{
				new Vector2(1f, 15f),
				1
			},
			{
				new Vector2(1f, 16f),
				1
			},
			{
				new Vector2(2f, 16f),
				1
			},
			{
				new Vector2(1f, 17f),
				1
			},
			{
				new Vector2(1f, 18f),
				1
			},
			{
				new Vector2(19f, 2f),
				2
			},
			{
				new Vector2(1f, 20f),
				2
			},
			{
				new Vector2(1f, 21f),
				2
			},
			{
				new Vector2(2f, 21f),
				2
			},
			{
				new Vector2(2f, 20f),
				2
			},
			{
				new Vector2(18f, 2f),
				2
			},
			{
				new Vector2(18f, 3f),
				2
			},
			{
				new Vector2(2f, 17f),
				1
			},
			{
				new Vector2(2f, 15f),
				1
			},
			{
				new Vector2(2f, 14f),
				1
			},
			{
				new Vector2(2f, 13f),
				1
			},
			{
				new Vector2(2f, 12f),
				1
			},
			{
				new Vector2(3f, 12f),
				1
			},
			{
				new Vector2(3f, 13f),
				1
			},
			{
				new Vector2(3f, 14f),
				1
			},
			{
				new Vector2(3f, 15f),
				1
			},
			{
				new Vector2(3f, 16f),
				1
			},
			{
				new Vector2(16f, 4f),
				2
			},
			{
				new Vector2(17f, 3f),
				2
			},
			{
				new Vector2(3f, 19f),
				2
			},
			{
				new Vector2(3f, 20f),
				2
			},
			{
				new Vector2(3f, 21f),
				2
			},
			{
				new Vector2(4f, 21f),
				2
			},
			{
				new Vector2(4f, 20f),
				2
			},
			{
				new Vector2(4f, 19f),
				2
			},
			{
				new Vector2(4f, 18f),
				2
			},
			{
				new Vector2(17f, 4f),
				2
			},
			{
				new Vector2(4f, 15f),
				1
			},
			{
				new Vector2(16f, 5f),
				2
			},
			{
				new Vector2(4f, 14f),
				1
			},
			{
				new Vector2(4f, 13f),
				1
			},
			{
				new Vector2(4f, 12f),
				1
			},
			{
				new Vector2(5f, 12f),
				1
			},
			{
				new Vector2(5f, 13f),
				1
			},
			{
				new Vector2(5f, 14f),
				1
			},
			{
				new Vector2(6f, 12f),
				1
			},
			{
				new Vector2(6f, 13f),
				1
			},
			{
				new Vector2(7f, 12f),
				1
			},
			{
				new Vector2(13f, 8f),
				2
			},
			{
				new Vector2(13f, 7f),
				2
			},
			{
				new Vector2(15f, 6f),
				2
			},
			{
				new Vector2(12f, 9f),
				2
			},
			{
				new Vector2(12f, 8f),
				2
			},
			{
				new Vector2(10f, 12f),
				2
			},
			{
				new Vector2(11f, 9f),
				2
			},
			{
				new Vector2(9f, 13f),
				2
			},
			{
				new Vector2(10f, 13f),
				2
			},
			{
				new Vector2(11f, 13f),
				2
			},
			{
				new Vector2(11f, 12f),
				2
			},
			{
				new Vector2(12f, 12f),
				2
			},
			{
				new Vector2(12f, 13f),
				2
			},
			{
				new Vector2(13f, 12f),
				2
			},
			{
				new Vector2(13f, 13f),
				2
			},
			{
				new Vector2(13f, 14f),
				2
			},
			{
				new Vector2(12f, 14f),
				2
			},
			{
				new Vector2(11f, 14f),
				2
			},
			{
				new Vector2(9f, 14f),
				2
			},
			{
				new Vector2(10f, 14f),
				2
			},
			{
				new Vector2(8f, 14f),
				2
			},
			{
				new Vector2(14f, 7f),
				2
			},
			{
				new Vector2(6f, 16f),
				2
			},
			{
				new Vector2(7f, 15f),
				2
			},
			{
				new Vector2(8f, 15f),
				2
			},
			{
				new Vector2(9f, 15f),
				2
			},
			{
				new Vector2(10f, 15f),
				2
			},
			{
				new Vector2(11f, 15f),
				2
			},
			{
				new Vector2(12f, 15f),
				2
			},
			{
				new Vector2(13f, 15f),
				2
			},
			{
				new Vector2(15f, 5f),
				2
			},
			{
				new Vector2(5f, 17f),
				2
			},
			{
				new Vector2(5f, 18f),
				2
			},
			{
				new Vector2(5f, 19f),
				2
			},
			{
				new Vector2(5f, 20f),
				2
			},
			{
				new Vector2(5f, 21f),
				2
			},
			{
				new Vector2(6f, 21f),
				2
			},
			{
				new Vector2(6f, 20f),
				2
			},
			{
				new Vector2(6f, 19f),
				2
			},
			{
				new Vector2(6f, 18f),
				2
			},
			{
				new Vector2(6f, 17f),
				2
			},
			{
				new Vector2(14f, 6f),
				2
			},
			{
				new Vector2(7f, 16f),
				2
			},
			{
				new Vector2(7f, 17f),
				2
			},
			{
				new Vector2(7f, 18f),
				2
			},
			{
				new Vector2(7f, 19f),
				2
			},
			{
				new Vector2(7f, 20f),
				2
			},
			{
				new Vector2(7f, 21f),
				2
			},
			{
				new Vector2(8f, 21f),
				2
			},
			{
				new Vector2(9f, 21f),
				2
			},
			{
				new Vector2(8f, 20f),
				2
			},
			{
				new Vector2(8f, 18f),
				2
			},
			{
				new Vector2(8f, 19f),
				2
			},
			{
				new Vector2(8f, 17f),
				2
			},
			{
				new Vector2(8f, 16f),
				2
			},
			{
				new Vector2(9f, 16f),
				2
			},
			{
				new Vector2(9f, 17f),
				2
			},
			{
				new Vector2(9f, 18f),
				2
			},
			{
				new Vector2(9f, 19f),
				2
			},
			{
				new Vector2(9f, 20f),
				2
			},
			{
				new Vector2(10f, 21f),
				2
			},
			{
				new Vector2(10f, 20f),
				2
			},
			{
				new Vector2(10f, 19f),
				2
			},
			{
				new Vector2(10f, 18f),
				2
			},
			{
				new Vector2(10f, 17f),
				2
			},
			{
				new Vector2(10f, 16f),
				2
			},
			{
				new Vector2(11f, 16f),
				2
			},
			{
				new Vector2(11f, 17f),
				2
			},
			{
				new Vector2(11f, 18f),
				2
			},
			{
				new Vector2(11f, 19f),
				2
			},
			{
				new Vector2(11f, 20f),
				2
			},
			{
				new Vector2(11f, 21f),
				2
			},
			{
				new Vector2(12f, 21f),
				2
			},
			{
				new Vector2(13f, 21f),
				2
			},
			{
				new Vector2(12f, 20f),
				2
			},
			{
				new Vector2(13f, 20f),
				2
			},
			{
				new Vector2(13f, 19f),
				2
			},
			{
				new Vector2(12f, 19f),
				2
			},
			{
				new Vector2(12f, 18f),
				2
			},
			{
				new Vector2(12f, 17f),
				2
			},
			{
				new Vector2(13f, 17f),
				2
			},
			{
				new Vector2(13f, 18f),
				2
			},
			{
				new Vector2(13f, 16f),
				2
			},
			{
				new Vector2(12f, 16f),
				2
			},
			{
				new Vector2(59f, 29f),
				1
			},
			{
				new Vector2(59f, 28f),
				1
			},
			{
				new Vector2(59f, 27f),
				1
			},
			{
				new Vector2(59f, 26f),
				1
			},
			{
				new Vector2(59f, 25f),
				1
			},
			{
				new Vector2(59f, 24f),
				1
			},
			{
				new Vector2(58f, 24f),
				1
			},
			{
				new Vector2(57f, 24f),
				1
			},
			{
				new Vector2(56f, 24f),
				1
			},
			{
				new Vector2(55f, 24f),
				1
			},
			{
				new Vector2(54f, 24f),
				1
			},
			{
				new Vector2(53f, 24f),
				1
			},
			{
				new Vector2(52f, 24f),
				1
			},
			{
				new Vector2(51f, 24f),
				1
			},
			{
				new Vector2(50f, 24f),
				1
			},
			{
				new Vector2(49f, 24f),
				1
			},
			{
				new Vector2(48f, 24f),
				1
			},
			{
				new Vector2(47f, 24f),
				1
			},
			{
				new Vector2(46f, 24f),
				1
			},
			{
				new Vector2(45f, 24f),
				1
			},
			{
				new Vector2(44f, 24f),
				1
			},
			{
				new Vector2(43f, 24f),
				1
			},
			{
				new Vector2(42f, 24f),
				1
			},
			{
				new Vector2(41f, 24f),
				1
			},
			{
				new Vector2(40f, 24f),
				1
			},
			{
				new Vector2(41f, 25f),
				1
			},
			{
				new Vector2(40f, 25f),
				1
			},
			{
				new Vector2(42f, 25f),
				1
			},
			{
				new Vector2(43f, 25f),
				1
			},
			{
				new Vector2(44f, 25f),
				1
			},
			{
				new Vector2(45f, 25f),
				1
			},
			{
				new Vector2(46f, 25f),
				1
			},
			{
				new Vector2(47f, 25f),
				1
			},
			{
				new Vector2(48f, 25f),
				1
			},
			{
				new Vector2(49f, 25f),
				1
			},
			{
				new Vector2(50f, 25f),
				1
			},
			{
				new Vector2(51f, 25f),
				1
			},
			{
				new Vector2(52f, 25f),
				1
			},
			{
				new Vector2(53f, 25f),
				1
			},
			{
				new Vector2(54f, 25f),
				1
			},
			{
				new Vector2(55f, 25f),
				1
			},
			{
				new Vector2(56f, 25f),
				1
			},
			{
				new Vector2(57f, 25f),
				1
			},
			{
				new Vector2(58f, 25f),
				1
			},
			{
				new Vector2(58f, 29f),
				1
			},
			{
				new Vector2(57f, 29f),
				1
			},
			{
				new Vector2(56f, 29f),
				1
			},
			{
				new Vector2(55f, 29f),
				1
			},
			{
				new Vector2(54f, 29f),
				1
			},
			{
				new Vector2(52f, 29f),
				1
			},
			{
				new Vector2(53f, 29f),
				1
			},
			{
				new Vector2(51f, 29f),
				1
			},
			{
				new Vector2(50f, 29f),
				1
			},
			{
				new Vector2(49f, 29f),
				1
			},
			{
				new Vector2(48f, 29f),
				1
			},
			{
				new Vector2(47f, 29f),
				1
			},
			{
				new Vector2(46f, 29f),
				1
			},
			{
				new Vector2(45f, 29f),
				1
			},
			{
				new Vector2(44f, 29f),
				1
			},
			{
				new Vector2(43f, 29f),
				1
			},
			{
				new Vector2(42f, 29f),
				1
			},
			{
				new Vector2(41f, 29f),
				1
			},
			{
				new Vector2(41f, 28f),
				1
			},
			{
				new Vector2(41f, 27f),
				1
			},
			{
				new Vector2(41f, 26f),
				1
			},
			{
				new Vector2(42f, 26f),
				1
			},
			{
				new Vector2(42f, 27f),
				1
			},
			{
				new Vector2(42f, 28f),
				1
			},
			{
				new Vector2(43f, 28f),
				1
			},
			{
				new Vector2(43f, 27f),
				1
			},
			{
				new Vector2(43f, 26f),
				1
			},
			{
				new Vector2(44f, 26f),
				1
			},
			{
				new Vector2(44f, 27f),
				1
			},
			{
				new Vector2(44f, 28f),
				1
			},
			{
				new Vector2(45f, 28f),
				1
			},
			{
				new Vector2(45f, 27f),
				1
			},
			{
				new Vector2(45f, 26f),
				1
			},
			{
				new Vector2(46f, 26f),
				1
			},
			{
				new Vector2(46f, 27f),
				1
			},
			{
				new Vector2(46f, 28f),
				1
			},
			{
				new Vector2(47f, 28f),
				1
			},
			{
				new Vector2(47f, 27f),
				1
			},
			{
				new Vector2(47f, 26f),
				1
			},
			{
				new Vector2(48f, 26f),
				1
			},
			{
				new Vector2(48f, 27f),
				1
			},
			{
				new Vector2(48f, 28f),
				1
			},
			{
				new Vector2(49f, 28f),
				1
			},
			{
				new Vector2(49f, 27f),
				1
			},
			{
				new Vector2(49f, 26f),
				1
			},
			{
				new Vector2(50f, 26f),
				1
			},
			{
				new Vector2(50f, 27f),
				1
			},
			{
				new Vector2(50f, 28f),
				1
			},
			{
				new Vector2(51f, 28f),
				1
			},
			{
				new Vector2(51f, 27f),
				1
			},
			{
				new Vector2(51f, 26f),
				1
			},
			{
				new Vector2(52f, 26f),
				1
			},
			{
				new Vector2(52f, 27f),
				1
			},
			{
				new Vector2(52f, 28f),
				1
			},
			{
				new Vector2(53f, 28f),
				1
			},
			{
				new Vector2(54f, 28f),
				1
			},
			{
				new Vector2(55f, 28f),
				1
			},
			{
				new Vector2(56f, 28f),
				1
			},
			{
				new Vector2(57f, 28f),
				1
			},
			{
				new Vector2(58f, 28f),
				1
			},
			{
				new Vector2(58f, 27f),
				1
			},
			{
				new Vector2(57f, 27f),
				1
			},
			{
				new Vector2(56f, 27f),
				1
			},
			{
				new Vector2(55f, 27f),
				1
			},
			{
				new Vector2(54f, 27f),
				1
			},
			{
				new Vector2(53f, 27f),
				1
			},
			{
				new Vector2(53f, 26f),
				1
			},
			{
				new Vector2(54f, 26f),
				1
			},
			{
				new Vector2(55f, 26f),
				1
			},
			{
				new Vector2(56f, 26f),
				1
			},
			{
				new Vector2(58f, 26f),
				1
			},
			{
				new Vector2(57f, 26f),
				1
			},
			{
				new Vector2(40f, 29f),
				1
			},
			{
				new Vector2(39f, 29f),
				1
			},
			{
				new Vector2(35f, 47f),
				1
			},
			{
				new Vector2(35f, 48f),
				1
			},
			{
				new Vector2(35f, 50f),
				1
			},
			{
				new Vector2(35f, 49f),
				1
			},
			{
				new Vector2(34f, 50f),
				1
			},
			{
				new Vector2(34f, 51f),
				6
			},
			{
				new Vector2(34f, 56f),
				1
			},
			{
				new Vector2(33f, 56f),
				1
			},
			{
				new Vector2(34f, 55f),
				6
			},
			{
				new Vector2(28f, 56f),
				1
			},
			{
				new Vector2(28f, 55f),
				1
			},
			{
				new Vector2(28f, 51f),
				1
			},
			{
				new Vector2(28f, 50f),
				1
			},
			{
				new Vector2(29f, 50f),
				1
			},
			{
				new Vector2(30f, 50f),
				1
			},
			{
				new Vector2(31f, 50f),
				1
			},
			{
				new Vector2(32f, 50f),
				1
			},
			{
				new Vector2(33f, 50f),
				1
			},
			{
				new Vector2(28f, 52f),
				1
			},
			{
				new Vector2(28f, 53f),
				1
			},
			{
				new Vector2(28f, 54f),
				1
			},
			{
				new Vector2(29f, 56f),
				1
			},
			{
				new Vector2(30f, 56f),
				1
			},
			{
				new Vector2(31f, 56f),
				1
			},
			{
				new Vector2(32f, 56f),
				1
			},
			{
				new Vector2(34f, 52f),
				6
			},
			{
				new Vector2(34f, 53f),
				6
			},
			{
				new Vector2(34f, 54f),
				6
			},
			{
				new Vector2(35f, 51f),
				6
			},
			{
				new Vector2(35f, 52f),
				6
			},
			{
				new Vector2(35f, 53f),
				6
			},
			{
				new Vector2(35f, 54f),
				6
			},
			{
				new Vector2(35f, 55f),
				6
			},
			{
				new Vector2(35f, 56f),
				1
			},
			{
				new Vector2(35f, 57f),
				1
			},
			{
				new Vector2(35f, 58f),
				1
			},
			{
				new Vector2(35f, 59f),
				1
			},
			{
				new Vector2(34f, 59f),
				1
			},
			{
				new Vector2(33f, 59f),
				1
			},
			{
				new Vector2(32f, 59f),
				1
			},
			{
				new Vector2(31f, 59f),
				1
			},
			{
				new Vector2(30f, 59f),
				1
			},
			{
				new Vector2(30f, 58f),
				1
			},
			{
				new Vector2(29f, 58f),
				1
			},
			{
				new Vector2(31f, 58f),
				1
			},
			{
				new Vector2(32f, 58f),
				1
			},
			{
				new Vector2(33f, 58f),
				1
			},
			{
				new Vector2(34f, 58f),
				1
			},
			{
				new Vector2(34f, 57f),
				1
			},
			{
				new Vector2(33f, 57f),
				1
			},
			{
				new Vector2(32f, 57f),
				1
			},
			{
				new Vector2(31f, 57f),
				1
			},
			{
				new Vector2(30f, 57f),
				1
			},
			{
				new Vector2(29f, 57f),
				1
			},
			{
				new Vector2(28f, 57f),
				1
			},
			{
				new Vector2(27f, 56f),
				1
			},
			{
				new Vector2(27f, 55f),
				1
			},
			{
				new Vector2(27f, 54f),
				1
			},
			{
				new Vector2(27f, 53f),
				1
			},
			{
				new Vector2(27f, 52f),
				1
			},
			{
				new Vector2(27f, 51f),
				1
			},
			{
				new Vector2(27f, 50f),
				1
			},
			{
				new Vector2(27f, 49f),
				1
			},
			{
				new Vector2(27f, 48f),
				1
			},
			{
				new Vector2(27f, 47f),
				1
			},
			{
				new Vector2(34f, 47f),
				1
			},
			{
				new Vector2(33f, 47f),
				1
			},
			{
				new Vector2(32f, 47f),
				1
			},
			{
				new Vector2(31f, 47f),
				1
			},
			{
				new Vector2(30f, 47f),
				1
			},
			{
				new Vector2(29f, 47f),
				1
			},
			{
				new Vector2(28f, 47f),
				1
			},
			{
				new Vector2(28f, 48f),
				1
			},
			{
				new Vector2(28f, 49f),
				1
			},
			{
				new Vector2(30f, 49f),
				1
			},
			{
				new Vector2(29f, 49f),
				1
			},
			{
				new Vector2(31f, 49f),
				1
			},
			{
				new Vector2(32f, 49f),
				1
			},
			{
				new Vector2(33f, 49f),
				1
			},
			{
				new Vector2(34f, 48f),
				1
			},
			{
				new Vector2(34f, 49f),
				1
			},
			{
				new Vector2(33f, 48f),
				1
			},
			{
				new Vector2(32f, 48f),
				1
			},
			{
				new Vector2(31f, 48f),
				1
			},
			{
				new Vector2(30f, 48f),
				1
			},
			{
				new Vector2(29f, 48f),
				1
			},
			{
				new Vector2(26f, 47f),
				1
			},
			{
				new Vector2(25f, 47f),
				1
			},
			{
				new Vector2(24f, 47f),
				1
			},
			{
				new Vector2(23f, 47f),
				1
			},
			{
				new Vector2(21f, 47f),
				1
			},
			{
				new Vector2(22f, 48f),
				1
			},
			{
				new Vector2(21f, 48f),
				1
			},
			{
				new Vector2(23f, 49f),
				1
			},
			{
				new Vector2(24f, 48f),
				1
			},
			{
				new Vector2(25f, 48f),
				1
			},
			{
				new Vector2(26f, 48f),
				1
			},
			{
				new Vector2(26f, 49f),
				1
			},
			{
				new Vector2(25f, 49f),
				1
			},
			{
				new Vector2(24f, 49f),
				1
			},
			{
				new Vector2(23f, 48f),
				1
			},
			{
				new Vector2(22f, 49f),
				1
			},
			{
				new Vector2(21f, 49f),
				1
			},
			{
				new Vector2(21f, 50f),
				1
			},
			{
				new Vector2(21f, 51f),
				1
			},
			{
				new Vector2(22f, 50f),
				1
			},
			{
				new Vector2(22f, 51f),
				1
			},
			{
				new Vector2(22f, 52f),
				1
			},
			{
				new Vector2(23f, 52f),
				1
			},
			{
				new Vector2(23f, 51f),
				1
			},
			{
				new Vector2(23f, 50f),
				1
			},
			{
				new Vector2(24f, 50f),
				1
			},
			{
				new Vector2(24f, 51f),
				1
			},
			{
				new Vector2(24f, 52f),
				1
			},
			{
				new Vector2(24f, 53f),
				1
			},
			{
				new Vector2(25f, 53f),
				1
			},
			{
				new Vector2(25f, 54f),
				1
			},
			{
				new Vector2(26f, 54f),
				1
			},
			{
				new Vector2(26f, 55f),
				1
			},
			{
				new Vector2(26f, 53f),
				1
			},
			{
				new Vector2(26f, 52f),
				1
			},
			{
				new Vector2(25f, 52f),
				1
			},
			{
				new Vector2(25f, 51f),
				1
			},
			{
				new Vector2(25f, 50f),
				1
			},
			{
				new Vector2(26f, 50f),
				1
			},
			{
				new Vector2(26f, 51f),
				1
			},
			{
				new Vector2(36f, 31f),
				1
			},
			{
				new Vector2(36f, 32f),
				1
			},
			{
				new Vector2(36f, 33f),
				1
			},
			{
				new Vector2(36f, 34f),
				1
			},
			{
				new Vector2(36f, 35f),
				1
			},
			{
				new Vector2(36f, 36f),
				1
			},
			{
				new Vector2(36f, 37f),
				1
			},
			{
				new Vector2(36f, 38f),
				6
			},
			{
				new Vector2(36f, 39f),
				1
			},
			{
				new Vector2(37f, 31f),
				1
			},
			{
				new Vector2(37f, 30f),
				1
			},
			{
				new Vector2(38f, 30f),
				1
			},
			{
				new Vector2(36f, 40f),
				1
			},
			{
				new Vector2(36f, 41f),
				1
			},
			{
				new Vector2(36f, 42f),
				1
			},
			{
				new Vector2(36f, 43f),
				1
			},
			{
				new Vector2(36f, 44f),
				1
			},
			{
				new Vector2(36f, 45f),
				1
			},
			{
				new Vector2(36f, 46f),
				1
			},
			{
				new Vector2(36f, 47f),
				1
			},
			{
				new Vector2(36f, 48f),
				1
			},
			{
				new Vector2(36f, 49f),
				1
			},
			{
				new Vector2(36f, 50f),
				1
			},
			{
				new Vector2(36f, 51f),
				6
			},
			{
				new Vector2(36f, 52f),
				6
			},
			{
				new Vector2(36f, 53f),
				6
			},
			{
				new Vector2(36f, 54f),
				6
			},
			{
				new Vector2(36f, 55f),
				6
			},
			{
				new Vector2(36f, 56f),
				1
			},
			{
				new Vector2(36f, 57f),
				1
			},
			{
				new Vector2(36f, 58f),
				1
			},
			{
				new Vector2(36f, 59f),
				1
			},
			{
				new Vector2(39f, 30f),
				1
			},
			{
				new Vector2(40f, 30f),
				4
			},
			{
				new Vector2(41f, 30f),
				4
			},
			{
				new Vector2(42f, 30f),
				4
			},
			{
				new Vector2(43f, 30f),
				4
			},
			{
				new Vector2(44f, 30f),
				4
			},
			{
				new Vector2(45f, 30f),
				4
			},
			{
				new Vector2(46f, 30f),
				4
			},
			{
				new Vector2(47f, 30f),
				4
			},
			{
				new Vector2(48f, 30f),
				4
			},
			{
				new Vector2(49f, 30f),
				4
			},
			{
				new Vector2(50f, 30f),
				4
			},
			{
				new Vector2(51f, 30f),
				4
			},
			{
				new Vector2(52f, 30f),
				4
			},
			{
				new Vector2(53f, 30f),
				4
			},
			{
				new Vector2(54f, 30f),
				4
			},
			{
				new Vector2(55f, 30f),
				4
			},
			{
				new Vector2(56f, 30f),
				4
			},
			{
				new Vector2(57f, 30f),
				4
			},
			{
				new Vector2(58f, 30f),
				1
			},
			{
				new Vector2(59f, 30f),
				1
			},
			{
				new Vector2(48f, 59f),
				1
			},
			{
				new Vector2(49f, 58f),
				1
			},
			{
				new Vector2(48f, 58f),
				1
			},
			{
				new Vector2(49f, 57f),
				1
			},
			{
				new Vector2(50f, 57f),
				1
			},
			{
				new Vector2(50f, 56f),
				1
			},
			{
				new Vector2(51f, 56f),
				1
			},
			{
				new Vector2(51f, 55f),
				1
			},
			{
				new Vector2(52f, 55f),
				1
			},
			{
				new Vector2(52f, 54f),
				1
			},
			{
				new Vector2(53f, 54f),
				1
			},
			{
				new Vector2(53f, 53f),
				1
			},
			{
				new Vector2(54f, 53f),
				1
			},
			{
				new Vector2(55f, 51f),
				1
			},
			{
				new Vector2(54f, 52f),
				1
			},
			{
				new Vector2(55f, 52f),
				1
			},
			{
				new Vector2(56f, 50f),
				1
			},
			{
				new Vector2(56f, 51f),
				1
			},
			{
				new Vector2(58f, 49f),
				1
			},
			{
				new Vector2(57f, 50f),
				1
			},
			{
				new Vector2(57f, 49f),
				1
			},
			{
				new Vector2(59f, 48f),
				1
			},
			{
				new Vector2(59f, 47f),
				1
			},
			{
				new Vector2(58f, 48f),
				1
			},
			{
				new Vector2(59f, 31f),
				1
			},
			{
				new Vector2(59f, 32f),
				1
			},
			{
				new Vector2(59f, 33f),
				1
			},
			{
				new Vector2(59f, 34f),
				1
			},
			{
				new Vector2(59f, 35f),
				1
			},
			{
				new Vector2(59f, 36f),
				1
			},
			{
				new Vector2(59f, 37f),
				1
			},
			{
				new Vector2(59f, 38f),
				1
			},
			{
				new Vector2(59f, 39f),
				1
			},
			{
				new Vector2(59f, 40f),
				1
			},
			{
				new Vector2(59f, 41f),
				1
			},
			{
				new Vector2(59f, 42f),
				1
			},
			{
				new Vector2(59f, 43f),
				1
			},
			{
				new Vector2(59f, 44f),
				1
			},
			{
				new Vector2(59f, 45f),
				1
			},
			{
				new Vector2(59f, 46f),
				1
			},
			{
				new Vector2(47f, 59f),
				1
			},
			{
				new Vector2(46f, 59f),
				1
			},
			{
				new Vector2(45f, 59f),
				1
			},
			{
				new Vector2(44f, 59f),
				1
			},
			{
				new Vector2(43f, 59f),
				1
			},
			{
				new Vector2(42f, 59f),
				1
			},
			{
				new Vector2(41f, 59f),
				1
			},
			{
				new Vector2(40f, 59f),
				1
			},
			{
				new Vector2(39f, 59f),
				1
			},
			{
				new Vector2(38f, 59f),
				1
			},
			{
				new Vector2(37f, 59f),
				1
			},
			{
				new Vector2(37f, 32f),
				1
			},
			{
				new Vector2(38f, 31f),
				1
			},
			{
				new Vector2(38f, 32f),
				1
			},
			{
				new Vector2(39f, 31f),
				4
			},
			{
				new Vector2(37f, 33f),
				1
			},
			{
				new Vector2(37f, 34f),
				1
			},
			{
				new Vector2(38f, 33f),
				1
			},
			{
				new Vector2(39f, 32f),
				4
			},
			{
				new Vector2(40f, 31f),
				4
			},
			{
				new Vector2(41f, 31f),
				4
			},
			{
				new Vector2(40f, 32f),
				4
			},
			{
				new Vector2(39f, 33f),
				4
			},
			{
				new Vector2(38f, 34f),
				1
			},
			{
				new Vector2(37f, 35f),
				1
			},
			{
				new Vector2(37f, 36f),
				1
			},
			{
				new Vector2(38f, 35f),
				1
			},
			{
				new Vector2(39f, 34f),
				4
			},
			{
				new Vector2(40f, 33f),
				4
			},
			{
				new Vector2(41f, 32f),
				4
			},
			{
				new Vector2(42f, 31f),
				4
			},
			{
				new Vector2(43f, 31f),
				4
			},
			{
				new Vector2(42f, 32f),
				4
			},
			{
				new Vector2(41f, 33f),
				4
			},
			{
				new Vector2(40f, 34f),
				4
			},
			{
				new Vector2(39f, 35f),
				4
			},
			{
				new Vector2(38f, 36f),
				1
			},
			{
				new Vector2(37f, 37f),
				1
			},
			{
				new Vector2(37f, 38f),
				6
			},
			{
				new Vector2(38f, 37f),
				1
			},
			{
				new Vector2(39f, 36f),
				4
			},
			{
				new Vector2(40f, 35f),
				4
			},
			{
				new Vector2(41f, 34f),
				4
			},
			{
				new Vector2(42f, 33f),
				4
			},
			{
				new Vector2(43f, 32f),
				4
			},
			{
				new Vector2(44f, 31f),
				4
			},
			{
				new Vector2(45f, 31f),
				4
			},
			{
				new Vector2(44f, 32f),
				4
			},
			{
				new Vector2(43f, 33f),
				4
			},
			{
				new Vector2(42f, 34f),
				4
			},
			{
				new Vector2(41f, 35f),
				4
			},
			{
				new Vector2(40f, 36f),
				4
			},
			{
				new Vector2(39f, 37f),
				4
			},
			{
				new Vector2(38f, 38f),
				6
			},
			{
				new Vector2(37f, 39f),
				1
			},
			{
				new Vector2(37f, 40f),
				1
			},
			{
				new Vector2(38f, 41f),
				6
			},
			{
				new Vector2(39f, 38f),
				4
			},
			{
				new Vector2(40f, 37f),
				4
			},
			{
				new Vector2(41f, 36f),
				4
			},
			{
				new Vector2(42f, 35f),
				4
			},
			{
				new Vector2(43f, 34f),
				4
			},
			{
				new Vector2(44f, 33f),
				4
			},
			{
				new Vector2(45f, 32f),
				4
			},
			{
				new Vector2(46f, 31f),
				4
			},
			{
				new Vector2(47f, 31f),
				4
			},
			{
				new Vector2(46f, 32f),
				4
			},
			{
				new Vector2(45f, 33f),
				4
			},
			{
				new Vector2(44f, 34f),
				4
			},
			{
				new Vector2(43f, 35f),
				4
			},
			{
				new Vector2(42f, 36f),
				4
			},
			{
				new Vector2(41f, 37f),
				4
			},
			{
				new Vector2(40f, 38f),
				4
			},
			{
				new Vector2(39f, 39f),
				1
			},
			{
				new Vector2(38f, 40f),
				6
			},
			{
				new Vector2(37f, 41f),
				1
			},
			{
				new Vector2(58f, 31f),
				4
			},
			{
				new Vector2(57f, 31f),
				4
			},
			{
				new Vector2(56f, 31f),
				4
			},
			{
				new Vector2(55f, 31f),
				4
			},
			{
				new Vector2(54f, 31f),
				4
			},
			{
				new Vector2(53f, 31f),
				4
			},
			{
				new Vector2(52f, 31f),
				4
			},
			{
				new Vector2(51f, 31f),
				4
			},
			{
				new Vector2(50f, 31f),
				4
			},
			{
				new Vector2(49f, 31f),
				4
			},
			{
				new Vector2(48f, 31f),
				4
			},
			{
				new Vector2(47f, 32f),
				4
			},
			{
				new Vector2(49f, 32f),
				4
			},
			{
				new Vector2(48f, 32f),
				4
			},
			{
				new Vector2(50f, 32f),
				4
			},
			{
				new Vector2(51f, 32f),
				4
			},
			{
				new Vector2(52f, 32f),
				4
			},
			{
				new Vector2(54f, 32f),
				4
			},
			{
				new Vector2(53f, 32f),
				4
			},
			{
				new Vector2(55f, 32f),
				4
			},
			{
				new Vector2(56f, 32f),
				4
			},
			{
				new Vector2(57f, 32f),
				4
			},
			{
				new Vector2(58f, 32f),
				4
			},
			{
				new Vector2(58f, 33f),
				4
			},
			{
				new Vector2(57f, 33f),
				4
			},
			{
				new Vector2(56f, 33f),
				4
			},
			{
				new Vector2(55f, 33f),
				4
			},
			{
				new Vector2(54f, 33f),
				4
			},
			{
				new Vector2(53f, 33f),
				4
			},
			{
				new Vector2(52f, 33f),
				4
			},
			{
				new Vector2(51f, 33f),
				4
			},
			{
				new Vector2(50f, 33f),
				4
			},
			{
				new Vector2(49f, 33f),
				4
			},
			{
				new Vector2(48f, 33f),
				4
			},
			{
				new Vector2(47f, 33f),
				4
			},
			{
				new Vector2(46f, 33f),
				4
			},
			{
				new Vector2(45f, 34f),
				4
			},
			{
				new Vector2(46f, 34f),
				4
			},
			{
				new Vector2(47f, 34f),
				4
			},
			{
				new Vector2(48f, 34f),
				4
			},
			{
				new Vector2(49f, 34f),
				4
			},
			{
				new Vector2(50f, 34f),
				4
			},
			{
				new Vector2(51f, 34f),
				4
			},
			{
				new Vector2(52f, 34f),
				4
			},
			{
				new Vector2(53f, 34f),
				4
			},
			{
				new Vector2(54f, 34f),
				4
			},
			{
				new Vector2(55f, 34f),
				4
			},
			{
				new Vector2(57f, 34f),
				4
			},
			{
				new Vector2(56f, 34f),
				4
			},
			{
				new Vector2(58f, 34f),
				4
			},
			{
				new Vector2(58f, 35f),
				4
			},
			{
				new Vector2(57f, 35f),
				4
			},
			{
				new Vector2(56f, 35f),
				4
			},
			{
				new Vector2(55f, 35f),
				4
			},
			{
				new Vector2(54f, 35f),
				4
			},
			{
				new Vector2(53f, 35f),
				4
			},
			{
				new Vector2(52f, 35f),
				4
			},
			{
				new Vector2(51f, 35f),
				4
			},
			{
				new Vector2(50f, 35f),
				4
			},
			{
				new Vector2(49f, 35f),
				4
			},
			{
				new Vector2(48f, 35f),
				4
			},
			{
				new Vector2(47f, 35f),
				4
			},
			{
				new Vector2(46f, 35f),
				4
			},
			{
				new Vector2(44f, 35f),
				4
			},
			{
				new Vector2(45f, 35f),
				4
			},
			{
				new Vector2(58f, 36f),
				4
			},
			{
				new Vector2(57f, 36f),
				4
			},
			{
				new Vector2(56f, 36f),
				4
			},
			{
				new Vector2(55f, 36f),
				4
			},
			{
				new Vector2(54f, 36f),
				4
			},
			{
				new Vector2(53f, 36f),
				4
			},
			{
				new Vector2(52f, 36f),
				4
			},
			{
				new Vector2(51f, 36f),
				4
			},
			{
				new Vector2(50f, 36f),
				4
			},
			{
				new Vector2(49f, 36f),
				4
			},
			{
				new Vector2(48f, 36f),
				4
			},
			{
				new Vector2(47f, 36f),
				4
			},
			{
				new Vector2(46f, 36f),
				4
			},
			{
				new Vector2(45f, 36f),
				4
			},
			{
				new Vector2(44f, 36f),
				4
			},
			{
				new Vector2(43f, 36f),
				4
			},
			{
				new Vector2(58f, 37f),
				4
			},
			{
				new Vector2(57f, 37f),
				4
			},
			{
				new Vector2(56f, 37f),
				4
			},
			{
				new Vector2(55f, 37f),
				4
			},
			{
				new Vector2(54f, 37f),
				4
			},
			{
				new Vector2(53f, 37f),
				4
			},
			{
				new Vector2(52f, 37f),
				4
			},
			{
				new Vector2(51f, 37f),
				4
			},
			{
				new Vector2(50f, 37f),
				4
			},
			{
				new Vector2(49f, 37f),
				4
			},
			{
				new Vector2(47f, 37f),
				4
			},
			{
				new Vector2(48f, 37f),
				4
			},
			{
				new Vector2(46f, 37f),
				4
			},
			{
				new Vector2(44f, 37f),
				4
			},
			{
				new Vector2(45f, 37f),
				4
			},
			{
				new Vector2(43f, 37f),
				4
			},
			{
				new Vector2(42f, 37f),
				4
			},
			{
				new Vector2(41f, 38f),
				4
			},
			{
				new Vector2(42f, 38f),
				4
			},
			{
				new Vector2(43f, 38f),
				4
			},
			{
				new Vector2(44f, 38f),
				4
			},
			{
				new Vector2(45f, 38f),
				4
			},
			{
				new Vector2(46f, 38f),
				4
			},
			{
				new Vector2(47f, 38f),
				4
			},
			{
				new Vector2(48f, 38f),
				4
			},
			{
				new Vector2(50f, 38f),
				4
			},
			{
				new Vector2(49f, 38f),
				4
			},
			{
				new Vector2(51f, 38f),
				4
			},
			{
				new Vector2(52f, 38f),
				4
			},
			{
				new Vector2(53f, 38f),
				4
			},
			{
				new Vector2(54f, 38f),
				4
			},
			{
				new Vector2(55f, 38f),
				4
			},
			{
				new Vector2(56f, 38f),
				4
			},
			{
				new Vector2(57f, 38f),
				4
			},
			{
				new Vector2(58f, 38f),
				4
			},
			{
				new Vector2(58f, 39f),
				4
			},
			{
				new Vector2(57f, 39f),
				4
			},
			{
				new Vector2(56f, 39f),
				4
			},
			{
				new Vector2(55f, 39f),
				4
			},
			{
				new Vector2(54f, 39f),
				4
			},
			{
				new Vector2(53f, 39f),
				4
			},
			{
				new Vector2(51f, 39f),
				4
			},
			{
				new Vector2(52f, 39f),
				4
			},
			{
				new Vector2(50f, 39f),
				4
			},
			{
				new Vector2(49f, 39f),
				4
			},
			{
				new Vector2(48f, 39f),
				4
			},
			{
				new Vector2(47f, 39f),
				4
			},
			{
				new Vector2(46f, 39f),
				4
			},
			{
				new Vector2(45f, 39f),
				4
			},
			{
				new Vector2(44f, 39f),
				4
			},
			{
				new Vector2(43f, 39f),
				4
			},
			{
				new Vector2(42f, 39f),
				4
			},
			{
				new Vector2(41f, 39f),
				4
			},
			{
				new Vector2(40f, 39f),
				1
			},
			{
				new Vector2(58f, 40f),
				4
			},
			{
				new Vector2(57f, 40f),
				4
			},
			{
				new Vector2(56f, 40f),
				4
			},
			{
				new Vector2(55f, 40f),
				4
			},
			{
				new Vector2(54f, 40f),
				4
			},
			{
				new Vector2(53f, 40f),
				4
			},
			{
				new Vector2(52f, 40f),
				4
			},
			{
				new Vector2(51f, 40f),
				4
			},
			{
				new Vector2(50f, 40f),
				4
			},
			{
				new Vector2(49f, 40f),
				4
			},
			{
				new Vector2(48f, 40f),
				4
			},
			{
				new Vector2(47f, 40f),
				4
			},
			{
				new Vector2(46f, 40f),
				4
			},
			{
				new Vector2(45f, 40f),
				4
			},
			{
				new Vector2(44f, 40f),
				4
			},
			{
				new Vector2(43f, 40f),
				4
			},
			{
				new Vector2(42f, 40f),
				4
			},
			{
				new Vector2(41f, 40f),
				4
			},
			{
				new Vector2(40f, 40f),
				1
			},
			{
				new Vector2(39f, 40f),
				1
			},
			{
				new Vector2(38f, 39f),
				6
			},
			{
				new Vector2(39f, 41f),
				1
			},
			{
				new Vector2(40f, 41f),
				1
			},
			{
				new Vector2(41f, 41f),
				4
			},
			{
				new Vector2(42f, 41f),
				4
			},
			{
				new Vector2(43f, 41f),
				4
			},
			{
				new Vector2(44f, 41f),
				4
			},
			{
				new Vector2(45f, 41f),
				4
			},
			{
				new Vector2(46f, 41f),
				4
			},
			{
				new Vector2(47f, 41f),
				4
			},
			{
				new Vector2(48f, 41f),
				4
			},
			{
				new Vector2(49f, 41f),
				4
			},
			{
				new Vector2(50f, 41f),
				4
			},
			{
				new Vector2(51f, 41f),
				4
			},
			{
				new Vector2(52f, 41f),
				4
			},
			{
				new Vector2(53f, 41f),
				4
			},
			{
				new Vector2(54f, 41f),
				4
			},
			{
				new Vector2(55f, 41f),
				4
			},
			{
				new Vector2(56f, 41f),
				4
			},
			{
				new Vector2(57f, 41f),
				4
			},
			{
				new Vector2(58f, 41f),
				1
			},
			{
				new Vector2(58f, 42f),
				1
			},
			{
				new Vector2(57f, 42f),
				1
			},
			{
				new Vector2(56f, 42f),
				4
			},
			{
				new Vector2(55f, 42f),
				4
			},
			{
				new Vector2(54f, 42f),
				4
			},
			{
				new Vector2(53f, 42f),
				4
			},
			{
				new Vector2(52f, 42f),
				4
			},
			{
				new Vector2(51f, 42f),
				4
			},
			{
				new Vector2(50f, 42f),
				4
			},
			{
				new Vector2(49f, 42f),
				4
			},
			{
				new Vector2(48f, 42f),
				4
			},
			{
				new Vector2(47f, 42f),
				4
			},
			{
				new Vector2(46f, 42f),
				4
			},
			{
				new Vector2(45f, 42f),
				4
			},
			{
				new Vector2(44f, 42f),
				4
			},
			{
				new Vector2(43f, 42f),
				4
			},
			{
				new Vector2(42f, 42f),
				4
			},
			{
				new Vector2(41f, 42f),
				4
			},
			{
				new Vector2(40f, 42f),
				1
			},
			{
				new Vector2(39f, 42f),
				1
			},
			{
				new Vector2(38f, 42f),
				6
			},
			{
				new Vector2(37f, 42f),
				1
			},
			{
				new Vector2(58f, 43f),
				1
			},
			{
				new Vector2(57f, 43f),
				1
			},
			{
				new Vector2(56f, 43f),
				1
			},
			{
				new Vector2(55f, 43f),
				4
			},
			{
				new Vector2(54f, 43f),
				4
			},
			{
				new Vector2(53f, 43f),
				4
			},
			{
				new Vector2(52f, 43f),
				4
			},
			{
				new Vector2(51f, 43f),
				4
			},
			{
				new Vector2(50f, 43f),
				4
			},
			{
				new Vector2(49f, 43f),
				4
			},
			{
				new Vector2(48f, 43f),
				4
			},
			{
				new Vector2(47f, 43f),
				4
			},
			{
				new Vector2(46f, 43f),
				4
			},
			{
				new Vector2(45f, 43f),
				4
			},
			{
				new Vector2(44f, 43f),
				4
			},
			{
				new Vector2(43f, 43f),
				4
			},
			{
				new Vector2(42f, 43f),
				4
			},
			{
				new Vector2(41f, 43f),
				4
			},
			{
				new Vector2(40f, 43f),
				1
			},
			{
				new Vector2(39f, 43f),
				1
			},
			{
				new Vector2(38f, 43f),
				6
			},
			{
				new Vector2(37f, 43f),
				1
			},
			{
				new Vector2(58f, 44f),
				1
			},
			{
				new Vector2(56f, 44f),
				1
			},
			{
				new Vector2(58f, 45f),
				1
			},
			{
				new Vector2(58f, 47f),
				1
			},
			{
				new Vector2(58f, 46f),
				1
			},
			{
				new Vector2(57f, 48f),
				1
			},
			{
				new Vector2(57f, 47f),
				1
			},
			{
				new Vector2(57f, 46f),
				1
			},
			{
				new Vector2(57f, 45f),
				1
			},
			{
				new Vector2(57f, 44f),
				1
			},
			{
				new Vector2(56f, 45f),
				1
			},
			{
				new Vector2(56f, 46f),
				1
			},
			{
				new Vector2(56f, 47f),
				1
			},
			{
				new Vector2(56f, 49f),
				1
			},
			{
				new Vector2(56f, 48f),
				1
			},
			{
				new Vector2(37f, 44f),
				1
			},
			{
				new Vector2(38f, 44f),
				6
			},
			{
				new Vector2(39f, 44f),
				1
			},
			{
				new Vector2(40f, 44f),
				1
			},
			{
				new Vector2(42f, 44f),
				4
			},
			{
				new Vector2(41f, 44f),
				4
			},
			{
				new Vector2(43f, 44f),
				4
			},
			{
				new Vector2(44f, 44f),
				4
			},
			{
				new Vector2(45f, 44f),
				4
			},
			{
				new Vector2(46f, 44f),
				4
			},
			{
				new Vector2(47f, 44f),
				4
			},
			{
				new Vector2(49f, 44f),
				4
			},
			{
				new Vector2(48f, 44f),
				4
			},
			{
				new Vector2(50f, 44f),
				4
			},
			{
				new Vector2(51f, 44f),
				4
			},
			{
				new Vector2(52f, 44f),
				4
			},
			{
				new Vector2(53f, 44f),
				4
			},
			{
				new Vector2(54f, 44f),
				4
			},
			{
				new Vector2(55f, 44f),
				1
			},
			{
				new Vector2(55f, 45f),
				1
			},
			{
				new Vector2(55f, 46f),
				1
			},
			{
				new Vector2(55f, 47f),
				1
			},
			{
				new Vector2(55f, 48f),
				1
			},
			{
				new Vector2(55f, 49f),
				1
			},
			{
				new Vector2(55f, 50f),
				1
			},
			{
				new Vector2(54f, 45f),
				1
			},
			{
				new Vector2(53f, 45f),
				4
			},
			{
				new Vector2(52f, 45f),
				4
			},
			{
				new Vector2(51f, 45f),
				4
			},
			{
				new Vector2(50f, 45f),
				4
			},
			{
				new Vector2(49f, 45f),
				4
			},
			{
				new Vector2(48f, 45f),
				4
			},
			{
				new Vector2(47f, 45f),
				4
			},
			{
				new Vector2(46f, 45f),
				4
			},
			{
				new Vector2(45f, 45f),
				4
			},
			{
				new Vector2(44f, 45f),
				4
			},
			{
				new Vector2(43f, 45f),
				4
			},
			{
				new Vector2(42f, 45f),
				4
			},
			{
				new Vector2(41f, 45f),
				4
			},
			{
				new Vector2(40f, 45f),
				1
			},
			{
				new Vector2(39f, 45f),
				1
			},
			{
				new Vector2(37f, 45f),
				1
			},
			{
				new Vector2(38f, 45f),
				6
			},
			{
				new Vector2(37f, 47f),
				1
			},
			{
				new Vector2(37f, 46f),
				1
			},
			{
				new Vector2(37f, 48f),
				1
			},
			{
				new Vector2(37f, 49f),
				1
			},
			{
				new Vector2(37f, 50f),
				1
			},
			{
				new Vector2(37f, 51f),
				6
			},
			{
				new Vector2(37f, 52f),
				6
			},
			{
				new Vector2(37f, 53f),
				6
			},
			{
				new Vector2(37f, 54f),
				6
			},
			{
				new Vector2(37f, 55f),
				6
			},
			{
				new Vector2(37f, 56f),
				1
			},
			{
				new Vector2(37f, 57f),
				1
			},
			{
				new Vector2(37f, 58f),
				1
			},
			{
				new Vector2(54f, 46f),
				1
			},
			{
				new Vector2(54f, 47f),
				1
			},
			{
				new Vector2(54f, 48f),
				1
			},
			{
				new Vector2(54f, 49f),
				1
			},
			{
				new Vector2(54f, 50f),
				1
			},
			{
				new Vector2(54f, 51f),
				1
			},
			{
				new Vector2(53f, 52f),
				1
			},
			{
				new Vector2(53f, 51f),
				1
			},
			{
				new Vector2(53f, 50f),
				1
			},
			{
				new Vector2(53f, 49f),
				1
			},
			{
				new Vector2(53f, 48f),
				1
			},
			{
				new Vector2(53f, 47f),
				1
			},
			{
				new Vector2(53f, 46f),
				1
			},
			{
				new Vector2(52f, 46f),
				4
			},
			{
				new Vector2(52f, 47f),
				1
			},
			{
				new Vector2(52f, 48f),
				1
			},
			{
				new Vector2(52f, 49f),
				1
			},
			{
				new Vector2(52f, 50f),
				1
			},
			{
				new Vector2(52f, 51f),
				1
			},
			{
				new Vector2(52f, 52f),
				1
			},
			{
				new Vector2(52f, 53f),
				1
			},
			{
				new Vector2(51f, 54f),
				1
			},
			{
				new Vector2(51f, 53f),
				1
			},
			{
				new Vector2(51f, 52f),
				1
			},
			{
				new Vector2(51f, 51f),
				1
			},
			{
				new Vector2(51f, 49f),
				1
			},
			{
				new Vector2(51f, 50f),
				1
			},
			{
				new Vector2(51f, 48f),
				1
			},
			{
				new Vector2(51f, 47f),
				4
			},
			{
				new Vector2(51f, 46f),
				4
			},
			{
				new Vector2(50f, 46f),
				4
			},
			{
				new Vector2(50f, 47f),
				4
			},
			{
				new Vector2(50f, 48f),
				4
			},
			{
				new Vector2(50f, 49f),
				1
			},
			{
				new Vector2(50f, 50f),
				1
			},
			{
				new Vector2(50f, 51f),
				1
			},
			{
				new Vector2(50f, 52f),
				1
			},
			{
				new Vector2(50f, 53f),
				1
			},
			{
				new Vector2(50f, 54f),
				1
			},
			{
				new Vector2(50f, 55f),
				1
			},
			{
				new Vector2(49f, 56f),
				1
			},
			{
				new Vector2(48f, 57f),
				1
			},
			{
				new Vector2(47f, 58f),
				1
			},
			{
				new Vector2(46f, 58f),
				1
			},
			{
				new Vector2(45f, 58f),
				1
			},
			{
				new Vector2(44f, 58f),
				1
			},
			{
				new Vector2(43f, 58f),
				1
			},
			{
				new Vector2(42f, 58f),
				1
			},
			{
				new Vector2(41f, 58f),
				1
			},
			{
				new Vector2(40f, 58f),
				1
			},
			{
				new Vector2(39f, 58f),
				1
			},
			{
				new Vector2(38f, 58f),
				1
			},
			{
				new Vector2(38f, 46f),
				6
			},
			{
				new Vector2(38f, 47f),
				6
			},
			{
				new Vector2(38f, 48f),
				6
			},
			{
				new Vector2(38f, 49f),
				6
			},
			{
				new Vector2(38f, 50f),
				6
			},
			{
				new Vector2(38f, 51f),
				6
			},
			{
				new Vector2(38f, 52f),
				6
			},
			{
				new Vector2(38f, 53f),
				6
			},
			{
				new Vector2(38f, 54f),
				6
			},
			{
				new Vector2(38f, 55f),
				6
			},
			{
				new Vector2(38f, 56f),
				1
			},
			{
				new Vector2(38f, 57f),
				1
			},
			{
				new Vector2(39f, 46f),
				1
			},
			{
				new Vector2(39f, 47f),
				1
			},
			{
				new Vector2(39f, 48f),
				1
			},
			{
				new Vector2(39f, 49f),
				1
			},
			{
				new Vector2(39f, 50f),
				1
			},
			{
				new Vector2(39f, 51f),
				1
			},
			{
				new Vector2(39f, 52f),
				1
			},
			{
				new Vector2(39f, 53f),
				1
			},
			{
				new Vector2(39f, 54f),
				1
			},
			{
				new Vector2(39f, 55f),
				1
			},
			{
				new Vector2(39f, 56f),
				1
			},
			{
				new Vector2(39f, 57f),
				1
			},
			{
				new Vector2(40f, 57f),
				1
			},
			{
				new Vector2(41f, 57f),
				1
			},
			{
				new Vector2(42f, 57f),
				1
			},
			{
				new Vector2(43f, 57f),
				1
			},
			{
				new Vector2(44f, 57f),
				1
			},
			{
				new Vector2(45f, 57f),
				1
			},
			{
				new Vector2(46f, 57f),
				1
			},
			{
				new Vector2(47f, 57f),
				1
			},
			{
				new Vector2(48f, 56f),
				1
			},
			{
				new Vector2(49f, 55f),
				1
			},
			{
				new Vector2(49f, 54f),
				1
			},
			{
				new Vector2(49f, 47f),
				4
			},
			{
				new Vector2(49f, 46f),
				4
			},
			{
				new Vector2(49f, 48f),
				4
			},
			{
				new Vector2(49f, 49f),
				4
			},
			{
				new Vector2(49f, 50f),
				1
			},
			{
				new Vector2(49f, 51f),
				1
			},
			{
				new Vector2(49f, 52f),
				1
			},
			{
				new Vector2(49f, 53f),
				1
			},
			{
				new Vector2(48f, 55f),
				1
			},
			{
				new Vector2(48f, 54f),
				1
			},
			{
				new Vector2(47f, 56f),
				1
			},
			{
				new Vector2(46f, 56f),
				1
			},
			{
				new Vector2(44f, 56f),
				1
			},
			{
				new Vector2(45f, 56f),
				1
			},
			{
				new Vector2(43f, 56f),
				1
			},
			{
				new Vector2(42f, 56f),
				1
			},
			{
				new Vector2(41f, 56f),
				1
			},
			{
				new Vector2(40f, 56f),
				1
			},
			{
				new Vector2(40f, 54f),
				1
			},
			{
				new Vector2(40f, 55f),
				1
			},
			{
				new Vector2(40f, 53f),
				1
			},
			{
				new Vector2(40f, 51f),
				1
			},
			{
				new Vector2(40f, 52f),
				1
			},
			{
				new Vector2(40f, 50f),
				1
			},
			{
				new Vector2(40f, 49f),
				1
			},
			{
				new Vector2(40f, 48f),
				1
			},
			{
				new Vector2(40f, 47f),
				1
			},
			{
				new Vector2(40f, 46f),
				1
			},
			{
				new Vector2(47f, 55f),
				1
			},
			{
				new Vector2(45f, 55f),
				1
			},
			{
				new Vector2(46f, 55f),
				1
			},
			{
				new Vector2(44f, 55f),
				1
			},
			{
				new Vector2(43f, 55f),
				1
			},
			{
				new Vector2(42f, 55f),
				1
			},
			{
				new Vector2(41f, 55f),
				1
			},
			{
				new Vector2(41f, 54f),
				4
			},
			{
				new Vector2(41f, 53f),
				4
			},
			{
				new Vector2(41f, 52f),
				4
			},
			{
				new Vector2(41f, 50f),
				4
			},
			{
				new Vector2(41f, 51f),
				4
			},
			{
				new Vector2(41f, 49f),
				4
			},
			{
				new Vector2(41f, 48f),
				4
			},
			{
				new Vector2(41f, 47f),
				4
			},
			{
				new Vector2(41f, 46f),
				4
			},
			{
				new Vector2(42f, 46f),
				4
			},
			{
				new Vector2(43f, 46f),
				4
			},
			{
				new Vector2(44f, 46f),
				4
			},
			{
				new Vector2(45f, 46f),
				4
			},
			{
				new Vector2(46f, 46f),
				4
			},
			{
				new Vector2(47f, 46f),
				4
			},
			{
				new Vector2(48f, 46f),
				4
			},
			{
				new Vector2(48f, 47f),
				4
			},
			{
				new Vector2(48f, 49f),
				4
			},
			{
				new Vector2(48f, 48f),
				4
			},
			{
				new Vector2(48f, 50f),
				4
			},
			{
				new Vector2(48f, 51f),
				1
			},
			{
				new Vector2(48f, 52f),
				1
			},
			{
				new Vector2(48f, 53f),
				1
			},
			{
				new Vector2(47f, 54f),
				1
			},
			{
				new Vector2(47f, 53f),
				1
			},
			{
				new Vector2(46f, 54f),
				1
			},
			{
				new Vector2(46f, 53f),
				1
			},
			{
				new Vector2(45f, 54f),
				1
			},
			{
				new Vector2(47f, 52f),
				1
			},
			{
				new Vector2(47f, 51f),
				4
			},
			{
				new Vector2(46f, 52f),
				4
			},
			{
				new Vector2(45f, 53f),
				4
			},
			{
				new Vector2(44f, 54f),
				4
			},
			{
				new Vector2(43f, 54f),
				4
			},
			{
				new Vector2(42f, 54f),
				4
			},
			{
				new Vector2(42f, 53f),
				4
			},
			{
				new Vector2(42f, 51f),
				4
			},
			{
				new Vector2(42f, 52f),
				4
			},
			{
				new Vector2(42f, 50f),
				4
			},
			{
				new Vector2(42f, 49f),
				4
			},
			{
				new Vector2(42f, 48f),
				4
			},
			{
				new Vector2(42f, 47f),
				4
			},
			{
				new Vector2(43f, 47f),
				4
			},
			{
				new Vector2(43f, 48f),
				4
			},
			{
				new Vector2(43f, 49f),
				4
			},
			{
				new Vector2(43f, 50f),
				4
			},
			{
				new Vector2(43f, 51f),
				4
			},
			{
				new Vector2(43f, 52f),
				4
			},
			{
				new Vector2(43f, 53f),
				4
			},
			{
				new Vector2(44f, 53f),
				4
			},
			{
				new Vector2(44f, 52f),
				4
			},
			{
				new Vector2(44f, 51f),
				4
			},
			{
				new Vector2(44f, 50f),
				4
			},
			{
				new Vector2(44f, 49f),
				4
			},
			{
				new Vector2(44f, 48f),
				4
			},
			{
				new Vector2(44f, 47f),
				4
			},
			{
				new Vector2(45f, 48f),
				4
			},
			{
				new Vector2(45f, 47f),
				4
			},
			{
				new Vector2(45f, 49f),
				4
			},
			{
				new Vector2(45f, 50f),
				4
			},
			{
				new Vector2(45f, 51f),
				4
			},
			{
				new Vector2(45f, 52f),
				4
			},
			{
				new Vector2(46f, 51f),
				4
			},
			{
				new Vector2(46f, 50f),
				4
			},
			{
				new Vector2(46f, 49f),
				4
			},
			{
				new Vector2(46f, 48f),
				4
			},
			{
				new Vector2(46f, 47f),
				4
			},
			{
				new Vector2(47f, 47f),
				4
			},
			{
				new Vector2(47f, 48f),
				4
			},
			{
				new Vector2(47f, 50f),
				4
			},
			{
				new Vector2(47f, 49f),
				4
			},
			{
				new Vector2(59f, 49f),
				1
			},
			{
				new Vector2(58f, 50f),
				1
			},
			{
				new Vector2(57f, 51f),
				1
			},
			{
				new Vector2(56f, 52f),
				1
			},
			{
				new Vector2(55f, 53f),
				1
			},
			{
				new Vector2(54f, 54f),
				1
			},
			{
				new Vector2(53f, 55f),
				1
			},
			{
				new Vector2(52f, 56f),
				1
			},
			{
				new Vector2(51f, 57f),
				1
			},
			{
				new Vector2(50f, 58f),
				1
			},
			{
				new Vector2(49f, 59f),
				1
			},
			{
				new Vector2(50f, 59f),
				1
			},
			{
				new Vector2(51f, 58f),
				1
			},
			{
				new Vector2(52f, 57f),
				1
			},
			{
				new Vector2(52f, 58f),
				1
			},
			{
				new Vector2(51f, 59f),
				1
			},
			{
				new Vector2(52f, 59f),
				1
			},
			{
				new Vector2(53f, 59f),
				1
			},
			{
				new Vector2(53f, 56f),
				1
			},
			{
				new Vector2(53f, 57f),
				1
			},
			{
				new Vector2(53f, 58f),
				1
			},
			{
				new Vector2(54f, 59f),
				1
			},
			{
				new Vector2(54f, 58f),
				1
			},
			{
				new Vector2(54f, 57f),
				1
			},
			{
				new Vector2(54f, 56f),
				1
			},
			{
				new Vector2(54f, 55f),
				1
			},
			{
				new Vector2(55f, 55f),
				1
			},
			{
				new Vector2(55f, 56f),
				1
			},
			{
				new Vector2(55f, 57f),
				1
			},
			{
				new Vector2(55f, 59f),
				1
			},
			{
				new Vector2(55f, 58f),
				1
			},
			{
				new Vector2(56f, 59f),
				1
			},
			{
				new Vector2(56f, 58f),
				1
			},
			{
				new Vector2(57f, 59f),
				1
			},
			{
				new Vector2(57f, 58f),
				1
			},
			{
				new Vector2(58f, 58f),
				1
			},
			{
				new Vector2(58f, 59f),
				1
			},
			{
				new Vector2(59f, 59f),
				1
			},
			{
				new Vector2(59f, 58f),
				1
			},
			{
				new Vector2(59f, 57f),
				1
			},
			{
				new Vector2(58f, 57f),
				1
			},
			{
				new Vector2(57f, 57f),
				1
			},
			{
				new Vector2(56f, 57f),
				1
			},
			{
				new Vector2(56f, 56f),
				1
			},
			{
				new Vector2(56f, 55f),
				1
			},
			{
				new Vector2(56f, 54f),
				1
			},
			{
				new Vector2(55f, 54f),
				1
			},
			{
				new Vector2(56f, 53f),
				1
			},
			{
				new Vector2(57f, 53f),
				1
			},
			{
				new Vector2(57f, 54f),
				1
			},
			{
				new Vector2(57f, 55f),
				1
			},
			{
				new Vector2(57f, 56f),
				1
			},
			{
				new Vector2(58f, 56f),
				1
			},
			{
				new Vector2(59f, 55f),
				1
			},
			{
				new Vector2(59f, 56f),
				1
			},
			{
				new Vector2(58f, 55f),
				1
			},
			{
				new Vector2(59f, 54f),
				1
			},
			{
				new Vector2(58f, 54f),
				1
			},
			{
				new Vector2(59f, 53f),
				1
			},
			{
				new Vector2(58f, 53f),
				1
			},
			{
				new Vector2(59f, 52f),
				1
			},
			{
				new Vector2(57f, 52f),
				1
			},
			{
				new Vector2(58f, 51f),
				1
			},
			{
				new Vector2(58f, 52f),
				1
			},
			{
				new Vector2(59f, 51f),
				1
			},
			{
				new Vector2(59f, 50f),
				1
			},
			{
				new Vector2(0f, 10f),
				1
			},
			{
				new Vector2(1f, 9f),
				1
			},
			{
				new Vector2(3f, 7f),
				1
			},
			{
				new Vector2(2f, 8f),
				1
			},
			{
				new Vector2(4f, 6f),
				1
			},
			{
				new Vector2(5f, 5f),
				1
			},
			{
				new Vector2(6f, 4f),
				1
			},
			{
				new Vector2(7f, 3f),
				1
			},
			{
				new Vector2(8f, 2f),
				1
			},
			{
				new Vector2(9f, 1f),
				1
			},
			{
				new Vector2(10f, 0f),
				1
			},
			{
				new Vector2(9f, 0f),
				1
			},
			{
				new Vector2(8f, 1f),
				1
			},
			{
				new Vector2(7f, 2f),
				1
			},
			{
				new Vector2(6f, 3f),
				1
			},
			{
				new Vector2(5f, 4f),
				1
			},
			{
				new Vector2(4f, 5f),
				1
			},
			{
				new Vector2(3f, 6f),
				1
			},
			{
				new Vector2(2f, 7f),
				1
			},
			{
				new Vector2(1f, 8f),
				1
			},
			{
				new Vector2(0f, 9f),
				1
			},
			{
				new Vector2(0f, 8f),
				1
			},
			{
				new Vector2(1f, 7f),
				1
			},
			{
				new Vector2(2f, 6f),
				1
			},
			{
				new Vector2(3f, 5f),
				1
			},
			{
				new Vector2(4f, 4f),
				1
			},
			{
				new Vector2(5f, 3f),
				1
			},
			{
				new Vector2(6f, 2f),
				1
			},
			{
				new Vector2(7f, 1f),
				1
			},
			{
				new Vector2(8f, 0f),
				1
			},
			{
				new Vector2(7f, 0f),
				1
			},
			{
				new Vector2(6f, 1f),
				1
			},
			{
				new Vector2(5f, 2f),
				1
			},
			{
				new Vector2(4f, 3f),
				1
			},
			{
				new Vector2(3f, 4f),
				1
			},
			{
				new Vector2(2f, 5f),
				1
			},
			{
				new Vector2(1f, 6f),
				1
			},
			{
				new Vector2(0f, 7f),
				1
			},
			{
				new Vector2(0f, 6f),
				1
			},
			{
				new Vector2(1f, 5f),
				1
			},
			{
				new Vector2(2f, 4f),
				1
			},
			{
				new Vector2(3f, 3f),
				1
			},
			{
				new Vector2(4f, 2f),
				1
			},
			{
				new Vector2(5f, 1f),
				1
			},
			{
				new Vector2(6f, 0f),
				1
			},
			{
				new Vector2(5f, 0f),
				1
			},
			{
				new Vector2(4f, 1f),
				1
			},
			{
				new Vector2(3f, 2f),
				1
			},
			{
				new Vector2(2f, 3f),
				1
			},
			{
				new Vector2(1f, 4f),
				1
			},
			{
				new Vector2(0f, 5f),
				1
			},
			{
				new Vector2(0f, 4f),
				1
			},
			{
				new Vector2(1f, 3f),
				1
			},
			{
				new Vector2(2f, 2f),
				1
			},
			{
				new Vector2(3f, 1f),
				1
			},
			{
				new Vector2(4f, 0f),
				1
			},
			{
				new Vector2(3f, 0f),
				1
			},
			{
				new Vector2(2f, 1f),
				1
			},
			{
				new Vector2(1f, 2f),
				1
			},
			{
				new Vector2(0f, 3f),
				1
			},
			{
				new Vector2(0f, 2f),
				1
			},
			{
				new Vector2(1f, 1f),
				1
			},
			{
				new Vector2(2f, 0f),
				1
			},
			{
				new Vector2(1f, 0f),
				1
			},
			{
				new Vector2(0f, 0f),
				1
			},
			{
				new Vector2(0f, 1f),
				1
			},
			{
				new Vector2(53f, 0f),
				1
			},
			{
				new Vector2(54f, 1f),
				1
			},
			{
				new Vector2(55f, 2f),
				1
			},
			{
				new Vector2(56f, 3f),
				1
			},
			{
				new Vector2(58f, 4f),
				1
			},
			{
				new Vector2(57f, 4f),
				1
			},
			{
				new Vector2(58f, 5f),
				1
			},
			{
				new Vector2(59f, 6f),
				1
			},
			{
				new Vector2(59f, 5f),
				1
			},
			{
				new Vector2(59f, 4f),
				1
			},
			{
				new Vector2(58f, 3f),
				1
			},
			{
				new Vector2(59f, 3f),
				1
			},
			{
				new Vector2(57f, 3f),
				1
			},
			{
				new Vector2(58f, 2f),
				1
			},
			{
				new Vector2(57f, 2f),
				1
			},
			{
				new Vector2(56f, 2f),
				1
			},
			{
				new Vector2(57f, 1f),
				1
			},
			{
				new Vector2(58f, 0f),
				1
			},
			{
				new Vector2(59f, 0f),
				1
			},
			{
				new Vector2(59f, 1f),
				1
			},
			{
				new Vector2(59f, 2f),
				1
			},
			{
				new Vector2(58f, 1f),
				1
			},
			{
				new Vector2(57f, 0f),
				1
			},
			{
				new Vector2(56f, 1f),
				1
			},
			{
				new Vector2(56f, 0f),
				1
			},
			{
				new Vector2(55f, 1f),
				1
			},
			{
				new Vector2(55f, 0f),
				1
			},
			{
				new Vector2(54f, 0f),
				1
			},
			{
				new Vector2(29f, 51f),
				7
			},
			{
				new Vector2(29f, 52f),
				7
			},
			{
				new Vector2(29f, 53f),
				7
			},
			{
				new Vector2(29f, 54f),
				7
			},
			{
				new Vector2(29f, 55f),
				7
			},
			{
				new Vector2(30f, 55f),
				7
			},
			{
				new Vector2(31f, 55f),
				7
			},
			{
				new Vector2(32f, 55f),
				7
			},
			{
				new Vector2(33f, 55f),
				7
			},
			{
				new Vector2(33f, 54f),
				7
			},
			{
				new Vector2(32f, 54f),
				7
			},
			{
				new Vector2(31f, 54f),
				7
			},
			{
				new Vector2(30f, 54f),
				7
			},
			{
				new Vector2(30f, 52f),
				7
			},
			{
				new Vector2(30f, 53f),
				7
			},
			{
				new Vector2(30f, 51f),
				7
			},
			{
				new Vector2(31f, 51f),
				7
			},
			{
				new Vector2(32f, 51f),
				7
			},
			{
				new Vector2(33f, 51f),
				7
			},
			{
				new Vector2(33f, 52f),
				7
			},
			{
				new Vector2(33f, 53f),
				7
			},
			{
				new Vector2(32f, 53f),
				7
			},
			{
				new Vector2(31f, 53f),
				7
			},
			{
				new Vector2(31f, 52f),
				7
			},
			{
				new Vector2(32f, 52f),
				7
			},
			{
				new Vector2(10f, 37f),
				1
			},
			{
				new Vector2(28f, 32f),
				5
			}
		};
	}
}
