/*
 * Checks PathfindManager's routing on a grid the test builds itself. Each test fills the static
 * MapManager.mMapData, attaches a PathfindManager to a new GameObject, and calls FindPath with a
 * success callback and a failure callback. Results arrive over later frames, so the test steps the
 * engine until one callback fires or 200 frames have passed. Dispose destroys the host and clears
 * the static map, so the next test starts with neither.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Rules carried by the game's own helper classes: PathfindManager's A* over Node and Heap.
    /// </summary>
    [Collection("Engine")]
    public class GameRulesTests : IDisposable
    {
        GameObject host;

        public void Dispose()
        {
            if (host != null)
            {
                UnityEngine.Object.Destroy(host);
                // Unity's Destroy takes effect at the end of a frame, so one frame is stepped here
                // before the next test runs.
                Engine.Frame();
            }
            MapManager.mMapData = null;
        }

        [Fact]
        public void PathGoesAroundAWall()
        {
            int size = ConstantData.TILE_SIZE;
            // A square grid of TILE_SIZE by TILE_SIZE cells; every cell gets a MapData, so no
            // lookup along the route finds null.
            MapManager.mMapData = new MapData[size, size];
            for (int x = 0; x < size; x++)
                for (int y = 0; y < size; y++)
                    MapManager.mMapData[x, y] = new MapData { areaIndex = ConstantData.AREA_HUNTING1_IDX };
            // The wall covers column 5 from row 0 to row 8, so row 9 is the first open row where
            // the path can cross.
            for (int y = 0; y < 9; y++)
                MapManager.mMapData[5, y].areaIndex = ConstantData.AREA_BLOCK_IDX;

            host = new GameObject("Pathfind");
            PathfindManager finder = host.AddComponent<PathfindManager>();
            List<Node> path = null;
            bool failed = false;
            // The 7 passed as state must come back unchanged in the success callback, which the
            // lambda asserts.
            finder.FindPath(new Vector2(2, 2), new Vector2(8, 2), ConstantData.AREA_HUNTING1_IDX, 7,
                (nodes, state) => { path = nodes; Assert.Equal(7, state); },
                (nodes, state, target, area) => failed = true);
            // Bounded polling: if neither callback fires within 200 frames, path stays null and
            // the NotNull check fails.
            for (int i = 0; i < 200 && path == null && !failed; i++)
                Engine.Frame();

            Assert.False(failed);
            Assert.NotNull(path);
            Assert.Equal(8, path.Last().gridX);
            Assert.Equal(2, path.Last().gridY);
            int px = 2, py = 2;
            foreach (Node node in path)
            {
                // The path leaves out the start cell. The first node must be one orthogonal step
                // from (2, 2), and each later node one step from the node before it.
                Assert.Equal(1, Math.Abs(node.gridX - px) + Math.Abs(node.gridY - py));
                Assert.NotEqual(ConstantData.AREA_BLOCK_IDX, MapManager.mMapData[node.gridX, node.gridY].areaIndex);
                px = node.gridX;
                py = node.gridY;
            }
            // Around the wall's end at y 8: 6 steps across, 7 up and 7 down.
            Assert.Equal(20, path.Count);
        }

        [Fact]
        public void BlockedTargetFails()
        {
            int size = ConstantData.TILE_SIZE;
            MapManager.mMapData = new MapData[size, size];
            for (int x = 0; x < size; x++)
                for (int y = 0; y < size; y++)
                    MapManager.mMapData[x, y] = new MapData { areaIndex = x < 10 ? ConstantData.AREA_HUNTING1_IDX : ConstantData.AREA_HUNTING2_IDX };

            host = new GameObject("Pathfind");
            PathfindManager finder = host.AddComponent<PathfindManager>();
            bool succeeded = false, failed = false;
            finder.FindPath(new Vector2(2, 2), new Vector2(20, 2), ConstantData.AREA_HUNTING1_IDX, 0,
                (nodes, state) => succeeded = true,
                (nodes, state, target, area) => failed = true);
            for (int i = 0; i < 200 && !succeeded && !failed; i++)
                Engine.Frame();

            Assert.True(failed);
            Assert.False(succeeded);
        }
    }
}
