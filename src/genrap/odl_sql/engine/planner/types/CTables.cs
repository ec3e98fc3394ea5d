/*
 * Holds the ordered tables found when analysing a query, wrapping an ObjectArray and returning a
 * new wrapper from every change. add, put and insert refuse null tables, and concat is built from
 * repeated add calls. Equality and the hash come entirely from the wrapped array.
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
    /// Result of query associated tables analysis
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class CTables :   ImmObject {
        
        /// <summary>
        /// Shared empty table list built on ObjectArray.ZERO, the same start the public constructor
        /// uses.
        /// </summary>
        public static readonly CTables EMPTY = new CTables();
        
        private readonly ObjectArray arr;

        private CTables(ObjectArray arr) {
            this.arr = arr;
        }

        public CTables():  this(ObjectArray.ZERO) {
        }

        /// <summary>
        /// Delegates to the arrays' Equals, so the order and content of the tables decide equality.
        /// </summary>
        public virtual bool eq(CTables obj) {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(System.Object obj) {
            return ((obj is CTables) && this.eq(((CTables) (obj))));
        }

        public virtual int size() {
            return this.arr.size();
        }

        public virtual CTables add(CTable elem) {
            SchemaException.ensure(elem != null);
            return new CTables(this.arr.add(elem));
        }

        public virtual CTables put(int i, CTable elem) {
            SchemaException.ensure(elem != null);
            return new CTables(this.arr.put(i, elem));
        }

        /// <summary>
        /// Inserts at pos through the array's insert, after rejecting a null table.
        /// </summary>
        public virtual CTables insert(int pos, CTable elem) {
            SchemaException.ensure(elem != null);
            return new CTables(this.arr.insert(pos, elem));
        }

        public virtual CTables remove(int index) {
            return new CTables(this.arr.remove(index));
        }

        public virtual CTables move(int oldpos, int newpos) {
            return new CTables(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends each table of obj, in order, through add, so each is null-checked. If obj is
        /// empty the loop does not run and this same instance comes back; for example,
        /// t.concat(EMPTY) is t.
        /// </summary>
        public virtual CTables concat(CTables obj) {
            CTables result = this;
            int i = 0;
            while ((i < obj.size())) {
                result = result.add(obj.get(i));
                i = (i + 1);
            }
            return result;
        }

        /// <summary>
        /// Casts the stored object back to CTable; the element-taking methods accept only that
        /// type.
        /// </summary>
        public virtual CTable get(int ix) {
            return ((CTable) (this.arr.get(ix)));
        }

        public virtual int find(CTable elem) {
            return this.arr.find(elem);
        }

        /// <summary>
        /// Writes "[", each table's text with ", " only between neighbours, then "]". One table
        /// gives "[{key=...}]", and none gives "[]".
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
