/*
 * Acts as the entry point of the report node tree: it pairs a report schema with a data context
 * and hands out content nodes for the main body and for each header or footer kind. Every content
 * node it builds has a null parent. Each also has a report content pointer whose prefix names the
 * region and whose content path starts empty, so later edges are appended from that root. Header
 * and footer lookups funnel through tryGetHF, which picks the schema's normal, first-page or
 * last-page header-footer pair. tryCreateHF then picks the header or the footer half of that pair.
 */
#pragma warning disable 1591
namespace genrap.geom.rdom.impl
{


[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/geom/rdom/intf/RDOM+ReportRoot;")]
public class ReportRootImpl : genrap.geom.rdom.intf.RDOM.ReportRoot {
    
    private readonly genrap.reportschema.document.ReportSchema rs;
    
    private readonly genrap.geom.data.DataContext data;
    
    public ReportRootImpl(genrap.reportschema.document.ReportSchema rs, genrap.geom.data.DataContext data) {
        this.rs = rs;
        this.data = data;
    }
    
    public virtual genrap.reportschema.document.ReportSchema getRS() {
        return rs;
    }
    
    /// <summary>
    /// A new content node is built on every call, rooted at the main-content region with an empty
    /// path.
    /// </summary>
    public virtual genrap.geom.rdom.intf.RDOM.ContentNode getContent() {
        genrap.geom.rdom.intf.RDOM.ContentNode a;
        ReportRootImpl b = this;
        a = (new ContentNodeImpl(null, b.getStartContPtr(genrap.reportschema.selAndPtrs.ReportElemPtr.createMainContent()), rs.getContent(), this.data));
        return a;
    }
    
    private genrap.reportschema.selAndPtrs.RSReportContPtr getStartContPtr(genrap.reportschema.selAndPtrs.ReportElemPtr kind) {
        return genrap.reportschema.selAndPtrs.RSReportContPtr.create(kind, genrap.reportschema.selAndPtrs.RSContentPtr.EMPTY);
    }
    
    /// <summary>
    /// Normal headers are reported present without checking the schema. First-page and last-page
    /// ones exist only when the schema holds that optional pair, and any other kind raises an
    /// error.
    /// </summary>
    public virtual bool hasHeaders(genrap.reportschema.selAndPtrs.HeadersPtr headersKind) {
        genrap.reportschema.document.RSReportHeaders a = rs.getHeaders();
        bool b;
        if (headersKind.isNormal()) {
            b = true;
        }
        else {
            if (headersKind.isFirstPage()) {
                int c;
                if ((a.tryGetFirst() == null)) {
                    c = 0;
                }
                else {
                    c = 1;
                }
                b = (c != 0);
            }
            else {
                if (headersKind.isLastPage()) {
                    int d;
                    if ((a.tryGetLast() == null)) {
                        d = 0;
                    }
                    else {
                        d = 1;
                    }
                    b = (d != 0);
                }
                else {
                    throw ocean.common.Err.errM(((object)(headersKind)));
                }
            }
        }
        return b;
    }
    
    /// <summary>
    /// Returns null when the schema has no pair for that kind, which can only happen for the
    /// first-page and last-page kinds.
    /// </summary>
    public virtual genrap.geom.rdom.intf.RDOM.ContentNode tryGetHeader(genrap.reportschema.selAndPtrs.HeadersPtr headersKind) {
        genrap.geom.rdom.intf.RDOM.ContentNode a;
        ReportRootImpl b = this;
        a = (b.tryGetHF(headersKind, true));
        return a;
    }
    
    public virtual genrap.geom.rdom.intf.RDOM.ContentNode tryGetFooter(genrap.reportschema.selAndPtrs.HeadersPtr headersKind) {
        genrap.geom.rdom.intf.RDOM.ContentNode a;
        ReportRootImpl b = this;
        a = (b.tryGetHF(headersKind, false));
        return a;
    }
    
    private genrap.geom.rdom.intf.RDOM.ContentNode tryGetHF(genrap.reportschema.selAndPtrs.HeadersPtr headersKind, bool headerWanted) {
        genrap.geom.rdom.intf.RDOM.ContentNode a;
        ReportRootImpl d = this;
        genrap.reportschema.document.RSReportHeaders b = rs.getHeaders();
        if (headersKind.isNormal()) {
            int c;
            // A normal kind carries an index that must be zero or more; a negative one fails the
            // ensure check before the schema is read.
            if ((headersKind.asNormal() < 0)) {
                c = 0;
            }
            else {
                c = 1;
            }
            genrap.geom.common.GeomErr.ensure((c != 0));
            a = d.tryCreateHF(b.getNormal(), headerWanted, headersKind);
        }
        else {
            if (headersKind.isFirstPage()) {
                a = d.tryCreateHF(b.tryGetFirst(), headerWanted, headersKind);
            }
            else {
                if (headersKind.isLastPage()) {
                    a = d.tryCreateHF(b.tryGetLast(), headerWanted, headersKind);
                }
                else {
                    throw ocean.common.Err.errM(((object)(headersKind)));
                }
            }
        }
        return a;
    }
    
    /// <summary>
    /// A null pair yields null. Otherwise the half chosen by headerWanted is wrapped, and the
    /// region in the pointer records both header-or-footer and the kind. A first-page header and a
    /// first-page footer therefore get different pointers.
    /// </summary>
    private genrap.geom.rdom.intf.RDOM.ContentNode tryCreateHF(genrap.reportschema.document.HeaderFooter hfOrNull, bool headerWanted, genrap.reportschema.selAndPtrs.HeadersPtr headersKind) {
        genrap.geom.rdom.intf.RDOM.ContentNode a;
        ReportRootImpl d = this;
        genrap.reportschema.document.RSContent contentOrNull;
        genrap.reportschema.selAndPtrs.ReportElemPtr toAdd;
        if ((hfOrNull == null)) {
            a = null;
        }
        else {
            if (headerWanted) {
                contentOrNull = hfOrNull.getHeader();
                toAdd = genrap.reportschema.selAndPtrs.ReportElemPtr.createHeader(headersKind);
            }
            else {
                contentOrNull = hfOrNull.getFooter();
                toAdd = genrap.reportschema.selAndPtrs.ReportElemPtr.createFooter(headersKind);
            }
            a = (new ContentNodeImpl(null, d.getStartContPtr(toAdd), contentOrNull, this.data));
        }
        return a;
    }
    
    /// <summary>
    /// The root returns itself, so callers holding any root reference reach the same schema and
    /// data context.
    /// </summary>
    public virtual genrap.geom.rdom.intf.RDOM.ReportRoot getRoot() {
        return this;
    }
    
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
        return base.MemberwiseClone();
    }
    
    [com.ms.vjsharp.cor.JavaFlags(4227073)]
    public override string ToString() {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(((object)(this)));
    }
}
}
#pragma warning restore 1591
