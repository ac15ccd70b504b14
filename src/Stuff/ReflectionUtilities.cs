using System;
using System.Collections.Generic;
using System.Reflection;

namespace Stuff
{
	public class ReflectionUtilities
	{
		/// <summary>
		/// The values of every instance field of TOwner, public or private, whose type is TField or
		/// derives from it, in declaration order. Unassigned fields give null entries.
		/// </summary>
		public static List<TField> CollectAllFields<TField, TOwner>(TOwner obj)
		{
			List<TField> values = new List<TField>();
			FieldInfo[] fields = typeof(TOwner).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			foreach (FieldInfo field in fields)
			{
				if (typeof(TField).IsAssignableFrom(field.FieldType))
					values.Add((TField)field.GetValue(obj));
			}
			return values;
		}
	}
}
