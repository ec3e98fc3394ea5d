/*
 * Holds either a date part with its position (variant 0, built by createExpr or mkExpr) or an
 * expression error description (variant 1, built by createError). Both cases carry a non-null
 * value; isExpr and isError pick the case, and asExpr or asError read it, failing on the wrong
 * case. Equality compares variant and value, and the hash is computed on first use and cached.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using ocean.common;
using com.ms.vjsharp.lang;

namespace genrap.manip.impl.types
{
	[J2CsMapping(new System.String[]{"schema/runtime/datatypes/ImmObject"})]
	public class DatePartOption:ImmObject
	{
		private const int TYPE_HASH = - 437113674;
		// Zero marks a hash not yet computed; a computed zero is replaced by TYPE_HASH so it is
		// never cached as zero.
		private int hash = 0;
		private readonly int variant;
		private readonly Object value;
		private DatePartOption(int variant, Object value):base()
		{
			// This is the only constructor, so value is non-null in every instance.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static DatePartOption createExpr(DatePartWithPos value)
		{
			return new DatePartOption(0, value);
		}

		public static DatePartOption createError(genrap.manip.intf.types.ExprErrorDescr value)
		{
			return new DatePartOption(1, value);
		}
		
		// Wraps the date part and index into a DatePartWithPos first, which also rejects a null
		// date part.
		public static DatePartOption mkExpr(genrap.odl.intf.types.expr.DatePart datePart, int ix)
		{
			return createExpr(DatePartWithPos.create(datePart, ix));
		}
		
		public virtual System.Boolean isExpr()
		{
			return variant == 0;
		}
		
		public virtual DatePartWithPos asExpr()
		{
			SchemaException.ensure(isExpr());
			return (DatePartWithPos) value;
		}
		
		public virtual System.Boolean isError()
		{
			return variant == 1;
		}
		
		public virtual genrap.manip.intf.types.ExprErrorDescr asError()
		{
			SchemaException.ensure(isError());
			return (genrap.manip.intf.types.ExprErrorDescr) value;
		}
		
		public virtual void  match()
		{
			if (isExpr())
			{
				return ;
			}
			else if (isError())
			{
                return;
			}
			else
			{
				// The factories only create variants 0 and 1, so this branch covers any other
				// variant.
				throw Err.errM(this);
			}
		}
		
		public virtual void  matchUnpack()
		{
			if (isExpr())
			{
			    this.asExpr();
            }
			else if (isError())
			{
			    this.asError();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		public override System.String ToString()
		{
			if (isExpr())
			{
				return "expr(" + asExpr() + ")";
			}
			
			if (isError())
			{
				return "error(" + asError() + ")";
			}
			throw SchemaException.err();
		}

		public virtual System.Boolean eq(DatePartOption obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			if (variant == obj.variant)
			{
				// Since value is never null, this comes down to equal variants plus value.Equals.
				if (value == null?obj.value == null:(obj.value != null && value.Equals(obj.value)))
				{
					return true;
				}
			}
			
			return false;
		}

		public override System.Boolean Equals(Object obj)
		{
            return obj is DatePartOption && eq((DatePartOption)obj);

		}
		
		public override int GetHashCode()
		{
			if (0 == hash)
			{
				// Variant 0 yields 0*(0-79)+1601 = 1601 and variant 1 yields 1523; that start is
				// then XORed with the value's hash.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					h ^= value is System.String?StringImpl.hashCode((System.String) value):ObjectImpl.hashCode(value);
				}
				else
				{
					h ^= TYPE_HASH;
				}
				hash = 0 != h?h:TYPE_HASH;
			}
			return hash;
		}

        [J2CsMapping(new String[] { "java/lang/CloneNotSupportedException" }, 1)]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
	}
}
