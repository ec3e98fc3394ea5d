/*
 * Holds an immutable choice between no value and a DataType, told apart by the private variant
 * field (0 for none, 1 for type). Instances come only from createNone, which returns one shared
 * instance, and createType; callers test the case with isNone or isType before reading it with
 * asType. Equality compares variant and value, and the hash is computed once and cached in the
 * hash field.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using ocean.common;
using com.ms.vjsharp.lang;

namespace genrap.manip.impl.types
{
	[J2CsMapping(new System.String[] {"schema/runtime/datatypes/ImmObject"})]
	public class DataTypeOption : ImmObject
	{
		private const int TYPE_HASH = 1622129593;
		// Zero means the hash is not yet computed; GetHashCode never stores zero, so a cached
		// value is recognised on later calls.
		private int hash = 0;
		private static readonly DataTypeOption CONST_NONE = new DataTypeOption(0);
		private readonly int variant;
		private readonly Object value;
		private DataTypeOption(int variant) : base()
		{
			this.variant = variant;
			this.value = null;
		}
		
		private DataTypeOption(int variant, Object value) : base()
		{
			// Only the valued case passes through here, so a type option can never carry a null
			// DataType.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static DataTypeOption createNone()
		{
			return CONST_NONE;
		}
		
		public static DataTypeOption createType(genrap.odl.intf.types.datatypes.DataType value)
		{
			return new DataTypeOption(1, value);
		}
		
		public virtual System.Boolean isNone()
		{
			return variant == 0;
		}
		
		public virtual System.Boolean isType()
		{
			return variant == 1;
		}
		
		public virtual genrap.odl.intf.types.datatypes.DataType asType()
		{
			// Reading the type from a none option fails here instead of returning null.
			SchemaException.ensure(isType());
			return (genrap.odl.intf.types.datatypes.DataType) value;
		}
		
		public virtual void  match()
		{
			if (isNone())
			{
				return ;
			}
			else if (isType())
			{
                return;
			}
			else
			{
				// The factories create only variants 0 and 1, so this throw covers any other
				// variant.
				throw Err.errM(this);
			}
		}
		
		public virtual void  matchUnpack()
		{
			if (isNone())
			{
				return ;
			}
			else if (isType())
			{
			    this.asType();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		public override System.String ToString()
		{
			if (isNone())
			{
				return "none";
			}
			
			if (isType())
			{
				return "type(" + asType() + ")";
			}
			throw SchemaException.err();
		}

		public virtual System.Boolean eq(DataTypeOption obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			if (variant == obj.variant)
			{
				// Two none options both hold null and are equal; type options compare their
				// DataType through Equals.
				if (value == null?obj.value == null:(obj.value != null && value.Equals(obj.value)))
				{
					return true;
				}
			}
			
			return false;
		}

		public override System.Boolean Equals(Object obj)
		{
			return obj is DataTypeOption && eq((DataTypeOption) obj);

		}
		
		public override int GetHashCode()
		{
			if (0 == hash)
			{
				// Variant 0 gives 1601 and variant 1 gives 1*(1-79)+1601 = 1523; a none option
				// then mixes in TYPE_HASH because its value is null.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					h ^= value is System.String ? StringImpl.hashCode((System.String) value) : ObjectImpl.hashCode(value);
				}
				else
				{
					h ^= TYPE_HASH;
				}
				hash = 0 != h ? h : TYPE_HASH;
			}
			return hash;
		}

        [J2CsMapping(new String[] { "java/lang/CloneNotSupportedException" }, 1)]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
		static DataTypeOption()
		{
			CONST_NONE = new DataTypeOption(0);
		}
	}
}
