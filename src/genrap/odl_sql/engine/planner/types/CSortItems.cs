/*
 * Holds an ordered sequence of sort items by wrapping an ObjectArray. Every change returns a new
 * wrapper around whatever the matching ObjectArray call returns. add, put and insert reject null
 * items, and concat is built from repeated add calls. Equality and hashing come entirely from the
 * wrapped array.
 */
using System;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using ocean.common;
using com.ms.vjsharp.cor;
using System.Runtime.CompilerServices;using genrap.odl.intf.types.query;namespace genrap.odl_sql.engine.planner.types {
    
    
    /// <summary>
    /// Sequence of sort items
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class CSortItems :   ImmObject {
        
        /// <summary>
        /// Shared empty sequence built on ObjectArray.ZERO, the same starting array the public
        /// constructor uses.
        /// </summary>
        public static readonly CSortItems EMPTY = new CSortItems();
        
        private readonly ObjectArray arr;

        private CSortItems(ObjectArray arr) {
            this.arr = arr;
        }

        public CSortItems():  this(ObjectArray.ZERO) {
        }

        /// <summary>
        /// Delegates to the arrays' Equals, so two sequences match exactly when their arrays do.
        /// </summary>
        public virtual bool eq(CSortItems obj) {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(System.Object obj) {
            return ((obj is CSortItems) && this.eq(((CSortItems) (obj))));
        }

        public virtual int size() {
            return this.arr.size();
        }

        public virtual CSortItems add(CSortItem elem) {
            SchemaException.ensure(elem != null);
            return new CSortItems(this.arr.add(elem));
        }

        public virtual CSortItems put(int i, CSortItem elem) {
            SchemaException.ensure(elem != null);
            return new CSortItems(this.arr.put(i, elem));
        }

        public virtual CSortItems insert(int pos, CSortItem elem) {
            SchemaException.ensure(elem != null);
            return new CSortItems(this.arr.insert(pos, elem));
        }

        public virtual CSortItems remove(int index) {
            return new CSortItems(this.arr.remove(index));
        }

        public virtual CSortItems move(int oldpos, int newpos) {
            return new CSortItems(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends each item of obj, in order, through add, so each one passes the null check. If
        /// obj is empty the loop never runs and this same instance is returned; for example,
        /// a.concat(EMPTY) yields a itself.
        /// </summary>
        public virtual CSortItems concat(CSortItems obj) {
            CSortItems result = this;
            int i = 0;
            while ((i < obj.size())) {
                result = result.add(obj.get(i));
                i = (i + 1);
            }
            return result;
        }

        /// <summary>
        /// Casts the stored object back to CSortItem; the element-taking methods accept only that
        /// type.
        /// </summary>
        public virtual CSortItem get(int ix) {
            return ((CSortItem) (this.arr.get(ix)));
        }

        public virtual int find(CSortItem elem) {
            return this.arr.find(elem);
        }

        /// <summary>
        /// Writes "[", then each item's text with ", " only between neighbours, then "]". Two items
        /// give "[x, y]"; an empty sequence gives "[]".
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
            // The shallow copy shares the same wrapped array with the original.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
