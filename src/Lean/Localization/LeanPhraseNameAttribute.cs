/*
 * Marker attribute with no members; it carries no data of its own.
 */
using UnityEngine;

namespace Lean.Localization
{
	public class LeanPhraseNameAttribute : PropertyAttribute
	{

	}
}
