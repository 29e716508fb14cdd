/*
 * Extension method that searches a Transform's whole hierarchy for a child by name and returns
 * null when none matches.
 */
using UnityEngine;

public static class TransformDeepChildExtension
{
	public static Transform FindDeepChild(this Transform aParent, string aName)
	{

		Transform result = aParent.Find (aName);
		if (result != null)
			return result;

		// Direct children are tried before recursing, so a shallow match wins, and deeper subtrees
		// are searched in child order.
		foreach (Transform child in aParent) {
			result = child.FindDeepChild(aName);
			if(result != null)
				return result;
		}

		return null;
	}
}
