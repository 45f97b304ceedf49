using UnityEngine;
using System;

/// <summary>
/// One achievement row. count holds the target of each reward tier and reward the amount paid
/// for it, so the two arrays are read at the same tier index. rewardidx names the item paid, or
/// -1 for gems.
/// </summary>
[Serializable]
public class achieveData {
    [SerializeField]
    private int idx;
    [SerializeField]
    private string contents;
    [SerializeField]
    private int[] reward = new int[0];
    [SerializeField]
    private int[] count = new int[0];
    [SerializeField]
    private int rewardidx;

    public int Idx {
        get {
            return idx;
        }
        set {
            idx = value;
        }
    }

    public string Contents {
        get {
            return contents;
        }
        set {
            contents = value;
        }
    }

    public int[] Reward {
        get {
            return reward;
        }
        set {
            reward = value;
        }
    }

    public int[] Count {
        get {
            return count;
        }
        set {
            count = value;
        }
    }

    public int Rewardidx {
        get {
            return rewardidx;
        }
        set {
            rewardidx = value;
        }
    }
}
