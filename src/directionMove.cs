/*
 * Declares a serializable three-value enum for selecting a movement state.
 */
using UnityEngine;

[System.Serializable]
public enum directionMove
{
	forward,
	reverse,
	stop,
}
