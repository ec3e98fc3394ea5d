/*
 * Keeps a string-keyed map of RSEntityParam values in an ObjectRecord, where put and remove return
 * a new RSEntityParams instead of changing this one. Reads cast the stored objects back to
 * RSEntityParam. Equality compares sizes and then looks up each key of this map in the other, and
 * the hash is computed once and cached. traverser and constructor hand the map to the schema
 * runtime through the nested Constr and ElemTraverser types.
 */
using System;
using genrap.fileformat.types.document;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;
namespace genrap.fileformat.types.document
{

public partial class RSEntityParams : ImmObject
{

    public static readonly RSEntityParams EMPTY = new RSEntityParams();

    private const int TYPE_HASH = -588310486;

    public static readonly Schema SCHEMA = new Schema(30032003, 020000);

    public const System.String TYPE_NAME = "RSEntityParams";

    private readonly ObjectRecord map;

    /// <summary>
    /// Cached hash; 0 means not yet computed.
    /// </summary>
    private int @hash;
    private RSEntityParams(ObjectRecord map) : base() {
        @hash = 0;
        this.map = map;
    }
    public RSEntityParams() : this(ObjectRecord.ZERO) {
    }
    public virtual bool eq(RSEntityParams obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        // With equal sizes, the loop only checks that each key of this map is present in obj with
        // an equal value.
        if (map.size() != obj.map.size()) {
            return false;
        }
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
            ObjectRecord.Entry entry = (ObjectRecord.Entry)iter.next();
            RSEntityParams.Entry objEntry = obj.tryGetEntry(entry.key);
            Boolean equals = objEntry != null;
            if (equals) {
                equals = eqElem(castElem(entry.value), objEntry.value);
            }

            if (!equals) {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Two nulls count as equal and a null against a non-null as unequal; otherwise
    /// RSEntityParam.eq decides.
    /// </summary>
    private static Boolean eqElem(RSEntityParam o1, RSEntityParam o2) {
        if (o1 == null) {
            return o2 == null;
        } else {
            if (o2 == null) {
                return false;
            } else {
                return o1.eq(o2);
            }
        }
    }

    public override Boolean Equals(System.Object obj) {
        return obj is RSEntityParams && eq((RSEntityParams)obj);
    }

    public virtual Boolean hasKey(System.String key) {
        return map.hasField(key);
    }

    private static RSEntityParam castElem(System.Object obj) {
        RSEntityParam result = (RSEntityParam)obj;
        return (RSEntityParam)result;
    }

    public virtual RSEntityParam tryGet(System.String key) {
        return (RSEntityParam)map.get(key);
    }

    public virtual RSEntityParams.Entry tryGetEntry(System.String key) {
        if (hasKey(key)) {
            // A missing key gives null, which eq uses to detect a key absent from the other map.
            return new RSEntityParams.Entry(key, castElem(map.get(key)));
        } else {
            return null;
        }
    }

    public virtual RSEntityParams.Entry[] getAll() {
        int size = map.size();
        if (size < 0) {
            throw new java.lang.NegativeArraySizeException();
        }
        RSEntityParams.Entry[] result = new RSEntityParams.Entry[size];
        int i = 0;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
            ObjectRecord.Entry entry = (ObjectRecord.Entry)iter.next();
            result[i++] = new RSEntityParams.Entry(entry.key, castElem(entry.value));
        }
        return result;
    }

    public virtual RSEntityParam[] getAllValues() {
        int size = map.size();
        if (size < 0) {
            throw new java.lang.NegativeArraySizeException();
        }
        RSEntityParam[] result = new RSEntityParam[size];
        int i = 0;
        java.util.Iterator iter = map.iterator();
        while (iter.hasNext()) {
            System.Object value = ((ObjectRecord.Entry)iter.next()).value;
            result[i++] = castElem(value);
        }
        return result;
    }

    public virtual RSEntityParams put(System.String key, RSEntityParam elem) {
        // A null key or value fails through SchemaException.ensure; the result is a new instance
        // with its own hash cache.
        SchemaException.ensure(elem != null && key != null);
        return new RSEntityParams(map.put(key, elem));
    }

    public virtual RSEntityParams remove(System.String key) {
        SchemaException.ensure(key != null);
        return new RSEntityParams(map.removeKey(key));
    }

    public virtual int size() {
        return map.size();
    }

    public override System.String ToString() {
        RSEntityParams.Entry[] all = getAll();
        System.Text.StringBuilder result = new System.Text.StringBuilder();
        result.Append("[");
        for (int i = 0; i < all.Length; i++) {
            result.Append(all[i].key + " = " + all[i].value);
            // size() - 1 skips the separator after the last entry, e.g. two entries give "[a = x,
            // b = y]".
            if (i < size() - 1) {
                result.Append(", ");
            }
        }
        result.Append("]");
        return result.ToString();
    }

    public override int GetHashCode() {
        if (@hash == 0) {
            int keysum = 1;
            java.util.Iterator iter = map.iterator();
            while (iter.hasNext()) {
                ObjectRecord.Entry entry = (ObjectRecord.Entry)iter.next();
                int keyHsh = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
                System.Object element = entry.value;
                int valueHash = !(element is System.String) ? element.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((System.String)element);
                // ^ binds tighter than |, so this is keysum ^= valueHash | ~keyHsh, and XOR makes
                // the sum independent of order. Example: keyHsh 0 and valueHash 5 give 5 | -1 =
                // -1, and 1 ^ -1 = -2.
                keysum ^= valueHash | keyHsh ^ -1;
            }
            // A sum of 0 becomes TYPE_HASH so the cache never holds the 0 that means not computed.
            @hash = keysum != 0 ? keysum : TYPE_HASH;
        }
        return @hash;
    }

    public virtual SchemaTraverser traverser() {
        return new SchemaTraverser(new RSEntityParams.ElemTraverser(this));
    }

    public static RSEntityParams.Constr constructor() {
        return new RSEntityParams.Constr();
    }
}
}
