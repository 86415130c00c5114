// Replacement of the Boo runtime (Boo.Lang.Runtime.RuntimeServices), which ships inside Unity:
// only the calls that the scripts converted from UnityScript make, on the values' own types.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static bool EqualityOperator(object lhs, object rhs) => Equals(lhs, rhs);

		public static bool ToBool(object value) => value is bool b ? b : value != null;

		// Late-bound operators on boxed values: C#'s own rules for their runtime types.
		public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs) => operatorName switch
		{
			"op_Subtraction" => (dynamic)lhs - (dynamic)rhs,
			"op_GreaterThan" => (dynamic)lhs > (dynamic)rhs,
			_ => throw new System.NotSupportedException(operatorName),
		};
	}
}
