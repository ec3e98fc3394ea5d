/*
 * Immutable tab stop that pairs an RSHPosType alignment with a Length position. create and the
 * setters reject null arguments through SchemaException.ensure, and each setter returns a fresh
 * instance with one field replaced, leaving the receiver unchanged. Equality compares both fields
 * through their eq methods, and the hash is computed once and cached.
 */
using System;

using schema.runtime;

using schema.runtime.err;

using schema.runtime.datatypes;

using java.lang;

using ocean.common;

using genrap.reportschema.@base;

namespace genrap.reportschema.document {

public class RSHTabPos : ImmObject {

  private const int TYPE_HASH = -1584822394;

  /// <summary>
  /// Lazily cached hash; 0 means not yet computed, which is why GetHashCode never stores 0.
  /// </summary>
  private int hash;

  private readonly RSHPosType kind;

  private readonly Length pos;

  private RSHTabPos(RSHPosType kind, Length pos) {
    hash = 0;
    this.kind = kind;
    this.pos = pos;
  }

  public static RSHTabPos create(RSHPosType kind, Length pos) {
    schema.runtime.err.SchemaException.ensure(kind != null);
    schema.runtime.err.SchemaException.ensure(pos != null);
    return new RSHTabPos(kind, pos);
  }

  public virtual RSHPosType getKind() {
    return kind;
  }

  public virtual Length getPos() {
    return pos;
  }

  public virtual RSHTabPos setKind(RSHPosType kind) {
    schema.runtime.err.SchemaException.ensure(kind != null);
    return new RSHTabPos(kind, pos);
  }

  public virtual RSHTabPos setPos(Length pos) {
    schema.runtime.err.SchemaException.ensure(pos != null);
    return new RSHTabPos(kind, pos);
  }

  public override bool Equals(Object obj) {
    return ((obj is RSHTabPos) && eq((RSHTabPos)obj));
  }

  public virtual bool eq(RSHTabPos obj) {
    if (obj == null) return false;
    if (this == obj) return true;
    if (eqKind(this, obj) && eqPos(this, obj)) return true;
    return false;
  }

  private static bool eqKind(RSHTabPos o1, RSHTabPos o2) {
    RSHPosType v1 = o1.getKind();
    RSHPosType v2 = o2.getKind();
    if (v1 == null) { if (v2 != null) return false;} else if (v2 == null || !v1.eq(v2)) return false;
    return true;
  }

  private static bool eqPos(RSHTabPos o1, RSHTabPos o2) {
    Length v1 = o1.getPos();
    Length v2 = o2.getPos();
    if (v1 == null) { if (v2 != null) return false;} else if (v2 == null || !v1.eq(v2)) return false;
    return true;
  }

  public override String ToString() {
    var sb = new StringBuffer();
    sb.append("{");
    sb.append("kind=");
    // Appending getKind() yields the alignment name from RSHPosType.ToString, so the text reads
    // like {kind=left, pos=…}, with pos in Length's own format.
    sb.append(getKind());
    sb.append(", ");
    sb.append("pos=");
    sb.append(getPos());
    sb.append("}");
    return sb.ToString();
  }

  public override int GetHashCode() {
    if (hash == 0) {
      int h = TYPE_HASH;
      h ^= kind.GetHashCode() + -605906716;
      h ^= pos.GetHashCode() + 1227385604;
      // If the mixed value happens to be 0, TYPE_HASH is stored instead, so the cache test above
      // does not recompute on every call.
      hash = (h != 0) ? h : TYPE_HASH;
    }
    return hash;
  }
}
}
