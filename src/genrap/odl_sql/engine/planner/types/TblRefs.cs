/*
 * TblRefs is an immutable list of non-null strings held in an ObjectArray. add, put, insert,
 * remove and move each return a new TblRefs around the array produced by the matching ObjectArray
 * operation. The three methods that take a string check it for null first. Equality and the hash
 * are delegated to the array, and concat appends another list element by element.
 */
using System;
namespace genrap.odl_sql.engine.planner.types {
    using com.ms.vjsharp.lang;

    using schema.runtime.err;

    using schema.runtime.datatypes;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TblRefs : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// The shared empty value.
        /// </summary>
        public static readonly TblRefs EMPTY = new TblRefs();
        
        /// <summary>
        /// The wrapped array. It is assigned only in the private constructor, which the public
        /// constructor and every change method reach.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        
        private TblRefs(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        
        /// <summary>
        /// Uses ObjectArray.ZERO, the same array held by EMPTY.
        /// </summary>
        public TblRefs() : 
                this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        
        /// <summary>
        /// Reads obj.arr directly, so obj must be non-null. Equals ensures this with its is check.
        /// </summary>
        public virtual bool eq(TblRefs obj) {
            return this.arr.Equals(((System.Object)(obj.arr)));
        }
        
        public override bool Equals(object obj) {
            return ((obj is TblRefs) 
                        && this.eq(((TblRefs)(obj))));
        }
        
        public virtual int size() {
            return this.arr.size();
        }
        
        /// <summary>
        /// A null string fails SchemaException.ensure. Otherwise the result wraps arr.add in a new
        /// TblRefs, and put and insert repeat this with a position.
        /// </summary>
        public virtual TblRefs add(System.String elem) {
            SchemaException.ensure((elem != null));
            return new TblRefs(this.arr.add(((System.Object)(elem))));
        }
        
        public virtual TblRefs put(int i, System.String elem) {
            SchemaException.ensure((elem != null));
            return new TblRefs(this.arr.put(i, ((System.Object)(elem))));
        }
        
        public virtual TblRefs insert(int pos, System.String elem) {
            SchemaException.ensure((elem != null));
            return new TblRefs(this.arr.insert(pos, ((System.Object)(elem))));
        }
        
        public virtual TblRefs remove(int index) {
            return new TblRefs(this.arr.remove(index));
        }
        
        public virtual TblRefs move(int oldpos, int newpos) {
            return new TblRefs(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Repeats add for each element of obj in order. For example, ["a"] concatenated with ["b",
        /// "c"] yields ["a", "b", "c"]. An empty obj returns this same reference.
        /// </summary>
        public virtual TblRefs concat(TblRefs obj) {
            TblRefs ret = this;
            for (int i = 0; (i < obj.size()); ++i) {
                ret = ret.add(obj.get(i));
            }
            return ret;
        }
        
        /// <summary>
        /// Casts to string, which matches what add, put and insert store.
        /// </summary>
        public virtual string get(int ix) {
            return ((string)(this.arr.get(ix)));
        }
        
        public virtual int find(System.String elem) {
            return this.arr.find(((System.Object)(elem)));
        }
        
        /// <summary>
        /// Writes the strings comma-separated inside brackets. For example, "a" and "b" give [a,
        /// b], and no elements give [].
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
