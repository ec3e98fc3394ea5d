/*
 * Holds an immutable pair of two non-null strings, a key and a value. create and both set methods
 * reject null, and each set method returns a new pair with one side replaced. Equality compares
 * both strings with string.Equals, which is ordinal and case-sensitive.
 */
using System;
using genrap.manip.intf.types;

namespace genrap.manip.intf.types {
/**
 * Para NazwaNazwa
 */
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class NameDictEntry
: schema.runtime.datatypes.ImmObject
{
    private const int TYPE_HASH = -1726386191;
    private int hash;
    private readonly string key;
    private readonly string value;

    private NameDictEntry(string key, string value) {
        this.hash = 0;
        this.key = key;
        this.value = value;
    }

    /**
     * Tworzenie NameDictEntry
     */
    public static NameDictEntry create(string key, string value) {
        // Only null is tested, so an empty string is accepted for either side.
        schema.runtime.err.SchemaException.ensure(key != null);
        schema.runtime.err.SchemaException.ensure(value != null);
        return new NameDictEntry(key, value);
    }

    /**
     * Getter method for key
     */
    public virtual string getKey() {return this.key;}

    /**
     * Getter method for value
     */
    public virtual string getValue() {return this.value;}

    /**
     * Modifier for key
     */
    public virtual NameDictEntry setKey(string key) {
        schema.runtime.err.SchemaException.ensure(key != null);
        // Returns a new pair that keeps the current value; the receiver is unchanged.
        return new NameDictEntry(key, this.value);
    }

    /**
     * Modifier for value
     */
    public virtual NameDictEntry setValue(string value) {
        schema.runtime.err.SchemaException.ensure(value != null);
        return new NameDictEntry(this.key, value);
    }
    public override bool Equals(Object obj) {
        return (obj is NameDictEntry) && eq(((NameDictEntry)(obj)));
    }
    public virtual bool eq(NameDictEntry obj) {
        if
            (obj == null)
	{
            return false;
        }
        if ((Object)this == obj)
            return true;
        // The key is compared before the value, and both must match exactly.
        return eqKey(this, obj) && eqValue(this, obj);
    }
    private static bool eqKey(NameDictEntry o1, NameDictEntry o2) {
        string f1 = o1.getKey();
        string f2 = o2.getKey();
        return ((f1 == null && f2 == null) || (f1 != null && f2 != null && f1.Equals(f2)));
    }
    private static bool eqValue(NameDictEntry o1, NameDictEntry o2) {
        string f1 = o1.getValue();
        string f2 = o2.getValue();
        return ((f1 == null && f2 == null) || (f1 != null && f2 != null && f1.Equals(f2)));
    }
    public override string ToString() {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("{");
        buf.append("key=").append(getKey());
        buf.append(", ");
        buf.append("value=").append(getValue());
        buf.append("}");
        return buf.ToString();
    }
    public override int GetHashCode() {
        if (hash != 0)
            return hash;
        unchecked {
            int __h = TYPE_HASH;
            
            // Both strings are hashed with StringImpl.hashCode rather than string.GetHashCode. No
            // null branch is needed because both fields are always non-null.
            __h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.key) +  1227380495;

            __h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.value) +  -1593319903;

            // A zero result is replaced with TYPE_HASH so the cache marker 0 is never stored.
            return (hash = __h == 0 ? TYPE_HASH : __h);
        }
    }
    /// <summary>
    /// Returns a shallow copy after the runtime clone hook runs. Both strings and the cached hash
    /// are shared with the original.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual Object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
