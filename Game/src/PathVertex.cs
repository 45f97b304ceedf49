/*
 * One node of a grid path search, holding a tile, a parent link and a cost F = G + H. G counts
 * steps along the parent chain and H is the Manhattan distance to the end tile.
 */
using UnityEngine;

[System.Serializable]
public class PathVertex {
	private PathVertex prevVertex;

	private Vector2 curTilePos;

	private float F;
	private float G;
	private float H;

	public PathVertex(PathVertex vertex, Vector2 curPos, Vector2 endPos)
	{
		this.curTilePos = curPos;
		this.prevVertex = vertex;
		if (vertex == null) {
			this.G = 1;
			uniqId = curPos.ToString() + "null";
		} else {
			this.G = vertex.G + 1;
			uniqId = curPos.ToString() + vertex.myTilePos.ToString ();
		}
		// Example: tile (2,3), end (5,7), parent with G 1. H = 3 + 4 = 7, G = 2, so F = 9.
		this.H = Mathf.Abs(endPos.x - curPos.x) + Mathf.Abs(endPos.y - curPos.y);
		this.F = (G + H);
		uniqId += F;
	}

	public float coast{
		get{
			return this.F;
		}
	}

	public Vector2 myTilePos{
		get{
			return this.curTilePos;
		}
	}

	public PathVertex myParent{
		get{
			return this.prevVertex;
		}
	}

	public string uniqId
	{
		get;
		set;
	}
}
