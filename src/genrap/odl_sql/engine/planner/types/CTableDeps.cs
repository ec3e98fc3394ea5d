/*
 * Holds an ordered list of table dependencies by wrapping an ObjectArray, and returns a new
 * wrapper from each change instead of altering the receiver's field. add, put and insert reject
 * null dependencies, remove and move take only positions, and concat appends through add. Equality
 * and hashing are delegated wholly to the wrapped array.
 */
using System;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using ocean.common;
using com.ms.vjsharp.cor;
using System.Runtime.CompilerServices;using genrap.odl.intf.types.expr;namespace genrap.odl_sql.engine.planner.types {
    
    
    /// <summary>
    /// Table dependancies
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class CTableDeps :   ImmObject {
        
        /// <summary>
        /// Shared empty list built on ObjectArray.ZERO, as the public constructor also is.
        /// </summary>
        public static readonly CTableDeps EMPTY = new CTableDeps();
        
        private readonly ObjectArray arr;

        private CTableDeps(ObjectArray arr) {
            this.arr = arr;
        }

        public CTableDeps():  this(ObjectArray.ZERO) {
        }

        /// <summary>
        /// Two lists are equal exactly when their wrapped arrays are equal.
        /// </summary>
        public virtual bool eq(CTableDeps obj) {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(System.Object obj) {
            return ((obj is CTableDeps) && this.eq(((CTableDeps) (obj))));
        }

        public virtual int size() {
            return this.arr.size();
        }

        public virtual CTableDeps add(CTableDep elem) {
            SchemaException.ensure(elem != null);
            return new CTableDeps(this.arr.add(elem));
        }

        /// <summary>
        /// Replaces the entry at position i through the array's put, after rejecting a null
        /// dependency.
        /// </summary>
        public virtual CTableDeps put(int i, CTableDep elem) {
            SchemaException.ensure(elem != null);
            return new CTableDeps(this.arr.put(i, elem));
        }

        public virtual CTableDeps insert(int pos, CTableDep elem) {
            SchemaException.ensure(elem != null);
            return new CTableDeps(this.arr.insert(pos, elem));
        }

        public virtual CTableDeps remove(int index) {
            return new CTableDeps(this.arr.remove(index));
        }

        public virtual CTableDeps move(int oldpos, int newpos) {
            return new CTableDeps(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Adds each entry of obj, in order, through add, so each passes the null check. An empty
        /// obj leaves the loop unrun and returns this same instance.
        /// </summary>
        public virtual CTableDeps concat(CTableDeps obj) {
            CTableDeps result = this;
            int i = 0;
            while ((i < obj.size())) {
                result = result.add(obj.get(i));
                i = (i + 1);
            }
            return result;
        }

        /// <summary>
        /// Casts the stored object back to CTableDep; the element-taking methods accept only that
        /// type.
        /// </summary>
        public virtual CTableDep get(int ix) {
            return ((CTableDep) (this.arr.get(ix)));
        }

        public virtual int find(CTableDep elem) {
            return this.arr.find(elem);
        }

        /// <summary>
        /// Emits "[", the entries separated by ", " with none after the last, then "]"; an empty
        /// list prints "[]".
        /// </summary>
        public override System.String ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            int i = 0;
            while ((i < this.size())) {
                sb.append(this.get(i));
                if ((i < (this.size() - 1))) {
                    sb.append(", ");
                }
                i = (i + 1);
            }
            sb.append("]");
            return sb.ToString();
        }

        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }

        // Make this class cloneable
        [JavaFlags(0x408005)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone() {
            // The shallow copy shares the wrapped array with the original.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
