/*
 * Represents a choice between two cases: a non-null LinkExpr (variant 0) or none (variant 1, with
 * no value). createLinkExpr builds the first case, and createNone returns one shared instance.
 * Callers test with isLinkExpr or isNone before calling asLinkExpr, which fails on the wrong case.
 * match and matchUnpack walk the cases and throw for any other variant. Equality compares variant
 * and value, and the hash is cached.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.expr;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl.intf.types.query
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PrevElem : ImmObject
    {
        private const int TYPE_HASH = -1210207102;

        private int hash;

        /// <summary>
        /// Shared instance for the none case, returned by every createNone call.
        /// </summary>
        private static readonly PrevElem CONST_NONE = new PrevElem(1);

        /// <summary>
        /// Case tag: 0 for a link expression, 1 for none.
        /// </summary>
        private readonly int variant;
        private readonly System.Object value;

        private PrevElem(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Only this constructor takes a value, and it refuses null, so a link-expression case
        /// always carries one.
        /// </summary>
        private PrevElem(int variant, System.Object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static PrevElem createLinkExpr(LinkExpr value)
        {
            return new PrevElem(0, value);
        }

        public static PrevElem createNone()
        {
            return CONST_NONE;
        }

        public virtual bool isLinkExpr()
        {
            return variant == 0;
        }

        /// <summary>
        /// Fails through SchemaException.ensure when this is the none case.
        /// </summary>
        public virtual LinkExpr asLinkExpr()
        {
            SchemaException.ensure(isLinkExpr());
            return (LinkExpr)value;
        }

        public virtual bool isNone()
        {
            return variant == 1;
        }

        public virtual void match()
        {
            if (isLinkExpr())
            {
            }
            else
            {
                if (!isNone())
                    throw Err.errM(this);
            }
        }

        /// <summary>
        /// Works like match, but for a link expression it also runs asLinkExpr on the way.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isLinkExpr())
            {
                asLinkExpr();
            }
            else
            {
                if (!isNone())
                    throw Err.errM(this);
            }
        }

        /// <summary>
        /// Gives linkExpr(...) with the expression's text, or none; any other variant throws.
        /// </summary>
        public override string ToString()
        {
            if (isLinkExpr())
                return new StringBuffer().append("linkExpr(").append(asLinkExpr()).append(")").ToString();
            if (isNone())
                return "none";
            throw SchemaException.err();
        }             
        
		public virtual bool eq (PrevElem obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Values are compared with Equals only when the variants match; two none cases both
			// have a null value and so are equal.
			return variant == obj.variant &&
				(value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
		}
        
		public override bool Equals (System.Object obj)
		{
			return obj is PrevElem && eq((PrevElem) obj);
		}
		
		public override int GetHashCode ()
		{
			if (hash == 0)
			{
				// The starting value depends only on variant: 0 gives 1601, and 1 gives
				// 1*(1-79)+1601 = 1523. The none case then XORs TYPE_HASH into it, and the other
				// case XORs the value's hash.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					h = h ^ (value is System.String?StringImpl.hashCode(((System.String) value)):ObjectImpl.hashCode(value));
				}
				else
				{
					h ^= TYPE_HASH;
				}
				hash = h != 0?h:TYPE_HASH;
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
