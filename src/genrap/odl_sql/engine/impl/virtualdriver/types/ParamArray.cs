/*
 * Keeps an immutable ordered list of SQLFuncParam values backed by ListObjectArray. Each add
 * checks for null and wraps the grown list from arr.add in a new ParamArray. The receiver keeps
 * its own arr field. get casts elements back to SQLFuncParam, and equality and hashing are
 * delegated to the underlying list.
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
	public class ParamArray : ImmObject
	{
		/// <summary>
		/// The shared empty value.
		/// </summary>
		public static readonly ParamArray EMPTY = new ParamArray();
		/// <summary>
		/// Elements enter only through add, so every stored object is a non-null SQLFuncParam.
		/// </summary>
		private readonly ListObjectArray arr;
		private ParamArray(ListObjectArray arr)
		{
			this.arr = arr;
		}
		
		/// <summary>
		/// Begins with ListObjectArray.ZERO, the same start that EMPTY uses.
		/// </summary>
		public ParamArray() : this(ListObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(ParamArray obj)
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
			if (!(obj is ParamArray) || !this.eq((ParamArray)obj))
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
		/// Refuses a null parameter through SchemaException.ensure before anything is added.
		/// </summary>
		public virtual ParamArray add(SQLFuncParam elem)
		{
			int @__ret;
			if (elem == null)
			{
				@__ret = 0;
			}
			else
			{
				@__ret = 1;
			}
			SchemaException.ensure(@__ret != 0);
			return new ParamArray(this.arr.add(elem));
		}
		
		/// <summary>
		/// An index outside 0 to size() - 1 is handled by ListObjectArray.get; no bounds check is
		/// made here.
		/// </summary>
		public virtual SQLFuncParam get(int ix)
		{
			return (SQLFuncParam)this.arr.get(ix);
		}
		
		public override String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			// Prints each parameter's ToString with ", " only between neighbours, so an empty
			// array prints [].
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
