/*
 * Describes one selected field as an immutable record of four required parts: the attribute or
 * expression it shows, a ScalarLinkPath, a name string and an ExprFormat. create validates all
 * four with SchemaException.ensure. Each set method checks its argument the same way and returns a
 * fresh instance with that one part replaced. eq compares part by part, using eq on the typed
 * parts and StringImpl.equals on the name. The hash mixes the four part hashes and is cached after
 * the first call.
 */
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.reportschema.clipboard {
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SelectedEntityField : ImmObject {
    /// <summary>
    /// Seed of the hash, and the value used when the mix comes out as zero.
    /// </summary>
    private const int TYPE_HASH = 601563420;
    private int hash;
    /// <summary>
    /// A SelectedAttrOrExpr, so this part holds either an attribute or an expression.
    /// </summary>
    private readonly SelectedAttrOrExpr attrOrExpr;
    private readonly genrap.odl.intf.types.query.ScalarLinkPath linkPath;
    private readonly string name;
    private readonly genrap.reportschema.document.ExprFormat format;
    /// <summary>
    /// Assigns without checks; create and the setters are its only callers, and they validate
    /// first.
    /// </summary>
    private SelectedEntityField(SelectedAttrOrExpr attrOrExpr, genrap.odl.intf.types.query.ScalarLinkPath linkPath, string name, genrap.reportschema.document.ExprFormat format) {
      hash = 0;
      this.attrOrExpr = attrOrExpr;
      this.linkPath = linkPath;
      this.name = name;
      this.format = format;
    }
    /// <summary>
    /// Rejects a null in any of the four arguments, checked in declaration order, before building
    /// the instance.
    /// </summary>
    public static SelectedEntityField create(SelectedAttrOrExpr attrOrExpr, genrap.odl.intf.types.query.ScalarLinkPath linkPath, string name, genrap.reportschema.document.ExprFormat format) {
      int a;
      if ((attrOrExpr==null)) {
        a = 0;
      }
      else {
        a = 1;
      }
      SchemaException.ensure(a!=0);
      int b;
      if ((linkPath==null)) {
        b = 0;
      }
      else {
        b = 1;
      }
      SchemaException.ensure(b!=0);
      int c;
      if ((name==null)) {
        c = 0;
      }
      else {
        c = 1;
      }
      SchemaException.ensure(c!=0);
      int g;
      if ((format==null)) {
        g = 0;
      }
      else {
        g = 1;
      }
      SchemaException.ensure(g!=0);
      return new SelectedEntityField(attrOrExpr, linkPath, name, format);
    }
    public virtual SelectedAttrOrExpr getAttrOrExpr() {
      return attrOrExpr;
    }
    public virtual genrap.odl.intf.types.query.ScalarLinkPath getLinkPath() {
      return linkPath;
    }
    public virtual string getName() {
      return name;
    }
    public virtual genrap.reportschema.document.ExprFormat getFormat() {
      return format;
    }
    /// <summary>
    /// The parameter shadows the field, so the new value lands in its slot and the other three are
    /// copied from this instance. The remaining setters follow the same pattern.
    /// </summary>
    public virtual SelectedEntityField setAttrOrExpr(SelectedAttrOrExpr attrOrExpr) {
      int a;
      if ((attrOrExpr==null)) {
        a = 0;
      }
      else {
        a = 1;
      }
      SchemaException.ensure(a!=0);
      return new SelectedEntityField(attrOrExpr, linkPath, name, format);
    }
    public virtual SelectedEntityField setLinkPath(genrap.odl.intf.types.query.ScalarLinkPath linkPath) {
      int a;
      if ((linkPath==null)) {
        a = 0;
      }
      else {
        a = 1;
      }
      SchemaException.ensure(a!=0);
      return new SelectedEntityField(attrOrExpr, linkPath, name, format);
    }
    public virtual SelectedEntityField setName(string name) {
      int a;
      if ((name==null)) {
        a = 0;
      }
      else {
        a = 1;
      }
      SchemaException.ensure(a!=0);
      return new SelectedEntityField(attrOrExpr, linkPath, name, format);
    }
    public virtual SelectedEntityField setFormat(genrap.reportschema.document.ExprFormat format) {
      int a;
      if ((format==null)) {
        a = 0;
      }
      else {
        a = 1;
      }
      SchemaException.ensure(a!=0);
      return new SelectedEntityField(attrOrExpr, linkPath, name, format);
    }
    public override bool Equals(object obj) {
      int a;
      if (!((obj is SelectedEntityField))||!eq(((SelectedEntityField)obj))) {
        a = 0;
      }
      else {
        a = 1;
      }
      return a!=0;
    }
    /// <summary>
    /// Stops at the first part that differs, checking attrOrExpr, linkPath, name and format in that
    /// order.
    /// </summary>
    public virtual bool eq(SelectedEntityField obj) {
      if (obj==null) {
        return false;
      }
      if (this==obj) {
        return true;
      }
      int a;
      if (!(eqAttrOrExpr(this, obj)&&eqLinkPath(this, obj)&&eqName(this, obj)&&eqFormat(this, obj))) {
        a = 0;
      }
      else {
        a = 1;
      }
      return a!=0;
    }
    /// <summary>
    /// Two nulls count as equal and a single null as unequal; otherwise SelectedAttrOrExpr.eq
    /// decides. The helpers below apply the same rule to their own parts.
    /// </summary>
    private static bool eqAttrOrExpr(SelectedEntityField o1, SelectedEntityField o2) {
      SelectedAttrOrExpr a=o1.getAttrOrExpr();
      SelectedAttrOrExpr b=o2.getAttrOrExpr();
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
    private static bool eqLinkPath(SelectedEntityField o1, SelectedEntityField o2) {
      genrap.odl.intf.types.query.ScalarLinkPath a=o1.getLinkPath();
      genrap.odl.intf.types.query.ScalarLinkPath b=o2.getLinkPath();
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
    /// Names are compared by content with StringImpl.equals, not by reference.
    /// </summary>
    private static bool eqName(SelectedEntityField o1, SelectedEntityField o2) {
      string a=o1.getName();
      string b=o2.getName();
      int c;
      if ((a==null)) {
        if ((b!=null)) {
          c = 0;
        }
        else {
          c = 1;
        }
      }
      else if ((b==null)||!StringImpl.equals(a, b)) {
        c = 0;
      }
      else {
        c = 1;
      }
      return c!=0;
    }
    private static bool eqFormat(SelectedEntityField o1, SelectedEntityField o2) {
      genrap.reportschema.document.ExprFormat a=o1.getFormat();
      genrap.reportschema.document.ExprFormat b=o2.getFormat();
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
    /// Writes {attrOrExpr=..., linkPath=..., name=..., format=...}; the name is appended as a plain
    /// string and the other parts through their ToString.
    /// </summary>
    public override string ToString() {
      StringBuffer a=new StringBuffer();
      a.append("{");
      a.append("attrOrExpr=");
      a.append(((object)getAttrOrExpr()));
      a.append(", ");
      a.append("linkPath=");
      a.append(((object)getLinkPath()));
      a.append(", ");
      a.append("name=");
      a.append(getName());
      a.append(", ");
      a.append("format=");
      a.append(((object)getFormat()));
      a.append("}");
      return a.ToString();
    }
    /// <summary>
    /// Starts from TYPE_HASH and XORs in each part's hash plus that part's own constant. The name
    /// is hashed through StringImpl.hashCode, which matches the content comparison in eqName. Parts
    /// are dereferenced directly, which holds because create forbids nulls. A zero result becomes
    /// TYPE_HASH so the cache counts as filled.
    /// </summary>
    public override int GetHashCode() {
      if ((hash==0)) {
        int a=TYPE_HASH;
        a = a^(attrOrExpr.GetHashCode()+1875149081);
        a = a^(linkPath.GetHashCode()+-305319793);
        a = a^(StringImpl.hashCode(name)+-605825061);
        a = a^(format.GetHashCode()+1701724487);
        hash = ((a!=0) ? a : TYPE_HASH);
      }
      return hash;
    }
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual object MemberwiseClone() {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
