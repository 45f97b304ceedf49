/*
 * Finds grid paths with A* for units limited to particular area types, and finds walkable tiles
 * around buildings. FindPath starts a coroutine that borrows a pooled Node grid, expands nodes
 * from a Heap open set, and yields every 20 expansions so long searches span frames, then reports
 * through a success or failed callback. GetNeighbours and the building searches both ask
 * MoveException whether a tile is closed to an area, and MoveException reads MapManager.mMapData,
 * so the map must be built first. The building searches read placed buildings from BuildManager
 * and each building's footprint from its BuildCtrl.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

public class PathfindManager : MonoBehaviour
{
    /// <summary>
    /// Holds one reusable Node grid per concurrent search; the use flag marks a grid that a running
    /// coroutine has claimed.
    /// </summary>
    private List<PoolingNodeData> mPoolingNode;

    private static PathfindManager mInstance = null;

    /// <summary>
    /// Paired by index: entry i of X and Y together form one of four orthogonal steps, so paths
    /// never move diagonally.
    /// </summary>
    private int[] mDirectionListX = { 1, -1, 0, 0 };
    private int[] mDirectionListY = { 0, 0, 1, -1 };

    public static PathfindManager getInstance()
    {
        if (!mInstance)
        {
            mInstance = FindObjectOfType(typeof(PathfindManager)) as PathfindManager;
        }

        return mInstance;
    }

    private void Awake()
    {
        mInstance = this;
        mPoolingNode = new List<PoolingNodeData>();
    }

    /// <summary>
    /// Returns the in-bounds, passable orthogonal neighbours of node. A grid Node is created on its
    /// tile's first visit, and the same object is returned on every later visit, so cost and parent
    /// updates reach the node already queued.
    /// </summary>
    public List<Node> GetNeighbours(Node[,] checkNode, Node node, int areaIndex)
    {
        List<Node> tempNode = new List<Node>();

        Vector2 tempBuildPos = new Vector2(0f, 0f);
        for (int i = 0; i < mDirectionListX.Length; i++)
        {
            int checkX = node.gridX + mDirectionListX[i];
            int checkY = node.gridY + mDirectionListY[i];

            // Out-of-range tiles are rejected here, before MoveException indexes the map array.
            if (checkX >= 0 && checkX < ConstantData.TILE_SIZE && checkY >= 0 && checkY < ConstantData.TILE_SIZE)
            {
                if (!MoveException(checkX, checkY, areaIndex))
                {
                    if(checkNode[checkX, checkY] == null)
                    {
                        checkNode[checkX, checkY] = new Node(checkX, checkY);
                    }

                    tempNode.Add(checkNode[checkX, checkY]);
                }
            }
        }

        return tempNode;
    }

    private static Vector2[] mDirectionList = {
        new Vector2(1, 0),         // right dot
        new Vector2(-1, 0),        // left dot
        new Vector2(0, 1),        // up dot
        new Vector2(0, -1)        // down dot
    };

    /// <summary>
    /// Returns at once; the result arrives later through success(path, state) or failed(path,
    /// state, targetPos, areaIndex), with state passed through unchanged.
    /// </summary>
    public void FindPath(Vector2 startPos, Vector2 targetPos, int areaIndex, int state, Action<List<Node>, int> success,
        Action<List<Node>, int, Vector2, int> failed)
    {
        StartCoroutine(FindPathAction(startPos, targetPos, areaIndex, state, success, failed));
    }

    IEnumerator FindPathAction(Vector2 startPos, Vector2 targetPos, int areaIndex, int state, Action<List<Node>, int> success, 
        Action<List<Node>, int, Vector2, int> failed)
    {
        bool poolingCheck = false;
        int index = 0;

        // Claims the first free pooled grid, or appends a new one when every grid is in use, so
        // searches running at the same time never share node state.
        for (int i = 0; i < mPoolingNode.Count; i++)
        {
            if (!mPoolingNode[i].use)
            {
                poolingCheck = true;
                index = i;
                break;
            }
        }

        if (poolingCheck)
        {
            mPoolingNode[index].use = true;
        }
        else
        {
            PoolingNodeData tempNode = new PoolingNodeData();
            tempNode.use = true;
            tempNode.node = new Node[ConstantData.TILE_SIZE, ConstantData.TILE_SIZE];
            mPoolingNode.Add(tempNode);

            index = mPoolingNode.Count - 1;
        }


        // Start and target are standalone Nodes rather than grid entries: the target is matched by
        // coordinates, and RetracePath stops on reaching this exact start object.
        Node startNode = new Node((int)startPos.x, (int)startPos.y);
        Node targetNode = new Node((int)targetPos.x, (int)targetPos.y);
        List<Node> pathNode = new List<Node>();

        // The open set is sized to the number of tiles on the map.
        Heap<Node> openSet = new Heap<Node>(ConstantData.TILE_SIZE * ConstantData.TILE_SIZE);
        HashSet<Node> closedSet = new HashSet<Node>();

        int count = 0;
        bool successFlag = false;

        openSet.Add(startNode, startNode.gridX, startNode.gridY);

        while (openSet.Count > 0)
        {
            Node currentNode = openSet.RemoveFirst();
            closedSet.Add(currentNode);
            count++;

            // Yielding every 20 expansions spreads a long search over frames, so the callback
            // never fires during the FindPath call itself.
            if (count % 20 == 0)
            {
                yield return null;
            }

            // When start equals target this matches on the first pass, and RetracePath returns an
            // empty list, which is handled after the loop.
            if (currentNode.gridX == targetNode.gridX && currentNode.gridY == targetNode.gridY)
            { //길찾기 성공
                pathNode = RetracePath(startNode, currentNode);
                successFlag = true;
                break;
            }

            foreach (Node neighbour in GetNeighbours(mPoolingNode[index].node, currentNode, areaIndex))
            {
                if (closedSet.Contains(neighbour))
                {
                    continue;
                }

                // A neighbour is updated when the new route is cheaper or when it has not been
                // queued yet; the parent link set here is what RetracePath later follows.
                int newMovementCostToNeighbour = currentNode.gCost + GetDistance(currentNode, neighbour);
                if (newMovementCostToNeighbour < neighbour.gCost || !openSet.Contains(neighbour, neighbour.gridX, neighbour.gridY))
                {
                    neighbour.gCost = newMovementCostToNeighbour;
                    neighbour.hCost = GetDistance(neighbour, targetNode);
                    neighbour.parent = currentNode;

                    if (!openSet.Contains(neighbour, neighbour.gridX, neighbour.gridY))
                        openSet.Add(neighbour, neighbour.gridX, neighbour.gridY);
                }
            }
        }
        // Releases the grid and replaces it with a fresh array, so the next search that claims
        // this slot starts with no leftover costs or parents.
        mPoolingNode[index].use = false;
        mPoolingNode[index].node = new Node[ConstantData.TILE_SIZE, ConstantData.TILE_SIZE];


        if (successFlag)
        {
            // An empty path means start already equalled target; adding the target Node means
            // success always receives at least one node.
            if (pathNode.Count == 0)
            {
                pathNode.Add(targetNode);

            }
            success(pathNode, state);
        }
        else
        { //실패
            // On failure pathNode is still the empty list created above; the target position and
            // area index are passed back with it.
            failed(pathNode, state, targetPos, areaIndex);
        }
    }


    /// <summary>
    /// Follows parent links from endNode back to startNode, leaving startNode out, then reverses so
    /// the list runs from the first step to the target.
    /// </summary>
    private List<Node> RetracePath(Node startNode, Node endNode)
    {
        List<Node> path = new List<Node>();
        Node currentNode = endNode;

        while (currentNode != startNode)
        {
            path.Add(currentNode);
            currentNode = currentNode.parent;
        }
        path.Reverse();

        return path;
    }

    /// <summary>
    /// Weighs each diagonal step at 14 and each straight step at 10. From (0,0) to (3,1), dstX = 3
    /// and dstY = 1, giving 14 * 1 + 10 * 2 = 34. Moves are orthogonal only, so the real cost of
    /// that route is 4 steps of 10, or 40.
    /// </summary>
    private int GetDistance(Node nodeA, Node nodeB)
    {
        int dstX = Mathf.Abs(nodeA.gridX - nodeB.gridX);
        int dstY = Mathf.Abs(nodeA.gridY - nodeB.gridY);

        if (dstX > dstY)
            return 14 * dstY + 10 * (dstX - dstY);
        return 14 * dstX + 10 * (dstY - dstX);
    }

    /// <summary>
    /// Returns true when a tile is closed to a unit whose movement area is areaIndex. Absolute
    /// movers may enter any tile but block tiles. Village movers may use build or neutral tiles
    /// that have no building, or a building whose admin move flag is 1. Each hunting area and boss
    /// area 1 allow their own tiles plus neutral ones; respawn allows neutral and build tiles; any
    /// other area index allows only build tiles.
    /// </summary>
    public bool MoveException(int pointX, int pointY, int areaIndex)
    {
        MapData mapData = MapManager.mMapData[pointX, pointY];

        if (areaIndex == ConstantData.AREA_ABSOLUTE_IDX)
        {
            if (mapData.areaIndex == ConstantData.AREA_BLOCK_IDX)
            {
                return true;
            }
            return false;
        }
        else if (areaIndex == ConstantData.AREA_BUILD_IDX)
        { //마을에 있을 때
            if (mapData.areaIndex == ConstantData.AREA_BUILD_IDX || mapData.areaIndex == ConstantData.AREA_NAUTRAL_IDX)
            { // 마을 들어가는 길이면
                // BUILD_EMPTY_IDX short-circuits the test, so mAdminBuildData is read only for
                // tiles that hold a building.
                if (mapData.buildingIndex == ConstantData.BUILD_EMPTY_IDX || DataManager.getInstance().mAdminBuildData[mapData.buildingIndex].move == 1)
                { //건물 없으면
                    return false;
                }
                return true;
            }
            return true;
        }
        else if (areaIndex == ConstantData.AREA_HUNTING1_IDX)
        {
            if (mapData.areaIndex == ConstantData.AREA_HUNTING1_IDX || mapData.areaIndex == ConstantData.AREA_NAUTRAL_IDX)
            {
                return false;
            }
            return true;
        }
        else if (areaIndex == ConstantData.AREA_HUNTING2_IDX)
        {
            if (mapData.areaIndex == ConstantData.AREA_HUNTING2_IDX || mapData.areaIndex == ConstantData.AREA_NAUTRAL_IDX)
            {
                return false;
            }
            return true;
        }
        else if (areaIndex == ConstantData.AREA_HUNTING3_IDX)
        {
            if (mapData.areaIndex == ConstantData.AREA_HUNTING3_IDX || mapData.areaIndex == ConstantData.AREA_NAUTRAL_IDX)
            {
                return false;
            }
            return true;
        }
        else if (areaIndex == ConstantData.AREA_BOSS1_IDX)
        {
            if (mapData.areaIndex == ConstantData.AREA_BOSS1_IDX || mapData.areaIndex == ConstantData.AREA_NAUTRAL_IDX)
            {
                return false;
            }
            return true;
        } 
        else if (areaIndex == ConstantData.AREA_RESPAWN_IDX)
        {
            if (mapData.areaIndex == ConstantData.AREA_NAUTRAL_IDX || mapData.areaIndex == ConstantData.AREA_BUILD_IDX)
            {
                return false;
            }
            return true;
        }
        else
        {
            if (mapData.areaIndex == ConstantData.AREA_BUILD_IDX)
            {
                return false;
            }
            return true;
        }

    }

    /// <summary>
    /// Collects walkable tiles around every placed building of up to four building types. Values of
    /// zero or below are ignored, which lets the optional states default to -1. Each result records
    /// the building's buildIndex and buildingIndex along with the tile.
    /// </summary>
    public List<TargetBuildData> SearchBuildingPossible(int state1, int state2 = -1, int state3 = -1, int state4 = -1)
    {
        
        List<int> tempState = new List<int>();
        List<TargetBuildData> tempTarget = new List<TargetBuildData>();

        if (state1 > 0)
        {
            tempState.Add(state1);
        }
        if (state2 > 0)
        {
            tempState.Add(state2);
        }
        if (state3 > 0)
        {
            tempState.Add(state3);
        }
        if (state4 > 0)
        {
            tempState.Add(state4);
        }

        for (int i = 0; i < tempState.Count; i++)
        {
            if(BuildManager.getInstance().mBuildData.data.ContainsKey("" + tempState[i]))
            {
                foreach (KeyValuePair<string, BuildingData> pair in BuildManager.getInstance().mBuildData.data["" + tempState[i]].value)
                {
                    // A building with no BuildCtrl on its anchor tile is skipped, because the
                    // footprint size is read from that controller.
                    BuildCtrl build = MapManager.mMapData[(int)pair.Value.isoX, (int)pair.Value.isoY].buildCtrl;
                    if (build != null)
                    {
                        // The four loops walk a rectangle around the anchor. For isoX = 10, isoY =
                        // 10, mBuildAreaX = 2 and mBuildAreaY = 2, they visit x 9 to 11 at y = 8,
                        // y 9 to 10 at x = 12, x 9 to 11 at y = 11, and y 9 to 10 at x = 9. No
                        // tile is visited twice for one building, and every tile is tested as a
                        // village mover would see it.
                        int _startX = (int)pair.Value.isoX - 1;
                        int _startY = (int)pair.Value.isoY - build.mBuildAreaY;
                        int _endX = (int)pair.Value.isoX + build.mBuildAreaX;
                        int _endY = (int)pair.Value.isoY + 1;
                        for (int j = _startX; j < _endX; j++)
                        {//starty1
                            if (!MoveException(j, _startY, ConstantData.AREA_BUILD_IDX))
                            {
                                TargetBuildData _target = new TargetBuildData();
                                _target.buildIndex = (int)pair.Value.buildIndex;
                                _target.buildingIndex = (int)pair.Value.buildingIndex;
                                _target.pos = new Vector2(j, _startY);
                                tempTarget.Add(_target);
                            }
                        }
                        for (int j = _startY + 1; j < _endY; j++)
                        {//endx1
                            if (!MoveException(_endX, j, ConstantData.AREA_BUILD_IDX))
                            {
                                TargetBuildData _target = new TargetBuildData();
                                _target.buildIndex = (int)pair.Value.buildIndex;
                                _target.buildingIndex = (int)pair.Value.buildingIndex;
                                _target.pos = new Vector2(_endX, j);
                                tempTarget.Add(_target);
                            }
                        }
                        for (int j = _startX; j < _endX; j++)
                        {//endy1
                            if (!MoveException(j, _endY, ConstantData.AREA_BUILD_IDX))
                            {
                                TargetBuildData _target = new TargetBuildData();
                                _target.buildIndex = (int)pair.Value.buildIndex;
                                _target.buildingIndex = (int)pair.Value.buildingIndex;
                                _target.pos = new Vector2(j, _endY);
                                tempTarget.Add(_target);
                            }
                        }
                        for (int j = _startY + 1; j < _endY; j++)
                        {//startx1
                            if (!MoveException(_startX, j, ConstantData.AREA_BUILD_IDX))
                            {
                                TargetBuildData _target = new TargetBuildData();
                                _target.buildIndex = (int)pair.Value.buildIndex;
                                _target.buildingIndex = (int)pair.Value.buildingIndex;
                                _target.pos = new Vector2(_startX, j);
                                tempTarget.Add(_target);
                            }
                        }
                    }
                }

            }
            
        }

        return tempTarget;
    }

    /// <summary>
    /// Works like SearchBuildingPossible for one building type, but a building adds its surrounding
    /// tiles only while its capacity at its current level exceeds the number of hunters whose
    /// inBuildingIndex equals targetBuildingIndex.
    /// </summary>
    public List<TargetBuildData> SearchTargetBuildingPossible(int targetBuildingIndex)
    {
        List<TargetBuildData> result = new List<TargetBuildData>();
        if (BuildManager.getInstance().mBuildData.data.ContainsKey("" + targetBuildingIndex))
        {
            foreach(KeyValuePair<string, BuildingData> pair in BuildManager.getInstance().mBuildData.data["" + targetBuildingIndex].value)
            {
                // Reads the entry again by this pair's buildIndex from the same type table.
                BuildingData data = BuildManager.getInstance().mBuildData.data["" + targetBuildingIndex].value[pair.Value.buildIndex.ToString()];
                BuildCtrl build = MapManager.mMapData[(int)data.isoX, (int)data.isoY].buildCtrl;
                if (build != null)
                {
                    // enterCount is indexed by building level minus one, so a level 1 building
                    // reads element 0.
                    int enterPeople = (int)DataManager.getInstance().mAdminBuildData[(int)data.buildingIndex].enterCount[(int)BuildManager.getInstance().mBuildData.data[data.buildingIndex.ToString()].value[data.buildIndex.ToString()].buildingLevel - 1];

                    int enterSeat = 0;
                    // The count compares inBuildingIndex with the building type, so a hunter in
                    // any building of this type counts against each one. With a capacity of 3 and
                    // 3 such hunters, the building adds no tiles.
                    foreach (KeyValuePair<string, HunterData> pair2 in GameManager.getInstance().mHunterData.data)
                    {
                        if (pair2.Value.inBuildingIndex == targetBuildingIndex)
                        {
                            enterSeat++;
                        }
                    }

                    if (enterPeople > enterSeat)
                    {
                        int _startX = (int)data.isoX - 1;
                        int _startY = (int)data.isoY - build.mBuildAreaY;
                        int _endX = (int)data.isoX + build.mBuildAreaX;
                        int _endY = (int)data.isoY + 1;
                        for (int j = _startX; j < _endX; j++)
                        {//starty1
                            if (!MoveException(j, _startY, ConstantData.AREA_BUILD_IDX))
                            {
                                TargetBuildData _target = new TargetBuildData();
                                _target.buildIndex = (int)data.buildIndex;
                                _target.buildingIndex = (int)data.buildingIndex;
                                _target.pos = new Vector2(j, _startY);
                                result.Add(_target);
                            }
                        }
                        for (int j = _startY + 1; j < _endY; j++)
                        {//endx1
                            if (!MoveException(_endX, j, ConstantData.AREA_BUILD_IDX))
                            {
                                TargetBuildData _target = new TargetBuildData();
                                _target.buildIndex = (int)data.buildIndex;
                                _target.buildingIndex = (int)data.buildingIndex;
                                _target.pos = new Vector2(_endX, j);
                                result.Add(_target);
                            }
                        }
                        for (int j = _startX; j < _endX; j++)
                        {//endy1
                            if (!MoveException(j, _endY, ConstantData.AREA_BUILD_IDX))
                            {
                                TargetBuildData _target = new TargetBuildData();
                                _target.buildIndex = (int)data.buildIndex;
                                _target.buildingIndex = (int)data.buildingIndex;
                                _target.pos = new Vector2(j, _endY);
                                result.Add(_target);
                            }
                        }
                        for (int j = _startY + 1; j < _endY; j++)
                        {//startx1
                            if (!MoveException(_startX, j, ConstantData.AREA_BUILD_IDX))
                            {
                                TargetBuildData _target = new TargetBuildData();
                                _target.buildIndex = (int)data.buildIndex;
                                _target.buildingIndex = (int)data.buildingIndex;
                                _target.pos = new Vector2(_startX, j);
                                result.Add(_target);
                            }
                        }
                    }
                }
            }
        }
        return result;
    }


    /// <summary>
    /// Returns the walkable tiles around one specific building, found by its buildIndex within type
    /// buildingIndex, using the same rectangle walk as SearchBuildingPossible. An unknown type or
    /// buildIndex, or a missing BuildCtrl, gives an empty list.
    /// </summary>
    public List<TargetBuildData> SearchTargetBuildPostion(int buildIndex, int buildingIndex)
    {
        List<TargetBuildData> result = new List<TargetBuildData>();
        if (BuildManager.getInstance().mBuildData.data.ContainsKey("" + buildingIndex))
        {
            if(BuildManager.getInstance().mBuildData.data[buildingIndex.ToString()].value.ContainsKey(buildIndex.ToString()))
            {
                BuildingData data = BuildManager.getInstance().mBuildData.data[buildingIndex.ToString()].value[buildIndex.ToString()];
                BuildCtrl build = MapManager.mMapData[(int)data.isoX, (int)data.isoY].buildCtrl;
                if (build != null)
                {
                    int _startX = (int)data.isoX - 1;
                    int _startY = (int)data.isoY - build.mBuildAreaY;
                    int _endX = (int)data.isoX + build.mBuildAreaX;
                    int _endY = (int)data.isoY + 1;
                    for (int j = _startX; j < _endX; j++)
                    {//starty1
                        if (!MoveException(j, _startY, ConstantData.AREA_BUILD_IDX))
                        {
                            TargetBuildData _target = new TargetBuildData();
                            _target.buildIndex = buildIndex;
                            _target.buildingIndex = buildingIndex;
                            _target.pos = new Vector2(j, _startY);
                            result.Add(_target);
                        }
                    }
                    for (int j = _startY + 1; j < _endY; j++)
                    {//endx1
                        if (!MoveException(_endX, j, ConstantData.AREA_BUILD_IDX))
                        {
                            TargetBuildData _target = new TargetBuildData();
                            _target.buildIndex = buildIndex;
                            _target.buildingIndex = buildingIndex;
                            _target.pos = new Vector2(_endX, j);
                            result.Add(_target);
                        }
                    }
                    for (int j = _startX; j < _endX; j++)
                    {//endy1
                        if (!MoveException(j, _endY, ConstantData.AREA_BUILD_IDX))
                        {
                            TargetBuildData _target = new TargetBuildData();
                            _target.buildIndex = buildIndex;
                            _target.buildingIndex = buildingIndex;
                            _target.pos = new Vector2(j, _endY);
                            result.Add(_target);
                        }
                    }
                    for (int j = _startY + 1; j < _endY; j++)
                    {//startx1
                        if (!MoveException(_startX, j, ConstantData.AREA_BUILD_IDX))
                        {
                            TargetBuildData _target = new TargetBuildData();
                            _target.buildIndex = buildIndex;
                            _target.buildingIndex = buildingIndex;
                            _target.pos = new Vector2(_startX, j);
                            result.Add(_target);
                        }
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Returns true for every area except the three hunting areas, boss area 1 and respawn, so
    /// block, neutral, build, absolute and boss area 2 all count as village.
    /// </summary>
    public bool NowAreaVillage(int area)
    {
        if (area == ConstantData.AREA_HUNTING1_IDX || area == ConstantData.AREA_HUNTING2_IDX || area == ConstantData.AREA_HUNTING3_IDX || area == ConstantData.AREA_BOSS1_IDX ||
            area == ConstantData.AREA_RESPAWN_IDX)
        {
            return false;
        }
        return true;

    }


    /// <summary>
    /// Returns true only when BuildManager has at least one building recorded under building type
    /// index; a missing type and an empty type both give false.
    /// </summary>
    public bool BuildingException(int index)
    { //index랑 달라
        if (BuildManager.getInstance().mBuildData.data.ContainsKey("" + index))
        {
            if (BuildManager.getInstance().mBuildData.data["" + index].value.Count > 0)
            {
                return true;
            }
            return false;
        }
        return false;
    }
}
