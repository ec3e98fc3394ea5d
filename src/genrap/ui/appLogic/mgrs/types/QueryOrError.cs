/*
 * Holds either a query string or an error string as an immutable tagged value. Variant 0 marks a
 * query and 1 marks an error, and both cases keep their text in the shared value field. The two
 * static factories are the only way to build an instance, and the is/as pairs read the case and
 * its text. match and matchUnpack walk the same case chain and throw for any variant other than 0
 * or 1. Equality compares the variant and the text, and the hash is computed once and cached.
 */
using System;
using genrap.ui.appLogic.mgrs.types;
using schema.runtime.datatypes;
namespace genrap.ui.appLogic.mgrs.types {
    public class QueryOrError : ImmObject {
        
        /// <summary>
        /// Stored as the hash when the computed value comes out 0, so the cache field is never 0
        /// after the first computation.
        /// </summary>
        private const int TYPE_HASH = 372435997;
        
        /// <summary>
        /// Cached hash; 0 means it has not been computed yet.
        /// </summary>
        private int hash;
        
        private readonly int variant;
        
        private readonly object value;
        
        /// <summary>
        /// Both variants carry text, so a null value is rejected here in either case.
        /// </summary>
        private QueryOrError(int variant, object value) {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        
        public static QueryOrError createQuery(string value) {
            return new QueryOrError(0, value);
        }
        
        public static QueryOrError createError(string value) {
            return new QueryOrError(1, value);
        }
        
        public virtual bool isQuery() {
            return (this.variant == 0);
        }
        
        /// <summary>
        /// Only valid on a query; calling it on an error fails the ensure check instead of
        /// returning the error text.
        /// </summary>
        public virtual string asQuery() {
            schema.runtime.err.SchemaException.ensure(this.isQuery());
            return ((string)(this.value));
        }
        
        public virtual bool isError() {
            return (this.variant == 1);
        }
        
        public virtual string asError() {
            schema.runtime.err.SchemaException.ensure(this.isError());
            return ((string)(this.value));
        }
        
        /// <summary>
        /// The branches are empty, so the call only confirms that the variant is 0 or 1 and throws
        /// otherwise.
        /// </summary>
        public virtual void match() {
            if (this.isQuery()) {
            }
            else {
                if (this.isError()) {
                }
                else {
                    throw ocean.common.Err.errM(this);
                }
            }
        }
        
        /// <summary>
        /// Like match, but it also reads the text through the matching accessor, which repeats its
        /// own variant check.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isQuery()) {
                this.asQuery();
            }
            else {
                if (this.isError()) {
                    this.asError();
                }
                else {
                    throw ocean.common.Err.errM(this);
                }
            }
        }
        
        /// <summary>
        /// Gives query(text) or error(text); for example, a query "a" prints as query(a).
        /// </summary>
        public override string ToString() {
            if (this.isQuery()) {
                return ((("query(" + this.asQuery()) 
                            + ")"));
            }
            if (this.isError()) {
                return ((("error(" + this.asError()) 
                            + ")"));
            }
            throw schema.runtime.err.SchemaException.err();
        }
        
        /// <summary>
        /// Requires the same case and text that is equal under string Equals; a query and an error
        /// with identical text are unequal because their variants differ.
        /// </summary>
        public virtual bool eq(QueryOrError obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return ((this.variant == obj.variant) 
                        && ((this.value == null) 
                            ? (obj.value == null) : ((obj.value != null) 
                                && this.value.Equals(obj.value))));
        }
        
        public override bool Equals(object obj) {
            return (((obj is QueryOrError) 
                        && this.eq(((QueryOrError)(obj)))));
        }
        
        /// <summary>
        /// Starts from variant*(variant-79)+1601, which is 1601 for a query and 1523 for an error.
        /// It XORs in the text hash and caches the result.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int tmp = ((this.variant * (this.variant - 79)) + 1601);
                if ((this.value != null)) {
                    object val = this.value;
                    tmp = (tmp ^ val.GetHashCode());
                }
                else {
                    tmp = (tmp ^ TYPE_HASH);
                }
                this.hash = ((tmp == 0) 
                            ? TYPE_HASH : tmp);
            }
            return this.hash;
        }
    }
}
