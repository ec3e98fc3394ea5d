/*
 * Pairs an optional string value with a required SqlDataType. create and setType refuse a null
 * type, while create and setValue accept a null value. Each setter returns a new TypedSqlValue. eq
 * compares both parts through null-aware helpers, and GetHashCode caches the combined hash in
 * hash_.
 */
namespace genrap.odl.intf.types.datatypes
{
	using System;
	
	public  class TypedSqlValue : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 445593261;
		private int hash_;

		private TypedSqlValue(System.String value, SqlDataType type)
		{
			this.hash_ = 0;
			this.value = value;
			this.type = type;
		}

		public static TypedSqlValue create(System.String valueOrNull, SqlDataType type)
		{
			schema.runtime.err.SchemaException.ensure(type != null);
			return new TypedSqlValue(valueOrNull, type);
		}

		private readonly System.String value;
		private readonly SqlDataType type;
		
		public virtual System.String tryGetValue()
		{
			return value;
		}
		
		public virtual SqlDataType getType()
		{
			return type;
		}

		public virtual TypedSqlValue setValue(System.String valueOrNull)
		{
			return new TypedSqlValue(valueOrNull, this.type);
		}
		
		public virtual TypedSqlValue setType(SqlDataType type)
		{
			schema.runtime.err.SchemaException.ensure(type != null);
			return new TypedSqlValue(this.value, type);
		}
		
		public  override bool Equals(System.Object obj)
		{
			if (!(obj is TypedSqlValue && eq((TypedSqlValue) obj)))
				return false;
			return true;
		}
		
		public virtual bool eq(TypedSqlValue obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			if (!(TypedSqlValue.eqValue(this, obj) && TypedSqlValue.eqType(this, obj)))
				return false;
			return true;
		}
		
		/// <summary>
		/// Two null values are equal, and null against non-null is not. Otherwise string Equals
		/// decides, which is ordinal and case-sensitive.
		/// </summary>
		private static bool eqValue(TypedSqlValue o1, TypedSqlValue o2)
		{
            System.String v1 = o1.tryGetValue();
			System.String v2 = o2.tryGetValue();
			if (v1 == null)
			{
				if (v2 != null)
					return false;
			}
			else
			{
				if (!(v1.Equals(v2) && v1.Equals(v2)))
					return false;
			}
			return true;
		}
		
		/// <summary>
		/// type is non-null for every instance made by create and the setters, so in practice
		/// SqlDataType.eq decides.
		/// </summary>
		private static bool eqType(TypedSqlValue o1, TypedSqlValue o2)
		{
			SqlDataType v1 = o1.getType();
			SqlDataType v2 = o2.getType();
			if (v1 == null)
			{
				if (v2 != null)
					return false;
			}
			else
			{
				if (!(v1.eq(v2)))
					return false;
			}
			return true;
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder res = new System.Text.StringBuilder();
			res.Append("{");
			res.Append("value=");
			// A null value prints as the word null.
			res.Append(this.tryGetValue() ?? "null");
			res.Append(", ");
			res.Append("type=");
			res.Append(this.getType());
			res.Append("}");
			return res.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (this.hash_ == 0)
			{
				int henr = TYPE_HASH;
				// A null value contributes only the offset constant; a non-null value contributes
				// its StringImpl hash plus the same offset. The type's hash is then XORed in, and
				// a 0 result becomes TYPE_HASH so hash_ stays cached.
				henr = henr ^ (this.value == null?- 1593319903:com.ms.vjsharp.lang.StringImpl.hashCode(this.value) + - 1593319903);
				henr = henr ^ (this.type.GetHashCode() + - 605623158);
				this.hash_ = henr == 0?TypedSqlValue.TYPE_HASH:henr;
			}
			return this.hash_;
		}

		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
