/*
 * Names nine screen positions: three centred ones (top, middle, bottom) and six left or right
 * ones.
 */
using UnityEngine;

public enum TouchPosition
{
	Top,
	Middle,
	Bottom,
	TopLeft,
	TopRight,
	MiddleLeft,
	MiddleRight,
	BottomLeft,
	BottomRight
}
