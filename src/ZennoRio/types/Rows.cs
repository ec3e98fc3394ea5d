/*
 * Wraps an ObjectArray as an immutable list of Row values. Every change (add, put, insert, remove,
 * move) returns a new Rows built from the array's result, so an existing Rows is never modified.
 * Elements are cast back to Row on get, and equality, hashing and lookup are delegated to the
 * underlying array.
 */
namespace ZennoRio.types {
    using schema.runtime.@internal.datatypes;
    using java.lang;
    using schema.runtime.err;
    using com.ms.vjsharp.lang;
    using com.ms.vjsharp.cor;
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Rows : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Shared empty list; both it and the public constructor start from ObjectArray.ZERO.
        /// </summary>
        public static readonly Rows EMPTY = new Rows();
        
        private readonly ObjectArray arr;
        
        private Rows(ObjectArray arr) {
            this.arr = arr;
        }
        
        public Rows() : 
                this(ObjectArray.ZERO) {
        }
        
        public virtual bool eq(Rows obj) {
            // Equality is whatever ObjectArray.Equals decides for the two arrays.
            return this.arr.Equals(obj.arr);
        }
        
        public override bool Equals(object obj) {
            return obj is Rows && this.eq(((Rows)(obj))) ? true : false;
        }
        
        public virtual int size() {
            int _t = this.arr.size();
            return _t;
        }
        
        /// <summary>
        /// Null rows are rejected here and in put and insert, so these methods only store non-null
        /// elements.
        /// </summary>
        public virtual Rows add(Row elem) {
            SchemaException.ensure((object)elem != null);
            return new Rows(this.arr.add(elem));
        }
        
        public virtual Rows put(int i, Row elem) {
            SchemaException.ensure((object)elem != null);
            return new Rows(this.arr.put(i, elem));
        }
        
        public virtual Rows insert(int pos, Row elem) {
            SchemaException.ensure((object)elem != null);
            return new Rows(this.arr.insert(pos, elem));
        }
        
        public virtual Rows remove(int index) {
            return new Rows(this.arr.remove(index));
        }
        
        public virtual Rows move(int oldpos, int newpos) {
            return new Rows(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends obj's rows one at a time; each add creates an intermediate Rows, and
        /// concatenating an empty list returns this unchanged.
        /// </summary>
        public virtual Rows concat(Rows obj) {
            Rows res = this;
            {
                int i = 0;
                while (i < obj.size()) {
                    res = res.add(((Row)(obj.get(i))));
                    i++;
                }
            }
            return res;
        }
        
        public virtual Row get(int ix) {
            return ((Row)(this.arr.get(ix)));
        }
        
        /// <summary>
        /// Returns whatever index ObjectArray.find reports for the element.
        /// </summary>
        public virtual int find(Row elem) {
            int _t = this.arr.find(elem);
            return _t;
        }
        
        /// <summary>
        /// Joins rows with ", " inside brackets, e.g. [{...}, {...}]; an empty list prints [].
        /// </summary>
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            {
                int i = 0;
                for (; i < this.size(); i++) {
                    sb.append(this.get(i));
                    if (i < this.size() - 1) {
                        sb.append(", ");
                    }
                }
            }
            sb.append("]");
            return sb.ToString();
        }
        
        public override int GetHashCode() {
            // Not cached here; each call asks the array for its hash.
            int _t = this.arr.GetHashCode();
            return _t;
        }
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
