/*
 * Holds an immutable, ordered list of ValidationError values on top of a schema-runtime
 * ObjectArray. Each modifying method passes its arguments to the matching ObjectArray operation
 * and wraps the returned array in a new list, while the receiver keeps its own readonly array
 * reference. add, put and insert reject a null element through SchemaException.ensure before the
 * array is touched. Equality, hashing and element access all delegate to the backing array, so two
 * lists compare exactly as their arrays do.
 */
using System;
using System.Text;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.reportschema {
    public class ValidationErrors : ImmObject {
        /// <summary>
        /// Shared empty list over ObjectArray.ZERO, the same starting state the public
        /// parameterless constructor gives.
        /// </summary>
        public static readonly genrap.reportschema.ValidationErrors EMPTY = new genrap.reportschema.ValidationErrors();
        /// <summary>
        /// The only state; every query and every derived list is built from this reference.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        private ValidationErrors(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        public ValidationErrors() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        /// <summary>
        /// Reads obj.arr directly with no null check; Equals only reaches this after its type test,
        /// which a null argument fails.
        /// </summary>
        public virtual bool eq(genrap.reportschema.ValidationErrors obj) {
            return arr.Equals(obj.arr);
        }
        public override bool Equals(object obj) {
            return (obj is genrap.reportschema.ValidationErrors) && eq((genrap.reportschema.ValidationErrors)obj);
        }
        public virtual int size() {
            return arr.size();
        }
        /// <summary>
        /// Returns a new list; callers must keep the result, since the receiver's own array
        /// reference is not reassigned.
        /// </summary>
        public virtual genrap.reportschema.ValidationErrors add(genrap.reportschema.ValidationError elem) {
            SchemaException.ensure(elem != null);
            return new genrap.reportschema.ValidationErrors(arr.add(elem));
        }
        public virtual genrap.reportschema.ValidationErrors put(int i, genrap.reportschema.ValidationError elem) {
            SchemaException.ensure(elem != null);
            return new genrap.reportschema.ValidationErrors(arr.put(i, elem));
        }
        public virtual genrap.reportschema.ValidationErrors insert(int pos, genrap.reportschema.ValidationError elem) {
            SchemaException.ensure(elem != null);
            return new genrap.reportschema.ValidationErrors(arr.insert(pos, elem));
        }
        public virtual genrap.reportschema.ValidationErrors remove(int index) {
            return new genrap.reportschema.ValidationErrors(arr.remove(index));
        }
        public virtual genrap.reportschema.ValidationErrors move(int oldpos, int newpos) {
            return new genrap.reportschema.ValidationErrors(arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Folds obj's elements onto this list one add at a time, so each element passes the null
        /// check again. The local named arr shadows the field. Example: [a, b] concat [c] starts
        /// from [a, b], adds c and returns [a, b, c]. An empty obj returns this same instance.
        /// </summary>
        public virtual genrap.reportschema.ValidationErrors concat(genrap.reportschema.ValidationErrors obj) {
            genrap.reportschema.ValidationErrors arr = this;
            int i;
            for (i = 0; i < obj.size(); i++) {
                arr = arr.add(obj.get(i));
            }
            return arr;
        }
        /// <summary>
        /// Casts whatever the array stores; range handling for ix is left to ObjectArray.get.
        /// </summary>
        public virtual genrap.reportschema.ValidationError get(int ix) {
            return (genrap.reportschema.ValidationError)arr.get(ix);
        }
        public virtual int find(genrap.reportschema.ValidationError elem) {
            return arr.find(elem);
        }
        /// <summary>
        /// Joins the elements' own ToString output, with ", " only between neighbours. Two elements
        /// a and b give "[a, b]", and an empty list gives "[]".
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
        /// Uses the same array as eq, so lists that are equal hash alike.
        /// </summary>
        public override int GetHashCode() {
            return arr.GetHashCode();
        }
    }
}
