/*
 * Holds five on/off flags (header, page header, detail, page footer and footer) as an immutable
 * value. create and each setX build a new instance, so callers keep the returned object and the
 * receiver never changes. Equality compares all five flags through eq. The hash is computed on the
 * first request and then cached in the hash field.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using ocean.common;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.manip.intf.types
{
public class GridBackgroundStyleApplyingMask : ImmObject
{
    private const int TYPE_HASH = -1826698179;
    /// <summary>
    /// Cached hash code, where 0 means not yet computed; GetHashCode never stores 0, so this marker
    /// stays unambiguous.
    /// </summary>
    private int hash;
    private readonly bool header;
    private readonly bool pageHeader;
    private readonly bool detail;
    private readonly bool pageFooter;
    private readonly bool footer;
    private GridBackgroundStyleApplyingMask(bool header, bool pageHeader, 
            bool detail, bool pageFooter, bool footer)
    {
        hash = 0;
        this.header = header;
        this.pageHeader = pageHeader;
        this.detail = detail;
        this.pageFooter = pageFooter;
        this.footer = footer;
    }
    public static GridBackgroundStyleApplyingMask create(bool header, 
            bool pageHeader, bool detail, bool pageFooter, bool footer)
    {
        // Every check is on constant true, so create accepts all 32 combinations of the five bool
        // arguments.
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        return new GridBackgroundStyleApplyingMask(header, pageHeader, detail, 
                pageFooter, footer);
    }
    public virtual bool getHeader()
    {
        return header;
    }
    public virtual bool getPageHeader()
    {
        return pageHeader;
    }
    public virtual bool getDetail()
    {
        return detail;
    }
    public virtual bool getPageFooter()
    {
        return pageFooter;
    }
    public virtual bool getFooter()
    {
        return footer;
    }
    /// <summary>
    /// The parameter shadows the header field, so the copy takes the argument for header and the
    /// current field values for the other four flags; the same pattern holds for each setter below.
    /// </summary>
    public virtual GridBackgroundStyleApplyingMask setHeader(bool header)
    {
        SchemaException.ensure(true);
        return new GridBackgroundStyleApplyingMask(header, pageHeader, 
                detail, pageFooter, footer);
    }
    public virtual GridBackgroundStyleApplyingMask setPageHeader(bool pageHeader)
    {
        SchemaException.ensure(true);
        return new GridBackgroundStyleApplyingMask(header, pageHeader, 
                detail, pageFooter, footer);
    }
    public virtual GridBackgroundStyleApplyingMask setDetail(bool detail)
    {
        SchemaException.ensure(true);
        return new GridBackgroundStyleApplyingMask(header, pageHeader, 
                detail, pageFooter, footer);
    }
    public virtual GridBackgroundStyleApplyingMask setPageFooter(bool pageFooter)
    {
        SchemaException.ensure(true);
        return new GridBackgroundStyleApplyingMask(header, pageHeader, 
                detail, pageFooter, footer);
    }
    public virtual GridBackgroundStyleApplyingMask setFooter(bool footer)
    {
        SchemaException.ensure(true);
        return new GridBackgroundStyleApplyingMask(header, pageHeader, 
                detail, pageFooter, footer);
    }
    public override bool Equals(Object obj)
    {
        return obj is GridBackgroundStyleApplyingMask &&
                eq((GridBackgroundStyleApplyingMask)obj);
    }
    /// <summary>
    /// A null argument returns false and the same reference returns true before any field is read;
    /// the &amp;&amp; chain stops at the first flag that differs.
    /// </summary>
    public virtual bool eq(GridBackgroundStyleApplyingMask obj)
    {
        if (obj == null)
            return false;
        if ((Object)this == obj)
            return true;
        return eqHeader(this, obj) && eqPageHeader(this, obj) && 
                eqDetail(this, obj) && eqPageFooter(this, obj) && 
                eqFooter(this, obj);
    }
    private static bool eqHeader(GridBackgroundStyleApplyingMask o1, 
            GridBackgroundStyleApplyingMask o2)
    {
        bool v1 = o1.getHeader();
        bool v2 = o2.getHeader();
        return v1 == v2;
    }
    private static bool eqPageHeader(GridBackgroundStyleApplyingMask o1, 
            GridBackgroundStyleApplyingMask o2)
    {
        bool v1 = o1.getPageHeader();
        bool v2 = o2.getPageHeader();
        return v1 == v2;
    }
    private static bool eqDetail(GridBackgroundStyleApplyingMask o1, 
            GridBackgroundStyleApplyingMask o2)
    {
        bool v1 = o1.getDetail();
        bool v2 = o2.getDetail();
        return v1 == v2;
    }
    private static bool eqPageFooter(GridBackgroundStyleApplyingMask o1, 
            GridBackgroundStyleApplyingMask o2)
    {
        bool v1 = o1.getPageFooter();
        bool v2 = o2.getPageFooter();
        return v1 == v2;
    }
    private static bool eqFooter(GridBackgroundStyleApplyingMask o1, 
            GridBackgroundStyleApplyingMask o2)
    {
        bool v1 = o1.getFooter();
        bool v2 = o2.getFooter();
        return v1 == v2;
    }
    /// <summary>
    /// Output follows fixed field order, for example {header=true, pageHeader=false, detail=true,
    /// pageFooter=false, footer=false}.
    /// </summary>
    public override String ToString()
    {
        StringBuffer sb = new StringBuffer();
        sb.append("{");
        sb.append("header="); sb.append(getHeader());
        sb.append(", ");
        sb.append("pageHeader="); sb.append(getPageHeader());
        sb.append(", ");
        sb.append("detail="); sb.append(getDetail());
        sb.append(", ");
        sb.append("pageFooter="); sb.append(getPageFooter());
        sb.append(", ");
        sb.append("footer="); sb.append(getFooter());
        sb.append("}");
        return sb.ToString();
    }
    public override int GetHashCode()
    {
        // The fields are readonly, so the value computed on the first call stays valid for every
        // later call.
        if (hash == 0)
        {
            int temp = TYPE_HASH;
            // Each flag XORs in one of two different constants depending on its value, so flipping
            // any single flag changes the XOR result before the zero check below.
            temp ^= (header ? 1749232605 : -1749232606);
            temp ^= (pageHeader ? -1136596148 : 1136596147);
            temp ^= (detail ? 1635279265 : -1635279266);
            temp ^= (pageFooter ? -1184186790 : 1184186789);
            temp ^= (footer ? 1701641963 : -1701641964);
            // If the XOR comes out as 0, TYPE_HASH is stored instead, because storing 0 would make
            // the check above recompute on every call.
            hash = temp == 0 ? TYPE_HASH : temp;
        }
        return hash;
    }
    /// <summary>
    /// Hides Object.MemberwiseClone with a public virtual method; after ObjectImpl.clone(this) it
    /// returns a shallow field copy, which also carries over any cached hash.
    /// </summary>
    public new virtual Object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
