/*
 * Two-variant value. Variant 0 says no shade can apply; it is one shared instance with a null
 * payload. Variant 1 carries a non-null Shade. The two static factories are the only way to build
 * values, so variant is 0 or 1, and the is-tests, asCanHaveShade, match and ToString all branch on
 * it. Equality needs the same variant and equal payloads, and the hash code is computed once and
 * then cached.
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

public class ChartShadeInput: ImmObject {
  private const int TYPE_HASH=-1319592965;
  /// <summary>
  /// Cached hash code; 0 means it has not been computed yet.
  /// </summary>
  private int hash;

  private static readonly ChartShadeInput CONST_CANNOTHAVESHADE = new ChartShadeInput(0);

  public static ChartShadeInput createCannotHaveShade() {
    return CONST_CANNOTHAVESHADE;
  }

  public static ChartShadeInput createCanHaveShade(genrap.reportschema.@base.Shade /* ? extends Object */ value) {
    return new ChartShadeInput(1,value);
  }

  private readonly int variant;
  private readonly Object /* ? extends Object */ value;

  private ChartShadeInput(int variant) {
    this.variant=variant;
    this.value=null;
  }

  /// <summary>
  /// Only createCanHaveShade reaches this constructor, so passing it a null Shade fails the ensure
  /// check here.
  /// </summary>
  private ChartShadeInput(int variant,Object /* ? extends Object */ value) {
    SchemaException.ensure(!(value == null));
    this.variant=variant;
    this.value=value;
  }
  public virtual bool isCannotHaveShade() {
    return variant==0;
  }

  public virtual bool isCanHaveShade() {
    return variant==1;
  }

  /// <summary>
  /// Fails the ensure check on the variant-0 instance, so callers test isCanHaveShade first.
  /// </summary>
  public virtual genrap.reportschema.@base.Shade asCanHaveShade() {
    SchemaException.ensure(isCanHaveShade());
    return (genrap.reportschema.@base.Shade /* ? extends Object */)value;
  }

  public virtual void match() {
    if (isCannotHaveShade()) {
    } else if (isCanHaveShade()) {
    } else {
      throw Err.errM(this);
    }
  }

  public virtual void matchUnpack() {
    if (isCannotHaveShade()) {
    } else if (isCanHaveShade()) {
      genrap.reportschema.@base.Shade /* ? extends Object */ _0 = asCanHaveShade();
    } else {
      throw Err.errM(this);
    }
  }

  public override String ToString() {
    if (isCannotHaveShade()) {
      return "cannotHaveShade";
    } else if (isCanHaveShade()) {
      return new StringBuffer().append("canHaveShade").append("(").append(asCanHaveShade()).append(")").ToString();
    } else {
      throw SchemaException.err();
    }
  }

  public virtual bool eq(ChartShadeInput obj) {
    if (obj==null) {
      return false;
    }
    if (this==obj) {
      return true;
    }
    if (variant==obj.variant) {
      // For variant 0 both payloads are null and the values match; for variant 1 the Shades are
      // compared with Equals.
      if (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)) {
      } else {
        return false;
      }
      return true;
    }
    return false;
  }

  public override bool Equals(Object /* ? extends Object */ obj) {
    return obj is ChartShadeInput && eq((ChartShadeInput)obj);
  }

  public override int GetHashCode() {
    if (hash==0) {
      // The base is 0*(0-79)+1601 = 1601 for variant 0 and 1*(1-79)+1601 = 1523 for variant 1. The
      // payload's hash, or TYPE_HASH when there is no payload, is then XORed in.
      int h=variant*(variant-79)+1601;
      if (value!=null)
        h ^= (((value is String) ? StringImpl.hashCode((String)value) : ObjectImpl.hashCode(value)));
      else
        h ^= TYPE_HASH;
      // A computed 0 is replaced by TYPE_HASH, so 0 keeps meaning "not computed" and the value is
      // not recomputed on every call.
      hash= h != 0 ? h : TYPE_HASH;
    }
    return hash;
  }
} /* ChartShadeInput.cs */
} /* ns genrap.ui.appLogic.mgrs.types */
