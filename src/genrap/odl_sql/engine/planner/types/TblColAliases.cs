/*
 * TblColAliases is an immutable list of TblColAlias values, stored in an ObjectArray. Each change
 * (add, put, insert, remove, move) wraps the array returned by the matching ObjectArray call in a
 * new TblColAliases. add, put and insert reject null elements. Equality and the hash come straight
 * from the wrapped array, and concat builds its result by repeated add.
 */
using System;
namespace genrap.odl_sql.engine.planner.types {
    using com.ms.vjsharp.lang;

    using schema.runtime.err;

    using schema.runtime.datatypes;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TblColAliases : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// The shared empty value.
        /// </summary>
        public static readonly TblColAliases EMPTY = new TblColAliases();
        
        /// <summary>
        /// The only state. It is set once through the private constructor and read by every other
        /// member.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        
        private TblColAliases(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        
        /// <summary>
        /// Starts from ObjectArray.ZERO, the same value used by EMPTY.
        /// </summary>
        public TblColAliases() : 
                this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        
        /// <summary>
        /// obj must not be null, because its array is read directly. Equals only calls this after
        /// its is check has excluded null.
        /// </summary>
        public virtual bool eq(TblColAliases obj) {
            return this.arr.Equals(((System.Object)(obj.arr)));
        }
        
        public override bool Equals(object obj) {
            return ((obj is TblColAliases) 
                        && this.eq(((TblColAliases)(obj))));
        }
        
        public virtual int size() {
            return this.arr.size();
        }
        
        /// <summary>
        /// Checks that the element is not null, then returns a new wrapper around arr.add. put and
        /// insert below follow the same pattern with an index.
        /// </summary>
        public virtual TblColAliases add(TblColAlias elem) {
            SchemaException.ensure((elem != null));
            return new TblColAliases(this.arr.add(((System.Object)(elem))));
        }
        
        public virtual TblColAliases put(int i, TblColAlias elem) {
            SchemaException.ensure((elem != null));
            return new TblColAliases(this.arr.put(i, ((System.Object)(elem))));
        }
        
        public virtual TblColAliases insert(int pos, TblColAlias elem) {
            SchemaException.ensure((elem != null));
            return new TblColAliases(this.arr.insert(pos, ((System.Object)(elem))));
        }
        
        public virtual TblColAliases remove(int index) {
            return new TblColAliases(this.arr.remove(index));
        }
        
        public virtual TblColAliases move(int oldpos, int newpos) {
            return new TblColAliases(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Adds obj's elements one by one in index order. For example, [x, y] concatenated with [z]
        /// gives [x, y, z]. When obj is empty the loop does not run and this same instance is
        /// returned.
        /// </summary>
        public virtual TblColAliases concat(TblColAliases obj) {
            TblColAliases ret = this;
            for (int i = 0; (i < obj.size()); ++i) {
                ret = ret.add(obj.get(i));
            }
            return ret;
        }
        
        /// <summary>
        /// Casts the stored object to TblColAlias. This cast holds for every element stored through
        /// add, put or insert.
        /// </summary>
        public virtual TblColAlias get(int ix) {
            return ((TblColAlias)(this.arr.get(ix)));
        }
        
        public virtual int find(TblColAlias elem) {
            return this.arr.find(((System.Object)(elem)));
        }
        
        /// <summary>
        /// Elements are joined with ", " and there is no separator after the last one. For example,
        /// two elements give [e0, e1] and an empty list gives [].
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("[");
            for (int i = 0; (i < this.size()); ++i) {
                buf.append(this.get(i));
                if ((i < (this.size() - 1))) {
                    buf.append(", ");
                }
            }
            buf.append("]");
            return buf.ToString();
        }
        
        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }
        
        public virtual System.Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
