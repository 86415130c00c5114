// Replacement of the UnityScript runtime (UnityScript.Lang), which ships inside Unity:
// only the calls that the scripts converted from UnityScript make.
using System;
using System.Reflection;

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		// The whole part of a float.
		public static int parseInt(float value) => (int)value;
	}

	public static class UnityRuntimeServices
	{
		// A late-bound call of the named public method on the target's own type.
		public static object Invoke(object target, string name, object[] args, Type scriptBaseType) =>
			target.GetType().InvokeMember(name, BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, target, args);
	}
}
