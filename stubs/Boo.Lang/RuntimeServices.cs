// Stand-in for the UnityScript runtime (Boo.Lang): the late-bound arithmetic that the scripts compiled from
// UnityScript call, on boxed numbers.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
		{
			if (operatorName != "op_Subtraction") {
				throw new NotSupportedException(operatorName);
			}
			return Convert.ToSingle(lhs) - Convert.ToSingle(rhs);
		}

		public static int UnboxInt32(object value)
		{
			return Convert.ToInt32(value);
		}
	}
}
