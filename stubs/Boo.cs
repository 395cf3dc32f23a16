// Boo and UnityScript runtime stand-in: the few helpers that UnityScript-compiled scripts call
// (string concatenation, coercion, the dynamic Array, parseInt). Boo.Lang itself is only imported.
using System;
using System.Collections;

namespace Boo.Lang
{
	// The scripts import this namespace but name nothing in it.
	public static class Builtins { }
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }
		public static string op_Addition(string lhs, object rhs) { return lhs + rhs; }

		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value)) return value;
			if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(toType)) return Convert.ChangeType(value, toType);
			throw new InvalidCastException("Cannot coerce " + value.GetType() + " to " + toType);
		}
	}
}

namespace UnityScript.Lang
{
	public class Array : ArrayList
	{
		public Array(params object[] items) : base(items) { }
		public Array(IEnumerable items) { foreach (object item in items) Add(item); }
		public int length { get { return Count; } }
	}

	public static class UnityBuiltins
	{
		public static int parseInt(int value) { return value; }
	}
}
