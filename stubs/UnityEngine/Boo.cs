// Stand-in for Boo's runtime services (Boo.Lang.dll), which the scripts compiled from UnityScript call
// for its dynamic operators, with UnityScript's meanings.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>False for null, false, zero and the empty string; true otherwise.</summary>
		public static bool ToBool(object value)
		{
			if (value == null) return false;
			if (value is bool) return (bool)value;
			if (value is string) return ((string)value).Length > 0;
			if (value is IConvertible && !(value is char)) return Convert.ToDouble(value, CultureInfo.InvariantCulture) != 0;
			return true;
		}
		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value)) return value;
			if (toType == typeof(string)) return value.ToString();
			return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
		}
		/// <summary>Equal values, numbers compared by value whatever their type.</summary>
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == null || rhs == null) return lhs == rhs;
			if (lhs is string || rhs is string) return lhs.Equals(rhs);
			if (lhs is IConvertible && rhs is IConvertible)
				return Convert.ToDouble(lhs, CultureInfo.InvariantCulture) == Convert.ToDouble(rhs, CultureInfo.InvariantCulture);
			return lhs.Equals(rhs);
		}
	}
}
