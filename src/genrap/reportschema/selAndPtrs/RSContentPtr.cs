/*
 * Immutable sequence of RSContentEdge steps backed by an ObjectArray. Each edit method first
 * checks the element for null where it takes one. It then applies the operation to the array and
 * wraps the returned array in a new RSContentPtr, leaving this one as it was. Equality and hashing
 * delegate to the array, and unlike the other types here it keeps no cached hash.
 */
using System;


using ocean.common;

using schema.runtime;
using schema.runtime.err;

using schema.runtime.@internal;

using schema.runtime.datatypes;


namespace genrap.reportschema.selAndPtrs {

    public class RSContentPtr : ImmObject {

        /// <summary>
        /// Shared empty path. The public constructor builds the same empty state from
        /// ObjectArray.ZERO.
        /// </summary>
        public static readonly RSContentPtr EMPTY = new RSContentPtr();

        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        private RSContentPtr(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }

        public RSContentPtr() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }

        public virtual bool eq(RSContentPtr obj) {
            return (arr.Equals(obj.arr));
        }
        public override bool Equals(Object obj) {
            return (obj is RSContentPtr && eq((RSContentPtr)obj));
        }

        public virtual int size() {
            return (arr.size());
        }

        public virtual RSContentPtr add(RSContentEdge elem) {
            SchemaException.ensure(elem != null);
            return new RSContentPtr(arr.add(elem));
        }

        public virtual RSContentPtr put(int i, RSContentEdge elem) {
            SchemaException.ensure(elem != null);
            return new RSContentPtr(arr.put(i, elem));
        }

        public virtual RSContentPtr insert(int pos, RSContentEdge elem) {
            SchemaException.ensure(elem != null);
            return new RSContentPtr(arr.insert(pos, elem));
        }

        public virtual RSContentPtr remove(int index) {
            return new RSContentPtr(arr.remove(index));
        }

        public virtual RSContentPtr move(int oldpos, int newpos) {
            return new RSContentPtr(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends the edges of obj one at a time in order, so concatenating [a] with [b, c] gives
        /// [a, b, c]. Each add creates an intermediate RSContentPtr.
        /// </summary>
        public virtual RSContentPtr concat(RSContentPtr obj) {
            RSContentPtr f0 = this;
            for (int ix = 0; ix < (obj.size()); ix++) {
                f0 = f0.add(obj.get(ix));
            }
            return (f0);
        }

        /// <summary>
        /// The cast relies on every stored element being an RSContentEdge. Elements enter only
        /// through add, put and insert, which take that type, or through concat, which goes through
        /// add.
        /// </summary>
        public virtual RSContentEdge get(int ix) {
            RSContentEdge f0 = (RSContentEdge)(arr.get(ix));
            return (f0);
        }

        public virtual int find(RSContentEdge elem) {
            return (arr.find(elem));
        }
        public override String ToString() {
            String buf = "";
            buf += "[";
            for (int i=0; i < size(); i++) {
                buf +=get(i);
                // The separator is written only between elements, so two edges print as [e0, e1]
                // and an empty path prints as [].
                if (i < size()-1) {
                    buf += ", ";
                }
            }
            buf += "]";
            return buf;
        }

        public override int GetHashCode() {
            return arr.GetHashCode();
        }
    }
}
