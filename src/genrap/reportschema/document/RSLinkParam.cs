/*
 * Immutable link parameter holding a parameter name, an id string and an RSLinkParamExpr
 * expression. create and the three setters reject null arguments through SchemaException.ensure,
 * and a setter copies the other two fields into a new instance, leaving the receiver as it is. eq
 * compares all three fields, ToString renders them as {paramName=…, id=…, expr=…}, and GetHashCode
 * mixes them once and caches the result.
 */
using System;

using schema.runtime;

using schema.runtime.err;

using schema.runtime.datatypes;

using java.lang;

using ocean.common;

namespace genrap.reportschema.document {

public class RSLinkParam : ImmObject {

  private const int TYPE_HASH = -86609038;

  /// <summary>
  /// Cached hash; 0 marks it as not yet computed.
  /// </summary>
  private int hash;

  private readonly String paramName;

  private readonly String id;

  private readonly RSLinkParamExpr expr;

  private RSLinkParam(String paramName, String id, RSLinkParamExpr expr) {
    hash = 0;
    this.paramName = paramName;
    this.id = id;
    this.expr = expr;
  }

  public static RSLinkParam create(String paramName, String id, RSLinkParamExpr expr) {
    schema.runtime.err.SchemaException.ensure(paramName != null);
    schema.runtime.err.SchemaException.ensure(id != null);
    schema.runtime.err.SchemaException.ensure(expr != null);
    return new RSLinkParam(paramName, id, expr);
  }

  public virtual String getParamName() {
    return paramName;
  }

  public virtual String getId() {
    return id;
  }

  public virtual RSLinkParamExpr getExpr() {
    return expr;
  }

  public virtual RSLinkParam setParamName(String paramName) {
    schema.runtime.err.SchemaException.ensure(paramName != null);
    return new RSLinkParam(paramName, id, expr);
  }

  public virtual RSLinkParam setId(String id) {
    schema.runtime.err.SchemaException.ensure(id != null);
    return new RSLinkParam(paramName, id, expr);
  }

  public virtual RSLinkParam setExpr(RSLinkParamExpr expr) {
    schema.runtime.err.SchemaException.ensure(expr != null);
    return new RSLinkParam(paramName, id, expr);
  }

  public override bool Equals(Object obj) {
    return ((obj is RSLinkParam) && eq((RSLinkParam)obj));
  }

  public virtual bool eq(RSLinkParam obj) {
    if (obj == null) return false;
    if (this == obj) return true;
    // Short-circuits, so the expression is compared only if the name and id already match; the
    // strings use Equals and the expression uses its own eq.
    if (eqParamName(this, obj) && eqId(this, obj) && eqExpr(this, obj)) return true;
    return false;
  }

  private static bool eqParamName(RSLinkParam o1, RSLinkParam o2) {
    String v1 = o1.getParamName();
    String v2 = o2.getParamName();
    // Null-tolerant comparison in which two nulls count as equal and one null as unequal; create
    // and the setters keep both sides non-null, so this reduces to v1.Equals(v2).
    if (v1 == null) { if (v2 != null) return false;} else if (v2 == null || !v1.Equals(v2)) return false;
    return true;
  }

  private static bool eqId(RSLinkParam o1, RSLinkParam o2) {
    String v1 = o1.getId();
    String v2 = o2.getId();
    if (v1 == null) { if (v2 != null) return false;} else if (v2 == null || !v1.Equals(v2)) return false;
    return true;
  }

  private static bool eqExpr(RSLinkParam o1, RSLinkParam o2) {
    RSLinkParamExpr v1 = o1.getExpr();
    RSLinkParamExpr v2 = o2.getExpr();
    if (v1 == null) { if (v2 != null) return false;} else if (v2 == null || !v1.eq(v2)) return false;
    return true;
  }

  public override String ToString() {
    var sb = new StringBuffer();
    sb.append("{");
    sb.append("paramName=");
    sb.append(getParamName());
    sb.append(", ");
    sb.append("id=");
    sb.append(getId());
    sb.append(", ");
    sb.append("expr=");
    sb.append(getExpr());
    sb.append("}");
    return sb.ToString();
  }

  public override int GetHashCode() {
    if (hash == 0) {
      int h = TYPE_HASH;
      // Strings are hashed with StringImpl.hashCode rather than the .NET string hash, and each
      // field's hash gets its own offset before the XOR.
      h ^= com.ms.vjsharp.lang.StringImpl.hashCode(paramName) + -1577489048;
      h ^= com.ms.vjsharp.lang.StringImpl.hashCode(id) + -1345880469;
      h ^= expr.GetHashCode() + -606070971;
      // A result of 0 is swapped for TYPE_HASH so the cache test keeps working.
      hash = (h != 0) ? h : TYPE_HASH;
    }
    return hash;
  }
}
}
