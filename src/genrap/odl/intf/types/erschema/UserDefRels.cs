/*
 * Immutable ordered list of UserDefRel values from the expr namespace, backed by an ObjectArray.
 * Each editing method wraps the array returned by ObjectArray in a new instance, leaving the
 * receiver's readonly field as it was, and add, put and insert reject null elements. Equality and
 * hashing are handed to the backing array; EMPTY and the public constructor both begin from
 * ObjectArray.ZERO.
 */
using System;
using System.Xml.Serialization;
using com.ms.vjsharp.cor;
using com.ms.vjsharp;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;
using java.util;
using java.io;

namespace genrap.odl.intf.types.erschema
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UserDefRels : schema.runtime.datatypes.ImmObject
	{
		public static readonly UserDefRels EMPTY = new UserDefRels(schema.runtime.@internal.datatypes.ObjectArray.ZERO);
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		private UserDefRels(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		public UserDefRels():this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		/// <summary>
		/// Compares only the backing arrays, so the result is whatever ObjectArray.Equals reports
		/// for them.
		/// </summary>
		public virtual bool eq(UserDefRels obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return (obj is UserDefRels && eq((UserDefRels) obj));
		}
		public virtual System.Int32 size()
		{
			return arr.size();
		}
		/// <summary>
		/// A null elem fails ensure before any new list is built.
		/// </summary>
		public virtual UserDefRels add(genrap.odl.intf.types.expr.UserDefRel elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new UserDefRels(arr.add(elem));
		}
		public virtual UserDefRels put(int i, genrap.odl.intf.types.expr.UserDefRel elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new UserDefRels(arr.put(i, elem));
		}
		public virtual UserDefRels insert(int pos, genrap.odl.intf.types.expr.UserDefRel elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new UserDefRels(arr.insert(pos, elem));
		}
		public virtual UserDefRels remove(int index)
		{
			return new UserDefRels(arr.remove(index));
		}
		public virtual UserDefRels move(int oldpos, int newpos)
		{
			return new UserDefRels(arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Adds obj's elements in order via add, so each one is null-checked; when obj is empty the
		/// result is this very instance.
		/// </summary>
		public virtual UserDefRels concat(UserDefRels obj)
		{
			UserDefRels result = this;
			for (int i = 0; i < obj.size(); i++)
				result = result.add(obj.get(i));
			return result;
		}
		public virtual genrap.odl.intf.types.expr.UserDefRel get(int ix)
		{genrap.odl.intf.types.expr.UserDefRel elem = (genrap.odl.intf.types.expr.UserDefRel) arr.get(ix);
			return elem;
		}
		public virtual int find(genrap.odl.intf.types.expr.UserDefRel elem)
		{
			return arr.find(elem);
		}
		
		public override System.String ToString()
		{
			StringBuffer b = new StringBuffer();
			b.append("[");
			// Writes ", " only between elements, giving "[]" for an empty list and "[x]" for a
			// single one.
			for (int i = 0; i < size(); i++)
			{
				b.append(get(i));
				if (i < size() - 1)
					b.append(", ");
			}
			b.append("]");
			return b.ToString();
		}
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);return base.MemberwiseClone();
		}
	}
}
