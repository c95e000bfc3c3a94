// Stand-in for Boo.Lang.Runtime.RuntimeServices, the runtime helpers that decompiled UnityScript calls
// (no package registry serves Boo). Only the members that moveScript calls.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// Joins two arrays into one new array of the given element type.
		public static Array AddArrays(Type elementType, Array lhs, Array rhs)
		{
			Array result = Array.CreateInstance(elementType, lhs.Length + rhs.Length);
			lhs.CopyTo(result, 0);
			rhs.CopyTo(result, lhs.Length);
			return result;
		}
	}
}
