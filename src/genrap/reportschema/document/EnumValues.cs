namespace genrap.reportschema.document
{

using System;
using java.lang;
using java.util;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;

/// <summary>
///EnumValues Type
/// </summary>

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class EnumValues : schema.runtime.datatypes.ImmObject {
    /// <summary>
    /// Single shared empty collection; create always returns it rather than allocating.
    /// </summary>
    public static readonly  EnumValues EMPTY;
    static EnumValues() {
        EMPTY = new EnumValues();
    }

    ///
    ///Internal null hash value.
    ///
    private const  int TYPE_HASH = 627996067;

    /// <summary>
    /// Maps each element's key to the element; every collection change produces a new record via
    /// put or removeKey.
    /// </summary>
    private readonly  ObjectRecord map;
    ///
    ///Internal hash value.
    ///
    private  int hash;

    ///
    ///Internal constructor for dumb instances.
    ///
    private EnumValues(ObjectRecord map) {
        this.hash = 0;
        this.map = map;
    } //EnumValues
    //documentation start(EnumValues.)

    /// <summary>
    ///Default (dumb) constructor.
    /// </summary>

    //documentation end(EnumValues.)
    private EnumValues()
        : this(ObjectRecord.ZERO) {
    } //EnumValues

    //documentation start(EnumValues.create)

    /// <summary>
    /// Factory for non-dumb instances.
    /// </summary>

    //documentation end(EnumValues.create)
    [com.ms.vjsharp.cor.JavaFlags(25)]
    public static EnumValues create() {
        return EMPTY;
    } //create

    //documentation start(EnumValues.equals)

    /// <summary>
    /// Returns true if obj is an instance of same type and has equal field values.
    /// </summary>

    //documentation end(EnumValues.equals)
    public virtual bool eq(EnumValues obj) {
        // Equal when both sizes match and every element found by key in obj is equal; iteration
        // order does not matter.
        EnumValues thisCol = this;
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        // With equal sizes and unique keys, finding every key of this in obj proves the key sets
        // are the same.
        if (this.map.size() != obj.map.size()) {
            return false;
        }
        for (Iterator it = this.map.iterator();it.hasNext();) {
            {
                object val = ((ObjectRecord.Entry)it.next()).value;
                EnumValue thisElem = castElem(val);
                string key = thisCol.getKey(thisElem);
                // Looked up by key, so a matching element in obj under a different position still
                // counts.
                EnumValue objElem = obj.tryGet(key);
                if (objElem == null) {
                    return false;
                }
                if (!eqElem(thisElem, objElem)) {
                    return false;
                }
            }
        }
        return true;
    } //eq

    private static bool eqElem(EnumValue o1, EnumValue o2) {
        return o1 == null ? o2 == null : o2 != null && o1.eq(o2);
    } //eqElem

    public override bool Equals(object obj) {
        return (obj is EnumValues && this.eq((EnumValues)obj));
    } //equals

    //documentation start(EnumValues.hasKey)

    /// <summary>
    /// Returns true if collection contains such key.
    /// </summary>

    //documentation end(EnumValues.hasKey)
    public virtual bool hasKey(string key) {
        return this.map.hasField(key);
    } //hasKey

    private static EnumValue castElem(object obj) {
        return (EnumValue)obj;
    } //castElem

    //documentation start(EnumValues.tryGet)

    /// <summary>
    /// Returns element of the given key if exists and null otherwise.
    /// </summary>

    //documentation end(EnumValues.tryGet)
    public virtual EnumValue tryGet(string key) {
        return (EnumValue)this.map.get(key);
    } //tryGet

    //documentation start(EnumValues.getAll)

    /// <summary>
    /// Returns all elements.
    /// </summary>

    //documentation end(EnumValues.getAll)
    public virtual EnumValue[] getAll() {
        // Array length is taken from the map size, so the iterator is expected to yield exactly
        // that many entries.
        EnumValue[] elems = new EnumValue[this.map.size()];
        int i = 0;
        for (Iterator it = this.map.iterator();it.hasNext();) {
            {
                object val = ((ObjectRecord.Entry)it.next()).value;
                elems[i++] = castElem(val);
            }
        }
        return elems;
    } //getAll

    //documentation start(EnumValues.size)

    /// <summary>
    /// Returns the number of elements.
    /// </summary>

    //documentation end(EnumValues.size)
    public virtual int size() {
        return this.map.size();
    } //size

    //documentation start(EnumValues.put)

    /// <summary>
    /// Returns new collection object with given elem added (or replacing existing element with the same key).
    /// </summary>

    //documentation end(EnumValues.put)
    public virtual EnumValues put(EnumValue elem) {
        EnumValues thisCol = this;
        // Elements must be non-null with a non-null key; an element with an existing key replaces
        // the old one.
        SchemaException.ensure(elem != null && thisCol.getKey(elem) != null);
        return new EnumValues(this.map.put(thisCol.getKey(elem), elem));
    } //put

    private string getKey(EnumValue elem) {
        return elem.getKey();
    } //getKey

    //documentation start(EnumValues.remove)

    /// <summary>
    /// Returns new collection object with given elem removed.
    /// </summary>

    //documentation end(EnumValues.remove)
    public virtual EnumValues remove(string key) {
        SchemaException.ensure(key != null);
        // Removing a key is done on the underlying record and returns a new collection; the
        // receiver stays unchanged.
        return new EnumValues(this.map.removeKey(key));
    } //remove

    public override string ToString() {
        EnumValue[] elems = this.getAll();
        StringBuffer buf = new StringBuffer();
        buf.append("[");
        for (int i = 0;i < elems.Length;i++) {
            buf.append(elems[i]);
            // Separator goes between elements only, so an empty collection prints as "[]".
            if (i < this.size() - 1) {
                buf.append(", ");
            }
        }
        buf.append("]");
        return buf.ToString();
    } //toString

    //documentation start(EnumValues.hashCode)

    /// <summary>
    /// Returns hashValue.
    /// </summary>

    //documentation end(EnumValues.hashCode)
    public override int GetHashCode() {
        if (this.hash == 0) {
            // Starts from the cached value, which is 0 here, so the hash is a plain XOR of element
            // hashes.
            int h = this.hash;
            for (Iterator it = this.map.iterator();it.hasNext();) {
                {
                    object val = ((ObjectRecord.Entry)it.next()).value;
                    // XOR is order-independent, matching eq, which ignores iteration order.
                    h = h ^ (val is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)val) : com.ms.vjsharp.lang.ObjectImpl.hashCode(val));
                }
            }
            // An empty collection XORs to 0 and so gets TYPE_HASH; the same happens if element
            // hashes cancel out.
            this.hash = h != 0 ? h : TYPE_HASH;
        }
        return this.hash;
    } //hashCode

    //documentation start(EnumValues.clone)

    /// <summary>
    /// Returns a clone.
    /// </summary>

    //documentation end(EnumValues.clone)
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual /* @Override */ object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    } //MemberwiseClone
} //EnumValues
} //namespace genrap.reportschema.document
