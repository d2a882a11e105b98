/*
 * Empty marker component; CubePick identifies pickable objects by finding it on raycast hits.
 */
using UnityEngine;

namespace BraraVan
{
	public class Cube : MonoBehaviour
	{
	}
}
