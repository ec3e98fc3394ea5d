/*
 * Maps string keys to non-null string values as an immutable value over an ObjectRecord. put and
 * remove check their arguments and return a new map wrapping the record that ObjectRecord returns,
 * so an instance's contents never change after construction. Equality compares sizes, then walks
 * this map's entries and looks each key up in the other map. getAll and getAllValues copy entries
 * into arrays in the record's iteration order. The hash is an order-independent XOR over entries,
 * computed once and cached.
 */
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
namespace genrap.odl_sql.engine.planner.types{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ParamNamesMap : ImmObject {
    /// <summary>
    /// The shared empty value.
    /// </summary>
    public static readonly ParamNamesMap EMPTY = new ParamNamesMap();
    private const int TYPE_HASH = -475168639;
    private readonly ObjectRecord map;
    /// <summary>
    /// Cached hash, 0 until first computed; GetHashCode never stores 0.
    /// </summary>
    private int hash;
    private ParamNamesMap(ObjectRecord map) {
        hash = 0;
        this.map = map;
    }
    public ParamNamesMap(  ) : this(ObjectRecord.ZERO) {
    }
    
    public virtual bool eq(ParamNamesMap obj) {
        
        if ((obj == null)) {
            return false;
        }
        
        if ((this == obj)) {
            return true;
        }
        
        // Given that a record holds each key once, equal sizes plus every key here being found in
        // obj with an equal value mean the key sets match, so no reverse walk is needed.
        if ((map.size() != obj.map.size())) {
            return false;
        }
        
        java.util.Iterator iterator = map.iterator();
        while (iterator.hasNext()) {
            
            ObjectRecord.Entry entry = ((ObjectRecord.Entry)(iterator.next()));
            // tryGetEntry returns null when obj lacks the key, which ends the comparison as
            // unequal.
            ParamNamesMap.Entry other = obj.tryGetEntry(entry.key);
            if ((other == null)) {
                return false;
            }
            
            if (!eqElem(castElem(entry.value), other.value)) {
                return false;
            }
            
        }
        
        return true;
        
    }
    
    /// <summary>
    /// Values are compared with string Equals; two nulls count as equal, and one null as unequal.
    /// </summary>
    private static bool eqElem(string o1, string o2) {

        if ((o1 == null)) {
            if (!((o2 == null))) {
                return false;
            }
        }
        else {
            if (((o2 == null) || !o1.Equals(o2))) {
                return false;
            }
        }
        
        return true;
        
    }
    
    public override bool Equals(object obj) {
        
        return ((obj is ParamNamesMap) && eq(((ParamNamesMap)(obj))));
        
    }
    
    public virtual bool hasKey(string key) {
        
        return map.hasField(key);
        
    }
    
    private static string castElem(object obj) {

        string value = ((string)(obj));
        
        return value;
        
    }
    
    public virtual string tryGet(string key) {
        
        return (string)map.get(key);
        
    }
    
    public virtual ParamNamesMap.Entry tryGetEntry(string key) {
        
        if (hasKey(key)) {
            // hasKey is checked first, so a missing key yields null instead of an entry.
            return new ParamNamesMap.Entry(key, castElem(map.get(key)));
        }
        
        return null;
        
    }
    
    public virtual ParamNamesMap.Entry[] getAll() {
        
        // The array length is taken from size() before iteration, and the loop fills one slot per
        // entry in iteration order; a negative size raises NegativeArraySizeException before
        // allocation.
        int i = map.size();
        if ((i >= 0)) {
        }
        else {
            throw new java.lang.NegativeArraySizeException();
        }
        
        ParamNamesMap.Entry[] entries = new ParamNamesMap.Entry[i];
        
        int j = 0;
        java.util.Iterator iterator = map.iterator();
        while (iterator.hasNext()) {
            
            ObjectRecord.Entry entry = ((ObjectRecord.Entry)(iterator.next()));
            entries[(j)++] = new ParamNamesMap.Entry(entry.key, castElem(entry.value));
            
        }
        
        return entries;
        
    }
    
    public virtual string[] getAllValues() {
        
        int i = map.size();
        if ((i >= 0)) {
        }
        else {
            throw new java.lang.NegativeArraySizeException();
        }
        
        string[] values = new string[i];
        
        int j = 0;
        
        java.util.Iterator iterator = map.iterator();
        while (iterator.hasNext()) {
            
            ObjectRecord.Entry entry = ((ObjectRecord.Entry)(iterator.next()));
            values[(j)++] = castElem(entry.value);
            
        }
        
        return values;
        
    }
    
    public virtual ParamNamesMap put(string key, string elem) {
        
        // Both key and value must be non-null; how an existing key is handled is left to
        // ObjectRecord.put.
        SchemaException.ensure((((elem != null)
                    && (key != null))));
        
        return new ParamNamesMap(map.put(key, elem));
        
    }
    
    public virtual ParamNamesMap remove(string key) {
        
        SchemaException.ensure(((key != null)));
        
        return new ParamNamesMap(map.removeKey(key));
        
    }
    
    public virtual int size() {
        
        return map.size();
        
    }
    
    public override string ToString() {
        
        ParamNamesMap.Entry[] entries = getAll();
        java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer();
        stringbuffer.append("[");
        for (int i = 0; (i < entries.Length); (i)++) {
            // Each entry prints as key = value, so a map with a to x and b to y shows as [a = x, b
            // = y], in iteration order.
            stringbuffer.append(((entries[i].key + (" = " + entries[i].value))));
            if ((i < (size() - 1))) {
                stringbuffer.append(", ");
            }
        }
        stringbuffer.append("]");
        
        return stringbuffer.ToString();
        
    }
    
    public override int GetHashCode() {
        
        if ((hash == 0)) {
            
            int i = 1;
            java.util.Iterator iterator = map.iterator();
            while (iterator.hasNext()) {
                
                ObjectRecord.Entry entry = ((ObjectRecord.Entry)(iterator.next()));
                // Keys and string values are hashed with StringImpl.hashCode rather than
                // GetHashCode; a non-string value falls back to its own GetHashCode.
                int j = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
                object obj = entry.value;
                int k;
                if (!((obj is string))) {
                    k = obj.GetHashCode();
                }
                else {
                    k = com.ms.vjsharp.lang.StringImpl.hashCode((string)(obj));
                }
                // Each entry contributes k OR (NOT j), and XOR combines the contributions, so the
                // result does not depend on the order in which the record yields entries. For
                // example, j = 0 gives NOT j = -1, so that entry contributes -1 whatever k is.
                i ^= (k | (j ^ -1));
                
            }
            // A mix of exactly 0 is replaced by TYPE_HASH, so the cache field is never left at 0
            // after computing.
            hash = ((i != 0) ? i : TYPE_HASH);
            
        }
        
        return hash;
        
    }
    
    /// <summary>
    /// A plain holder for one key and its value, built by getAll and tryGetEntry.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(57)]
    public sealed class Entry {
        public readonly string key;
        public readonly string value;
        public Entry(string key, string value) {
            this.key = key;
            this.value = value;
        }
        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
    
}
}
