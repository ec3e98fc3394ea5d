/*
 * Keeps an immutable collection of Icon values indexed by each icon's key, backed by an
 * ObjectRecord map. put and remove wrap the map returned by ObjectRecord.put or removeKey in a new
 * Icons, and the receiver keeps its own map reference. create hands out the shared EMPTY instance,
 * and a set is built by chaining put calls from it. eq, getAll, ToString and GetHashCode all walk
 * the map's entry iterator and cast each stored value back to Icon.
 */
namespace seeshell.types{
    using System;
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Icons : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Every call to create returns this one instance, built over ObjectRecord.ZERO, so two
        /// empty sets from create are the same reference.
        /// </summary>
        public static readonly Icons EMPTY = new Icons();
        private const int TYPE_HASH = unchecked((int)(70476538));
        private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
        /// <summary>
        /// Cached hash, zero until first computed.
        /// </summary>
        private int hash;
        private Icons(schema.runtime.@internal.datatypes.ObjectRecord map){
            this.hash = 0;
            this.map = map;
        }
        private Icons()
            :this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
        {
        }
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Icons create(){
            return Icons.EMPTY;
        }
        /// <summary>
        /// Equal when both sets hold the same keys and each pair of icons under a key is equal; the
        /// size check first makes one-way lookup enough.
        /// </summary>
        public virtual bool eq(Icons obj){
            Icons self = this;
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            if (this.map.size() != obj.map.size()) {
                return false;
            }
            java.util.Iterator iterator = this.map.iterator();
            while (iterator.hasNext()) {
                // Only the entry values are read. Each icon's key is taken again through getKey
                // and looked up in obj.
                Object o1 = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)iterator.next()).value;
                Icon elem1 = seeshell.types.Icons.castElem(o1);
                Icon elem2 = obj.tryGet(self.getKey(elem1));
                // A key missing from obj ends the comparison with false. With equal sizes this
                // catches any difference in key sets.
                if (elem2 == null) {
                    return false;
                }
                if (!seeshell.types.Icons.eqElem(elem1, elem2)) {
                    return false;
                }
            }
            return true;
        }
        private static bool eqElem(Icon o1,Icon o2){
            return o1 == null ? o2 == null : (o2 != null && o1.eq(o2));
        }
        public override bool Equals(Object obj){
            return (obj is Icons) && eq((Icons)obj);
        }
        public virtual bool hasKey(string key){
            return this.map.hasField(key);
        }
        private static Icon castElem(Object obj){
            return (Icon)obj;
        }
        public virtual Icon tryGet(string key){
            return (Icon)this.map.@get(key);
        }
        /// <summary>
        /// The array is sized from size() before the loop, so it relies on the iterator yielding
        /// exactly size() entries; its order is the map's iteration order.
        /// </summary>
        public virtual Icon[] getAll(){
            Icon[] result;
            int count = this.map.size();
            if (count < 0) {
                throw new java.lang.NegativeArraySizeException();
            }
            result = new Icon[count];
            int i = 0;
            java.util.Iterator iterator = this.map.iterator();
            while (iterator.hasNext()) {
                Object o = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)iterator.next()).value;
                result[i++] = seeshell.types.Icons.castElem(o);
            }
            return result;
        }
        public virtual int size(){
            return this.map.size();
        }
        /// <summary>
        /// Putting an icon whose key is already present replaces the earlier icon under that key.
        /// </summary>
        public virtual Icons put(Icon elem){
            Icons self = this;
            // A null element or an element with a null key is rejected. The icon's own key becomes
            // the map key, so put of an Icon keyed "a" makes tryGet("a") return it.
            schema.runtime.err.SchemaException.ensure(elem != null && self.getKey(elem) != (string)null);
            return new Icons(this.map.put(self.getKey(elem), elem));
        }
        private string getKey(Icon elem){
            return elem.getIconKey();
        }
        /// <summary>
        /// Removing an absent key still returns a new set with the same contents.
        /// </summary>
        public virtual Icons remove(string key){
            // Only a null key is rejected; an absent key is passed on to removeKey.
            schema.runtime.err.SchemaException.ensure(!(key == (string)null));
            return new Icons(this.map.removeKey(key));
        }
        public override string ToString(){
            Icon[] elems = this.getAll();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("[");
            int i = 0;
            // The separator is left out after the last element, so {a, b} prints as "[a, b]".
            while (i < elems.Length) {
                sb.Append((System.Object)(elems[i]));
                // size() equals elems.Length because both come from map.size(); with three
                // elements the separator follows indexes 0 and 1 only.
                if (i < this.size() - 1) {
                    sb.Append(", ");
                }
                i++;
            }
            sb.Append("]");
            return (sb.ToString());
        }
        /// <summary>
        /// Order-independent XOR over element hashes, so equal sets hash alike whatever their
        /// iteration order.
        /// </summary>
        public override int GetHashCode(){
            if (hash == 0) {
                // Accumulation starts from hash, which is zero inside this branch, so an empty set
                // folds to zero and is stored as TYPE_HASH.
                int hashCode = this.hash;
                java.util.Iterator iterator = this.map.iterator();
                while (iterator.hasNext()) {
                    Object value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)iterator.next()).value;
                    int previous = hashCode;
                    Object o = value;
                    // Values come from put, so they are Icon instances and take the
                    // ObjectImpl.hashCode branch rather than the string branch.
                    hashCode = previous ^ (o is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)o) : com.ms.vjsharp.lang.ObjectImpl.hashCode(o));
                }
                this.hash = hashCode != 0 ? hashCode : TYPE_HASH;
            }
            return (this.hash);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual Object MemberwiseClone(){
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // Shallow copy: the clone shares the same map object.
            return base.MemberwiseClone();
        }
    }
}
