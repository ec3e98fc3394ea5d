/*
 * Bundles four page-layout settings of a report into an immutable value: page size, margin,
 * headers and a default tab size, all required to be non-null. create and each set method check
 * the incoming value with SchemaException.ensure. A setter never changes the object; it returns a
 * new one with that field replaced and the other three carried over. Equality walks the fields
 * through each type's own eq method. The hash combines the four field hashes once and caches the
 * result.
 */
using genrap.odl.intf.types.query;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.reportschema.clipboard {
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ReportProperties : ImmObject {
    /// <summary>
    /// Starting value for the hash, and the substitute used when the mixed result comes out as
    /// zero.
    /// </summary>
    private const int TYPE_HASH = 343806375;
    /// <summary>
    /// Cached hash; it stays zero until GetHashCode first runs.
    /// </summary>
    private int hash;
    private readonly genrap.reportschema.document.PageDim pageSize;
    private readonly genrap.reportschema.document.RSMargin margin;
    private readonly genrap.reportschema.document.RSReportHeaders headers;
    private readonly genrap.reportschema.@base.Length defHTabSize;
    /// <summary>
    /// Private and unchecked; only create and the setters call it, after they have verified their
    /// input.
    /// </summary>
    private ReportProperties(genrap.reportschema.document.PageDim pageSize, genrap.reportschema.document.RSMargin margin, genrap.reportschema.document.RSReportHeaders headers, genrap.reportschema.@base.Length defHTabSize) {
      hash = 0;
      this.pageSize = pageSize;
      this.margin = margin;
      this.headers = headers;
      this.defHTabSize = defHTabSize;
    }
    /// <summary>
    /// Each argument is checked in turn, so a null anywhere throws before an instance exists.
    /// </summary>
    public static ReportProperties create(genrap.reportschema.document.PageDim pageSize, genrap.reportschema.document.RSMargin margin, genrap.reportschema.document.RSReportHeaders headers, genrap.reportschema.@base.Length defHTabSize) {
      int a;
      if ((pageSize==null)) {
        a = 0;
      }
      else {
        a = 1;
      }
      SchemaException.ensure(a!=0);
      int b;
      if ((margin==null)) {
        b = 0;
      }
      else {
        b = 1;
      }
      SchemaException.ensure(b!=0);
      int c;
      if ((headers==null)) {
        c = 0;
      }
      else {
        c = 1;
      }
      SchemaException.ensure(c!=0);
      int g;
      if ((defHTabSize==null)) {
        g = 0;
      }
      else {
        g = 1;
      }
      SchemaException.ensure(g!=0);
      return new ReportProperties(pageSize, margin, headers, defHTabSize);
    }
    public virtual genrap.reportschema.document.PageDim getPageSize() {
      return pageSize;
    }
    public virtual genrap.reportschema.document.RSMargin getMargin() {
      return margin;
    }
    public virtual genrap.reportschema.document.RSReportHeaders getHeaders() {
      return headers;
    }
    public virtual genrap.reportschema.@base.Length getDefHTabSize() {
      return defHTabSize;
    }
    /// <summary>
    /// The parameter shadows the field, so the new page size takes its slot while margin, headers
    /// and defHTabSize are copied from this instance.
    /// </summary>
    public virtual ReportProperties setPageSize(genrap.reportschema.document.PageDim pageSize) {
      int a;
      if ((pageSize==null)) {
        a = 0;
      }
      else {
        a = 1;
      }
      SchemaException.ensure(a!=0);
      return new ReportProperties(pageSize, margin, headers, defHTabSize);
    }
    /// <summary>
    /// Copy with a new margin, using the same null check and shadowing pattern as setPageSize.
    /// </summary>
    public virtual ReportProperties setMargin(genrap.reportschema.document.RSMargin margin) {
      int a;
      if ((margin==null)) {
        a = 0;
      }
      else {
        a = 1;
      }
      SchemaException.ensure(a!=0);
      return new ReportProperties(pageSize, margin, headers, defHTabSize);
    }
    /// <summary>
    /// Copy with new headers; a null argument throws and leaves this instance untouched.
    /// </summary>
    public virtual ReportProperties setHeaders(genrap.reportschema.document.RSReportHeaders headers) {
      int a;
      if ((headers==null)) {
        a = 0;
      }
      else {
        a = 1;
      }
      SchemaException.ensure(a!=0);
      return new ReportProperties(pageSize, margin, headers, defHTabSize);
    }
    /// <summary>
    /// Copy with a new default tab size; the other three settings come from this instance.
    /// </summary>
    public virtual ReportProperties setDefHTabSize(genrap.reportschema.@base.Length defHTabSize) {
      int a;
      if ((defHTabSize==null)) {
        a = 0;
      }
      else {
        a = 1;
      }
      SchemaException.ensure(a!=0);
      return new ReportProperties(pageSize, margin, headers, defHTabSize);
    }
    public override bool Equals(object obj) {
      int a;
      if (!((obj is ReportProperties))||!eq(((ReportProperties)obj))) {
        a = 0;
      }
      else {
        a = 1;
      }
      return a!=0;
    }
    /// <summary>
    /// Short-circuits on the first differing field, checking page size, margin, headers and tab
    /// size in that order.
    /// </summary>
    public virtual bool eq(ReportProperties obj) {
      if ((obj==null)) {
        return false;
      }
      if ((this==obj)) {
        return true;
      }
      int a;
      if (!(eqPageSize(this, obj)&&eqMargin(this, obj)&&eqHeaders(this, obj)&&eqDefHTabSize(this, obj))) {
        a = 0;
      }
      else {
        a = 1;
      }
      return a!=0;
    }
    /// <summary>
    /// Null-aware comparison: two nulls match, a single null does not, and otherwise PageDim.eq
    /// decides. The three helpers below repeat this rule for their own fields.
    /// </summary>
    private static bool eqPageSize(ReportProperties o1, ReportProperties o2) {
      genrap.reportschema.document.PageDim a=o1.getPageSize();
      genrap.reportschema.document.PageDim b=o2.getPageSize();
      int c;
      if ((a==null)) {
        if ((b!=null)) {
          c = 0;
        }
        else {
          c = 1;
        }
      }
      else if ((b==null)||!a.eq(b)) {
        c = 0;
      }
      else {
        c = 1;
      }
      return c!=0;
    }
    private static bool eqMargin(ReportProperties o1, ReportProperties o2) {
      genrap.reportschema.document.RSMargin a=o1.getMargin();
      genrap.reportschema.document.RSMargin b=o2.getMargin();
      int c;
      if ((a==null)) {
        if ((b!=null)) {
          c = 0;
        }
        else {
          c = 1;
        }
      }
      else if ((b==null)||!a.eq(b)) {
        c = 0;
      }
      else {
        c = 1;
      }
      return c!=0;
    }
    private static bool eqHeaders(ReportProperties o1, ReportProperties o2) {
      genrap.reportschema.document.RSReportHeaders a=o1.getHeaders();
      genrap.reportschema.document.RSReportHeaders b=o2.getHeaders();
      int c;
      if ((a==null)) {
        if ((b!=null)) {
          c = 0;
        }
        else {
          c = 1;
        }
      }
      else if ((b==null)||!a.eq(b)) {
        c = 0;
      }
      else {
        c = 1;
      }
      return c!=0;
    }
    private static bool eqDefHTabSize(ReportProperties o1, ReportProperties o2) {
      genrap.reportschema.@base.Length a=o1.getDefHTabSize();
      genrap.reportschema.@base.Length b=o2.getDefHTabSize();
      int c;
      if ((a==null)) {
        if ((b!=null)) {
          c = 0;
        }
        else {
          c = 1;
        }
      }
      else if ((b==null)||!a.eq(b)) {
        c = 0;
      }
      else {
        c = 1;
      }
      return c!=0;
    }
    /// <summary>
    /// Produces {pageSize=..., margin=..., headers=..., defHTabSize=...}, filling in each field's
    /// own ToString.
    /// </summary>
    public override string ToString() {
      StringBuffer a=new StringBuffer();
      a.append("{");
      a.append("pageSize=");
      a.append(((object)getPageSize()));
      a.append(", ");
      a.append("margin=");
      a.append(((object)getMargin()));
      a.append(", ");
      a.append("headers=");
      a.append(((object)getHeaders()));
      a.append(", ");
      a.append("defHTabSize=");
      a.append(((object)getDefHTabSize()));
      a.append("}");
      return a.ToString();
    }
    /// <summary>
    /// XORs TYPE_HASH with each field's GetHashCode plus a fixed per-field offset, so equal hashes
    /// in different slots contribute different terms. It calls GetHashCode on each field directly,
    /// relying on create having rejected nulls. A zero outcome is replaced by TYPE_HASH before
    /// caching.
    /// </summary>
    public override int GetHashCode() {
      if ((hash==0)) {
        int a=TYPE_HASH;
        a = a^(pageSize.GetHashCode()+-639955840);
        a = a^(margin.GetHashCode()+1889193726);
        a = a^(headers.GetHashCode()+-1608363978);
        a = a^(defHTabSize.GetHashCode()+-1115607165);
        hash = ((a!=0) ? a : TYPE_HASH);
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
