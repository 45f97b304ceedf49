/*
 * Pairs a use flag with a two-dimensional Node array, which stays null until assigned.
 */
using System;
using UnityEngine;

[Serializable]
public class PoolingNodeData
{
    public bool use { get; set; }
    public Node[,] node { get; set; }
}
