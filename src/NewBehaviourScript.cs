/*
 * Empty component with no fields or behaviour of its own.
 */
using UnityEngine;

namespace BraraVan
{
	public class NewBehaviourScript : MonoBehaviour
	{
	}
}
