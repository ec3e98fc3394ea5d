/*
 * Keeps an ordered list of non-null strings as a value object. Each change goes through the
 * wrapped ObjectArray and comes back as a new JDBCParams, while this instance's readonly array
 * reference stays unchanged. Elements are cast back to string on read, and equality and hashing
 * defer to the array.
 */
namespace genrap.odl_sql.sql.types
{
	using System;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	using schema.runtime.datatypes;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class JDBCParams : ImmObject
	{
		/// <summary>
		/// Public shallow copy taken from base.MemberwiseClone; the copy shares arr with its
		/// source.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			System.Object result;
			com.ms.vjsharp.lang.ObjectImpl.clone((genrap.odl_sql.sql.types.JDBCParams) this);
			result = base.MemberwiseClone();
			return result;
		}
		public static readonly JDBCParams EMPTY = new JDBCParams();
		private readonly ObjectArray arr;
		
		private JDBCParams(ObjectArray arr)
		{
			this.arr = arr;
		}
		/// <summary>
		/// Reads obj.arr without a null check, so callers need a non-null argument; Equals guards
		/// against null through its is test.
		/// </summary>
		public virtual bool eq(JDBCParams obj)
		{
			return arr.Equals(obj.arr);
		}
		public JDBCParams() : this(ObjectArray.ZERO)
		{
		}
		public override bool Equals(System.Object obj)
		{
			return obj is JDBCParams && eq((JDBCParams) obj);
		}
		public virtual int size()
		{
			return arr.size();
		}
		public virtual JDBCParams add(System.String elem)
		{
			SchemaException.ensure(elem != null);
			return new JDBCParams(arr.add(elem));
		}
		public virtual JDBCParams put(int i, System.String elem)
		{
			SchemaException.ensure(elem != null);
			return new JDBCParams(arr.put(i, elem));
		}
		public virtual JDBCParams insert(int pos, System.String elem)
		{
			SchemaException.ensure(elem != null);
			return new JDBCParams(arr.insert(pos, elem));
		}
		public virtual JDBCParams remove(int index)
		{
			return new JDBCParams(arr.remove(index));
		}
		public virtual JDBCParams move(int oldpos, int newpos)
		{
			return new JDBCParams(arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Folds obj into this list by repeated add, keeping order: ["a"].concat(["b", "c"]) gives
		/// ["a", "b", "c"], and an obj of size 0 returns this instance.
		/// </summary>
		public virtual JDBCParams concat(JDBCParams obj)
		{
			JDBCParams result = this;
			for (int i = 0; i < obj.size(); i++)
				result = result.add(obj.get(i));
			return result;
		}
		public virtual System.String get(int ix)
		{
			return ((System.String) arr.get(ix));
		}
		public virtual int find(System.String elem)
		{
			return arr.find(elem);
		}
		/// <summary>
		/// Joins the strings with ", " inside brackets without quoting them, so ["a", "b"] prints
		/// as [a, b] and an empty list prints as [].
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder buffer = new System.Text.StringBuilder();
			buffer.Append("[");
			for (int i = 0; i < size(); i++)
			{
				buffer.Append(get(i));
				if (i < size() - 1)
					buffer.Append(", ");
			}
			buffer.Append("]");
			return buffer.ToString();
		}
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
	}
}
