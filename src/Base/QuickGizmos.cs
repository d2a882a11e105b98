/*
 * Draws a box's twelve edges as debug lines, each exactly once.
 */
using UnityEngine;

namespace BraraVan.Base
{
	public static class QuickGizmos
	{
		public static void DrawBox(Vector3 center, Quaternion rotation, Vector3 size, Color color)
		{
			// Bits 0, 1 and 2 of i pick the x, y and z side, so i=5 gives the offsets (+½x, -½y,
			// +½z) of size.
			Vector3 Corner(int i) => center + rotation * new Vector3(((i & 1) - 0.5f) * size.x, ((i >> 1 & 1) - 0.5f) * size.y, ((i >> 2) - 0.5f) * size.z);
			// Corners whose indices differ in one bit share an edge.
			for (int i = 0; i < 8; i++)
			{
				for (int bit = 1; bit < 8; bit <<= 1)
				{
					if ((i & bit) == 0)
					{
						Debug.DrawLine(Corner(i), Corner(i | bit), color);
					}
				}
			}
		}
	}
}
