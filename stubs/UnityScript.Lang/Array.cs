// Stand-in for UnityScript.Lang.Array, UnityScript's untyped list (no package registry serves UnityScript).
// A list of objects, built from objects or converted from a System.Array.
using System.Collections;

namespace UnityScript.Lang
{
	public class Array : CollectionBase
	{
		public Array(params object[] items)
		{
			InnerList.AddRange(items);
		}

		public static implicit operator Array(System.Array items)
		{
			Array result = new Array();
			result.InnerList.AddRange(items);
			return result;
		}
	}
}
