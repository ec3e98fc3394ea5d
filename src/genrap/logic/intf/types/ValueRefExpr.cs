/*
 * Holds one of two reference-expression kinds as an immutable tagged value: a RefFilterExpr
 * (variant 0) or an AttrRefExpr (variant 1). Callers build instances through the create or mk
 * factories. They test the kind with isRefExpr or isAttrRefExpr, and only then unwrap the payload
 * with the matching as method. Equality and hashing combine the variant tag with the wrapped
 * value's own Equals and GetHashCode, and the hash is computed once and cached.
 */
namespace genrap.logic.intf.types
{
    using System;
    using genrap.odl.intf.types.datatypes;
    using genrap.odl.intf.types.expr;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;

    /*
      variant class ValueRefExpr {
        RefExpr(RefFilterExpr value),
        AttrRefExpr(AttrRefExpr value)
      }
    */
    public class ValueRefExpr : ImmObject
    {
        private const int TYPE_HASH = 1917152919; // = ValueRefExpr.class.getName().hashCode()
        /// <summary>
        /// Cached hash code, where 0 means not yet computed, which is why GetHashCode never stores
        /// 0.
        /// </summary>
        private int hash;

        /// <summary>
        /// Tag that selects which cast is valid for value: 0 for RefFilterExpr, 1 for AttrRefExpr.
        /// </summary>
        private /*ure*/ readonly int variant;
        private /*ure*/ readonly Object value;

        private ValueRefExpr(int variant, Object value)
        {
            this.hash = 0;
            // Every instance wraps a non-null payload, and the constructor rejects null through
            // SchemaException.ensure.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static ValueRefExpr createRefExpr(RefFilterExpr value)
        {
            return new ValueRefExpr(0, value);
        }

        public static ValueRefExpr createAttrRefExpr(AttrRefExpr value)
        {
            return new ValueRefExpr(1, value);
        }

        /// <summary>
        /// Convenience factory that first builds the RefFilterExpr from an id and a data type, then
        /// wraps it as variant 0.
        /// </summary>
        public static ValueRefExpr mkRefExpr(String id, DataType type)
        {
            return createRefExpr(RefFilterExpr.create(id, type));
        }

        public static ValueRefExpr mkAttrRefExpr(String idOrNull, AttrExpr attrExpr, EntityRef entity, DataType type)
        {
            return createAttrRefExpr(AttrRefExpr.create(idOrNull, attrExpr, entity, type));
        }

        public virtual bool isRefExpr()
        {
            return this.variant == 0;
        }

        public virtual RefFilterExpr asRefExpr()
        {
            // The tag check comes before the cast so that the cast is only meant for a
            // RefFilterExpr payload.
            SchemaException.ensure(this.isRefExpr() /*let RefExpr(RefFilterExpr value)*/);
            return ((RefFilterExpr)this.value);
        }

        public virtual bool isAttrRefExpr()
        {
            return this.variant == 1;
        }

        public virtual AttrRefExpr asAttrRefExpr()
        {
            SchemaException.ensure(this.isAttrRefExpr() /*let AttrRefExpr(AttrRefExpr value)*/);
            return ((AttrRefExpr)this.value);
        }

        public virtual void match()
        {
            if (isRefExpr())
            {
            }
            else if (this.isAttrRefExpr())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }

        public virtual void matchUnpack()
        {
            if (isRefExpr())
            {
                RefFilterExpr value = this.asRefExpr();
            }
            else if (this.isAttrRefExpr())
            {
                AttrRefExpr value = this.asAttrRefExpr();
            }
            else
            {
                throw Err.errM(this);
            }
        }

        public override String ToString()
        {
            if (isRefExpr())
            {
                return "refExpr(" + asRefExpr() + ")";
            }
            else if (this.isAttrRefExpr())
            {
                return "attrRefExpr(" + asAttrRefExpr() + ")";
            }
            throw SchemaException.err();
        }

        public virtual bool eq(ValueRefExpr obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Two instances are equal only if they have the same tag and payloads equal by the
            // payload's Equals. A RefExpr and an AttrRefExpr therefore never compare equal, even
            // when their payloads would.
            return ((this.variant == obj.variant) && ((this.value == null) ? (obj.value == null) : ((obj.value != null) && this.value.Equals(obj.value))));
        }

        public override bool Equals(Object obj)
        {
            return ((obj is ValueRefExpr) && this.eq(((ValueRefExpr)obj)));
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // The seed depends only on the tag: variant 0 gives 0*(0-79)+1601 = 1601, and
                // variant 1 gives 1*(1-79)+1601 = 1523. The seed is then XORed with the payload
                // hash.
                int result = ((this.variant * (this.variant - 79)) + 1601);
                if (this.value != null)
                {
                    Object o__1 = this.value;
                    result ^= (((o__1 is String) ? ((String)o__1).GetHashCode() : o__1.GetHashCode()));
                }
                else
                {
                    result ^= TYPE_HASH;
                }
                // A computed result of 0 is replaced by TYPE_HASH, so the cache field never holds
                // 0 and the hash is not recomputed on every call.
                this.hash = ((result != 0) ? result : TYPE_HASH);
            }
            return this.hash;
        }



    }
}
