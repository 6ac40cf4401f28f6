// Stand-in for UnityScript's runtime library (UnityScript.Lang.dll): its growable Array and its
// builtins, with UnityScript's meanings, as the scripts converted from UnityScript use them.
using System;
using System.Collections;

namespace UnityScript.Lang
{
	public class Array : IEnumerable
	{
		readonly ArrayList items = new ArrayList();

		public Array() { }
		public Array(params object[] values) { items.AddRange(values); }
		/// <summary>Made from a .NET array, item by item.</summary>
		public static implicit operator Array(System.Array values)
		{
			var a = new Array();
			foreach (object o in values) a.items.Add(o);
			return a;
		}

		public int length { get { return items.Count; } }
		/// <summary>Assigning past the end grows the array, filling the gap with null.</summary>
		public object this[int index]
		{
			get { return items[index]; }
			set
			{
				while (items.Count <= index) items.Add(null);
				items[index] = value;
			}
		}
		public int push(object value) { return items.Add(value) + 1; }
		public int Push(object value) { return push(value); }
		public void Add(object value) { items.Add(value); }
		public object pop()
		{
			object last = items[items.Count - 1];
			items.RemoveAt(items.Count - 1);
			return last;
		}
		public void RemoveAt(int index) { items.RemoveAt(index); }
		public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
		/// <summary>The items joined with commas.</summary>
		public override string ToString() { return string.Join(",", items.ToArray()); }
	}

	public static class UnityBuiltins
	{
		public static int parseInt(string value) { return int.Parse(value.Trim()); }
	}
}
