/*
 * Holds an RSParElems collection, three integer positions (pos, from and to) and two optional
 * content elements (before and after) as one immutable value. create and setElems require the
 * collection. before and after may be null, and the integers are stored without checks. Each
 * setter builds a new instance from the receiver's fields with one field replaced. Equality
 * compares all six fields in declaration order. The hash is computed once and cached, and it uses
 * the same offset constants for from, to, before and after as RemoveContentElemsAction.
 */
using System;
using System.Text;
using genrap.manip.impl.types;
using genrap.reportschema.document;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.manip.impl.types {
    public class RemoveParElemsAction : ImmObject {
        private const int TYPE_HASH = -214833027;

        /// <summary>
        /// Cached hash, where 0 means not computed yet. GetHashCode never leaves 0 here once it has
        /// run.
        /// </summary>
        private int hash;
        /// <summary>
        /// Required. Every path that sets it passes SchemaException.ensure(elems != null), which
        /// lets GetHashCode call elems.GetHashCode without a null test.
        /// </summary>
        private readonly RSParElems elems;
        private readonly int pos;
        private readonly int from;
        private readonly int to;
        /// <summary>
        /// Optional, and null is a valid value. eqBefore, eqAfter, ToString and GetHashCode each
        /// handle null.
        /// </summary>
        private readonly RSContentElem before;
        private readonly RSContentElem after;

        private RemoveParElemsAction(RSParElems elems, int pos, int from, int to, RSContentElem before, RSContentElem after) {
            //workarounds for Java
            this.hash = 0;//workaround for lack of initialization
            //normal constructor
            this.elems = elems;
            this.pos = pos;
            this.from = from;
            this.to = to;
            this.before = before;
            this.after = after;
        }

        /// <summary>
        /// Only elems is checked. The three integers may be any int, and either content element may
        /// be null.
        /// </summary>
        public static RemoveParElemsAction create(RSParElems elems, int pos, int from, int to, RSContentElem beforeOrNull, RSContentElem afterOrNull) {
            SchemaException.ensure(elems != null);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return new RemoveParElemsAction(elems, pos, from, to, beforeOrNull, afterOrNull);
        }

        public virtual RSParElems getElems() {
            return this.elems;
        }

        public virtual int getPos() {
            return this.pos;
        }

        public virtual int getFrom() {
            return this.from;
        }

        public virtual int getTo() {
            return this.to;
        }

        public virtual RSContentElem tryGetBefore() {
            return this.before;
        }

        public virtual RSContentElem tryGetAfter() {
            return this.after;
        }

        /// <summary>
        /// Keeps the non-null rule for elems that create sets up.
        /// </summary>
        public virtual RemoveParElemsAction setElems(RSParElems elems) {
            SchemaException.ensure(elems != null);
            return new RemoveParElemsAction(elems, this.pos, this.from, this.to, this.before, this.after);
        }

        public virtual RemoveParElemsAction setPos(int pos) {
            SchemaException.ensure(true);
            return new RemoveParElemsAction(this.elems, pos, this.from, this.to, this.before, this.after);
        }

        public virtual RemoveParElemsAction setFrom(int from) {
            SchemaException.ensure(true);
            return new RemoveParElemsAction(this.elems, this.pos, from, this.to, this.before, this.after);
        }

        public virtual RemoveParElemsAction setTo(int to) {
            SchemaException.ensure(true);
            return new RemoveParElemsAction(this.elems, this.pos, this.from, to, this.before, this.after);
        }

        /// <summary>
        /// Passing null stores an absent element, and no check is made.
        /// </summary>
        public virtual RemoveParElemsAction setBefore(RSContentElem beforeOrNull) {
            return new RemoveParElemsAction(this.elems, this.pos, this.from, this.to, beforeOrNull, this.after);
        }

        public virtual RemoveParElemsAction setAfter(RSContentElem afterOrNull) {
            return new RemoveParElemsAction(this.elems, this.pos, this.from, this.to, this.before, afterOrNull);
        }

        public override Boolean Equals(Object obj) {
            return obj is RemoveParElemsAction && eq((RemoveParElemsAction)obj);
        }

        public virtual Boolean eq(RemoveParElemsAction obj) {
            if (obj == null) return false;
            if (this == obj) return true;
            // The && chain is evaluated left to right, starting with the collection, and stops at
            // the first differing field.
            return eqElems(this, obj) && eqPos(this, obj) && eqFrom(this, obj) && eqTo(this, obj) && eqBefore(this, obj) && eqAfter(this, obj);
        }

        private static Boolean eqElems(RemoveParElemsAction o1, RemoveParElemsAction o2) {
            RSParElems v1 = o1.getElems();
            RSParElems v2 = o2.getElems();
            // The collections are compared through RSParElems.eq rather than Equals.
            return (v1 == null && v2 == null || (v1 != null && v1.eq(v2)));
        }

        private static Boolean eqPos(RemoveParElemsAction o1, RemoveParElemsAction o2) {
            int v1 = o1.getPos();
            int v2 = o2.getPos();
            return (v1 == v2);
        }

        private static Boolean eqFrom(RemoveParElemsAction o1, RemoveParElemsAction o2) {
            int v1 = o1.getFrom();
            int v2 = o2.getFrom();
            return (v1 == v2);
        }

        private static Boolean eqTo(RemoveParElemsAction o1, RemoveParElemsAction o2) {
            int v1 = o1.getTo();
            int v2 = o2.getTo();
            return (v1 == v2);
        }

        private static Boolean eqBefore(RemoveParElemsAction o1, RemoveParElemsAction o2) {
            RSContentElem v1 = o1.tryGetBefore();
            RSContentElem v2 = o2.tryGetBefore();
            // Two nulls are equal, and a null v1 against a present v2 is unequal. Otherwise the
            // present v1's eq decides the result.
            return (v1 == null && v2 == null || (v1 != null && v1.eq(v2)));
        }

        private static Boolean eqAfter(RemoveParElemsAction o1, RemoveParElemsAction o2) {
            RSContentElem v1 = o1.tryGetAfter();
            RSContentElem v2 = o2.tryGetAfter();
            return (v1 == null && v2 == null || (v1 != null && v1.eq(v2)));
        }

        public override String ToString() {
            StringBuilder buf = new StringBuilder();
            buf.Append("{");
            buf.Append("elems=");
            buf.Append(getElems());
            buf.Append(", ");
            buf.Append("pos=");
            buf.Append(getPos());
            buf.Append(", ");
            buf.Append("from=");
            buf.Append(getFrom());
            buf.Append(", ");
            buf.Append("to=");
            buf.Append(getTo());
            buf.Append(", ");
            buf.Append("before=");
            // The cast to object lets ?? print the text null for an absent element instead of
            // leaving the value empty.
            buf.Append((object)tryGetBefore() ?? "null");
            buf.Append(", ");
            buf.Append("after=");
            buf.Append((object)tryGetAfter() ?? "null");
            buf.Append("}");
            return buf.ToString();
        }

        /// <summary>
        /// Starts from TYPE_HASH and XORs in each field plus its own constant. Integers are added
        /// straight to their constants, so pos = 0 contributes 1227385604 unchanged.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;
                // Needs no null test, because every instance holds a non-null elems.
                h ^= this.elems.GetHashCode() + -1608699020;
                h ^= this.pos + 1227385604;
                h ^= this.from + -606046982;
                h ^= this.to + -1345880117;
                // An absent element contributes the bare constant, the same as a present element
                // whose hash is 0. The two cases hash alike, but eq distinguishes them.
                h ^= (this.before != null ? this.before.GetHashCode() + 1577617615 : 1577617615);
                h ^= (this.after != null ? this.after.GetHashCode() + -1612557684 : -1612557684);
                // A computed 0 is replaced by TYPE_HASH so later calls take the cached path.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Shallow copy through base.MemberwiseClone. The clone shares elems, before and after with
        /// the original and keeps the cached hash.
        /// </summary>
        new public virtual Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
// END-TYPES
