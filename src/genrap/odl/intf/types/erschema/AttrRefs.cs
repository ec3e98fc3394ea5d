/*
 * Holds an immutable ordered list of AttrRef elements by wrapping an ObjectArray. Every method
 * that changes the list passes the array returned by the ObjectArray call into a new AttrRefs, so
 * the receiver keeps its own array. Equality and hashing are handed entirely to the wrapped array,
 * and this class adds no hash cache of its own.
 */
using System;
using System.Text;
using schema.runtime.err;
using genrap.odl.intf.types.expr;

namespace genrap.odl.intf.types.erschema
{
    /// AttrRefs
    public class AttrRefs : schema.runtime.datatypes.ImmObject
    {
        public static readonly AttrRefs EMPTY = new AttrRefs();

        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        private AttrRefs(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }

        /// <summary>
        /// Starts from ObjectArray.ZERO, the same starting point as the EMPTY instance.
        /// </summary>
        public AttrRefs()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }

        public virtual Boolean eq(AttrRefs obj) {
            return this.arr.Equals(obj.arr);
        }

        public override Boolean Equals(Object obj) {
            return (obj is AttrRefs && eq((AttrRefs)obj));
        }

        public virtual int size() {
            return this.arr.size();
        }

        /// <summary>
        /// add, put and insert reject null elements, so get's cast to AttrRef never sees a null
        /// that was put in through this class.
        /// </summary>
        public virtual AttrRefs add(AttrRef elem) {
            SchemaException.ensure(elem != null);
            return new AttrRefs(this.arr.add(elem));
        }

        public virtual AttrRefs put(int i, AttrRef elem) {
            SchemaException.ensure(elem != null);
            return new AttrRefs(this.arr.put(i, elem));
        }

        public virtual AttrRefs insert(int pos, AttrRef elem) {
            SchemaException.ensure(elem != null);
            return new AttrRefs(this.arr.insert(pos, elem));
        }

        public virtual AttrRefs remove(int index) {
            return new AttrRefs(this.arr.remove(index));
        }

        public virtual AttrRefs move(int oldpos, int newpos) {
            return new AttrRefs(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements in their order through add, which makes a new intermediate
        /// instance for each element. When obj is empty, the loop body never runs and this same
        /// instance is returned.
        /// </summary>
        public virtual AttrRefs concat(AttrRefs obj) {
            AttrRefs acc = this;
            for (int i = 0; i < obj.size(); i++) {
                acc = acc.add(obj.get(i));
            }
            return acc;
        }

        public virtual AttrRef get(int ix) {
            return (AttrRef)this.arr.get(ix);
        }

        public virtual int find(AttrRef elem) {
            return this.arr.find(elem);
        }

        public override String ToString() {
            StringBuilder sb = new StringBuilder();
            sb.Append("[");
            for (int i = 0; i < this.size(); i++) {
                sb.Append(this.get(i));
                // Adds the separator only between elements. Two elements print as "[a, b]" and an
                // empty list prints as "[]".
                if (i < this.size() - 1) {
                    sb.Append(", ");
                }
            }
            sb.Append("]");
            return sb.ToString();
        }

        public override int GetHashCode() {
            return arr.GetHashCode();
        }
    }
}
