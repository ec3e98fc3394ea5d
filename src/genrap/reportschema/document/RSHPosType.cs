/*
 * Closed set of three tab alignments (left, right, center), modelled as an immutable value with a
 * private integer tag. The factories hand out shared singleton instances, so callers never build
 * new ones. The is-predicates test the tag, and match, ToString, eq and GetHashCode all branch on
 * it.
 */
using System;

using schema.runtime;

using schema.runtime.err;

using schema.runtime.datatypes;

using java.lang;

using ocean.common;

namespace genrap.reportschema.document {

public class RSHPosType : ImmObject {

  private const int TYPE_HASH = -723264633;

  private static readonly RSHPosType CONST_LEFT = new RSHPosType(0);

  private static readonly RSHPosType CONST_RIGHT = new RSHPosType(1);

  private static readonly RSHPosType CONST_CENTER = new RSHPosType(2);

  /// <summary>
  /// Tag values are 0 for left, 1 for right and 2 for center; only the private constructor sets it,
  /// and only the three constants call that constructor.
  /// </summary>
  private readonly int variant;

  private RSHPosType(int variant) {
    this.variant = variant;
  }

  public static RSHPosType createLeft() {
    return CONST_LEFT;
  }

  public static RSHPosType createRight() {
    return CONST_RIGHT;
  }

  public static RSHPosType createCenter() {
    return CONST_CENTER;
  }

  public virtual void match() {
    if (isLeft()) {}
    else if (isRight()) {}
    else if (isCenter()) {}
    else throw Err.errM(this);
  }

  public virtual bool isLeft() {
    return (variant == 0) ? true : false;
  }

  public virtual bool isRight() {
    return (variant == 1) ? true : false;
  }

  public virtual bool isCenter() {
    return (variant == 2) ? true : false;
  }

  public override String ToString() {
    if (isLeft()) return "left";
    if (isRight()) return "right";
    if (isCenter()) return "center";
    throw SchemaException.err();
  }

  public virtual bool eq(RSHPosType obj) {
    if (obj == null) return false;
    return (variant == obj.variant) ? true : false;
  }

  public override bool Equals(Object obj) {
    return ((obj is RSHPosType) && eq((RSHPosType)obj));
  }

  public override int GetHashCode() {
    // The + binds tighter than ^, so left gives 0*(0-79)+1601 = 1601 and right gives 1*(-78)+1601
    // = 1523, each then XORed with TYPE_HASH.
    return variant * (variant - 79) + 1601 ^ TYPE_HASH;
  }
}
}
