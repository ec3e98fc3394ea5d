/*
 * Models the default of a single-value parameter as a tagged union with four cases: an expression
 * (variant 0), a literal string (1), none (2) and not set (3). The expression and string cases
 * carry a payload and are built fresh by createExpr and createVal. None and not set are shared
 * static instances with no payload. Callers test the case with the is methods and unpack it with
 * asExpr or asVal, which first check the case through SchemaException.ensure. eq, ToString and
 * GetHashCode all branch on the variant, and the hash is cached after first use.
 */
using System;
using genrap.reportschema.document;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using System.Text;

namespace genrap.reportschema.document
{
	public class SingleValueParamDefault : ImmObject
	{
		private const int TYPE_HASH = -1188823683;
		
		private int hash;
		
		private static readonly SingleValueParamDefault CONST_NONE = new SingleValueParamDefault(2);
		
		private static readonly SingleValueParamDefault CONST_NOTSET = new SingleValueParamDefault(3);
		
		private readonly int variant;
		
		private readonly System.Object value;
		
		private SingleValueParamDefault(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// The payload constructor. Only variants 0 and 1 use it, and a null payload is reported
		/// through SchemaException.ensure.
		/// </summary>
		private SingleValueParamDefault(int variant, System.Object value)
		{
			hash = 0;
			if (value == null)
				SchemaException.ensure(false);
			this.variant = variant;
			this.value = value;
		}
		
		public static SingleValueParamDefault createExpr(genrap.odl.intf.types.expr.ValueExpr value)
		{
			return new SingleValueParamDefault(0, value);
		}
		
		public static SingleValueParamDefault createVal(System.String value)
		{
			return new SingleValueParamDefault(1, value);
		}
		
		public static SingleValueParamDefault createNone()
		{
			return CONST_NONE;
		}
		
		public static SingleValueParamDefault createNotSet()
		{
			return CONST_NOTSET;
		}
		
		public virtual bool isExpr()
		{
			return variant == 0;
		}
		
		public virtual genrap.odl.intf.types.expr.ValueExpr asExpr()
		{
			SchemaException.ensure(isExpr());
			return (genrap.odl.intf.types.expr.ValueExpr) value;
		}
		
		public virtual bool isVal()
		{
			return variant == 1;
		}
		
		public virtual System.String asVal()
		{
			SchemaException.ensure(isVal());
			return ((System.String) value) != null?(System.String) value:"";
		}
		
		public virtual bool isNone()
		{
			return variant == 2;
		}
		
		public virtual bool isNotSet()
		{
			return variant == 3;
		}
		
		public virtual void  match()
		{
			if (isExpr())
			{
				
			}
			else if (isVal())
			{
				
			}
			else if (isNone())
			{
				
			}
			else if (isNotSet())
			{
				
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		/// <summary>
		/// Works like match but also runs the as accessor for the two payload cases, so their case
		/// checks are exercised on unpacking.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isExpr())
			{
				asExpr();
			}
			else if (isVal())
			{
				asVal();
			}
			else if (isNone())
			{
				
			}
			else if (isNotSet())
			{
				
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
				return new System.Text.StringBuilder().Append("expr(").Append(asExpr()).Append(")").ToString();
			}
			else if (isVal())
			{
				return new System.Text.StringBuilder().Append("val(").Append(asVal()).Append(")").ToString();
			}
			else if (isNone())
			{
				return "none";
			}
			else if (isNotSet())
			{
				return "notSet";
			}
			else
			{
				throw SchemaException.err();
			}
		}
		
		public virtual bool eq(SingleValueParamDefault obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((System.Object) this == (System.Object) obj)
			{
				return true;
			}
			// The variants must match first. Then two null payloads (none, notSet) are equal, and
			// otherwise the payloads are compared with Equals. An expression and a string are
			// therefore never equal, even with the same text.
			if (variant == obj.variant)
			{
				if (value == null)
				{
					if (obj.value == null)
					{
						return true;
					}
				}
				else if (obj.value != null && value.Equals(obj.value))
				{
					return true;
				}
			}
			return false;
		}
		
        public override bool Equals(System.Object obj)
        {
            bool result;
            if (!(obj is SingleValueParamDefault) || !this.eq((SingleValueParamDefault)obj))
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The base value comes from the variant: 1601 for expr, 1523 for val, 1447 for
				// none and 1373 for notSet.
				int result = variant * (variant - 79) + 1601;
				if (value != null)
				{
					int previous = result;
					System.Object current = value;
					// A string payload is hashed through StringImpl.hashCode and any other payload
					// through ObjectImpl.hashCode, and the result is XORed with the base.
					result = previous ^ ((current is System.String) ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) current) : com.ms.vjsharp.lang.ObjectImpl.hashCode(current));
				}
				else
				{
					// Payload-free cases mix in TYPE_HASH instead; for example, none gives 1447 ^
					// TYPE_HASH.
					result ^= TYPE_HASH;
				}
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
