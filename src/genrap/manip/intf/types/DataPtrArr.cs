/*
 * Holds an integer index ix and a string id as one immutable pair. create and setId reject a null
 * id, while ix accepts any int. Setters return new copies. Equality compares ix first and then id
 * as strings, and the hash is cached like that of the other value types here.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.manip.intf.types {
    /* Gettery i settery:
    ix:  getIx  setIx
    id:  getId  setId
    
    Pomocnicze metody:
    create
    eq
    Equals
    GetHashCode
    ToString
    */

    public class DataPtrArr: ImmObject {
        const int TYPE_HASH = -1110437635;
        /// <summary>
        /// Lazily filled hash cache; zero marks it as not yet computed.
        /// </summary>
        int hash;

        readonly int ix;

        readonly String id;

        /// <summary>
        /// Private, so instances come only from create and the setters, which check id.
        /// </summary>
        private DataPtrArr(int ix, String id) {
            this.hash = 0;
            this.ix = ix;
            this.id = id;
        }

        /// <summary>
        /// Only id is checked; ix can be any int, negative included.
        /// </summary>
        public static DataPtrArr create(int ix, String id) {
            SchemaException.ensure(true);
            SchemaException.ensure(id != null);
            return new DataPtrArr(ix, id);
        }

        /// <summary>
        /// Id albo indeks
        /// </summary>
        public virtual int getIx() {
            return this.ix;
        }

        public virtual String getId() {
            return this.id;
        }

        public virtual DataPtrArr setIx(int ix) {
            SchemaException.ensure(true);
            return new DataPtrArr(ix, this.id);
        }

        /// <summary>
        /// Id albo indeks
        /// </summary>
        public virtual DataPtrArr setId(String id) {
            // The same null check as in create, so id stays non-null in every copy.
            SchemaException.ensure(id != null);
            return new DataPtrArr(this.ix, id);
        }

        public override bool Equals(Object obj) {
            return obj is DataPtrArr? this.eq((DataPtrArr)obj): false;
        }

        /// <summary>
        /// A null argument gives false and the same reference gives true before any field is read.
        /// </summary>
        public virtual bool eq(DataPtrArr obj) {
            if (obj == null) {
                return false;
            }
            else if (this == obj) {
                return true;
            }
            else {
                // The int comparison runs first, so the string comparison happens only when the
                // indexes match.
                return DataPtrArr.eqIx(this, obj) && DataPtrArr.eqId(this, obj);
            }
        }

        static bool eqIx(DataPtrArr o1, DataPtrArr o2) {
            int v1 = o1.getIx();
            int v2 = o2.getIx();
            return v1 == v2;
        }

        static bool eqId(DataPtrArr o1, DataPtrArr o2) {
            String v1 = o1.getId();
            String v2 = o2.getId();
            bool result;
            if (v1 == null) {
                result = v2 == null;
            }
            else {
                // String.Equals with a string argument is an ordinal, case-sensitive comparison,
                // so "A" and "a" differ.
                result = v2 != null && v1.Equals(v2);
            }
            return result;
        }

        public override String ToString() {
            StringBuilder res = new StringBuilder();
            res.Append("{");
            res.Append( "ix=");
                res.Append(this.getIx());
                res.Append(", ");
            res.Append( "id=");
                // The id is printed without quotes, for example {ix=2, id=abc}.
                res.Append(this.getId());
            res.Append("}");
            return res.ToString();
        }


        
        // generic
        public override int GetHashCode() {
            // Computed once; the fields are readonly, so the cached value stays valid.
            if (this.hash == 0) {
                
                int res = TYPE_HASH;

                res ^= this.ix + -1345880449;

                // id is non-null by the checks in create and setId, so this call has no null
                // guard.
                res ^= this.id.GetHashCode() + -1345880469;

                
                // A zero result is replaced by TYPE_HASH so that the cache check keeps working.
                this.hash = res != 0? res: TYPE_HASH;
            }
            return this.hash;
        }

    }
}
