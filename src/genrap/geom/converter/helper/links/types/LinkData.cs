/*
 * Pairs a link destination with the report content pointer that gives it context, as one immutable
 * value. ElemsLink, GridLink and ParLink each hold one as their data, and they compare and hash it
 * through the eq and GetHashCode defined here. create and both set methods require non-null values
 * and return new instances. The hash is computed once and cached.
 */
namespace genrap.geom.converter.helper.links.types;

using schema.runtime.err;
using schema.runtime.datatypes;
using ImmObject = schema.runtime.datatypes.ImmObject;
using SchemaException = schema.runtime.err.SchemaException;
using System;
using com.ms.vjsharp.cor;
using genrap.reportschema.selAndPtrs;
using genrap.reportschema.document;

/// <summary>
/// Immutable. Cel linku i kontekst
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class LinkData : ImmObject
{
    private const int TYPE_HASH = 1258351332;
    /// <summary>
    /// Cached hash; 0 means it has not been computed yet.
    /// </summary>
    private int hash;
    /// <summary>
    /// The destination itself; non-null once built through create or setData.
    /// </summary>
    private readonly genrap.reportschema.document.RSContentLinkDest data;
    /// <summary>
    /// The context the destination belongs to; non-null once built through create or setContextPtr.
    /// </summary>
    private readonly genrap.reportschema.selAndPtrs.RSReportContPtr contextPtr;
    private LinkData(genrap.reportschema.document.RSContentLinkDest data, genrap.reportschema.selAndPtrs.RSReportContPtr contextPtr) 
    { 
        hash = 0;
        this.data = data;
        this.contextPtr = contextPtr;
    }
    
    /// <summary>
    /// Both arguments are checked before construction, so a failed check leaves no partly built
    /// LinkData.
    /// </summary>
    public static LinkData create(genrap.reportschema.document.RSContentLinkDest data, genrap.reportschema.selAndPtrs.RSReportContPtr contextPtr) 
    {
        SchemaException.ensure(data != null);
        SchemaException.ensure(contextPtr != null);
        return new LinkData(data, contextPtr);
    }

    public virtual genrap.reportschema.document.RSContentLinkDest getData() 
    { 
        return this.data;
    }
    public virtual genrap.reportschema.selAndPtrs.RSReportContPtr getContextPtr() 
    { 
        return this.contextPtr;
    }
    /// <summary>
    /// Keeps contextPtr and returns a new instance; this one is unchanged.
    /// </summary>
    public virtual LinkData setData(genrap.reportschema.document.RSContentLinkDest data) 
    { 
        SchemaException.ensure(data != null);
        return new LinkData(data, this.contextPtr);
    }
    public virtual LinkData setContextPtr(genrap.reportschema.selAndPtrs.RSReportContPtr contextPtr) 
    { 
        SchemaException.ensure(contextPtr != null);
        return new LinkData(this.data, contextPtr);
    }
    
    public override bool Equals(Object obj) 
    {
        return obj is LinkData && eq((LinkData)obj);
    }
    public virtual bool eq(LinkData obj) 
    {
        if (obj == null) return false;
        if (this == obj) return true;
        // Both fields have to match by their own eq; a mismatch in data skips the context
        // comparison.
        return eqData(this, obj) && eqContextPtr(this, obj);
    }
    private static bool eqData(LinkData o1, LinkData o2) 
    {
        genrap.reportschema.document.RSContentLinkDest f1 = o1.getData();
        genrap.reportschema.document.RSContentLinkDest f2 = o2.getData();
        // Two nulls count as equal and null against non-null as unequal; otherwise
        // RSContentLinkDest.eq decides.
        return (f1 == null ? f2 == null : (f2 != null && f1.eq(f2)));
    }
    private static bool eqContextPtr(LinkData o1, LinkData o2) 
    {
        genrap.reportschema.selAndPtrs.RSReportContPtr f1 = o1.getContextPtr();
        genrap.reportschema.selAndPtrs.RSReportContPtr f2 = o2.getContextPtr();
        return (f1 == null ? f2 == null : (f2 != null && f1.eq(f2)));
    }

    public override System.String ToString() 
    {
        java.lang.StringBuffer ret = new java.lang.StringBuffer();
        ret.append("{");
        // Output reads {data=..., contextPtr=...}, with each part given by that object's own text.
        ret.append("data=");
        ret.append(getData());
        ret.append(", ");
        ret.append("contextPtr=");
        ret.append(getContextPtr());
        ret.append("}");
        return ret.ToString();
    }
    public override int GetHashCode() 
    {
        if (this.hash == 0)
        {
            int h = TYPE_HASH;
            // Both fields are dereferenced here, which works because construction requires them to
            // be non-null.
            h ^= (this.data.GetHashCode() + -606122758);
            h ^= (contextPtr.GetHashCode() + -1820683249);
            // A zero result is replaced by TYPE_HASH so that the cache check above does not treat
            // it as missing and compute it again.
            this.hash = h != 0 ? h : TYPE_HASH;
        }
        return hash;
    }
    
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual Object MemberwiseClone() 
    {
        // Shallow copy: the copy shares both fields and the cached hash.
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
