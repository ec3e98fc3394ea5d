/*
 * Stores an immutable range of two element indices together with the LinkData it leads to, and
 * gives that range value semantics. create is the checked way to build one. Each set method
 * returns a fresh instance with one field replaced, so an instance that has been handed out never
 * changes. Equality compares both indices and then the LinkData through its eq. GetHashCode mixes
 * the same three fields and caches the result in hash.
 */
namespace genrap.geom.converter.helper.links.types;

using schema.runtime.err;
using schema.runtime.datatypes;
using ImmObject = schema.runtime.datatypes.ImmObject;
using SchemaException = schema.runtime.err.SchemaException;
using System;
using com.ms.vjsharp.cor;
using genrap.reportschema.document;

/// <summary>
/// Immutable. Opisuje zakres elementów (firstElemIx, lastElemIx) powiązany z danymi linku.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ElemsLink : ImmObject
{
    private const int TYPE_HASH = 1757358270;
    /// <summary>
    /// Cached hash code, where 0 means it has not been computed yet; for this reason GetHashCode
    /// never stores 0.
    /// </summary>
    private int hash;
    private readonly int firstElemIx;
    private readonly int lastElemIx;
    /// <summary>
    /// Non-null in every instance built through create or setData, which GetHashCode relies on.
    /// </summary>
    private readonly LinkData data;
    /// <summary>
    /// Private, so instances come only from create and the set methods; hash starts at 0 so the
    /// first GetHashCode call computes it.
    /// </summary>
    private ElemsLink(int firstElemIx, int lastElemIx, LinkData data) 
    { 
        hash = 0;
        this.firstElemIx = firstElemIx;
        this.lastElemIx = lastElemIx;
        this.data = data;
    }
    
    /// <summary>
    /// Only data has to be non-null; both indices are stored as given, and nothing here relates the
    /// first index to the last.
    /// </summary>
    public static ElemsLink create(int firstElemIx, int lastElemIx, LinkData data) 
    {
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(data != null);
        return new ElemsLink(firstElemIx, lastElemIx, data);
    }

    public virtual int getFirstElemIx() 
    { 
        return this.firstElemIx;
    }
    public virtual int getLastElemIx() 
    { 
        return this.lastElemIx;
    }
    public virtual LinkData getData() 
    { 
        return this.data;
    }
    /// <summary>
    /// The new instance starts with hash 0, so its hash is computed afresh rather than carried over
    /// from this one.
    /// </summary>
    public virtual ElemsLink setFirstElemIx(int firstElemIx) 
    { 
        SchemaException.ensure(true);
        return new ElemsLink(firstElemIx, this.lastElemIx, this.data);
    }
    public virtual ElemsLink setLastElemIx(int lastElemIx) 
    { 
        SchemaException.ensure(true);
        return new ElemsLink(this.firstElemIx, lastElemIx, this.data);
    }
    public virtual ElemsLink setData(LinkData data) 
    { 
        SchemaException.ensure(data != null);
        return new ElemsLink(this.firstElemIx, this.lastElemIx, data);
    }
    
    public override bool Equals(Object obj) 
    {
        // The is test gives false for null or any other type before eq runs.
        return obj is ElemsLink && eq((ElemsLink)obj);
    }
    public virtual bool eq(ElemsLink obj) 
    {
        if (obj == null) return false;
        if (this == obj) return true;
        return eqFirstElemIx(this, obj) && eqLastElemIx(this, obj) && eqData(this, obj);
    }
    private static bool eqFirstElemIx(ElemsLink o1, ElemsLink o2) 
    {
        int f1 = o1.getFirstElemIx();
        int f2 = o2.getFirstElemIx();
        return (f1 == f2);
    }
    private static bool eqLastElemIx(ElemsLink o1, ElemsLink o2) 
    {
        int f1 = o1.getLastElemIx();
        int f2 = o2.getLastElemIx();
        return (f1 == f2);
    }
    private static bool eqData(ElemsLink o1, ElemsLink o2) 
    {
        LinkData f1 = o1.getData();
        LinkData f2 = o2.getData();
        // Two nulls count as equal and null against non-null as unequal; otherwise LinkData.eq
        // decides.
        return (f1 == null ? f2 == null : (f2 != null && f1.eq(f2)));
    }

    public override System.String ToString() 
    {
        // For indices 2 and 5 this yields {firstElemIx=2, lastElemIx=5, data=...}, where the data
        // part is LinkData's own ToString.
        java.lang.StringBuffer ret = new java.lang.StringBuffer();
        ret.append("{");
        ret.append("firstElemIx=");
        ret.append(getFirstElemIx());
        ret.append(", ");
        ret.append("lastElemIx=");
        ret.append(getLastElemIx());
        ret.append(", ");
        ret.append("data=");
        ret.append(getData());
        ret.append("}");
        return ret.ToString();
    }
    public override int GetHashCode() 
    {
        // Computed on first use; if the XOR of the field terms comes out as 0, TYPE_HASH is stored
        // instead, so this check does not recompute on every call.
        if (this.hash == 0)
        {
            int h = TYPE_HASH;
            h ^= (firstElemIx + -1945309026);
            h ^= (lastElemIx + -563297116);
            h ^= (this.data.GetHashCode() + -606122758);
            this.hash = h != 0 ? h : TYPE_HASH;
        }
        return hash;
    }
    
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual Object MemberwiseClone() 
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        // Shallow copy, so the copy shares the same LinkData and cached hash.
        return base.MemberwiseClone();
    }
}
