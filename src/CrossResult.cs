/*
 * Defines crossing outcome categories and a record pairing one with a 2D point.
 */
using UnityEngine;

public enum CrossType
{
	Parallel,
	SameLine,
	OnBounds,
	InBounds,
	OutBounds,
}

public struct CrossResultRec
{
	public	CrossType	Type;
	public	Vector2		Pt;
}
