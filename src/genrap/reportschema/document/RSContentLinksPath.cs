/*
 * Keeps an immutable sequence of RSContentLinks lists over an ObjectArray, so each entry is itself
 * a list of links. No operation changes an instance: add, put, insert, remove, move and concat
 * each wrap the new ObjectArray that the backing array returns. Equality, hashing and find go
 * through the backing array, and get casts entries back to RSContentLinks.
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
    public class RSContentLinksPath: schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Shared empty path built on ObjectArray.ZERO.
        /// </summary>
        public static readonly genrap.reportschema.document.RSContentLinksPath EMPTY = new genrap.reportschema.document.RSContentLinksPath();

        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        /// <summary>
        /// The constructor is private, so only ZERO or the result of an ObjectArray operation
        /// becomes the backing array.
        /// </summary>
        private RSContentLinksPath(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }

        public RSContentLinksPath() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }

        /// <summary>
        /// Compares at the array level. Equals reaches this only after its type test, so obj is
        /// non-null there.
        /// </summary>
        public virtual bool eq(genrap.reportschema.document.RSContentLinksPath obj) {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(object obj) {
            return obj is genrap.reportschema.document.RSContentLinksPath && this.eq((genrap.reportschema.document.RSContentLinksPath) obj);
        }

        public virtual int size() {
            return this.arr.size();
        }

        /// <summary>
        /// An entry must be non-null, checked with SchemaException.ensure. An empty list such as
        /// RSContentLinks.EMPTY is still accepted.
        /// </summary>
        public virtual genrap.reportschema.document.RSContentLinksPath @add(genrap.reportschema.document.RSContentLinks elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new genrap.reportschema.document.RSContentLinksPath(this.arr.@add(elem));
        }

        public virtual genrap.reportschema.document.RSContentLinksPath put(int i, genrap.reportschema.document.RSContentLinks elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new genrap.reportschema.document.RSContentLinksPath(this.arr.put(i, elem));
        }

        public virtual genrap.reportschema.document.RSContentLinksPath insert(int pos, genrap.reportschema.document.RSContentLinks elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new genrap.reportschema.document.RSContentLinksPath(this.arr.insert(pos, elem));
        }

        /// <summary>
        /// Index handling is left to ObjectArray.remove, just as move passes both of its positions
        /// to ObjectArray.move.
        /// </summary>
        public virtual genrap.reportschema.document.RSContentLinksPath @remove(int index) {
            return new genrap.reportschema.document.RSContentLinksPath(this.arr.@remove(index));
        }

        public virtual genrap.reportschema.document.RSContentLinksPath move(int oldpos, int newpos) {
            return new genrap.reportschema.document.RSContentLinksPath(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Adds obj's entries one at a time to a growing copy, in index order. When obj is empty
        /// the loop never runs and this path is returned unchanged.
        /// </summary>
        public virtual genrap.reportschema.document.RSContentLinksPath concat(genrap.reportschema.document.RSContentLinksPath obj) {
            genrap.reportschema.document.RSContentLinksPath result = this;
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
        /// The cast holds because add, put and insert store only RSContentLinks values.
        /// </summary>
        public virtual genrap.reportschema.document.RSContentLinks @get(int ix) {
            return (genrap.reportschema.document.RSContentLinks) this.arr.@get(ix);
        }

        /// <summary>
        /// Returns whatever ObjectArray.find gives for the entry.
        /// </summary>
        public virtual int find(genrap.reportschema.document.RSContentLinks elem) {
            return this.arr.find(elem);
        }

        /// <summary>
        /// Nests the inner lists' text. For example, a path holding one list with links a and b
        /// prints [[a, b]].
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
        /// The hash comes from the backing array, which keeps it consistent with eq.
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
