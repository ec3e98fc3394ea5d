/*
 * Stores an immutable link between two paragraph selection pointers, begin and end, plus the
 * LinkData it leads to, as a value type. create requires all three values to be non-null, and each
 * set method checks its argument and returns a fresh instance without touching this one. Equality
 * checks begin, end and data in order through their eq methods. The hash is built from the same
 * three fields and cached after the first call.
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
/// Immutable
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ParLink : ImmObject
{
    private const int TYPE_HASH = 870528027;
    /// <summary>
    /// Cached hash code; 0 means it has not been computed yet.
    /// </summary>
    private int hash;
    /// <summary>
    /// Together with end and data, this is non-null in every instance from create or a set method,
    /// which GetHashCode relies on.
    /// </summary>
    private readonly genrap.reportschema.document.RSSelParPtr begin;
    private readonly genrap.reportschema.document.RSSelParPtr end;
    private readonly LinkData data;
    /// <summary>
    /// Private, so every instance has passed the null checks in create or a set method.
    /// </summary>
    private ParLink(genrap.reportschema.document.RSSelParPtr begin, genrap.reportschema.document.RSSelParPtr end, LinkData data) 
    { 
        hash = 0;
        this.begin = begin;
        this.end = end;
        this.data = data;
    }
    
    public static ParLink create(genrap.reportschema.document.RSSelParPtr begin, genrap.reportschema.document.RSSelParPtr end, LinkData data) 
    {
        SchemaException.ensure(begin != null);
        SchemaException.ensure(end != null);
        SchemaException.ensure(data != null);
        return new ParLink(begin, end, data);
    }

    public virtual genrap.reportschema.document.RSSelParPtr getBegin() 
    { 
        return this.begin;
    }
    public virtual genrap.reportschema.document.RSSelParPtr getEnd() 
    { 
        return this.end;
    }
    public virtual LinkData getData() 
    { 
        return this.data;
    }
    public virtual ParLink setBegin(genrap.reportschema.document.RSSelParPtr begin) 
    { 
        SchemaException.ensure(begin != null);
        return new ParLink(begin, this.end, this.data);
    }
    public virtual ParLink setEnd(genrap.reportschema.document.RSSelParPtr end) 
    { 
        SchemaException.ensure(end != null);
        return new ParLink(this.begin, end, this.data);
    }
    public virtual ParLink setData(LinkData data) 
    { 
        SchemaException.ensure(data != null);
        return new ParLink(this.begin, this.end, data);
    }
    
    public override bool Equals(Object obj) 
    {
        return obj is ParLink && eq((ParLink)obj);
    }
    /// <summary>
    /// Returns false for null and true for the same instance; otherwise all three field comparisons
    /// have to agree, and evaluation stops at the first mismatch.
    /// </summary>
    public virtual bool eq(ParLink obj) 
    {
        if (obj == null) return false;
        if (this == obj) return true;
        return eqBegin(this, obj) && eqEnd(this, obj) && eqData(this, obj);
    }
    private static bool eqBegin(ParLink o1, ParLink o2) 
    {
        genrap.reportschema.document.RSSelParPtr f1 = o1.getBegin();
        genrap.reportschema.document.RSSelParPtr f2 = o2.getBegin();
        // Two nulls compare equal and null against non-null unequal; otherwise RSSelParPtr.eq
        // decides.
        return (f1 == null ? f2 == null : (f2 != null && f1.eq(f2)));
    }
    private static bool eqEnd(ParLink o1, ParLink o2) 
    {
        genrap.reportschema.document.RSSelParPtr f1 = o1.getEnd();
        genrap.reportschema.document.RSSelParPtr f2 = o2.getEnd();
        return (f1 == null ? f2 == null : (f2 != null && f1.eq(f2)));
    }
    private static bool eqData(ParLink o1, ParLink o2) 
    {
        LinkData f1 = o1.getData();
        LinkData f2 = o2.getData();
        return (f1 == null ? f2 == null : (f2 != null && f1.eq(f2)));
    }

    public override System.String ToString() 
    {
        java.lang.StringBuffer ret = new java.lang.StringBuffer();
        ret.append("{");
        ret.append("begin=");
        // Output reads {begin=..., end=..., data=...}, with each part given by that object's own
        // text.
        ret.append(getBegin());
        ret.append(", ");
        ret.append("end=");
        ret.append(getEnd());
        ret.append(", ");
        ret.append("data=");
        ret.append(getData());
        ret.append("}");
        return ret.ToString();
    }
    public override int GetHashCode() 
    {
        // Computed on first use; if the XOR of the field terms is 0, TYPE_HASH is stored instead
        // so the value stays cached.
        if (this.hash == 0)
        {
            int h = TYPE_HASH;
            // The begin and end offsets match those in GridLink, and the data offset matches
            // ElemsLink, GridLink and LinkData.
            h ^= (begin.GetHashCode() + -1611676327);
            h ^= (end.GetHashCode() + 1227374987);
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
        // Shallow copy: the copy shares begin, end, data and the cached hash.
        return base.MemberwiseClone();
    }
}
