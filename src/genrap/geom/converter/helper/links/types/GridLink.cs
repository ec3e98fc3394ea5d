/*
 * Stores an immutable link between two grid selection pointers, begin and end, together with the
 * LinkData it leads to, and gives it value semantics. create is the checked way to build one and
 * requires all three values to be non-null. Each set method checks its single argument and returns
 * a fresh instance, so existing instances never change. Equality compares begin, end and data in
 * that order through each type's eq. GetHashCode mixes the same fields and caches the result.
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
public class GridLink : ImmObject
{
    private const int TYPE_HASH = 382468224;
    /// <summary>
    /// Cached hash code; 0 means it has not been computed yet.
    /// </summary>
    private int hash;
    /// <summary>
    /// Together with end and data, this is non-null in every instance built by create or a set
    /// method, and GetHashCode depends on that.
    /// </summary>
    private readonly genrap.reportschema.document.RSGridSelPtr begin;
    private readonly genrap.reportschema.document.RSGridSelPtr end;
    private readonly LinkData data;
    /// <summary>
    /// Private, so every instance passes the null checks in create or a set method.
    /// </summary>
    private GridLink(genrap.reportschema.document.RSGridSelPtr begin, genrap.reportschema.document.RSGridSelPtr end, LinkData data) 
    { 
        hash = 0;
        this.begin = begin;
        this.end = end;
        this.data = data;
    }
    
    public static GridLink create(genrap.reportschema.document.RSGridSelPtr begin, genrap.reportschema.document.RSGridSelPtr end, LinkData data) 
    {
        SchemaException.ensure(begin != null);
        SchemaException.ensure(end != null);
        SchemaException.ensure(data != null);
        return new GridLink(begin, end, data);
    }

    public virtual genrap.reportschema.document.RSGridSelPtr getBegin() 
    { 
        return this.begin;
    }
    public virtual genrap.reportschema.document.RSGridSelPtr getEnd() 
    { 
        return this.end;
    }
    public virtual LinkData getData() 
    { 
        return this.data;
    }
    public virtual GridLink setBegin(genrap.reportschema.document.RSGridSelPtr begin) 
    { 
        SchemaException.ensure(begin != null);
        return new GridLink(begin, this.end, this.data);
    }
    public virtual GridLink setEnd(genrap.reportschema.document.RSGridSelPtr end) 
    { 
        SchemaException.ensure(end != null);
        return new GridLink(this.begin, end, this.data);
    }
    public virtual GridLink setData(LinkData data) 
    { 
        SchemaException.ensure(data != null);
        return new GridLink(this.begin, this.end, data);
    }
    
    public override bool Equals(Object obj) 
    {
        return obj is GridLink && eq((GridLink)obj);
    }
    /// <summary>
    /// Returns false for null and true for the same instance; otherwise it returns true only when
    /// all three field comparisons agree, stopping at the first one that fails.
    /// </summary>
    public virtual bool eq(GridLink obj) 
    {
        if (obj == null) return false;
        if (this == obj) return true;
        return eqBegin(this, obj) && eqEnd(this, obj) && eqData(this, obj);
    }
    private static bool eqBegin(GridLink o1, GridLink o2) 
    {
        genrap.reportschema.document.RSGridSelPtr f1 = o1.getBegin();
        genrap.reportschema.document.RSGridSelPtr f2 = o2.getBegin();
        // Two nulls compare equal and null against non-null unequal; otherwise RSGridSelPtr.eq
        // decides.
        return (f1 == null ? f2 == null : (f2 != null && f1.eq(f2)));
    }
    private static bool eqEnd(GridLink o1, GridLink o2) 
    {
        genrap.reportschema.document.RSGridSelPtr f1 = o1.getEnd();
        genrap.reportschema.document.RSGridSelPtr f2 = o2.getEnd();
        return (f1 == null ? f2 == null : (f2 != null && f1.eq(f2)));
    }
    private static bool eqData(GridLink o1, GridLink o2) 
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
        // Computed on first use; a zero XOR result is swapped for TYPE_HASH so the value stays
        // cached and later calls skip this block.
        if (this.hash == 0)
        {
            int h = TYPE_HASH;
            h ^= (begin.GetHashCode() + -1611676327);
            h ^= (end.GetHashCode() + 1227374987);
            // The data term uses the same offset as in ElemsLink and ParLink, so equal LinkData
            // contributes the same term in all three.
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
