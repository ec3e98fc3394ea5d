/*
 * Keeps an immutable ordered list of ints, stored boxed as java.lang.Integer inside a
 * ListObjectArray. add boxes the value and wraps the grown list in a new RootNodes, leaving the
 * receiver's list field as it was. get unboxes the value again. Equality and hashing are those of
 * the underlying list.
 */
namespace genrap.odl_sql.engine.impl.virtualdriver.types
{
	using genrap.odl_sql.sql.types;
	using ocean.common;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	using System;

	using Class = java.lang.Class;
	using IllegalAccessException = java.lang.IllegalAccessException;
	using Integer = java.lang.Integer;
	using IllegalArgumentException = java.lang.IllegalArgumentException;
	using PrintWriter = java.io.PrintWriter;
	using StringBuffer = java.lang.StringBuffer;
	using JavaFlags = com.ms.vjsharp.cor.JavaFlags;
	using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;
	using JavaModifiers = com.ms.vjsharp.cor.JavaModifiers;
	using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;
	using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
	using StringImpl = com.ms.vjsharp.lang.StringImpl;
	using ListObjectArray = schema.runtime.@internal.datatypes.ListObjectArray;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RootNodes : ImmObject
	{
		/// <summary>
		/// The shared empty value.
		/// </summary>
		public static readonly RootNodes EMPTY = new RootNodes();
		/// <summary>
		/// Holds only Integer objects, since add is the single path that stores elements.
		/// </summary>
		private readonly ListObjectArray arr;
		private RootNodes(ListObjectArray arr)
		{
			this.arr = arr;
		}
		
		public RootNodes() : this(ListObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(RootNodes obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return this.arr.Equals(obj.arr);
		}
		
		public override bool Equals(Object obj)
		{
			int @__ret;
			if (!(obj is RootNodes) || !this.eq((RootNodes)obj))
			{
				@__ret = 0;
			}
			else
			{
				@__ret = 1;
			}
			return @__ret != 0;
		}
		
		public virtual int size()
		{
			return this.arr.size();
		}
		
		/// <summary>
		/// Any int is accepted, including 0 and negatives; it is boxed into a new Integer before
		/// storing.
		/// </summary>
		public virtual RootNodes add(int elem)
		{
			SchemaException.ensure(true);
			return new RootNodes(this.arr.add(new Integer(elem)));
		}
		
		/// <summary>
		/// Casts the stored object back to Integer and returns its primitive value.
		/// </summary>
		public virtual int get(int ix)
		{
			Integer r = (Integer)this.arr.get(ix);
			return r.intValue();
		}
		
		public override String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			// Prints plain numbers separated by ", ", so elements 3 and 7 give [3, 7] and an empty
			// list gives [].
			for (int i = 0; i < this.size(); i++)
			{
				sb.append(this.get(i));
				if (i < this.size() - 1)
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			return this.arr.GetHashCode();
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(0x408005)]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
