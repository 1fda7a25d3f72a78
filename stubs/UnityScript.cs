// A stand-in for the UnityScript runtime (UnityScript.Lang.Array and Boo.Lang.DuckTypedAttribute),
// which no registry serves: a plain growable array, and the attribute as a marker only.
using System.Collections;
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array : IEnumerable
	{
		List<object> items = new List<object>();

		public Array()
		{
		}

		public Array(params object[] items)
		{
			this.items.AddRange(items);
		}

		public static implicit operator Array(System.Array source)
		{
			Array result = new Array();
			foreach (object item in source)
				result.items.Add(item);
			return result;
		}

		public int length
		{
			get { return items.Count; }
		}

		public object this[int index]
		{
			get { return items[index]; }
		}

		public void Push(object value)
		{
			items.Add(value);
		}

		public string Join(string separator)
		{
			return string.Join(separator, items);
		}

		public IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}
	}
}

namespace Boo.Lang
{
	public class DuckTypedAttribute : System.Attribute
	{
	}
}
