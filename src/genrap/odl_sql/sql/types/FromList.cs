namespace genrap.odl_sql.sql.types
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using ocean.common;

	/// <summary>
	/// Tagged variant: either empty (tag 0, no data) or a single table source (tag 1).
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class FromList : schema.runtime.datatypes.ImmObject
	{
		/// <summary> Type hash.</summary>
		private const int TYPE_HASH = - 1180255352;
		/// <summary> Content hash.</summary>
		private int hash;
		/// <summary> empty variant.</summary>
		private static readonly FromList CONST_EMPTY = new FromList(0);
		/// <summary> Variant tag.</summary>
		private readonly int variant;
		/// <summary> Variant data.</summary>
		private readonly System.Object value;
		
		/// <param name="variant">variant tag</param>
		private FromList(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/// <param name="variant">variant tag</param>
		/// <param name="value">variant data</param>
		private FromList(int variant, System.Object value)
		{
			this.hash = 0;
			// The table-source variant needs a non-null value, so createTableSource with null
			// fails here.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		/// <summary> Creates new variant.
		/// 
		/// </summary>
		/// <returns> new variant
		/// </returns>
		public static FromList createEmpty()
		{
			// Empty carries no data, so the shared constant is always returned.
			return FromList.CONST_EMPTY;
		}
		
		/// <summary> Creates new variant.
		/// 
		/// </summary>
		/// <returns> new variant
		/// </returns>
		public static FromList createTableSource(TableSource value)
		{
			return new FromList(1, value);
		}
		
		/// <summary> Returns true if this variant is empty.
		/// 
		/// </summary>
		/// <returns> true if this variant
		/// </returns>
		public virtual bool isEmpty()
		{
			return variant == 0;
		}
		/// <summary> Returns true if this variant is tableSource.
		/// 
		/// </summary>
		/// <returns> true if this variant
		/// </returns>
		public virtual bool isTableSource()
		{
			return variant == 1;
		}
		/// <summary> Returns value of this variant.
		/// 
		/// </summary>
		/// <returns> value of this variant
		/// </returns>
		public virtual TableSource asTableSource()
		{
			// Reading the table source of an empty list fails here.
			schema.runtime.err.SchemaException.ensure(isTableSource());
			return (TableSource) this.value;
		}
		
		/// <summary> Matches variant</summary>
		public virtual void match()
		{
			if (isEmpty())
			{
			}
			else if (isTableSource())
			{
			}
			else
			{
				// Only tags 0 and 1 are valid.
				throw Err.errM(this);
			}
		}
		
		/// <summary> Matches variant</summary>
		public virtual void matchUnpack()
		{
			if (isEmpty())
			{
			}
			else if (isTableSource())
			{
				asTableSource();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		/// <summary> Returns string representation of this object.</summary>
		public  override System.String ToString()
		{
			if (isEmpty())
			{
				return "empty";
			}
			if (isTableSource())
			{
				return new System.Text.StringBuilder().Append("tableSource(").Append(asTableSource()).Append(")").ToString();
			}
			throw schema.runtime.err.SchemaException.err();
		}
		
		public virtual bool eq(FromList obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			// Payloads compare through Equals, not eq, so table sources rely on their own Equals
			// override.
			return variant == obj.variant && (value == null?obj.value == null:(obj.value != null && value.Equals(obj.value)));
		}
		
		public  override bool Equals(System.Object obj)
		{
			return ((obj is FromList) && eq((FromList) obj));
		}
		
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Tag 1 gives 1*(1-79)+1601 = 1523; empty gives 1601 XOR TYPE_HASH.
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
