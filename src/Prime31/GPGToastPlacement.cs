/*
 * Toast placements Top, Bottom and Center take implicit values 0, 1 and 2.
 */
using UnityEngine;

namespace Prime31
{
	public enum GPGToastPlacement
	{
		Top,
		Bottom,
		Center
	}
}
