/*
 * Represents three query token kinds, paramBegin, paramEnd and where, as singleton instances told
 * apart by an integer variant of 0, 1 or 2. The constructor is private and only the three
 * constants are built, so each create method always returns the same shared object. Equality and
 * hashing still compare the variant number, not object references.
 */
using System;

namespace genrap.odl.intf.types.query
{
	public class QueryTokenKind : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -963643035;

		private static readonly odl.intf.types.query.QueryTokenKind CONST_PARAMBEGIN = new odl.intf.types.query.QueryTokenKind(0);
		private static readonly odl.intf.types.query.QueryTokenKind CONST_PARAMEND = new odl.intf.types.query.QueryTokenKind(1);
		private static readonly odl.intf.types.query.QueryTokenKind CONST_WHERE = new odl.intf.types.query.QueryTokenKind(2);
		
		private readonly System.Int32 variant;
		
		private QueryTokenKind(System.Int32 variant)
		{
			this.variant = variant;
		}
		
		public static odl.intf.types.query.QueryTokenKind createParamBegin()
		{
			return CONST_PARAMBEGIN;
		}
		public static odl.intf.types.query.QueryTokenKind createParamEnd()
		{
			return CONST_PARAMEND;
		}
		public static odl.intf.types.query.QueryTokenKind createWhere()
		{
			return CONST_WHERE;
		}

		/// <summary>
		/// Exhaustiveness check with empty branches: a variant outside 0..2 falls through to the
		/// final else and throws the error built by ocean.common.Err.errM.
		/// </summary>
		public virtual void match()
		{
			if (isParamBegin())
			{
			}
			else if (isParamEnd())
			{
			}
			else if (isWhere())
			{
			}
			else // just to mismatch in some special variant case
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public virtual System.Boolean isParamBegin()
		{
			return this.variant == 0;
		}
		public virtual System.Boolean isParamEnd()
		{
			return this.variant == 1;
		}
		public virtual System.Boolean isWhere()
		{
			return this.variant == 2;
		}

		public override System.String ToString()
		{
			if (isParamBegin()) return "paramBegin";
			if (isParamEnd()) return "paramEnd";
			if (isWhere()) return "where";
			// Reached only for a variant not covered by the three checks above.
			throw schema.runtime.err.SchemaException.err();
		}
		
		public virtual System.Boolean eq(odl.intf.types.query.QueryTokenKind obj)
		{
			if (obj == null) return false;
			// Value comparison on the variant number, so clones made by MemberwiseClone equal
			// their source constant.
			return this.variant == obj.variant;
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return ((obj is odl.intf.types.query.QueryTokenKind) && eq((odl.intf.types.query.QueryTokenKind) obj));
		}
		
		public override System.Int32 GetHashCode()
		{
			// Because + binds tighter than ^, this evaluates to (v*(v-79) + 0x641) ^ TYPE_HASH.
			// For v = 0, 1 and 2 the inner part is 1601, 1523 and 1447, which are distinct, so the
			// three kinds hash differently.
			return this.variant * (this.variant - 79) + unchecked((int)0x641) ^ TYPE_HASH;
		}
		
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
