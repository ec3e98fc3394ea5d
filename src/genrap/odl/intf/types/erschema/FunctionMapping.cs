namespace genrap.odl.intf.types.erschema;

using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using java.util;
using java.lang;
using schema.runtime.err;
using ocean.common;

/// <summary>
/// Immutable map from string keys to SQLFunction values. Every change returns a new instance, so
/// instances can be shared freely and their hash can be cached.
/// </summary>
public class FunctionMapping : ImmObject {
    /// <summary>
    /// Shared empty mapping. It is built on ObjectRecord.ZERO, so put or remove on it returns a new
    /// instance and leaves it unchanged.
    /// </summary>
    public static readonly FunctionMapping EMPTY = new FunctionMapping();
    
    private const int TYPE_HASH = 1840148918;
    
    private readonly ObjectRecord map;
    
    /// <summary>
    /// Zero means the hash is not computed yet. GetHashCode never stores zero, so a computed hash
    /// is never recomputed.
    /// </summary>
    private int hash = 0;
    
    private FunctionMapping(ObjectRecord map) {
        this.map = map;
    }
    
    public FunctionMapping() : 
            this(ObjectRecord.ZERO) {
    }
    
    /// <summary>
    /// equals that works on this immutable type of collections.
    ///      <para>
    ///
    ///      @param obj
    ///                The object to be compared for equality.
    ///      </para>
    ///      <para>
    ///
    ///      <pre>
    ///       alt
    ///         eq: {@code true} whenever this object is considered equal to the specified object <code>obj</code>
    ///      <para>
    ///         _ else : Otherwise
    ///         </para>
    ///
    ///          </pre>
    ///      </para>
    ///      <para>
    ///
    ///      Two objects of the same class are considered equal whenever they contain
    ///      equal elements (checked with the {@link #equals} method defined for
    ///      elements) in the same order. Two objects of a different class are always
    ///      considered unequal. It is guaranteed that whenever two objects
    ///      {@code obj1} and {@code obj2} are considered equal, their
    ///      {@link #hashCode} values are also equal.
    ///      </para>
    ///
    /// </summary>
    public virtual bool eq(FunctionMapping obj) {
        if ((obj == null)) {
            return false;
        }
        if ((this == obj)) {
            return true;
        }
        // Equal sizes plus every key of this map being found in obj means both maps have the same
        // key set.
        if ((this.map.size() != obj.map.size())) {
            return false;
        }
        Iterator it1 = this.map.iterator();
        for (; it1.hasNext(); ) {
            ObjectRecord.Entry entry1 = ((ObjectRecord.Entry)(it1.next()));
            // Looks up through tryGetEntry so that a missing key (null entry) is told apart from a
            // key whose value is null.
            Entry entry2 = obj.tryGetEntry(entry1.key);
            if ((entry2 == null)) {
                return false;
            }
            // Values are compared by SQLFunction.eq, not by reference.
            if (!FunctionMapping.eqElem(((SQLFunction)((SQLFunction)(entry1.value))), entry2.value)) {
                return false;
            }
        }
        return true;
    }
    
    /// <summary>
    /// Null-aware element comparison. Two nulls are equal, and one null against a non-null value is
    /// unequal.
    /// </summary>
    private static bool eqElem(SQLFunction o1, SQLFunction o2) {
        if ((o1 == null)) {
            if ((o2 != null)) {
                return false;
            }
        } else {
            if (((o2 == null) 
                        || !o1.eq(o2))) {
                return false;
            }
        }
        return true;
    }
    
    /// <summary>
    /// Compares a specified object with this object.
    ///         <para>
    ///
    ///         Two objects of the same class are considered equal
    ///         whenever they have equal sub-objects (checked with the
    ///         {@code equals()} method defined for them). Two objects
    ///         of a different class are always considered unequal.
    ///         </para>
    ///
    /// </summary>
    /// <param name="obj">
    ///            The object to be compared for equality.
    /// </param>
    public override bool Equals(object obj) {
        if ((!(obj is FunctionMapping) 
                    || !this.eq(((FunctionMapping)(obj))))) {
            return false;
        }
        return true;
    }
    
    /// <summary>
    /// Checks if the mapping contains the entry for the specified key
    /// </summary>
    /// <param name="key">(optional)
    ///            the key for this entry (must not be null if the entry exists)
    /// </param>
    public virtual bool hasKey(string key) {
        return this.map.hasField(key);
    }
    
    private static SQLFunction castElem(object obj) {
        return ((SQLFunction)(obj));
    }
    
    /// <summary>
    /// Returns the value of the entry with the specified key
    ///         <para>
    ///         If there is no entry with the specified key in the mapping, null is
    ///         returned (see {@link #tryGetEntry(String)} for the way to distinguish
    ///         if the key doesn't exist or there is an entry with null value.)
    ///         </para>
    ///
    /// </summary>
    /// <param name="key">
    ///            the key to be searched for
    /// </param>
    public virtual SQLFunction tryGet(string key) {
        return ((SQLFunction)(this.map.get(key)));
    }
    
    /// <summary>
    /// Returns entry with the specified key
    ///         <para>
    ///         If there is no entry with the specified key in the mapping, null is
    ///         returned. An entry with a null value is returned as an
    ///         <code>Entry</code> object with a null value field.
    ///         </para>
    ///
    /// </summary>
    /// <param name="key">
    ///            the key to be searched for
    /// </param>
    /// <returns>
    /// an entry (if exists) or null.
    /// </returns>
    public virtual Entry tryGetEntry(string key) {
        // The hasKey check comes first so a missing key returns null instead of an Entry with a
        // null value.
        if (this.hasKey(key)) {
            return new Entry(key, FunctionMapping.castElem(this.map.get(key)));
        }
        else {
            return null;
        }
    }
    
    /// <summary>
    /// Returns all entries
    /// </summary>
    /// <returns>
    /// arr all entries, as an array
    /// </returns>
    public virtual Entry[] getAll() {
        // The array is sized from map.size(), so it depends on the iterator yielding exactly that
        // many entries.
        Entry[] entries = new Entry[this.map.size()];
        int i = 0;
        Iterator it = this.map.iterator();
        for (; it.hasNext(); ) {
            ObjectRecord.Entry entry = ((ObjectRecord.Entry)(it.next()));
            entries[i++] = new Entry(entry.key, FunctionMapping.castElem(entry.value));
        }
        return entries;
    }
    
    public virtual SQLFunction[] getAllValues() {
        SQLFunction[] elements = new SQLFunction[this.map.size()];
        int i = 0;
        Iterator it = this.map.iterator();
        for (; it.hasNext(); ) {
            object element = ((ObjectRecord.Entry)(it.next())).value;
            elements[i++] = FunctionMapping.castElem(element);
        }
        return elements;
    }
    
    /// <summary>
    /// Creates a new FunctionMapping from this one with the entry for the specified
    ///         key added or (if it previously existed) replaced.
    ///         <para>
    ///
    ///         @Pure
    ///         </para>
    ///
    /// </summary>
    /// <param name="key">
    ///            the key of the entry
    /// </param>
    /// <param name="elem">
    ///            the value of the entry
    /// </param>
    /// <returns>
    /// the new FunctionMapping
    /// </returns>
    public virtual FunctionMapping put(string key, SQLFunction elem) {
        // Null keys and null values are rejected, so entries added through put never hold null.
        SchemaException.ensure((((elem != null) 
                        && (key != null)) 
                    == true));
        // ObjectRecord.put returns a new record. This instance keeps its old map.
        return new FunctionMapping(this.map.put(key, elem));
    }
    
    /// <summary>
    /// Creates a new FunctionMapping from this one with the specified key removed.
    ///         <para>
    ///
    ///         @Pure
    ///         </para>
    ///
    /// </summary>
    /// <param name="key">
    ///            key for entry to be removed
    /// </param>
    /// <returns>
    /// the new FunctionMapping
    /// </returns>
    public virtual FunctionMapping remove(string key) {
        // A null key is rejected before removal. The result is a new instance even when the key is
        // absent.
        SchemaException.ensure(((key != null) 
                    == true));
        return new FunctionMapping(this.map.removeKey(key));
    }
    
    public virtual int size() {
        return this.map.size();
    }
    
    public override string ToString() {
        Entry[] entries = this.getAll();
        StringBuffer sb = new StringBuffer();
        sb.append("[");
        for (int pos = 0; (pos < entries.Length); pos++) {
            sb.append((entries[pos].key 
                        + (" = " + entries[pos].value)));
            // Adds a separator after every entry except the last. For 3 entries that gives "[a =
            // x, b = y, c = z]".
            if ((pos < (this.size() - 1))) {
                sb.append(", ");
            }
        }
        sb.append("]");
        return sb.ToString();
    }
    
    public override int GetHashCode() {
        if ((this.hash == 0)) {
            // Each entry is folded in with XOR, which gives the same hash for any iteration order.
            // This matches eq, which ignores entry order.
            int sum = 1;
            Iterator it = this.map.iterator();
            for (; it.hasNext(); ) {
                ObjectRecord.Entry entry = ((ObjectRecord.Entry)(it.next()));
                // Keys use the Java string hash (StringImpl), not the .NET one, so hashes stay
                // consistent with the Java-style string hashing used elsewhere.
                int keyhash = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
                object o = entry.value;
                int valuehash = ((o is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)o) : o.GetHashCode());
                // keyhash ^ -1 is the bitwise NOT of keyhash. It is ORed with the value hash, then
                // XORed into the running sum.
                sum ^= (valuehash | (keyhash ^ -1));
            }
            // A computed hash of zero is replaced by TYPE_HASH so that zero can keep meaning "not
            // computed yet".
            this.hash = ((sum != 0) ? sum : TYPE_HASH);
        }
        return this.hash;
    }

    /// <summary>
    /// Key and value pair returned by tryGetEntry and getAll. The value may be null.
    /// </summary>
    public sealed class Entry {
        
        public readonly string key;
        
        public readonly SQLFunction value;
        
        public Entry(string key, SQLFunction value) {
            this.key = key;
            this.value = value;
        }
        
        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
