/*
 * Immutable pairing of a listing string with a DataErrorInfo, both required to be non-null by
 * create and the setters through SchemaException.ensure. Setters return new instances. Equality
 * compares the string with StringImpl.equals and the error with DataErrorInfo.eq, and the hash
 * combines both and is cached on first use.
 */
using genrap.odl.intf.types.erschema;
using genrap.manip.intf.types;
using schema.runtime.err;
using java.lang;
using ocean.common;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using com.ms.vjsharp.cor;
using genrap.odl.intf.types.datatypes;

namespace genrap.logic.intf.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ListingError : ImmObject
    {
        private const int TYPE_HASH = 1352166916;

        /// <summary>
        /// Cached hash, where 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly string listing;
        private readonly DataErrorInfo error;

        private ListingError(string listing, DataErrorInfo error)
        {
            hash = 0;
            this.listing = listing;
            this.error = error;
        }

        public static ListingError create(string listing, DataErrorInfo error)
        {
            SchemaException.ensure(listing != null);
            SchemaException.ensure(error != null);
            return new ListingError(listing, error);
        }

        public virtual string getListing() { return listing; }
        public virtual DataErrorInfo getError() { return error; }

        /// <summary>
        /// Returns a copy that keeps the same DataErrorInfo reference.
        /// </summary>
        public virtual ListingError setListing(string listing)
        {
            SchemaException.ensure(listing != null);
            return new ListingError(listing, error);
        }

        public virtual ListingError setError(DataErrorInfo error)
        {
            SchemaException.ensure(error != null);
            return new ListingError(listing, error);
        }

        public override bool Equals(object obj)
        {
            return obj is ListingError && eq((ListingError)obj);
        }

        public virtual bool eq(ListingError obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            // The listing string is compared first, and the error comparison runs only when the
            // strings match.
            return eqListing(this, obj) && eqError(this, obj);
        }

        /// <summary>
        /// Two null strings count as equal, exactly one null as unequal, and otherwise
        /// StringImpl.equals decides.
        /// </summary>
        private static bool eqListing(ListingError o1, ListingError o2)
        {
            string v1 = o1.getListing();
            string v2 = o2.getListing();
            if (v1 == null) {
                if (v2 != null) return false;
            } else if (v2 == null || !StringImpl.equals(v1, v2)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same null pattern, with non-null errors compared through DataErrorInfo.eq.
        /// </summary>
        private static bool eqError(ListingError o1, ListingError o2)
        {
            DataErrorInfo v1 = o1.getError();
            DataErrorInfo v2 = o2.getError();
            if (v1 == null) {
                if (v2 != null) return false;
            } else if (v2 == null || !v1.eq(v2)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// For listing "L1" this yields {listing=L1, error=...}, with the error text coming from
        /// appending the DataErrorInfo object.
        /// </summary>
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("listing=");
            sb.append(getListing());
            sb.append(", ");
            sb.append("error=");
            sb.append(getError());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// XORs the listing hash plus 2073271092 and the error hash plus -1608507720 into
        /// TYPE_HASH, with int addition wrapping; calling error.GetHashCode depends on the non-null
        /// checks.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0) {
                int res = TYPE_HASH;
                res ^= StringImpl.hashCode(listing) + 2073271092;
                res ^= error.GetHashCode() + -1608507720;
                // A zero result is stored as TYPE_HASH so the cache never stays 0.
                hash = res != 0 ? res : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// The shallow copy shares the listing string and the DataErrorInfo object.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
