/*
 * Immutable record of four values: a TColMetaName, a TColMetaID, a fetchId flag and an int
 * limitOrNegative. Instances are built through create and changed only by set methods, each of
 * which returns a new instance with one field replaced. Create and the matching setters check both
 * reference fields for null, so any instance built through this API has both set. Equality
 * compares all four fields, and the hash mixes all four and is computed once, then cached.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl_xml.lotus.intf.types
{
    public class TColsToFetch : ImmObject
    {
        private const int TYPE_HASH = unchecked((int) (-1107129960));

        /// <summary>
        /// Cached hash, where 0 means not yet computed; this is why GetHashCode never stores 0
        /// here.
        /// </summary>
        private int hash;

        private readonly TColMetaName tColMetaName;

        private readonly TColMetaID tColMetaIds;

        private readonly bool fetchId;

        /// <summary>
        /// Stored exactly as given; create and the setter accept any int, including negative
        /// values.
        /// </summary>
        private readonly int limitOrNegative;

        private TColsToFetch(TColMetaName tColMetaName, TColMetaID tColMetaIds, bool fetchId, int limitOrNegative)
        {
            this.hash = 0;
            this.tColMetaName = tColMetaName;
            this.tColMetaIds = tColMetaIds;
            this.fetchId = fetchId;
            this.limitOrNegative = limitOrNegative;
        }

        /// <summary>
        /// Enforces the non-null rule for both reference fields, because the private constructor
        /// performs no checks of its own.
        /// </summary>
        public static TColsToFetch create(TColMetaName tColMetaName, TColMetaID tColMetaIds, bool fetchId,
            int limitOrNegative)
        {
            SchemaException.ensure(tColMetaName != null);
            SchemaException.ensure(tColMetaIds != null);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return new TColsToFetch(tColMetaName, tColMetaIds, fetchId, limitOrNegative);
        }

        public virtual TColMetaName getTColMetaName()
        {
            return this.tColMetaName;
        }

        public virtual TColMetaID getTColMetaIds()
        {
            return this.tColMetaIds;
        }

        public virtual bool getFetchId()
        {
            return this.fetchId;
        }

        public virtual int getLimitOrNegative()
        {
            return this.limitOrNegative;
        }

        /// <summary>
        /// Carries the other three fields into a new instance unchanged; the new instance's cached
        /// hash starts again at 0.
        /// </summary>
        public virtual TColsToFetch setTColMetaName(TColMetaName tColMetaName)
        {
            SchemaException.ensure(tColMetaName != null);
            return new TColsToFetch(tColMetaName, this.tColMetaIds, this.fetchId, this.limitOrNegative);
        }

        public virtual TColsToFetch setTColMetaIds(TColMetaID tColMetaIds)
        {
            SchemaException.ensure(tColMetaIds != null);
            return new TColsToFetch(this.tColMetaName, tColMetaIds, this.fetchId, this.limitOrNegative);
        }

        public virtual TColsToFetch setFetchId(bool fetchId)
        {
            SchemaException.ensure(true);
            return new TColsToFetch(this.tColMetaName, this.tColMetaIds, fetchId, this.limitOrNegative);
        }

        public virtual TColsToFetch setLimitOrNegative(int limitOrNegative)
        {
            SchemaException.ensure(true);
            return new TColsToFetch(this.tColMetaName, this.tColMetaIds, this.fetchId, limitOrNegative);
        }

        public override bool Equals(object obj)
        {
            return obj is TColsToFetch && this.eq((TColsToFetch) obj);
        }

        /// <summary>
        /// Reference-equal instances short-circuit to true. Otherwise the fields are compared in
        /// declaration order, and the first mismatch ends the chain.
        /// </summary>
        public virtual bool eq(TColsToFetch obj)
        {
            if (obj == null)
            {
                return false;
            }

            if ((object) this == (object) obj)
            {
                return true;
            }

            return eqTColMetaName(this, obj) && eqTColMetaIds(this, obj) && eqFetchId(this, obj) &&
                   eqLimitOrNegative(this, obj);
        }

        /// <summary>
        /// Null-tolerant comparison that treats two nulls as equal, even though create and the
        /// setters keep this field non-null.
        /// </summary>
        private static bool eqTColMetaName(TColsToFetch o1, TColsToFetch o2)
        {
            TColMetaName f1 = o1.getTColMetaName();
            TColMetaName f2 = o2.getTColMetaName();
            return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
        }

        private static bool eqTColMetaIds(TColsToFetch o1, TColsToFetch o2)
        {
            TColMetaID f1 = o1.getTColMetaIds();
            TColMetaID f2 = o2.getTColMetaIds();
            return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
        }

        private static bool eqFetchId(TColsToFetch o1, TColsToFetch o2)
        {
            bool f1 = o1.getFetchId();
            bool f2 = o2.getFetchId();
            return f1 == f2;
        }

        private static bool eqLimitOrNegative(TColsToFetch o1, TColsToFetch o2)
        {
            int f1 = o1.getLimitOrNegative();
            int f2 = o2.getLimitOrNegative();
            return f1 == f2;
        }

        public override string ToString()
        {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("{");
            buf.Append("tColMetaName=");
            buf.Append(this.getTColMetaName());
            buf.Append(", ");
            buf.Append("tColMetaIds=");
            buf.Append(this.getTColMetaIds());
            buf.Append(", ");
            buf.Append("fetchId=");
            // Writes the flag as lowercase "true" or "false" instead of relying on bool's own
            // capitalised formatting.
            buf.Append(this.getFetchId() ? "true" : "false");
            buf.Append(", ");
            buf.Append("limitOrNegative=");
            buf.Append(this.getLimitOrNegative());
            buf.Append("}");
            return buf.ToString();
        }

        /// <summary>
        /// Each field's hash is offset by its own constant and XORed into the type seed. The two
        /// different constants for fetchId make true and false contribute different bits.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result = TYPE_HASH;
                result ^= this.tColMetaName.GetHashCode() + 863273996;
                result ^= this.tColMetaIds.GetHashCode() + 27842839;
                result ^= !this.fetchId ? unchecked((int) (-929114662)) : unchecked((int) (929114661));
                result ^= this.limitOrNegative + 1151079939;
                // A mix that comes out as exactly 0 is replaced with TYPE_HASH, so the
                // not-yet-computed marker is never cached and the work isn't repeated on every
                // call.
                this.hash = result == 0 ? TYPE_HASH : result;
            }

            return this.hash;
        }
    }
}
