/*
 * Keeps an immutable map of BFSEntry values in an ObjectRecord, keyed by each entry's node string.
 * put derives the key with getKey and returns a new dictionary holding the entry; remove returns a
 * new dictionary without the key; tryGet, hasKey and getAll only read the record. Equality
 * compares sizes first and then looks up each entry's key in the other dictionary, so the result
 * does not depend on iteration order. The hash code is an XOR over the stored values and is cached
 * in the only mutable field.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using genrap.odl_rs.impl.types;

namespace genrap.odl_rs.impl.types {

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class BFSDict : ImmObject {
    private const int TYPE_HASH = 528523493;

    /// <summary>
    /// Cached hash code; 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

    private BFSDict(schema.runtime.@internal.datatypes.ObjectRecord map) : base() {
        this.hash = 0;
        this.map = map;
    }

    private BFSDict() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }

    /// <summary>
    /// Returns the shared EMPTY instance instead of allocating, so every call gives the same
    /// object.
    /// </summary>
    [JavaFlags(25)]
    public static BFSDict create() {
        return BFSDict.EMPTY;
    }

    /// <summary>
    /// The sizes must match first. Then every entry here needs an entry under the same key in obj
    /// that is equal by BFSEntry.eq. A key missing from obj shows up as null from tryGet and
    /// returns false. Example: {a} against {b} has equal sizes of 1, but the lookup of "a" in the
    /// other dictionary finds nothing, so the result is false.
    /// </summary>
    public virtual bool eq(BFSDict obj) {
        BFSDict thiz = this;
        if (obj == null) {
            return false;
        }
        if ((object)this == (object)obj) {
            return true;
        }
        if (map.size() != obj.map.size()) {
            return false;
        }
        for (java.util.Iterator i = map.iterator(); i.hasNext(); ) {
            object val__ = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(object)(i.next())).value;
            BFSEntry elem = castElem(val__);
            BFSEntry e2 = obj.tryGet(thiz.getKey(elem));
            if (e2 == null) {
                return false;
            } else if (!eqElem(elem, e2)) {
                return false;
            }
        }
        return true;
    }

    private static bool eqElem(BFSEntry o1, BFSEntry o2) {
        return o1 == null ? o2 == null : (o2 != null && o1.eq(o2));
    }

    public override bool Equals(System.Object obj) {
        return obj is BFSDict && eq((BFSDict)obj);
    }

    public virtual bool hasKey(System.String key) {
        return map.hasField(key);
    }

    private static BFSEntry castElem(object obj) {
        return (BFSEntry)obj;
    }

    public virtual BFSEntry tryGet(System.String key) {
        return (BFSEntry)map.get(key);
    }

    /// <summary>
    /// Copies the values into a new array of length map.size(), in the record's iteration order; an
    /// empty dictionary gives an empty array.
    /// </summary>
    public virtual BFSEntry[] getAll() {
        int len = map.size();
        if (len < 0) throw new java.lang.NegativeArraySizeException();
        BFSEntry[] ret_ = new BFSEntry[len];
        {
            int i_ = 0;
            for (java.util.Iterator i = map.iterator(); i.hasNext(); ) {
                object val__ = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(object)(i.next())).value;
                BFSEntry elem = castElem(val__);
                ret_[i_++] = elem;
            }
        }
        return ret_;
    }

    public virtual int size() {
        return map.size();
    }

    public virtual BFSDict put(BFSEntry elem) {
        BFSDict this_ = this;
        // Both the entry and its node must be non-null, because the node string is the key under
        // which the entry is stored.
        SchemaException.ensure(elem != null && this_.getKey(elem) != null);
        return new BFSDict(map.put(this_.getKey(elem), elem));
    }

    private System.String getKey(BFSEntry elem) {
        return elem.getNode();
    }

    /// <summary>
    /// The key must be non-null. The new dictionary wraps whatever ObjectRecord.removeKey returns.
    /// </summary>
    public virtual BFSDict remove(System.String key) {
        SchemaException.ensure(key != null);
        return new BFSDict(map.removeKey(key));
    }

    public readonly static BFSDict EMPTY = new BFSDict();

    /// <summary>
    /// Formats the entries in getAll order, for example "[{node=a}, {node=b}]". The separator test
    /// uses size(), which equals list.Length for the same record.
    /// </summary>
    public override System.String ToString() {
        BFSEntry[] list = getAll();
        java.lang.StringBuffer sb = new java.lang.StringBuffer();
        sb.append("[");
        for (int i = 0; i < list.Length; ++i) {
            sb.append((object)list[i]);
            if (i < size() - 1) {
                sb.append(", ");
            }
        }
        sb.append("]");
        return sb.ToString();
    }

    /// <summary>
    /// XORs the hash of every stored value, starting from 0 (hash is 0 inside this branch), so the
    /// order of entries does not matter: entries x and y give hash(x) ^ hash(y) either way. An
    /// empty dictionary yields 0, which is stored as TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int h = hash;
            for (java.util.Iterator i = map.iterator(); i.hasNext(); ) {
                object val__ = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(object)(i.next())).value;
                h = h ^ (val__ is System.String ? StringImpl.hashCode((System.String)(val__)) : ObjectImpl.hashCode(val__));
            }
            hash = h != 0 ? h : TYPE_HASH;
        }
        return hash;
    }

    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
