/*
 * A two-case tagged value: variant 0 holds a DataType made by createScalar, and variant 1 holds a
 * TreeSchema made by createArr. A TreeSchema lists TreeSchemaField items that carry a
 * TreeFieldType again, so arr nests schemas into a tree. The private constructor rejects a null
 * payload, and the as* accessors check the variant before they cast.
 */
namespace genrap.odl.intf.types.datatypes
{
	using System;
	
	public  class TreeFieldType : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 1842764490;
		private int hash_;

		private TreeFieldType(int variant, System.Object value)
		{
			this.hash_ = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static TreeFieldType createScalar(DataType value)
		{
			return new TreeFieldType(0, value);
		}
		
		public static TreeFieldType createArr(TreeSchema value)
		{
			return new TreeFieldType(1, value);
		}

		private readonly int variant;
		private readonly System.Object value;
		
		public virtual bool isScalar()
		{
			return this.variant == 0;
		}

		public virtual DataType asScalar()
		{
			schema.runtime.err.SchemaException.ensure(this.isScalar());
			return (DataType) this.value;
		}

		public virtual bool isArr()
		{
			return this.variant == 1;
		}

		public virtual TreeSchema asArr()
		{
			schema.runtime.err.SchemaException.ensure(this.isArr());
			return (TreeSchema) this.value;
		}
		
		public virtual void match()
		{
			if (this.isScalar())
			{
			    // no match scalar
			}
			else if (this.isArr())
			{
			    // no match arr
			}
			else
			    throw ocean.common.Err.errM(this);
		}
		
		/// <summary>
		/// Calls the accessor for the current variant, which repeats its variant check and casts
		/// the payload. Any other variant throws through Err.errM.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (this.isScalar())
			    this.asScalar();
			else if (this.isArr())
			    this.asArr();
			else
			    throw ocean.common.Err.errM(this);
		}
		
		public  override System.String ToString()
		{
			if (this.isScalar())
			    return "scalar(" + this.asScalar() + ")";
			else if (this.isArr())
			    return "arr(" + this.asArr() + ")";
			throw schema.runtime.err.SchemaException.err();
		}
		
		public virtual bool eq(TreeFieldType obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Requires the same variant, then leaves payload equality to the payload type's
			// Equals.
			return this.variant == obj.variant && (this.value == null?obj.value == null:this.value.Equals((System.Object) obj.value));
		}

		public  override bool Equals(System.Object obj)
		{
			return obj is TreeFieldType && eq((TreeFieldType) obj);
		}
		
		public  override int GetHashCode()
		{
			if (this.hash_ == 0)
			{
				// The seed depends on the variant: 0*(0-79)+1601 = 1601 for scalar and
				// 1*(1-79)+1601 = 1523 for arr. The payload hash is XORed in, and a 0 result
				// becomes TYPE_HASH so the hash_ cache, where 0 means unset, holds.
				int henr = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					object o = this.value;
					henr = henr ^ ((o is System.String)?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) o):((System.Object) o).GetHashCode());
				}
				else
					henr = henr ^ TYPE_HASH;
				this.hash_ = henr == 0?TreeFieldType.TYPE_HASH:henr;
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
