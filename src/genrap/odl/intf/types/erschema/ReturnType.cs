/*
 * Represents a return type as a tagged value with three variants: 0 holds a DataType, 1 marks a
 * table and 2 marks unknown. The table and unknown cases are shared singletons with no payload,
 * while createSimple builds a new instance whose value must be non-null. Callers test the tag with
 * isSimple, isTable or isUnknown before reading asSimple, which rejects the other variants.
 * Equality compares tag and payload, and the hash is derived from both once and then cached.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.datatypes;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl.intf.types.erschema
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ReturnType : ImmObject
	{
		new public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		private const int TYPE_HASH = - 964295510;
		private int hash;
		private static readonly ReturnType CONST_TABLE = new ReturnType(1);
		private static readonly ReturnType CONST_UNKNOWN = new ReturnType(2);
		/// <summary>
		/// 0 = simple, 1 = table, 2 = unknown; the is* tests and the hash formula depend on these
		/// numbers.
		/// </summary>
		private readonly System.Int32 variant;
		private readonly System.Object value;
		private ReturnType(System.Int32 variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		private ReturnType(System.Int32 variant, System.Object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static ReturnType createSimple(DataType value)
		{
			return new ReturnType(0, value);
		}
		public static ReturnType createTable()
		{
			return CONST_TABLE;
		}
		public static ReturnType createUnknown()
		{
			return CONST_UNKNOWN;
		}
		public virtual bool isSimple()
		{
			return variant == 0;
		}
		public virtual DataType asSimple()
		{
			SchemaException.ensure(isSimple());
			return (DataType) value;
		}
		public virtual bool isTable()
		{
			return variant == 1;
		}
		public virtual bool isUnknown()
		{
			return variant == 2;
		}
		public virtual void  match()
		{
			if (isSimple())
			{
				return ;
			}
			if (isTable())
			{
				return ;
			}
			if (isUnknown())
			{
				return ;
			}
			// Reached only for a variant other than 0, 1 or 2, and the private constructors are
			// given no other value in this class.
			throw Err.errM(this);
		}
		public virtual void  matchUnpack()
		{
			if (isSimple())
			{
				asSimple();
				return ;
			}
			if (isTable())
			{
				return ;
			}
			if (isUnknown())
			{
				return ;
			}
			throw Err.errM(this);
		}
		public  override System.String ToString()
		{
			if (isSimple())
			{
				return "simple(" + asSimple() + ")";
			}
			if (isTable())
			{
				return "table";
			}
			if (isUnknown())
			{
				return "unknown";
			}
			throw SchemaException.err();
		}
		public virtual bool eq(ReturnType obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// The payload is compared with Equals; for the payload-less variants both values are
			// null, so the tag alone decides.
			if (variant == obj.variant && (value == null?obj.value == null:(obj.value != null && value.Equals(obj.value)))) 
			{
				return true;
			}
			return false;
		}
		public override bool Equals(System.Object obj)
		{
			return (obj is ReturnType) && eq((ReturnType) obj);
		}
		public override System.Int32 GetHashCode()
		{
			if (hash == 0)
			{
				// The seed depends on the tag: 0 gives 1601, 1 gives 1*(1-79)+1601 = 1523, and 2
				// gives 2*(2-79)+1601 = 1447. The payload hash or TYPE_HASH is then mixed in.
				System.Int32 result = variant * (variant - 79) + 1601;
				if (value != null)
				{
					result ^= value is System.String?StringImpl.hashCode((System.String) value):ObjectImpl.hashCode(value);
				}
				else
				{
					result ^= TYPE_HASH;
				}
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}
	}
}
