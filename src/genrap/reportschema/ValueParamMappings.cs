/*
 * Stores ValueParamMapping entries in an immutable, ordered list backed by an ObjectArray. Every
 * editing call hands the work to the matching ObjectArray operation and returns a fresh list over
 * the result. The receiver's readonly array reference stays as it was. A null mapping passed to
 * add, put or insert fails through SchemaException.ensure. Equality and the hash code come
 * straight from the backing array.
 */
using System;
using System.Text;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.reportschema {
    public class ValueParamMappings : ImmObject {
        /// <summary>
        /// Shared empty instance over ObjectArray.ZERO.
        /// </summary>
        public static readonly genrap.reportschema.ValueParamMappings EMPTY = new genrap.reportschema.ValueParamMappings();
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        private ValueParamMappings(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        public ValueParamMappings() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        /// <summary>
        /// Dereferences obj without a null check; Equals filters out null through its type test
        /// first.
        /// </summary>
        public virtual bool eq(genrap.reportschema.ValueParamMappings obj) {
            return arr.Equals(obj.arr);
        }
        public override bool Equals(object obj) {
            return (obj is genrap.reportschema.ValueParamMappings) && eq((genrap.reportschema.ValueParamMappings)obj);
        }
        public virtual int size() {
            return arr.size();
        }
        /// <summary>
        /// Callers must use the returned list; the receiver's array reference stays as it was.
        /// </summary>
        public virtual genrap.reportschema.ValueParamMappings add(genrap.reportschema.ValueParamMapping elem) {
            SchemaException.ensure(elem != null);
            return new genrap.reportschema.ValueParamMappings(arr.add(elem));
        }
        public virtual genrap.reportschema.ValueParamMappings put(int i, genrap.reportschema.ValueParamMapping elem) {
            SchemaException.ensure(elem != null);
            return new genrap.reportschema.ValueParamMappings(arr.put(i, elem));
        }
        public virtual genrap.reportschema.ValueParamMappings insert(int pos, genrap.reportschema.ValueParamMapping elem) {
            SchemaException.ensure(elem != null);
            return new genrap.reportschema.ValueParamMappings(arr.insert(pos, elem));
        }
        /// <summary>
        /// No null check is needed because nothing new is stored; index validation belongs to
        /// ObjectArray.remove.
        /// </summary>
        public virtual genrap.reportschema.ValueParamMappings remove(int index) {
            return new genrap.reportschema.ValueParamMappings(arr.remove(index));
        }
        public virtual genrap.reportschema.ValueParamMappings move(int oldpos, int newpos) {
            return new genrap.reportschema.ValueParamMappings(arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Builds the result by calling add for each of obj's mappings in order, starting from this
        /// list. So concatenating [] leaves this same instance, and [m1] concat [m2, m3] gives [m1,
        /// m2, m3].
        /// </summary>
        public virtual genrap.reportschema.ValueParamMappings concat(genrap.reportschema.ValueParamMappings obj) {
            genrap.reportschema.ValueParamMappings arr = this;
            int i;
            for (i = 0; i < obj.size(); i++) {
                arr = arr.add(obj.get(i));
            }
            return arr;
        }
        /// <summary>
        /// The cast is to ValueParamMapping; only mappings that passed the null check are stored
        /// through this type.
        /// </summary>
        public virtual genrap.reportschema.ValueParamMapping get(int ix) {
            return (genrap.reportschema.ValueParamMapping)arr.get(ix);
        }
        public virtual int find(genrap.reportschema.ValueParamMapping elem) {
            return arr.find(elem);
        }
        /// <summary>
        /// Separator logic: ", " follows every element except the last. An empty list prints "[]".
        /// </summary>
        public override string ToString() {
            StringBuilder buf = new StringBuilder();
            buf.Append("[");
            for (int i = 0; i < size(); i++) {
                buf.Append(this.get(i));
                if (i < size() - 1) {
                    buf.Append(", ");
                }
            }
            buf.Append("]");
            return buf.ToString();
        }
        /// <summary>
        /// Agrees with eq because both use the backing array.
        /// </summary>
        public override int GetHashCode() {
            return arr.GetHashCode();
        }
    }
}
