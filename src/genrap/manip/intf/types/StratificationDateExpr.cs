/*
 * Tagged value with two variants: none, held by one shared instance, and expr, which wraps a
 * ValueExpr. Callers test the variant with isNone or isExpr and read the payload with asExpr,
 * which applies only to the expr variant. match and matchUnpack give the same branching as a
 * skeleton and throw Err.errM for any variant other than these two.
 */
namespace genrap.manip.intf.types
{
	using System;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using ocean.common;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.cor;
	
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class StratificationDateExpr : ImmObject
	{
		private const  int TYPE_HASH = -1613485635;
		
		private int hash;
		
		/// <summary>
		/// Shared none instance; createNone returns it every time.
		/// </summary>
		private static readonly StratificationDateExpr CONST_NONE = new StratificationDateExpr(0);
		
		/// <summary>
		/// 0 means none, 1 means expr.
		/// </summary>
		private readonly int variant;
		
		private readonly System.Object value;
		
		private StratificationDateExpr(int variant)
		{
			{
				hash = 0;
				this.variant = variant;
				this.value = null;
			}
		}
		
		/// <summary>
		/// Used for variants that carry a payload; the value is checked non-null through
		/// SchemaException.ensure.
		/// </summary>
		private StratificationDateExpr(int variant, System.Object value)
		{
			{
				hash = 0;
				SchemaException.ensure(value != null);
				this.variant = variant;
				this.value = value;
			}
		}
		
		public static StratificationDateExpr createNone()
		{
			return CONST_NONE;
		}


        public static StratificationDateExpr createExpr(genrap.odl.intf.types.expr.ValueExpr value)
        {
            return new StratificationDateExpr(1, value);
        }
		
		public virtual bool isNone()
		{
			return this.variant == 0;
		}
		
		public virtual bool isExpr()
		{
			return this.variant == 1;
		}


        /// <summary>
        /// Checks isExpr through SchemaException.ensure before casting, so calling it on the none
        /// variant fails that check.
        /// </summary>
        public virtual genrap.odl.intf.types.expr.ValueExpr asExpr()
		{
			SchemaException.ensure(isExpr());
            return (genrap.odl.intf.types.expr.ValueExpr)(((System.Object) value));
		}
		
		public virtual void  match()
		{
			if (isNone())
			{
			}
			else if (isExpr())
			{
			}
			else
				throw Err.errM(this);
		}
		
		public virtual void  matchUnpack()
		{
			if (isNone())
			{
			}
			else if (isExpr())
			{
				asExpr();
			}
			else
				throw Err.errM(this);
		}
		
		public  override System.String ToString()
		{
			if (isNone())
				return "none";
			if (isExpr())
				return (((new java.lang.StringBuffer()).append("expr(").append((System.Object) asExpr())).append(")")).ToString();
			throw SchemaException.err();
		}
		
		public virtual bool eq(StratificationDateExpr obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Variants must match, then payloads are compared with Equals rather than eq; two none
			// values match because both payloads are null.
			return this.variant == obj.variant && ((this.value == null)?obj.value == null:(obj.value != null && ((System.Object) this.value).Equals(obj.value)));
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (((Object) obj) is StratificationDateExpr && eq((StratificationDateExpr) obj));
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// The base term depends on the variant: none gives 0*(0-79)+1601 = 1601, later
				// XORed with TYPE_HASH; expr gives 1*(1-79)+1601 = 1523, XORed with the payload's
				// hash.
				int h = (variant * (variant - 79)) + 1601;
				if (value != null)
				{
					if (value is System.String)
						h ^= StringImpl.hashCode((System.String) value);
					else
						h ^= ObjectImpl.hashCode(value);
				}
				else
					h ^= TYPE_HASH;
				hash = ((h != 0)?h:TYPE_HASH);
			}
			return hash;
		}
		[JavaFlags(0x408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
