/*
 * Holds a tagged value with two cases. Variant 0, "none", carries no value and is served as one
 * shared instance. Variant 1, "ident", holds a non-null TailIdentWithItemIx. Callers build
 * instances through createNone, createIdent or mkIdent, test the case with isNone or isIdent
 * before reading asIdent, and compare or hash by variant plus held value.
 */
using System;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using genrap.odl.intf;
using com.ms.vjsharp.lang;

namespace genrap.reportschema.clipboard
{
    public class TailIdent : ImmObject
    {
        private const int TYPE_HASH = 1907609440;
        /// <summary>
        /// Every createNone call returns this one instance.
        /// </summary>
        private static readonly TailIdent CONST_NONE = new TailIdent(0);

        /// <summary>
        /// Cached hash; 0 means it has not been computed yet.
        /// </summary>
        private int hash;
        private readonly int variant;
        private readonly Object value;

        private TailIdent(int variant)
        {
            this.variant = variant;
            this.value = null;
        }

        private TailIdent(int variant, Object value)
        {
            // Used only for the ident case; this check keeps asIdent's result non-null.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static TailIdent createNone()
        {
            return CONST_NONE;
        }

        public static TailIdent createIdent(TailIdentWithItemIx value)
        {
            return new TailIdent(1, value);
        }

        public static TailIdent mkIdent(String ident, int itemIx)
        {
            // Builds the TailIdentWithItemIx first, so a null ident fails inside its create before
            // this wrapper exists.
            return createIdent(TailIdentWithItemIx.create(ident, itemIx));
        }

        public virtual bool isNone()
        {
            return variant == 0;
        }

        public virtual bool isIdent()
        {
            return variant == 1;
        }

        public virtual TailIdentWithItemIx asIdent()
        {
            // Fails through SchemaException.ensure on the none case, so check isIdent first.
            SchemaException.ensure(isIdent());
            return (TailIdentWithItemIx)this.value;
        }

        // Match methods selecting operations to execute according to the variant

        public virtual void match(
        )
        {
            if (this.isNone())
            {
                return;
            }

            if (this.isIdent())
            {
                return;
            }

            // Any variant other than 0 or 1 ends here with an error.
            throw ocean.common.Err.errM(this);
        }

        public virtual void matchUnpack(
        )
        {
            if (this.isNone())
            {
                return;
            }

            if (this.isIdent())
            {
                // Calls asIdent so that its check runs; the returned value is not used.
                this.asIdent();
                return;
            }

            throw ocean.common.Err.errM(this);
        }

        // Object toString method
        public override String ToString()
        {
            if (isNone())
            {
                return "none";
            }
            if (isIdent())
            {
                return "ident(" + asIdent() + ")";
            }
            throw SchemaException.err();
        }

        // Object comparison and hash code
        public virtual bool eq(TailIdent obj)
        {
            if (obj == null) return false;
            if (this == (Object)obj) return true;
            // Requires the same variant and equal values. For none, both values are null; for
            // ident, the comparison goes through TailIdentWithItemIx.Equals, which compares the
            // ident text and itemIx.
            if (this.variant == obj.variant &&
                (this.value == null ? obj.value == null : this.value.Equals(obj.value))) return true;
            return false;
        }
        public override bool Equals(Object obj)
        {
            return obj is TailIdent && this.eq((TailIdent)obj);
        }
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Seed from the variant: none gives 0*(0-79)+1601 = 1601, and ident gives
                // 1*(1-79)+1601 = 1523.
                int h = variant * (variant - 79) + 1601;
                if (this.value != null)
                {
                    int h1 = h;
                    Object x = this.value;
                    h = h1 ^ (x is String ? StringImpl.hashCode((String)x) : ObjectImpl.hashCode(x));
                }
                else h ^= TYPE_HASH;
                // A zero result is replaced by TYPE_HASH, so 0 keeps meaning "not computed" and
                // the work is not redone.
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }
    }
}
