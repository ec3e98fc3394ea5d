/*
 * Holds a count, two optional content elements and two integer positions as one immutable value.
 * create accepts any integers and null for either element. Each setter returns a copy with one
 * field replaced. Equality compares all five fields and treats two absent elements as equal. The
 * hash is computed on the first request and cached in hash, and ToString prints an absent element
 * as null.
 */
using System;
using System.Text;
using genrap.manip.impl.types;
using genrap.reportschema.document;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.manip.impl.types {
    public class RemoveContentElemsAction : ImmObject {
        private const int TYPE_HASH = -337540187;

        private int hash;
        /// <summary>
        /// The count and the two positions are stored exactly as passed, with no range check
        /// anywhere in this class.
        /// </summary>
        private readonly int elemsCount;
        /// <summary>
        /// Optional, and null is a valid value. eqBefore, ToString and GetHashCode each handle the
        /// null case separately.
        /// </summary>
        private readonly RSContentElem before;
        private readonly RSContentElem after;
        private readonly int from;
        private readonly int to;

        private RemoveContentElemsAction(int elemsCount, RSContentElem before, RSContentElem after, int from, int to) {
            //workarounds for Java
            this.hash = 0;//workaround for lack of initialization
            //normal constructor
            this.elemsCount = elemsCount;
            this.before = before;
            this.after = after;
            this.from = from;
            this.to = to;
        }

        /// <summary>
        /// Only the RSContentElem parameters can be null, and both may be. Any int value is
        /// accepted for the three integers.
        /// </summary>
        public static RemoveContentElemsAction create(int elemsCount, RSContentElem beforeOrNull, RSContentElem afterOrNull, int from, int to) {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return new RemoveContentElemsAction(elemsCount, beforeOrNull, afterOrNull, from, to);
        }

        public virtual int getElemsCount() {
            return this.elemsCount;
        }

        public virtual RSContentElem tryGetBefore() {
            return this.before;
        }

        public virtual RSContentElem tryGetAfter() {
            return this.after;
        }

        public virtual int getFrom() {
            return this.from;
        }

        public virtual int getTo() {
            return this.to;
        }

        public virtual RemoveContentElemsAction setElemsCount(int elemsCount) {
            SchemaException.ensure(true);
            return new RemoveContentElemsAction(elemsCount, this.before, this.after, this.from, this.to);
        }

        /// <summary>
        /// Passing null stores an absent element, and no check is made.
        /// </summary>
        public virtual RemoveContentElemsAction setBefore(RSContentElem beforeOrNull) {
            return new RemoveContentElemsAction(this.elemsCount, beforeOrNull, this.after, this.from, this.to);
        }

        public virtual RemoveContentElemsAction setAfter(RSContentElem afterOrNull) {
            return new RemoveContentElemsAction(this.elemsCount, this.before, afterOrNull, this.from, this.to);
        }

        public virtual RemoveContentElemsAction setFrom(int from) {
            SchemaException.ensure(true);
            return new RemoveContentElemsAction(this.elemsCount, this.before, this.after, from, this.to);
        }

        public virtual RemoveContentElemsAction setTo(int to) {
            SchemaException.ensure(true);
            return new RemoveContentElemsAction(this.elemsCount, this.before, this.after, this.from, to);
        }

        public override Boolean Equals(Object obj) {
            return obj is RemoveContentElemsAction && eq((RemoveContentElemsAction)obj);
        }

        public virtual Boolean eq(RemoveContentElemsAction obj) {
            if (obj == null) return false;
            if (this == obj) return true;
            // The && chain is evaluated left to right and stops at the first differing field.
            return eqElemsCount(this, obj) && eqBefore(this, obj) && eqAfter(this, obj) && eqFrom(this, obj) && eqTo(this, obj);
        }

        private static Boolean eqElemsCount(RemoveContentElemsAction o1, RemoveContentElemsAction o2) {
            int v1 = o1.getElemsCount();
            int v2 = o2.getElemsCount();
            return (v1 == v2);
        }

        private static Boolean eqBefore(RemoveContentElemsAction o1, RemoveContentElemsAction o2) {
            RSContentElem v1 = o1.tryGetBefore();
            RSContentElem v2 = o2.tryGetBefore();
            // Two nulls are equal, and a null v1 against a present v2 is unequal. Otherwise the
            // present v1's eq decides the result.
            return (v1 == null && v2 == null || (v1 != null && v1.eq(v2)));
        }

        private static Boolean eqAfter(RemoveContentElemsAction o1, RemoveContentElemsAction o2) {
            RSContentElem v1 = o1.tryGetAfter();
            RSContentElem v2 = o2.tryGetAfter();
            return (v1 == null && v2 == null || (v1 != null && v1.eq(v2)));
        }

        private static Boolean eqFrom(RemoveContentElemsAction o1, RemoveContentElemsAction o2) {
            int v1 = o1.getFrom();
            int v2 = o2.getFrom();
            return (v1 == v2);
        }

        private static Boolean eqTo(RemoveContentElemsAction o1, RemoveContentElemsAction o2) {
            int v1 = o1.getTo();
            int v2 = o2.getTo();
            return (v1 == v2);
        }

        public override String ToString() {
            StringBuilder buf = new StringBuilder();
            buf.Append("{");
            buf.Append("elemsCount=");
            buf.Append(getElemsCount());
            buf.Append(", ");
            buf.Append("before=");
            // The cast to object lets ?? substitute the text null for an absent element, so both
            // keys always appear in the output.
            buf.Append((object)tryGetBefore() ?? "null");
            buf.Append(", ");
            buf.Append("after=");
            buf.Append((object)tryGetAfter() ?? "null");
            buf.Append(", ");
            buf.Append("from=");
            buf.Append(getFrom());
            buf.Append(", ");
            buf.Append("to=");
            buf.Append(getTo());
            buf.Append("}");
            return buf.ToString();
        }

        /// <summary>
        /// Starts from TYPE_HASH and XORs in each field plus its own constant. An integer field is
        /// added straight to its constant, so elemsCount = 0 contributes -1157548549 unchanged.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;
                h ^= this.elemsCount + -1157548549;
                // An absent element XORs in only the constant, the same as a present element whose
                // GetHashCode is 0. Those two cases hash alike, while eq still tells them apart.
                h ^= (this.before != null ? this.before.GetHashCode() + 1577617615 : 1577617615);
                h ^= (this.after != null ? this.after.GetHashCode() + -1612557684 : -1612557684);
                h ^= this.from + -606046982;
                h ^= this.to + -1345880117;
                // Stores TYPE_HASH instead of a computed 0, so the cache test above stays
                // meaningful.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Shallow copy through base.MemberwiseClone. The clone shares before and after and keeps
        /// any cached hash.
        /// </summary>
        new public virtual Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
// END-TYPES
