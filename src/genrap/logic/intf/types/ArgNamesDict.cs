/*
 * Keeps an immutable dictionary of ArgName values keyed by their names, backed by an ObjectRecord.
 * Both put and remove return a new ArgNamesDict built around the record that the map call returns,
 * and create hands out the shared EMPTY instance. Lookups go straight to the record by key, while
 * eq, getAll, ToString and GetHashCode walk its entries through an iterator. Equality needs the
 * same size plus a matching element for every key. The hash is an order-independent XOR cached on
 * first use.
 */
using schema.runtime.@internal.datatypes;
using ocean.common;
using java.lang;
using java.util;
namespace genrap.logic.intf.types {

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ArgNamesDict : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Shared empty dictionary backed by ObjectRecord.ZERO, returned by create.
        /// </summary>
        public static readonly ArgNamesDict EMPTY = new ArgNamesDict();
        private const int TYPE_HASH = 1300278664;
        private readonly ObjectRecord map;
        private int hash;
    
        private ArgNamesDict( ObjectRecord map) {
            this.map = map;
        }
    
        private ArgNamesDict() : this(ObjectRecord.ZERO) {
        }
    
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static ArgNamesDict create() {
            return EMPTY;
        }
    
        public virtual bool eq(ArgNamesDict obj) {
            ArgNamesDict thisObj = this;
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Comparing sizes first lets the loop check keys in one direction only.
            if (map.size() != obj.map.size()) {
                return false;
            }
            for (Iterator i1 = map.iterator(); i1.hasNext(); ) {
                object elem = ((ObjectRecord.Entry) (i1.next())).value;
                ArgName elem1 = castElem(elem);
                // Looks up the other dict by this element's name; a null result is read as a
                // missing key and ends the comparison with false.
                ArgName elem2 = obj.tryGet(thisObj.getKey(elem1));
                if (elem2 == null) {
                    return false;
                }
                if (!eqElem(elem1, elem2)) {
                    return false;
                }
            }
            return true;
        }
    
        private static bool eqElem(ArgName o1, ArgName o2) {
            return (o1 == null ? o2 == null : (o2 != null && o1.eq(o2)));
        }
    
        public override bool Equals(object obj) {
            return (obj is ArgNamesDict && eq((ArgNamesDict) obj));
        }
    
        public virtual bool hasKey(string key) {
            return map.hasField(key);
        }
    
        private static ArgName castElem(object obj) {
            return (ArgName) obj;
        }
    
        public virtual ArgName tryGet(string key) {
            return (ArgName) map.get(key);
        }
    
        public virtual ArgName[] getAll() {
            // The array is sized from map.size() and filled in iterator order.
            int s1 = map.size();
            if (s1 < 0) {
                throw new NegativeArraySizeException();
            }
            ArgName[] ae1 = new ArgName[s1];
            int i1 = 0;
            Iterator itr1 = map.iterator();
            while (itr1.hasNext()) {
                object elem = ((ObjectRecord.Entry) (itr1.next())).value;
                ae1[i1++] = castElem(elem);
            }
            return ae1;
        }
    
        public virtual int size() {
            return map.size();
        }
    
        public virtual ArgNamesDict put(ArgName elem) {
            ArgNamesDict thisObj = this;
            // Rejects a null element and an element whose name is null, since the name becomes the
            // key.
            schema.runtime.err.SchemaException.ensure(elem != null && thisObj.getKey(elem) != null);
            return new ArgNamesDict(map.put(thisObj.getKey(elem), elem));
        }
    
        private string getKey(ArgName elem) {
            return elem.getName();
        }
    
        public virtual ArgNamesDict remove(string key) {
            // Only a null key is rejected; the result wraps whatever record removeKey returns.
            schema.runtime.err.SchemaException.ensure(key != null);
            return new ArgNamesDict(map.removeKey(key));
        }
    
        /// <summary>
        /// Two elements print as [{name=a}, {name=b}], with no separator after the last.
        /// </summary>
        public override string ToString() {
            ArgName[] elems = getAll();
            StringBuffer b = new StringBuffer();
            b.append("[");
            for (int counter = 0; counter < elems.Length; counter++) {
                b.append(elems[counter]);
                if (counter < size() - 1) {
                    b.append(", ");
                }
            }
            b.append("]");
            return b.ToString();
        }

        public override int GetHashCode() {
            if (hash == 0) {
                // hash is 0 inside this branch, so the XOR starts from 0; an empty dict, or one
                // whose element hashes cancel out, ends at 0 and caches TYPE_HASH instead.
                int h = hash;
                // Consume order-independently: xor of individual element hashes
                for (Iterator i1 = map.iterator(); i1.hasNext(); ) {
                    object elem = ((ObjectRecord.Entry) (i1.next())).value;
                    // String elements use the Java string hash; other elements use their own
                    // GetHashCode.
                    h ^= (elem is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string) elem) : ((object) elem).GetHashCode();
                }
                hash = (h == 0 ? TYPE_HASH : h);
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077),
com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // The shallow copy shares the same backing record.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();

        }
    }
}
