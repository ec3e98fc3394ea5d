/*
 * Keeps an immutable map from string keys to string values in an ObjectRecord; ChangedEntities
 * uses this type as its per-key value. put and remove leave this object's map reference in place
 * and return a new ChangedAttributes around the record that ObjectRecord hands back. Values can be
 * read as a single string (tryGet), as a key/value Entry (tryGetEntry), or as arrays built in
 * iterator order (getAll, getAllValues). Equality is checked key by key, using StringImpl.equals
 * on the values. GetHashCode caches an order-independent hash, with zero reserved for not yet
 * computed.
 */
namespace genrap.odl.intf.types.erschema {
using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.util;
using java.lang;

using genrap.odl.intf.types.erschema;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using ocean.common;
using schema.runtime.err;

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ChangedAttributes : ImmObject {
    /// <summary>
    /// Shared instance over ObjectRecord.ZERO, identical in content to what the public constructor
    /// produces.
    /// </summary>
    public static readonly ChangedAttributes EMPTY = new ChangedAttributes();
    private const int TYPE_HASH = -1857399029;
    private readonly ObjectRecord map;
    /// <summary>
    /// Cached result of GetHashCode; 0 means it has not been computed.
    /// </summary>
    private int hash;
    private ChangedAttributes(ObjectRecord map) {
        this.hash = 0;
        this.map = map;
    }
    public ChangedAttributes()
        : this(ObjectRecord.ZERO) {
    }
    public virtual bool eq(ChangedAttributes obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        // The size check lets the loop run in one direction only. With equal sizes, eq counts the
        // maps as equal once every key here is found in obj with an equal value.
        if (this.map.size() != obj.map.size()) {
            return false;
        }
        Iterator si = this.map.iterator();
        while (si.hasNext()) {
            ObjectRecord.Entry ent = (ObjectRecord.Entry)si.next();
            ChangedAttributes.Entry ent2;
            // tryGetEntry returns null exactly when obj lacks the key.
            if ((ent2 = obj.tryGetEntry(ent.key)) == null) {
                return false;
            }
            if (!eqElem(ChangedAttributes.castElem(ent.value), ((ChangedAttributes.Entry)ent2).value)) {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Two null strings compare equal and a single null does not; otherwise StringImpl.equals
    /// compares the contents.
    /// </summary>
    private static bool eqElem(String o1, String o2) {
        if (o1 == null) {
            if (o2 != null) {
                return false;
            }
            else {
                return true;
            }
        }
        else if (o2 != null && StringImpl.equals(o1, o2)) {
            return true;
        }
        else {
            return false;
        }
    }
    public override bool Equals(Object obj) {
        if (!(obj is ChangedAttributes) || !this.eq((ChangedAttributes)obj)) {
            return false;
        }
        else {
            return true;
        }
    }
    public virtual bool hasKey(String key) {
        return this.map.hasField(key);
    }
    /// <summary>
    /// Casts a raw ObjectRecord value to String for use in Entry and in the value arrays.
    /// </summary>
    private static String castElem(Object obj) {
        String r;
        r = (String)obj;
        return r;
    }
    public virtual String tryGet(String key) {
        return (String)this.map.get(key);
    }
    /// <summary>
    /// Checks hasKey first, so an absent key gives null and a present key gives an Entry carrying
    /// its value.
    /// </summary>
    public virtual ChangedAttributes.Entry tryGetEntry(String key) {
        if (this.hasKey(key)) {
            return new ChangedAttributes.Entry(key, ChangedAttributes.castElem(this.map.get(key)));
        }
        return null;
    }
    /// <summary>
    /// Sized from size() before iterating, then filled in iterator order. The result is a newly
    /// allocated array, separate from the map.
    /// </summary>
    public virtual ChangedAttributes.Entry[] getAll() {
        {
            ChangedAttributes.Entry[] ar;
            int c;
            c = this.map.size();
            if (c >= 0) {
                {
                }
            }
            else {
                {
                    throw new NegativeArraySizeException();
                }
            }
            ar = new ChangedAttributes.Entry[c];
            c = 0;
            {
                Iterator en;
                en = this.map.iterator();
                while (en.hasNext()) {
                    ObjectRecord.Entry e;
                    e = (ObjectRecord.Entry)en.next();
                    ar[c++] = new ChangedAttributes.Entry(((ObjectRecord.Entry)e).key, ChangedAttributes.castElem(((ObjectRecord.Entry)e).value));
                }
            }
            return ar;
        }
    }
    public virtual String[] getAllValues() {
        {
            String[] ar;
            int c;
            c = this.map.size();
            if (c >= 0) {
                {
                }
            }
            else {
                {
                    throw new NegativeArraySizeException();
                }
            }
            ar = new String[c];
            c = 0;
            {
                Iterator en;
                en = this.map.iterator();
                while (en.hasNext()) {
                    Object o;
                    o = ((ObjectRecord.Entry)en.next()).value;
                    ar[c++] = ChangedAttributes.castElem(o);
                }
            }
            return ar;
        }
    }
    /// <summary>
    /// SchemaException.ensure rejects a null key or a null value; the new object wraps the result
    /// of map.put.
    /// </summary>
    public virtual ChangedAttributes put(String key, String elem) {
        SchemaException.ensure(elem != null && key != null);
        return new ChangedAttributes(this.map.put(key, elem));
    }
    public virtual ChangedAttributes remove(String key) {
        SchemaException.ensure(key != null);
        return new ChangedAttributes(this.map.removeKey(key));
    }
    public virtual int size() {
        return this.map.size();
    }
    /// <summary>
    /// Example: keys a and b with values x and y give "[a = x, b = y]". No comma follows the last
    /// entry, and an empty map gives "[]".
    /// </summary>
    public override String ToString() {
        {
            ChangedAttributes.Entry[] arr;
            arr = this.getAll();
            StringBuffer buf;
            buf = new StringBuffer();
            buf.append("[");
            for (int i = 0; i < ((ChangedAttributes.Entry[])arr).Length; ++i) {
                buf.append(arr[i].key + " = " + arr[i].value);
                if (i < this.size() - 1) {
                    buf.append(", ");
                }
            }
            buf.append("]");
            return buf.ToString();
        }
    }
    /// <summary>
    /// Starts from 1 and XORs in hv | (hc ^ -1) for each entry, where hc ^ -1 is the complement of
    /// the key hash; using XOR makes the result independent of iteration order. Values here are
    /// strings, so hv comes from StringImpl.hashCode. With no entries the result is 1.
    /// </summary>
    public override int GetHashCode() {
        if (this.hash == 0) {
            {
                int vh;
                vh = 1;
                {
                    Iterator en;
                    en = this.map.iterator();
                    while (en.hasNext()) {
                        ObjectRecord.Entry e;
                        e = (ObjectRecord.Entry)en.next();
                        int hc;
                        hc = StringImpl.hashCode(((ObjectRecord.Entry)e).key);
                        int hv;
                        Object x;
                        x = ((ObjectRecord.Entry)e).value;

                        hv = ((x is String) ? StringImpl.hashCode((String)x) : ObjectImpl.hashCode(x));
                        vh ^= hv | (hc ^ -1);
                    }
                }
                // 0 is swapped for TYPE_HASH so the zero-means-uncomputed check stays valid.
                this.hash = ((vh != 0) ? vh : TYPE_HASH);
            }
        }
        return this.hash;
    }
    /// <summary>
    /// ObjectImpl.clone runs first, then a shallow copy is made that shares the map and copies the
    /// cached hash.
    /// </summary>
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual Object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    /// <summary>
    /// Read-only key/value pair produced by tryGetEntry and getAll.
    /// </summary>
    [JavaFlags(57)]
    public sealed class Entry {
        public readonly String key;
        public readonly String value;
        public Entry(String key, String value) {
            this.key = key;
            this.value = value;
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [JavaFlags(4227073)]
        public override String ToString() {
            return ObjectImpl.jloToString(this);
        }
    }
    }
}
