/*
 * Bundles three views of a set of functions into one value: an ordered UFFunArray, a UFFunDict
 * from string to a single UFFunName, and a UFFunArrayDict from string to a UFFunArray. create and
 * the three setters require each part to be non-null, but they do not check that the parts agree
 * with one another; keeping the views in step is left to whoever builds them. Each setter returns
 * a new UFFunCol that shares the other two parts. Equality and hashing combine all three parts.
 */
namespace genrap.ufn.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFFunCol : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 1926176114;
        
        /// <summary>
        /// Cached hash. 0 means not yet computed; GetHashCode never stores 0.
        /// </summary>
        private   int hash;
        
        private   readonly UFFunArray arr;
        
        private   readonly UFFunDict byFun;
        
        private   readonly UFFunArrayDict byName;
        
        private   UFFunCol(UFFunArray arr, UFFunDict byFun, UFFunArrayDict byName) {
            hash = 0;
            this.arr = arr;
            this.byFun = byFun;
            this.byName = byName;
        }
        
        public static   UFFunCol create(UFFunArray arr, UFFunDict byFun, UFFunArrayDict byName) {
            schema.runtime.err.SchemaException.ensure((arr != null));
            schema.runtime.err.SchemaException.ensure((byFun != null));
            schema.runtime.err.SchemaException.ensure((byName != null));
            return new UFFunCol(arr, byFun, byName);
        }
        
        public virtual   UFFunArray getArr() {
            return arr;
        }
        
        public virtual   UFFunDict getByFun() {
            return byFun;
        }
        
        public virtual   UFFunArrayDict getByName() {
            return byName;
        }
        
        public virtual   UFFunCol setArr(UFFunArray arr) {
            schema.runtime.err.SchemaException.ensure((arr != null));
            return new UFFunCol(arr, this.byFun, this.byName);
        }
        
        public virtual   UFFunCol setByFun(UFFunDict byFun) {
            schema.runtime.err.SchemaException.ensure((byFun != null));
            return new UFFunCol(this.arr, byFun, this.byName);
        }
        
        public virtual   UFFunCol setByName(UFFunArrayDict byName) {
            schema.runtime.err.SchemaException.ensure((byName != null));
            return new UFFunCol(this.arr, this.byFun, byName);
        }
        
        public   override bool Equals(object obj) {
            return ((obj is UFFunCol) && eq(((UFFunCol)(obj))));
        }
        
        public virtual   bool eq(UFFunCol obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // Parts are compared in the order arr, byFun, byName, and the first mismatch skips the
            // rest. The two dictionary comparisons use their own key-based eq, so entry order
            // inside them does not matter.
            return (((eqArr(this, obj) && eqByFun(this, obj)) && eqByName(this, obj)));
        }
        
        private static   bool eqArr(UFFunCol o1, UFFunCol o2) {
            UFFunArray v1 = o1.getArr();
            UFFunArray v2 = o2.getArr();
            return (((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2))));
        }
        
        private static   bool eqByFun(UFFunCol o1, UFFunCol o2) {
            UFFunDict v1 = o1.getByFun();
            UFFunDict v2 = o2.getByFun();
            return (((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2))));
        }
        
        private static   bool eqByName(UFFunCol o1, UFFunCol o2) {
            UFFunArrayDict v1 = o1.getByName();
            UFFunArrayDict v2 = o2.getByName();
            return (((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2))));
        }
        
        public   override string ToString() {
            // Nests each part's own ToString, for example {arr=[...], byFun=[...], byName=[...]}.
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("arr=");
            sb.append((object)getArr());
            sb.append(", ");
            sb.append("byFun=");
            sb.append((object)getByFun());
            sb.append(", ");
            sb.append("byName=");
            sb.append((object)getByName());
            sb.append("}");
            return sb.ToString();
        }
        
        public   override int GetHashCode() {
            if ((hash == 0)) {
                int h = UFFunCol.TYPE_HASH;
                // Each part's hash gets its own offset before the XOR, so two parts with equal
                // hashes do not simply cancel as they would under a plain XOR. A 0 total falls
                // back to TYPE_HASH.
                h ^= (arr.GetHashCode() + 1227371281);
                h ^= (byFun.GetHashCode() + -1611111848);
                h ^= (byName.GetHashCode() + 1595359442);
                hash = (((h != 0)) ? h : UFFunCol.TYPE_HASH);
            }
            return hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual   object MemberwiseClone() {
            // The result is base.MemberwiseClone, a shallow copy sharing all three parts.
            // ObjectImpl.clone is called first, only for its side effects.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
