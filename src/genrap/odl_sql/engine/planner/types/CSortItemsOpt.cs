/*
 * Holds one of two alternatives, an error description or a sequence of sort items, tagged by an
 * integer variant. The private constructor rejects a null value and is reached only through
 * createError, which sets variant 0, and createItems, which sets variant 1. Callers test isError
 * or isItems before calling asError or asItems, which fail their ensure check when asked for the
 * other alternative. Equality needs the same variant and equal values; the hash mixes both and is
 * cached.
 */
using System;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using com.ms.vjsharp.cor;
using System.Runtime.CompilerServices;using genrap.odl.intf.types.query;using genrap.odl.intf.types.datatypes;namespace genrap.odl_sql.engine.planner.types {
    
    
    /// <summary>
    /// Variant for group data service generation result
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class CSortItemsOpt :   ImmObject {
        
        // Alias for type hash sum
        private const int TYPE_HASH = (int)-1143268748; // 0xBBDB1A74
        
        // Type hash code
        private int hash;

        /// <summary>
        /// 0 marks an error and 1 marks sort items; the two factories set no other value.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// The DataErrorInfo or CSortItems payload, stored as object and cast back by the matching
        /// accessor.
        /// </summary>
        private readonly System.Object value;

        private CSortItemsOpt(int variant, System.Object value) {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static CSortItemsOpt createError(DataErrorInfo value) {
            return new CSortItemsOpt(0, value);
        }

        public static CSortItemsOpt createItems(CSortItems value) {
            return new CSortItemsOpt(1, value);
        }

        public virtual bool isError() {
            return (this.variant == 0);
        }

        public virtual DataErrorInfo asError() {
            SchemaException.ensure(this.isError());
            return ((DataErrorInfo) (this.value));
        }

        public virtual bool isItems() {
            return (this.variant == 1);
        }

        public virtual CSortItems asItems() {
            SchemaException.ensure(this.isItems());
            return ((CSortItems) (this.value));
        }

        /// <summary>
        /// Returns for either known variant and raises Err.errM for any other.
        /// </summary>
        public virtual void match() {
            if (this.isError()) {
                return;
            }
            if (this.isItems()) {
                return;
            }
            throw Err.errM(this);
        }

        /// <summary>
        /// Works like match, but also calls the accessor for the chosen variant, so its variant
        /// check and cast run before returning.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isError()) {
                this.asError();
                return;
            }
            if (this.isItems()) {
                this.asItems();
                return;
            }
            throw Err.errM(this);
        }

        /// <summary>
        /// Renders error(...) or items(...) around the payload's text; any other variant raises
        /// SchemaException.
        /// </summary>
        public override System.String ToString() {
            if (this.isError()) {
                return new StringBuffer().append("error(").append(this.asError()).append(")").ToString();
            }
            if (this.isItems()) {
                return new StringBuffer().append("items(").append(this.asItems()).append(")").ToString();
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// Requires the same variant as well as equal values, so an error never equals an items
        /// value even if the payloads themselves compared equal.
        /// </summary>
        public virtual bool eq(CSortItemsOpt obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return ((variant == obj.variant) 
                        && ((value == null) ? (obj.value == null) : ((obj.value != null) 
                        && value.Equals(obj.value))));
        }

        public override bool Equals(System.Object obj) {
            return ((obj is CSortItemsOpt) && this.eq(((CSortItemsOpt) (obj))));
        }

        public override int GetHashCode() {
            if ((this.hash == 0)) {
                // Seeds the hash from the variant: variant 0 gives 0*(0-79)+1601 = 1601, and
                // variant 1 gives 1*(1-79)+1601 = 1523. The value's hash is then XORed in, using
                // the string hash for strings and the object hash otherwise. A zero result is
                // stored as TYPE_HASH so that zero stays free as the not-computed marker.
                int hash = (((variant * (variant + (int)-79)) + 1601));
                hash = ((((value == null) ? (hash ^ TYPE_HASH) : (hash ^ ((value is System.String) ? com.ms.vjsharp.lang.StringImpl.hashCode(((System.String) (value))) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value))))));
                this.hash = (hash != 0) ? hash : TYPE_HASH;
            }
            return this.hash;
        }

        // Make this class cloneable
        [JavaFlags(0x408005)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // The shallow copy shares the payload and keeps the cached hash.
            return base.MemberwiseClone();
        }
    }
}
