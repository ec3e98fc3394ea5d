/*
 * Records the fetch progress for one key: the key itself, the last FetchDataQueryCmd sent for it,
 * and its ParameterFetchCmdState stage. The object never changes after creation; each set* method
 * returns a new copy with one field replaced and the others shared. Both create and every setter
 * reject null, so all three fields are always non-null. Equality compares all three fields, and
 * the hash mixes all three and is cached after the first call.
 */
using System;
using System.Text;
using schema.runtime.err;
using schema.runtime.datatypes;
namespace genrap.ui.appLogic.mgrs.prompting.types
{    
    public class ParameterFetchState : ImmObject   
    {
        private readonly string key;
        private readonly FetchDataQueryCmd lastRequest;
        private readonly ParameterFetchCmdState state;

        private ParameterFetchState(string key, FetchDataQueryCmd lastRequest, ParameterFetchCmdState state) {
            this.key = key;
            this.lastRequest = lastRequest;
            this.state = state;
        }

        /// <summary>
        /// This is the only public way to build an instance, and it enforces the non-null rule
        /// before calling the constructor.
        /// </summary>
        public static ParameterFetchState create(string key, FetchDataQueryCmd lastRequest, ParameterFetchCmdState state) {
            SchemaException.ensure(key != null);
            SchemaException.ensure(lastRequest != null);
            SchemaException.ensure(state != null);
            return new ParameterFetchState(key, lastRequest, state);
        }

        public virtual string getKey() {
            return key;
        }
        public virtual FetchDataQueryCmd getLastRequest() {
            return lastRequest;
        }
        public virtual ParameterFetchCmdState getState() {
            return state;
        }

        /// <summary>
        /// Returns a copy with only the key changed; this instance is left as it was, so callers
        /// must keep the returned value.
        /// </summary>
        public virtual ParameterFetchState setKey(string key) {
            SchemaException.ensure(key != null);
            return new ParameterFetchState(key, lastRequest, state);
        }

        public virtual ParameterFetchState setLastRequest(FetchDataQueryCmd lastRequest) {
            SchemaException.ensure(lastRequest != null);
            return new ParameterFetchState(key, lastRequest, state);
        }

        public virtual ParameterFetchState setState(ParameterFetchCmdState state) {
            SchemaException.ensure(state != null);
            return new ParameterFetchState(key, lastRequest, state);
        }

        public override bool Equals(Object obj) {
            return (obj is ParameterFetchState) && eq(((ParameterFetchState) obj));
        }

        /// <summary>
        /// Returns true for the same reference or when key, lastRequest and state are all equal;
        /// the field helpers use eq on the two nested types rather than Equals.
        /// </summary>
        public virtual bool eq(ParameterFetchState obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            if (eqKey(this, obj) && eqLastRequest(this, obj) && eqState(this, obj)) {
                return true;
            }
            return false;
        }

        private static bool eqKey(ParameterFetchState o1, ParameterFetchState o2) {
            string v1 = o1.getKey();
            string v2 = o2.getKey();
            // Handles null on either side even though create and the setters never store null: two
            // nulls are equal, and one null against a value is unequal.
            return (v1 == null ? v2 == null : v2 != null && v1.Equals(v2));
        }

        private static bool eqLastRequest(ParameterFetchState o1, ParameterFetchState o2) {
            FetchDataQueryCmd v1 = o1.getLastRequest();
            FetchDataQueryCmd v2 = o2.getLastRequest();
            return (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
        }

        private static bool eqState(ParameterFetchState o1, ParameterFetchState o2) {
            ParameterFetchCmdState v1 = o1.getState();
            ParameterFetchCmdState v2 = o2.getState();
            return (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
        }

        /// <summary>
        /// Produces "{key=..., lastRequest=..., state=...}", using each field's own ToString.
        /// </summary>
        public override String ToString() {
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            sb.Append("key=");sb.Append(getKey());sb.Append(", ");
            sb.Append("lastRequest=");sb.Append(getLastRequest());sb.Append(", ");
            sb.Append("state=");sb.Append(getState());
            sb.Append("}");
            return sb.ToString();
        }

        private int hash = 0;

        /// <summary>
        /// Cached like the other types in this namespace, with 0 meaning "not yet computed"; the
        /// fields are readonly, so the cached value stays valid.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int rc = TYPE_HASH;
                // Each field's hash gets its own constant added before it is XORed in, so swapping
                // the hashes of two fields usually changes the result.
                rc ^= key.GetHashCode() + 1227380495;
                rc ^= lastRequest.GetHashCode() + -1818752055;
                rc ^= state.GetHashCode() + -1595535039;
                // A computed 0 falls back to TYPE_HASH, so the cache marker 0 is never stored as a
                // real result.
                hash = (rc != 0) ? rc : TYPE_HASH;
            }
            return hash;
        }

        private const int TYPE_HASH = 1980664416;

        
    };
}
