/*
 * Holds serializable two-dimensional minimum and maximum corners for a boundary.
 */
using System;
using UnityEngine;

[Serializable]
public class CannonBoundary
{
    public Vector2 min = Vector2.zero;
    public Vector2 max = Vector2.zero;
}
