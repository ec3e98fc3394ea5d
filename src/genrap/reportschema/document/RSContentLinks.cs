/*
 * Wraps an ObjectArray as an immutable list of RSContentLink values. Every edit (add, put, insert,
 * remove, move, concat) returns a new RSContentLinks around the array produced by the matching
 * ObjectArray call, and leaves this list as it was. Equality, hashing and find all delegate to the
 * wrapped array, and get casts each stored object back to RSContentLink.
 */
using System;
using schema.runtime.@internal.datatypes;
using schema.runtime.@internal;
using ocean.common;
using java.lang;
using schema.runtime.err;
using schema.runtime.datatypes;
namespace genrap.reportschema.document {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSContentLinks: schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Shared empty list built on ObjectArray.ZERO. The public constructor builds another list
        /// over the same ZERO array.
        /// </summary>
        public static readonly genrap.reportschema.document.RSContentLinks EMPTY = new genrap.reportschema.document.RSContentLinks();

        /// <summary>
        /// Backing array. Only the private constructor sets it, always with ZERO or with the result
        /// of an ObjectArray operation.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        private RSContentLinks(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }

        public RSContentLinks() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }

        /// <summary>
        /// Compares the two backing arrays with ObjectArray.Equals. This dereferences obj, and
        /// Equals calls it only after its type test has ruled out null.
        /// </summary>
        public virtual bool eq(genrap.reportschema.document.RSContentLinks obj) {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(object obj) {
            return obj is genrap.reportschema.document.RSContentLinks && this.eq((genrap.reportschema.document.RSContentLinks) obj);
        }

        public virtual int size() {
            return this.arr.size();
        }

        /// <summary>
        /// The element must be non-null, checked with SchemaException.ensure; put and insert apply
        /// the same check. remove and move take only positions, which are passed straight to
        /// ObjectArray.
        /// </summary>
        public virtual genrap.reportschema.document.RSContentLinks @add(genrap.reportschema.document.RSContentLink elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new genrap.reportschema.document.RSContentLinks(this.arr.@add(elem));
        }

        public virtual genrap.reportschema.document.RSContentLinks put(int i, genrap.reportschema.document.RSContentLink elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new genrap.reportschema.document.RSContentLinks(this.arr.put(i, elem));
        }

        public virtual genrap.reportschema.document.RSContentLinks insert(int pos, genrap.reportschema.document.RSContentLink elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new genrap.reportschema.document.RSContentLinks(this.arr.insert(pos, elem));
        }

        public virtual genrap.reportschema.document.RSContentLinks @remove(int index) {
            return new genrap.reportschema.document.RSContentLinks(this.arr.@remove(index));
        }

        public virtual genrap.reportschema.document.RSContentLinks move(int oldpos, int newpos) {
            return new genrap.reportschema.document.RSContentLinks(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Starts from this list and calls add once for each element of obj, in index order,
        /// building a new list at each step. When obj has no elements the loop never runs and this
        /// list itself is returned.
        /// </summary>
        public virtual genrap.reportschema.document.RSContentLinks concat(genrap.reportschema.document.RSContentLinks obj) {
            genrap.reportschema.document.RSContentLinks result = this;
            for (
    int i = 0
    ;
                 i < obj.size()
    ;
                 i++
            ) result = result.@add(obj.@get(i));
            return result;
        }

        /// <summary>
        /// The cast holds because add, put and insert accept only RSContentLink values.
        /// </summary>
        public virtual genrap.reportschema.document.RSContentLink @get(int ix) {
            return (genrap.reportschema.document.RSContentLink) this.arr.@get(ix);
        }

        public virtual int find(genrap.reportschema.document.RSContentLink elem) {
            return this.arr.find(elem);
        }

        /// <summary>
        /// Writes a separator after every element except the last, so two elements give [a, b] and
        /// none give [].
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("[");
            for (
    int i = 0
    ;
                 i < this.size()
    ;
                 i++
            ) {
                buffer.append((object) this.@get(i));
                if (i < this.size() - 1) {
                    buffer.append(", ");
                }
            }
            buffer.append("]");
            return buffer.ToString();
        }

        /// <summary>
        /// Delegates to the array's hash, which matches eq's use of the array's Equals.
        /// </summary>
        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }

        /// <summary>
        /// Returns a shallow copy from base.MemberwiseClone that shares the backing array.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
            return base.MemberwiseClone();
        }
    }

}
