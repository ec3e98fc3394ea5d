/*
 * Holds an ordered list of UFFunName values in a read-only wrapper. Each change method returns a
 * new UFFunArray around whatever the matching ObjectArray call returns, and leaves the receiver
 * untouched. get casts elements back to UFFunName. Equality and hashing both pass straight to the
 * wrapped array, so they stay consistent. EMPTY and the public constructor both wrap
 * ObjectArray.ZERO.
 */
namespace genrap.ufn.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFFunArray : schema.runtime.datatypes.ImmObject {
        
        public static readonly UFFunArray EMPTY = new UFFunArray();
        
        private   readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        
        private   UFFunArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        
        public   UFFunArray() : 
                this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        
        public virtual   bool eq(UFFunArray obj) {
            return arr.Equals(obj.arr);
        }
        
        public   override bool Equals(object obj) {
            return ((obj is UFFunArray) && eq(((UFFunArray)(obj))));
        }
        
        public virtual   int size() {
            return arr.size();
        }
        
        public virtual   UFFunArray add(UFFunName elem) {
            // A null element is refused before it reaches the array, here and in put and insert,
            // so a later get does not return null for a slot filled through these methods.
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new UFFunArray(arr.add(elem));
        }
        
        public virtual   UFFunArray put(int i, UFFunName elem) {
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new UFFunArray(arr.put(i, elem));
        }
        
        public virtual   UFFunArray insert(int pos, UFFunName elem) {
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new UFFunArray(arr.insert(pos, elem));
        }
        
        public virtual   UFFunArray remove(int index) {
            return new UFFunArray(arr.remove(index));
        }
        
        public virtual   UFFunArray move(int oldpos, int newpos) {
            return new UFFunArray(arr.move(oldpos, newpos));
        }
        
        public virtual   UFFunArray concat(UFFunArray obj) {
            // Appends obj to this one element at a time through add, so every appended element
            // passes the null check and one intermediate array is built per element. With 2
            // elements here and 3 in obj, the loop runs 3 times and returns a size-5 array. An
            // empty obj returns this same instance.
            UFFunArray r = this;
            
            {
                for (int i = 0; (i < obj.size()); i++) {
                    r = r.add(obj.get(i));
                }
            }
            return r;
        }
        
        public virtual   UFFunName get(int ix) {
            // The cast throws if the stored object is not a UFFunName.
            UFFunName r = ((UFFunName)(arr.get(ix)));
            
            return r;
        }
        
        public virtual   int find(UFFunName elem) {
            return arr.find(elem);
        }
        
        public   override string ToString() {
            // Writes each element's own string form between brackets with ", " between them, for
            // example "[x, y]". An empty array gives "[]".
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            {
                for (int i = 0; (i < size()); i++) {
                    sb.append((object)get(i));
                    if ((i < (size() - 1))) {
                        sb.append(", ");
                    }
                }
            }
            sb.append("]");
            return sb.ToString();
        }
        
        public   override int GetHashCode() {
            return arr.GetHashCode();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual   object MemberwiseClone() {
            // ObjectImpl.clone runs first and its result is discarded. The copy returned is the
            // shallow one from base.MemberwiseClone, which shares arr.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
