/*
 * An optional TypedValues: variant 0 is none with a null payload, and variant 1 wraps a non-null
 * TypedValues. createNone returns the single CONST_NONE instance each time, while createValue
 * builds a new instance through the constructor that rejects null. Callers test with isNone or
 * isValue before calling asValue, whose ensure check fails on none.
 */
namespace genrap.odl.intf.types.datatypes
{
	using System;
	
	public  class TypedArgValue : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 115863771;
		private int hash_;
		/// <summary>
		/// Shared none instance, built through the one-argument constructor, which is the only path
		/// that leaves value null.
		/// </summary>
		private static readonly TypedArgValue CONST_NONE = new TypedArgValue(0);
		private TypedArgValue(int variant)
		{
			this.hash_ = 0;
			this.variant = variant;
			this.value = null;
		}

		private TypedArgValue(int variant, System.Object value)
		{
			this.hash_ = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static TypedArgValue createNone()
		{
			return CONST_NONE;
		}
		
		public static TypedArgValue createValue(TypedValues value)
		{
			return new TypedArgValue(1, value);
		}

		private readonly int variant;
		private readonly System.Object value;
		
		public virtual bool isNone()
		{
			return this.variant == 0;
		}

		public virtual bool isValue()
		{
			return this.variant == 1;
		}

		public virtual TypedValues asValue()
		{
			schema.runtime.err.SchemaException.ensure(this.isValue());
			return (TypedValues) this.value;
		}
		
		public virtual void match()
		{
			if (this.isNone())
			{
			    // no match none
			}
			else if (this.isValue())
			{
			    // no match value
			}
			else
			    throw ocean.common.Err.errM(this);
		}
		
		/// <summary>
		/// A none has no payload to unpack; a value runs asValue with its variant check.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (this.isNone())
			{
			    // no match unpack none
			}
			else if (this.isValue())
			    this.asValue();
			else
			    throw ocean.common.Err.errM(this);
		}
		
		public  override System.String ToString()
		{
			if (this.isNone())
			    return "none";
			else if (this.isValue())
			    return "value(" + this.asValue() + ")";
			throw schema.runtime.err.SchemaException.err();
		}
		
		public virtual bool eq(TypedArgValue obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// For two nones both payloads are null, so matching variants alone make them equal.
			return this.variant == obj.variant && (this.value == null?obj.value == null:this.value.Equals((System.Object) obj.value));
		}

		public  override bool Equals(System.Object obj)
		{
			return obj is TypedArgValue && eq((TypedArgValue) obj);
		}
		
		public  override int GetHashCode()
		{
			if (this.hash_ == 0)
			{
				// A none hashes to 1601 XOR TYPE_HASH because its payload is null. A value starts
				// from 1*(1-79)+1601 = 1523 and XORs in the TypedValues hash. A 0 result is
				// replaced by TYPE_HASH so the hash_ cache holds.
				int henr = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					object o = this.value;
					henr = henr ^ ((o is System.String)?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) o):((System.Object) o).GetHashCode());
				}
				else
					henr = henr ^ TYPE_HASH;
				this.hash_ = henr == 0?TypedArgValue.TYPE_HASH:henr;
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
