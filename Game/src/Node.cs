using System;

/// <summary>
/// One tile of a path search. gCost is the cost from the start, hCost the estimate to the target,
/// and parent the tile it was reached from. Nodes order by fCost, then by hCost, so the heap hands
/// out the most promising tile first.
/// </summary>
public class Node : IComparable<Node>
{
    public int gridX;
    public int gridY;

    public int gCost;
    public int hCost;
    public Node parent;

    public Node(int x, int y)
    {
        gridX = x;
        gridY = y;
    }

    public int fCost
    {
        get { return gCost + hCost; }
    }

    public int CompareTo(Node other)
    {
        int compare = fCost.CompareTo(other.fCost);
        if (compare == 0)
        {
            compare = hCost.CompareTo(other.hCost);
        }
        return compare;
    }
}
