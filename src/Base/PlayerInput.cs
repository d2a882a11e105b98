/*
 * Declares a component type with no members of its own.
 */
using UnityEngine;

namespace BraraVan.Base
{
	public class PlayerInput : MonoBehaviour
	{
	}
}
