/*
 * Immutable pair of two booleans, first and last, both of which are always defined. create and the
 * two setters build new instances. Their ensure(true) calls place no condition on the arguments,
 * so every one of the four combinations is accepted. Equality compares the two flags in turn, and
 * the hash is cached on first request.
 */
namespace genrap.logic.intf.types {
				//UWAGA ! KLASA JAVA
    public class FirstLastInsertPgNr : schema.runtime.datatypes.ImmObject {
        private const  int TYPE_HASH = -564771238;
        /// <summary>
        /// Cached hash, where 0 means "not computed yet".
        /// </summary>
        private        int hash;
        private readonly bool first;
        
        private readonly bool last;

        private FirstLastInsertPgNr(bool first, bool last) {
            
            this.hash = 0;
            this.first = first;
            this.last = last;
        }

        public static FirstLastInsertPgNr create(bool first, bool last) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new FirstLastInsertPgNr(first, last);
        }

        public virtual bool getFirst() {
            return this.first;
        }

        public virtual bool getLast() {
            return this.last;
        }

        /// <summary>
        /// Returns a copy with only first changed; the receiver keeps its old value.
        /// </summary>
        public virtual FirstLastInsertPgNr setFirst(bool first) {
            schema.runtime.err.SchemaException.ensure(true);
            return new FirstLastInsertPgNr(first, this.last);
        }

        public virtual FirstLastInsertPgNr setLast(bool last) {
            schema.runtime.err.SchemaException.ensure(true);
            return new FirstLastInsertPgNr(this.first, last);
        }

        public override bool Equals(object obj) {
            return (obj is FirstLastInsertPgNr && this.eq((FirstLastInsertPgNr)obj) ? 1 : 0) != 0;
        }

        public virtual bool eq(FirstLastInsertPgNr obj) {
            if (obj == null)
                return false;

            if (this == obj)
                return true;

            // Both flags must match; eqLast runs only when the first flags agree.
            return (eqFirst(this, obj)     &&
                    eqLast(this, obj)
                    ? 1
                    : 0) != 0;
        }

        private static bool eqFirst(FirstLastInsertPgNr o1, FirstLastInsertPgNr o2) {
            bool v1 = o1.getFirst();
            
            bool v2 = o2.getFirst();
            if (v1 != v2)
                return false;

            return true;
        }

        private static bool eqLast(FirstLastInsertPgNr o1, FirstLastInsertPgNr o2) {
            bool v1 = o1.getLast();
            
            bool v2 = o2.getLast();
            if (v1 != v2)
                return false;

            return true;
        }

        public override string ToString() {
            // Produces text such as "{first=true, last=false}".
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");

            sb.append("first=");
            sb.append(this.getFirst());
            sb.append(", ");

            sb.append("last=");
            sb.append(this.getLast());

            sb.append("}");

            return sb.ToString();
        }

        public override int GetHashCode() {
            if (this.hash == 0) {
                // Starts from the type constant and XORs in, for each flag, one of two fixed
                // constants chosen by that flag's value; there are no null cases because the
                // fields are plain bools.
                int h_ = TYPE_HASH;
                h_ ^= !this.first ? 1607852191 : -1607852192;
                h_ ^= !this.last  ?  605884441 : -605884442;
                // A computed 0 is replaced by TYPE_HASH so it is not mistaken for an empty cache.
                this.hash = h_ != 0 ? h_ : TYPE_HASH;
            }

            return this.hash;
        }
    }
}
