/*
 * Serializable 2D bounds holding min and max points, both starting at zero.
 */
using UnityEngine;

[System.Serializable]
public class BoundaryTeste {
	public Vector2 min;
	public Vector2 max;
	public BoundaryTeste () {
		min= Vector2.zero;
		max= Vector2.zero;
	}
}
