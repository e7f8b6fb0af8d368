/*
 * Two serializable classes each hold a min and max Vector2, both defaulting to zero.
 */
using UnityEngine;

[System.Serializable]
public class Boundary 
{
	public  Vector2 min = Vector2.zero;
	public Vector2 max = Vector2.zero;
} 

[System.Serializable]
public class Boundarys
{
	public  Vector2 min = Vector2.zero;
	public Vector2 max = Vector2.zero;
} 
