/*
 * Holds either an attribute reference (variant 0) or a value expression (variant 1) as an
 * immutable two-case union with no empty case, so every instance carries a non-null payload.
 * Callers test with isAttr or isExpr before reading with the matching as method. Equality and
 * hashing look at the variant and then at the payload.
 */
using genrap.odl.intf.types.expr;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.reportschema.clipboard {
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SelectedAttrOrExpr : ImmObject {
    private const int TYPE_HASH = 761832676;
    private int hash;
    private readonly int variant;
    private readonly object value;
    /// <summary>
    /// Sole constructor; a null payload fails ensure, so both cases always hold an object.
    /// </summary>
    private SelectedAttrOrExpr(int variant, object value) {
      hash = 0;
      int a;
      if ((value==null)) {
        a = 0;
      }
      else {
        a = 1;
      }
      SchemaException.ensure(a!=0);
      this.variant = variant;
      this.value = value;
    }
    public static SelectedAttrOrExpr createAttr(AttrRef value) {
      return new SelectedAttrOrExpr(0, value);
    }
    public static SelectedAttrOrExpr createExpr(ValueExpr value) {
      return new SelectedAttrOrExpr(1, value);
    }
    /// <summary>
    /// Variant 0 is the attribute case.
    /// </summary>
    public virtual bool isAttr() {
      int a;
      if ((variant!=0)) {
        a = 0;
      }
      else {
        a = 1;
      }
      return a!=0;
    }
    public virtual AttrRef asAttr() {
      SchemaException.ensure(isAttr());
      return ((AttrRef)value);
    }
    public virtual bool isExpr() {
      return ((variant==1) ? 1 : 0)!=0;
    }
    public virtual ValueExpr asExpr() {
      SchemaException.ensure(isExpr());
      return ((ValueExpr)value);
    }
    /// <summary>
    /// Throws the error from Err.errM unless the variant is 0 or 1.
    /// </summary>
    public virtual void match() {
      if (!isAttr()&&!isExpr()) {
        throw Err.errM(this);
      }
    }
    /// <summary>
    /// Calls the accessor for the current case, which checks the payload's cast and discards the
    /// result.
    /// </summary>
    public virtual void matchUnpack() {
      if (isAttr()) {
        asAttr();
      }
      else if (isExpr()) {
        asExpr();
      }
      else {
        throw Err.errM(this);
      }
    }
    public override string ToString() {
      if (isAttr()) {
        return new StringBuffer().append("attr(").append(((object)asAttr())).append(")").ToString();
      }
      if (isExpr()) {
        return new StringBuffer().append("expr(").append(((object)asExpr())).append(")").ToString();
      }
      throw SchemaException.err();
    }
    /// <summary>
    /// Compares the variants, then the payloads through Equals rather than through their eq
    /// methods.
    /// </summary>
    public virtual bool eq(SelectedAttrOrExpr obj) {
      if (obj==null) {
        return false;
      }
      if (this==obj) {
        return true;
      }
      if (variant!=obj.variant) {
        return false;
      }
      int a;
      if ((value==null)) {
        if ((obj.value!=null)) {
          a = 0;
        }
        else {
          a = 1;
        }
      }
      else if ((obj.value==null)||!value.Equals(obj.value)) {
        a = 0;
      }
      else {
        a = 1;
      }
      return a!=0;
    }
    public override bool Equals(object obj) {
      int a;
      if (!((obj is SelectedAttrOrExpr))||!eq(((SelectedAttrOrExpr)obj))) {
        a = 0;
      }
      else {
        a = 1;
      }
      return a!=0;
    }
    /// <summary>
    /// Seeds 1601 for an attribute and 1*(-78)+1601 = 1523 for an expression, then XORs in the
    /// payload's hash. Zero is replaced by TYPE_HASH before the result is cached.
    /// </summary>
    public override int GetHashCode() {
      if ((hash==0)) {
        int a=variant*(variant-79)+1601;
        if ((value!=null)) {
          int b=a;
          object c=value;
          a = b^(((!((c is string))) ? ObjectImpl.hashCode(c) : StringImpl.hashCode((string)c)));
        }
        else {
          a = a^(TYPE_HASH);
        }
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
