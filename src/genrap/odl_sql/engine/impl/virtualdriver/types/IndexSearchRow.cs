/*
 * Keeps an immutable ordered list of IndexSearchEntry values on top of ListObjectArray. add wraps
 * the list returned by arr.add in a new row and leaves the receiver's own arr field untouched. get
 * casts the stored object back to IndexSearchEntry. Equality and hashing are delegated entirely to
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
	public class IndexSearchRow : ImmObject
	{
		/// <summary>
		/// The shared empty value.
		/// </summary>
		public static readonly IndexSearchRow EMPTY = new IndexSearchRow();
		/// <summary>
		/// Receives elements only through add, so it holds nothing but non-null IndexSearchEntry
		/// objects.
		/// </summary>
		private readonly ListObjectArray arr;
		private IndexSearchRow(ListObjectArray arr)
		{
			this.arr = arr;
		}
		
		/// <summary>
		/// Starts from ListObjectArray.ZERO; EMPTY is one instance built this way.
		/// </summary>
		public IndexSearchRow() : this(ListObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(IndexSearchRow obj)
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
			if (!(obj is IndexSearchRow) || !this.eq((IndexSearchRow)obj))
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
		/// Null elements are refused through SchemaException.ensure before the list grows.
		/// </summary>
		public virtual IndexSearchRow add(IndexSearchEntry elem)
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
			return new IndexSearchRow(this.arr.add(elem));
		}
		
		public virtual IndexSearchEntry get(int ix)
		{
			return (IndexSearchEntry)this.arr.get(ix);
		}
		
		public override String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			// Separators go only between elements: two entries give [{value=a}, {value=b}] and an
			// empty row gives [].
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
