/*
 * Four-valued kind held in variant 0 to 3. Each value is one shared instance returned by its
 * create method, so these four objects are the only ones that exist. Equality compares variant
 * alone. ToString returns the kind's name in lower camel case. match and ToString throw for any
 * other variant, which none of the four instances has.
 */
using System;

using java.lang;

using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

/* java imports */
using com.ms.vjsharp.lang;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.types {

public class ChartStyleKind: ImmObject {
  private const int TYPE_HASH=-826434873;

  private static readonly ChartStyleKind CONST_DEFAULT = new ChartStyleKind(0);
  public static ChartStyleKind createDefault() {
    return CONST_DEFAULT;
  }

  private static readonly ChartStyleKind CONST_CLASSIC = new ChartStyleKind(1);
  public static ChartStyleKind createClassic() {
    return CONST_CLASSIC;
  }

  private static readonly ChartStyleKind CONST_TURQUOISE = new ChartStyleKind(2);
  public static ChartStyleKind createTurquoise() {
    return CONST_TURQUOISE;
  }

  private static readonly ChartStyleKind CONST_FORPRINTING = new ChartStyleKind(3);
  public static ChartStyleKind createForPrinting() {
    return CONST_FORPRINTING;
  }

  private readonly int variant;

  private ChartStyleKind(int variant) {
    this.variant=variant;
  }
  public virtual void match() {
    if (isDefault()) {
    } else if (isClassic()) {
    } else if (isTurquoise()) {
    } else if (isForPrinting()) {
    } else {
      throw Err.errM(this);
    }
  }

  public virtual bool isDefault() {
    return variant==0;
  }

  public virtual bool isClassic() {
    return variant==1;
  }

  public virtual bool isTurquoise() {
    return variant==2;
  }

  public virtual bool isForPrinting() {
    return variant==3;
  }

  override public String ToString() {
    if (isDefault()) {
      return "default";
    } else if (isClassic()) {
      return "classic";
    } else if (isTurquoise()) {
      return "turquoise";
    } else if (isForPrinting()) {
      return "forPrinting";
    } else {
      throw SchemaException.err();
    }
  }

  public virtual bool eq(ChartStyleKind obj) {
    if (obj==null) {
      return false;
    }
    // No identity shortcut is needed, since variant alone decides equality.
    return variant==obj.variant;
  }

  public override bool Equals(Object /* ? extends Object */ obj) {
    return obj is ChartStyleKind && eq((ChartStyleKind)obj);
  }

  public override int GetHashCode() {
    // Not cached. Because + binds tighter than ^, this evaluates (variant*(variant-79)+1601) ^
    // TYPE_HASH. The bases before the XOR are 1601, 1523, 1447 and 1373 for the four kinds, so
    // each kind gets a different hash.
    return (variant*(variant-79)+1601^TYPE_HASH);
  }

} /* ChartStyleKind.cs */
} /* ns genrap.ui.appLogic.mgrs.types */
