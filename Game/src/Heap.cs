using System;
using System.Collections.Generic;

/// <summary>
/// Binary min-heap of at most maxSize items, keyed by the grid tile each item stands for.
/// RemoveFirst returns the smallest item; Contains asks whether an item for that tile is queued,
/// so a tile is never queued twice.
/// </summary>
public class Heap<T> where T : IComparable<T>
{
    private T[] items;
    private long[] tiles;
    private HashSet<long> queued = new HashSet<long>();
    private int count;

    public Heap(int maxSize)
    {
        items = new T[maxSize];
        tiles = new long[maxSize];
    }

    public int Count
    {
        get { return count; }
    }

    public void Add(T item, int x, int y)
    {
        // Precondition: Count is below maxSize. The arrays are fixed and never grow.
        items[count] = item;
        tiles[count] = Tile(x, y);
        queued.Add(tiles[count]);
        SortUp(count);
        count++;
    }

    public T RemoveFirst()
    {
        // Precondition: Count is above zero.
        T first = items[0];
        // The tile leaves the set before the last item overwrites slot 0.
        queued.Remove(tiles[0]);
        count--;
        items[0] = items[count];
        tiles[0] = tiles[count];
        items[count] = default(T);
        SortDown(0);
        return first;
    }

    /// <summary>
    /// Membership goes by tile alone.
    /// </summary>
    public bool Contains(T item, int x, int y)
    {
        return queued.Contains(Tile(x, y));
    }

    private static long Tile(int x, int y)
    {
        // The uint cast keeps a negative y from sign-extending over x in the high 32 bits. For
        // example, x = 1 and y = -1 pack to 0x1_FFFFFFFF, not -1.
        return ((long)x << 32) | (uint)y;
    }

    private void SortUp(int index)
    {
        while (index > 0)
        {
            int parent = (index - 1) / 2;
            if (items[index].CompareTo(items[parent]) >= 0)
            {
                break;
            }
            Swap(index, parent);
            index = parent;
        }
    }

    private void SortDown(int index)
    {
        while (true)
        {
            int left = index * 2 + 1;
            int right = left + 1;
            int smallest = index;

            if (left < count && items[left].CompareTo(items[smallest]) < 0)
            {
                smallest = left;
            }
            if (right < count && items[right].CompareTo(items[smallest]) < 0)
            {
                smallest = right;
            }
            if (smallest == index)
            {
                break;
            }
            Swap(index, smallest);
            index = smallest;
        }
    }

    /// <summary>
    /// Tiles move with their items so that tiles[i] always belongs to items[i].
    /// </summary>
    private void Swap(int a, int b)
    {
        T item = items[a];
        items[a] = items[b];
        items[b] = item;

        long tile = tiles[a];
        tiles[a] = tiles[b];
        tiles[b] = tile;
    }
}
