namespace genrap.odl_sql.sql.types
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using ocean.common;

	/** 
	* \ingroup odl_sql_sql_ast
	* DataLimit
	 */
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DataLimit : schema.runtime.datatypes.ImmObject
	{
		/// <summary> Type hash.</summary>
		private const int TYPE_HASH = 1622722065;
		/// <summary> Content hash.</summary>
		private int hash;
		/// <summary> all variant.</summary>
		private static readonly DataLimit CONST_ALL = new DataLimit(0);
		/// <summary> forTest variant.</summary>
		private static readonly DataLimit CONST_FORTEST = new DataLimit(2);
		/// <summary> Variant tag.</summary>
		private readonly int variant;
		/// <summary> Variant data.</summary>
		private readonly System.Object value;
		
		/// <param name="variant">variant tag</param>
		private DataLimit(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/// <param name="variant">variant tag</param>
		/// <param name="value">variant data</param>
		private DataLimit(int variant, System.Object value)
		{
			this.hash = 0;
			// Only data-carrying variants use this constructor, and they must have a non-null
			// value.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		/// <summary> Creates new variant.
		/// 
		/// </summary>
		/// <returns> new variant
		/// </returns>
		public static DataLimit createAll()
		{
			// The all and forTest variants carry no data, so one shared instance is returned
			// instead of allocating each time.
			return DataLimit.CONST_ALL;
		}
		
		/// <summary> Creates new variant.
		/// 
		/// </summary>
		/// <returns> new variant
		/// </returns>
		public static DataLimit createFirst(int value)
		{
			// Tag 1 is first; the count is boxed as Int32 and is not range-checked, so zero or
			// negative limits are accepted.
			return new DataLimit(1, (System.Int32) value);
		}
		
		/// <summary> Creates new variant.
		/// 
		/// </summary>
		/// <returns> new variant
		/// </returns>
		public static DataLimit createForTest()
		{
			return DataLimit.CONST_FORTEST;
		}
		
		/// <summary> Returns true if this variant is all.
		/// 
		/// </summary>
		/// <returns> true if this variant
		/// </returns>
		public virtual bool isAll()
		{
			return variant == 0;
		}
		/// <summary> Returns true if this variant is first.
		/// 
		/// </summary>
		/// <returns> true if this variant
		/// </returns>
		public virtual bool isFirst()
		{
			return variant == 1;
		}
		/// <summary> Returns value of this variant.
		/// 
		/// </summary>
		/// <returns> value of this variant
		/// </returns>
		public virtual int asFirst()
		{
			// Calling asFirst on the all or forTest variant fails here rather than returning a
			// wrong number.
			schema.runtime.err.SchemaException.ensure(isFirst());
			return (System.Int32) ((System.Int32) value);
		}
		/// <summary> Returns true if this variant is forTest.
		/// 
		/// </summary>
		/// <returns> true if this variant
		/// </returns>
		public virtual bool isForTest()
		{
			return variant == 2;
		}
		
		/// <summary> Matches variant</summary>
		public virtual void match()
		{
			// Only tags 0, 1 and 2 are valid; any other tag is an internal error.
			if (isAll())
			{
			}
			else if (isFirst())
			{
			}
			else if (isForTest())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		/// <summary> Matches variant</summary>
		public virtual void matchUnpack()
		{
			if (isAll())
			{
			}
			else if (isFirst())
			{
				// Unpacking runs the variant check of asFirst, so a bad tag or value shows up
				// here.
				asFirst();
			}
			else if (isForTest())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		/// <summary> Returns string representation of this object.</summary>
		public  override System.String ToString()
		{
			if (isAll())
			{
				return "all";
			}
			if (isFirst())
			{
				return new System.Text.StringBuilder().Append("first(").Append(asFirst()).Append(")").ToString();
			}
			if (isForTest())
			{
				return "forTest";
			}
			// Reached only for an unknown tag.
			throw schema.runtime.err.SchemaException.err();
		}
		
		public virtual bool eq(DataLimit obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			// Same tag and equal payload; all and forTest compare equal when both values are null.
			return variant == obj.variant && (value == null?obj.value == null:(obj.value != null && value.Equals(obj.value)));
		}
		
		public  override bool Equals(System.Object obj)
		{
			return ((obj is DataLimit) && eq((DataLimit) obj));
		}
		
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Mixes the tag in; e.g. tag 1 gives 1*(1-79)+1601 = 1523, tag 0 gives 1601.
				int hash = variant * (variant - 79) + 1601;
				if (value != null)
				{
					System.Object val = value;
					hash ^= (val is System.String)?(com.ms.vjsharp.lang.StringImpl.hashCode((System.String) val)): (val.GetHashCode());
				}
				else
					hash ^= TYPE_HASH;
				// Zero is reserved for "not computed", so it is mapped to TYPE_HASH.
				this.hash = hash != 0?hash:TYPE_HASH;
			}
			return this.hash;
		}
	}
}
