/*
 * Holds an immutable report description made of pageSize, margin, content, headers and
 * defHTabSize. create and each setter check their reference arguments with SchemaException.ensure
 * before calling the private constructor, so every instance has five non-null fields. A setter
 * never changes the receiver; it returns a new instance with one field replaced. eq compares the
 * fields in a fixed order through each field type's own eq. GetHashCode folds the same five fields
 * into a value that is computed on first use and then cached.
 */
namespace genrap.geom.converter.rtfimport.types
{

public class EVReportSchema
  : schema.runtime.datatypes.ImmObject
{
  private readonly genrap.reportschema.document.PageDim pageSize;
  private readonly genrap.reportschema.document.RSMargin margin;
  private readonly EVContent content;
  private readonly EVReportHeaders headers;
  private readonly genrap.reportschema.@base.Length defHTabSize;

  /// <summary>
  /// Stores its arguments without checking them. Only create and the setters call it, and each of
  /// them runs the null checks first.
  /// </summary>
  private EVReportSchema(
        genrap.reportschema.document.PageDim pageSize,
        genrap.reportschema.document.RSMargin margin,
        EVContent content,
        EVReportHeaders headers,
        genrap.reportschema.@base.Length defHTabSize
      )
  {
    this.pageSize = pageSize;
    this.margin = margin;
    this.content = content;
    this.headers = headers;
    this.defHTabSize = defHTabSize;
  }

  /// <summary>
  /// Rejects a null in any of the five arguments through SchemaException.ensure before building the
  /// object. This keeps GetHashCode safe, because it dereferences every field without a test.
  /// </summary>
  public static EVReportSchema create(
        genrap.reportschema.document.PageDim pageSize,
        genrap.reportschema.document.RSMargin margin,
        EVContent content,
        EVReportHeaders headers,
        genrap.reportschema.@base.Length defHTabSize
      )
  {
    schema.runtime.err.SchemaException.ensure(pageSize != null);
    schema.runtime.err.SchemaException.ensure(margin != null);
    schema.runtime.err.SchemaException.ensure(content != null);
    schema.runtime.err.SchemaException.ensure(headers != null);
    schema.runtime.err.SchemaException.ensure(defHTabSize != null);
    return new EVReportSchema(pageSize, margin, content, headers, defHTabSize);
  }

  public virtual genrap.reportschema.document.PageDim getPageSize() {
    return pageSize;
  }

  public virtual genrap.reportschema.document.RSMargin getMargin() {
    return margin;
  }

  public virtual EVContent getContent() {
    return content;
  }

  public virtual EVReportHeaders getHeaders() {
    return headers;
  }

  public virtual genrap.reportschema.@base.Length getDefHTabSize() {
    return defHTabSize;
  }

  /// <summary>
  /// Each setter follows the same pattern: check the new value for null, then copy the other four
  /// fields into a fresh instance. Callers must keep the returned object, since this one still
  /// holds the old value.
  /// </summary>
  public virtual EVReportSchema setPageSize(genrap.reportschema.document.PageDim pageSize) {
    schema.runtime.err.SchemaException.ensure(pageSize != null);
    return new EVReportSchema(pageSize, margin, content, headers, defHTabSize);
  }

  public virtual EVReportSchema setMargin(genrap.reportschema.document.RSMargin margin) {
    schema.runtime.err.SchemaException.ensure(margin != null);
    return new EVReportSchema(pageSize, margin, content, headers, defHTabSize);
  }

  public virtual EVReportSchema setContent(EVContent content) {
    schema.runtime.err.SchemaException.ensure(content != null);
    return new EVReportSchema(pageSize, margin, content, headers, defHTabSize);
  }

  public virtual EVReportSchema setHeaders(EVReportHeaders headers) {
    schema.runtime.err.SchemaException.ensure(headers != null);
    return new EVReportSchema(pageSize, margin, content, headers, defHTabSize);
  }

  public virtual EVReportSchema setDefHTabSize(genrap.reportschema.@base.Length defHTabSize) {
    schema.runtime.err.SchemaException.ensure(defHTabSize != null);
    return new EVReportSchema(pageSize, margin, content, headers, defHTabSize);
  }
  
  public override bool Equals(object obj) {
    return obj is EVReportSchema && this.eq((EVReportSchema)obj);
  }
  
  /// <summary>
  /// A null argument gives false and the same reference gives true. Otherwise the field comparisons
  /// short-circuit in the order pageSize, margin, content, headers, defHTabSize and stop at the
  /// first mismatch.
  /// </summary>
  public virtual bool eq(EVReportSchema obj) {
    if (obj == null)
      return false;
    
    if ((object)this == (object)obj)
      return true;
    
    return eqPageSize(this, obj) && eqMargin(this, obj) && eqContent(this, obj) && eqHeaders(this, obj) && eqDefHTabSize(this, obj);
  }
  
  /// <summary>
  /// Treats two nulls as equal and one null as unequal, then defers to the field type's eq. create
  /// forbids nulls, so for instances built here only the eq branch is reached.
  /// </summary>
  private static bool eqPageSize(EVReportSchema o1, EVReportSchema o2) {
    genrap.reportschema.document.PageDim f1 = o1.getPageSize(), f2 = o2.getPageSize();
    return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
  }
  
  private static bool eqMargin(EVReportSchema o1, EVReportSchema o2) {
    genrap.reportschema.document.RSMargin f1 = o1.getMargin(), f2 = o2.getMargin();
    return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
  }
  
  private static bool eqContent(EVReportSchema o1, EVReportSchema o2) {
    EVContent f1 = o1.getContent(), f2 = o2.getContent();
    return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
  }
  
  private static bool eqHeaders(EVReportSchema o1, EVReportSchema o2) {
    EVReportHeaders f1 = o1.getHeaders(), f2 = o2.getHeaders();
    return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
  }
  
  private static bool eqDefHTabSize(EVReportSchema o1, EVReportSchema o2) {
    genrap.reportschema.@base.Length f1 = o1.getDefHTabSize(), f2 = o2.getDefHTabSize();
    return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
  }
  
  /// <summary>
  /// Produces "{pageSize=..., margin=..., content=..., headers=..., defHTabSize=...}", with ", "
  /// between entries and nothing after the last one.
  /// </summary>
  public override string ToString() {
    java.lang.StringBuffer b = new java.lang.StringBuffer();
    
    b.append("{");
    b.append("pageSize=");
    b.append((object)this.getPageSize());
    b.append(", ");
    
    b.append("margin=");
    b.append((object)this.getMargin());
    b.append(", ");
    
    b.append("content=");
    b.append((object)this.getContent());
    b.append(", ");
    
    b.append("headers=");
    b.append((object)this.getHeaders());
    b.append(", ");
    
    b.append("defHTabSize=");
    b.append((object)this.getDefHTabSize());
    
    b.append("}");
    return b.ToString();
  }
  
  /// <summary>
  /// Zero means "not yet computed". The value is filled lazily by GetHashCode, which is why this
  /// field is not readonly.
  /// </summary>
  private int hash = 0;  
  private const int TYPE_HASH = 765041478;
  
  /// <summary>
  /// Starts from TYPE_HASH and XORs in each field's hash plus a fixed per-field offset. If the
  /// result comes out as 0, it is replaced by TYPE_HASH so the 0 sentinel never stays stuck and
  /// forces a recompute on every call.
  /// </summary>
  public override int GetHashCode() {
    if (hash == 0) {
      int h = TYPE_HASH;
      
      h ^= pageSize.GetHashCode() + -639955840;
      
      h ^= margin.GetHashCode() + 1889193726;
      
      h ^= content.GetHashCode() + -1452141271;
      
      h ^= headers.GetHashCode() + -1608363978;
      
      h ^= defHTabSize.GetHashCode() + -1115607165;
      
      hash = h != 0 ? h : TYPE_HASH;
    }
    
    return hash;
  }
  
  /// <summary>
  /// Calls ObjectImpl.clone on this before returning the shallow copy from the base
  /// MemberwiseClone. The copy also carries the cached hash, which stays valid because its fields
  /// are the same references.
  /// </summary>
  public new virtual object MemberwiseClone() {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }
}

}
