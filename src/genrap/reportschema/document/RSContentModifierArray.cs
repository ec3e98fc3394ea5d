/*
 * Provides an immutable list of RSContentModifier entries backed by an ObjectArray. add, put,
 * insert, remove, move and concat each return a new list wrapping the array produced by the
 * matching ObjectArray operation, so earlier lists stay valid. Lookup, equality and hashing are
 * passed to the array, and get casts its result to RSContentModifier.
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
    public class RSContentModifierArray: schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Shared empty array. new RSContentModifierArray() builds another instance over the same
        /// ObjectArray.ZERO.
        /// </summary>
        public static readonly genrap.reportschema.document.RSContentModifierArray EMPTY = new genrap.reportschema.document.RSContentModifierArray();

        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        private RSContentModifierArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }

        public RSContentModifierArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }

        /// <summary>
        /// Two arrays are equal exactly when their backing arrays are equal by ObjectArray.Equals.
        /// Equals calls this only for a non-null argument.
        /// </summary>
        public virtual bool eq(genrap.reportschema.document.RSContentModifierArray obj) {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(object obj) {
            return obj is genrap.reportschema.document.RSContentModifierArray && this.eq((genrap.reportschema.document.RSContentModifierArray) obj);
        }

        public virtual int size() {
            return this.arr.size();
        }

        /// <summary>
        /// A null modifier is refused with SchemaException.ensure before the array is touched, and
        /// put and insert keep the same rule.
        /// </summary>
        public virtual genrap.reportschema.document.RSContentModifierArray @add(genrap.reportschema.document.RSContentModifier elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new genrap.reportschema.document.RSContentModifierArray(this.arr.@add(elem));
        }

        public virtual genrap.reportschema.document.RSContentModifierArray put(int i, genrap.reportschema.document.RSContentModifier elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new genrap.reportschema.document.RSContentModifierArray(this.arr.put(i, elem));
        }

        public virtual genrap.reportschema.document.RSContentModifierArray insert(int pos, genrap.reportschema.document.RSContentModifier elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new genrap.reportschema.document.RSContentModifierArray(this.arr.insert(pos, elem));
        }

        /// <summary>
        /// remove and move pass their positions straight to ObjectArray without any check here.
        /// </summary>
        public virtual genrap.reportschema.document.RSContentModifierArray @remove(int index) {
            return new genrap.reportschema.document.RSContentModifierArray(this.arr.@remove(index));
        }

        public virtual genrap.reportschema.document.RSContentModifierArray move(int oldpos, int newpos) {
            return new genrap.reportschema.document.RSContentModifierArray(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends the argument's modifiers after this list's own, one at a time. Each add makes an
        /// intermediate list, so appending n entries creates n new lists.
        /// </summary>
        public virtual genrap.reportschema.document.RSContentModifierArray concat(genrap.reportschema.document.RSContentModifierArray obj) {
            genrap.reportschema.document.RSContentModifierArray result = this;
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
        /// The cast holds because only add, put and insert store entries, and each of them takes an
        /// RSContentModifier.
        /// </summary>
        public virtual genrap.reportschema.document.RSContentModifier @get(int ix) {
            return (genrap.reportschema.document.RSContentModifier) this.arr.@get(ix);
        }

        /// <summary>
        /// Returns ObjectArray.find's answer for the modifier.
        /// </summary>
        public virtual int find(genrap.reportschema.document.RSContentModifier elem) {
            return this.arr.find(elem);
        }

        /// <summary>
        /// Builds text like [{title=…}, {title=…}] from each modifier's own text. An empty list
        /// prints [].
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
        /// Uses the array's hash, so lists that are equal by eq also hash alike.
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
