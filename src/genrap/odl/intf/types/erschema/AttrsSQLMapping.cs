/*
 * Holds an immutable map from string keys to AttrSQLMapping values, kept in an ObjectRecord that
 * is never reassigned after construction. put and remove do not change the receiver's map
 * reference; instead, each wraps the record that ObjectRecord hands back in a new AttrsSQLMapping.
 * Values can be read three ways: as a bare value (tryGet), as a key/value Entry (tryGetEntry), or
 * as arrays built in iterator order (getAll, getAllValues). eq compares entry by entry using
 * AttrSQLMapping.eq on the values, and Equals delegates to it. GetHashCode caches an
 * order-independent hash in a field where zero means not yet computed.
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
public class AttrsSQLMapping : ImmObject {
    /// <summary>
    /// Shared instance wrapping ObjectRecord.ZERO, the same record the public constructor wraps.
    /// </summary>
    public static readonly AttrsSQLMapping EMPTY = new AttrsSQLMapping();
    private const int TYPE_HASH = 367069506;
    private readonly ObjectRecord map;
    /// <summary>
    /// Cached result of GetHashCode; 0 means it has not been computed yet, so GetHashCode never
    /// stores 0 itself.
    /// </summary>
    private int hash;
    private AttrsSQLMapping(ObjectRecord map) {
        this.hash = 0;
        this.map = map;
    }
    public AttrsSQLMapping()
        : this(ObjectRecord.ZERO) {
    }
    public virtual bool eq(AttrsSQLMapping obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        // Comparing sizes first means a single pass over this map's keys, each looked up in obj,
        // is enough to settle equality.
        if (this.map.size() != obj.map.size()) {
            return false;
        }
        Iterator si = this.map.iterator();
        while (si.hasNext()) {
            ObjectRecord.Entry ent = (ObjectRecord.Entry)si.next();
            AttrsSQLMapping.Entry ent2;
            // tryGetEntry returns null only when obj lacks the key, so a key present here but
            // missing there makes the maps unequal.
            if ((ent2 = obj.tryGetEntry(ent.key)) == null) {
                return false;
            }
            if (!eqElem(AttrsSQLMapping.castElem(((ObjectRecord.Entry)ent).value), ((AttrsSQLMapping.Entry)ent2).value)) {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Null-aware value comparison: two nulls are equal, a single null is not, otherwise
    /// AttrSQLMapping.eq decides.
    /// </summary>
    private static bool eqElem(AttrSQLMapping o1, AttrSQLMapping o2) {
        if (o1 == null) {
            if (o2 != null) {
                return false;
            }
            else {
                return true;
            }
        }
        else if (o2 != null && o1.eq(o2)) {
            return true;
        }
        else {
            return false;
        }
    }
    public override bool Equals(Object obj) {
        // The is test also fails for null, so Equals(null) returns false without reaching eq.
        if (!(obj is AttrsSQLMapping) || !this.eq((AttrsSQLMapping)obj)) {
            return false;
        }
        else {
            return true;
        }
    }
    public virtual bool hasKey(String key) {
        return this.map.hasField(key);
    }
    private static AttrSQLMapping castElem(Object obj) {
        AttrSQLMapping r;
        r = (AttrSQLMapping)obj;
        return r;
    }
    public virtual AttrSQLMapping tryGet(String key) {
        return (AttrSQLMapping)this.map.get(key);
    }
    /// <summary>
    /// Checks hasKey first, so a missing key yields null rather than an Entry holding a null value.
    /// </summary>
    public virtual AttrsSQLMapping.Entry tryGetEntry(String key) {
        if (this.hasKey(key)) {
            return new AttrsSQLMapping.Entry(key, AttrsSQLMapping.castElem(this.map.get(key)));
        }
        return null;
    }
    /// <summary>
    /// The array length comes from size() and the slots are filled in iterator order, so the result
    /// is a new array in whatever order ObjectRecord iterates.
    /// </summary>
    public virtual AttrsSQLMapping.Entry[] getAll() {
        {
            AttrsSQLMapping.Entry[] ar;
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
            ar = new AttrsSQLMapping.Entry[c];
            c = 0;
            {
                Iterator en;
                en = this.map.iterator();
                while (en.hasNext()) {
                    ObjectRecord.Entry e;
                    e = (ObjectRecord.Entry)en.next();
                    ar[c++] = new AttrsSQLMapping.Entry(((ObjectRecord.Entry)e).key, AttrsSQLMapping.castElem(((ObjectRecord.Entry)e).value));
                }
            }
            return ar;
        }
    }
    public virtual AttrSQLMapping[] getAllValues() {
        {
            AttrSQLMapping[] ar;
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
            ar = new AttrSQLMapping[c];
            c = 0;
            {
                Iterator en;
                en = this.map.iterator();
                while (en.hasNext()) {
                    Object o;
                    o = ((ObjectRecord.Entry)en.next()).value;
                    ar[c++] = AttrsSQLMapping.castElem(o);
                }
            }
            return ar;
        }
    }
    /// <summary>
    /// SchemaException.ensure rejects a null key or a null value. The result wraps the record
    /// returned by map.put, and this object keeps its own map.
    /// </summary>
    public virtual AttrsSQLMapping put(String key, AttrSQLMapping elem) {
        SchemaException.ensure(elem != null && key != null);
        return new AttrsSQLMapping(this.map.put(key, elem));
    }
    /// <summary>
    /// Only the key is checked here; the new object wraps the record returned by map.removeKey.
    /// </summary>
    public virtual AttrsSQLMapping remove(String key) {
        SchemaException.ensure(key != null);
        return new AttrsSQLMapping(this.map.removeKey(key));
    }
    public virtual int size() {
        return this.map.size();
    }
    /// <summary>
    /// Formats as "[k1 = v1, k2 = v2]". The separator is skipped after the last index, so an empty
    /// map gives "[]".
    /// </summary>
    public override String ToString() {
        {
            AttrsSQLMapping.Entry[] arr;
            arr = this.getAll();
            StringBuffer buf;
            buf = new StringBuffer();
            buf.append("[");
            for (int i = 0; i < ((AttrsSQLMapping.Entry[])arr).Length; ++i) {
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
    /// Each entry contributes hv | (hc ^ -1), where hc ^ -1 is the bitwise complement of the key
    /// hash; this is XORed into a seed of 1, so iteration order does not change the result.
    /// Example: an entry whose key hash is 0 contributes hv | -1 = -1, which flips every bit of the
    /// running value. An empty map yields 1.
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
                // A computed 0 is replaced by TYPE_HASH because 0 marks the cache as empty and
                // would force a recomputation on every call.
                this.hash = ((vh != 0) ? vh : TYPE_HASH);
            }
        }
        return this.hash;
    }
    /// <summary>
    /// Calls ObjectImpl.clone and then returns a shallow copy, which shares the same map and
    /// carries over the cached hash.
    /// </summary>
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual Object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    /// <summary>
    /// Immutable key/value pair handed out by tryGetEntry and getAll, holding the value read at the
    /// time of that call.
    /// </summary>
    [JavaFlags(57)]
    public sealed class Entry {
        public readonly String key;
        public readonly AttrSQLMapping value;
        public Entry(String key, AttrSQLMapping value) {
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
