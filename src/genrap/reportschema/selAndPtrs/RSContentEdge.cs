/*
 * Immutable step in a content path: an int position paired with a non-null RSContentElemEdge,
 * which is either a table edge or a grid edge. RSContentPtr keeps an ordered sequence of these
 * steps. Setters return new instances. Equality compares pos by value and the edge by its eq, and
 * the hash is computed once and cached.
 */
using System;


using ocean.common;

using schema.runtime;
using schema.runtime.err;

using schema.runtime.@internal;

using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;


namespace genrap.reportschema.selAndPtrs {

    public class RSContentEdge : ImmObject {

        private const int TYPE_HASH  = 817990869;
        private int hash;

        private readonly int pos;
        private readonly RSContentElemEdge elemEdge;

        private RSContentEdge(int pos, RSContentElemEdge elemEdge) {
            hash = 0;
            this.pos = pos;
            this.elemEdge = elemEdge;
        }

        /// <summary>
        /// Only elemEdge is checked. pos is stored as given with no range check, so negative values
        /// are accepted.
        /// </summary>
        public static RSContentEdge create(int pos, RSContentElemEdge elemEdge) {
            SchemaException.ensure(elemEdge != null);
            return new RSContentEdge(pos, elemEdge);
        }

        public virtual int getPos() {
            return pos;
        }

        public virtual RSContentElemEdge getElemEdge() {
            return elemEdge;
        }

        /// <summary>
        /// No check is needed here because pos is a plain int. The existing edge is reused in the
        /// new object.
        /// </summary>
        public virtual RSContentEdge setPos(int pos) {
            return new RSContentEdge(pos, elemEdge);
        }

        public virtual RSContentEdge setElemEdge(RSContentElemEdge elemEdge) {
            SchemaException.ensure(elemEdge != null);
            return new RSContentEdge(pos, elemEdge);
        }
        public override bool Equals(Object obj) {
            return (obj is RSContentEdge && eq((RSContentEdge)obj));
        }

        public virtual bool eq(RSContentEdge obj) {
            if (obj == null) return false;
            if (this == (object)obj) return true;

            return (eqPos(this, obj) && eqElemEdge(this, obj));
        }

        static bool eqPos(RSContentEdge o1, RSContentEdge o2) {
            int f1 = o1.getPos();
            int f2 = o2.getPos();

            return ((f1 == f2)? true: false);
        }
        static bool eqElemEdge(RSContentEdge o1, RSContentEdge o2) {
            RSContentElemEdge f1 = o1.getElemEdge();
            RSContentElemEdge f2 = o2.getElemEdge();

            return (f1 == null)? (f2 == null): (f2 != null && f1.eq(f2));
        }
        public override String ToString() {
            String buf = "";
            buf += "{";
            buf += "pos=" + getPos();
            buf += ", ";
            buf += "elemEdge=" + getElemEdge();
            buf += "}";
            return buf;
        }

        /// <summary>
        /// pos is added to a fixed constant before the XOR; in C#'s default unchecked context, a
        /// large pos wraps instead of throwing. A zero result is replaced by TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int code = TYPE_HASH;
                code ^= pos + 1227385604;
                code ^= elemEdge.GetHashCode() + -1508687044;

                hash = code != 0 ? code : TYPE_HASH;
            }
            return hash;
        }
    }
}
