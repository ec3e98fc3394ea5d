/*
 * Represents a closed choice between two barcode kinds, ean8 and ean13, with one shared instance
 * per kind selected by an integer variant.
 */
using genrap.reportschema;
using genrap.reportschema.@base;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema.document {
public class RSBarcodeType : ImmObject {
  private const int TYPE_HASH = -1441265959;
  private static readonly RSBarcodeType CONST_EAN8 =
      new RSBarcodeType(0);
  private static readonly RSBarcodeType CONST_EAN13 =
      new RSBarcodeType(1);
  /// <summary>
  /// 0 means ean8 and 1 means ean13; only the two shared constants are ever constructed.
  /// </summary>
  private readonly int variant;
  private RSBarcodeType(int variant) {
    this.variant = variant;
  }
  public static RSBarcodeType createEan8() {
    return CONST_EAN8;
  }
  public static RSBarcodeType createEan13() {
    return CONST_EAN13;
  }
  /// <summary>
  /// Does nothing for a known variant and throws the result of ocean.common.Err.errM for any other.
  /// </summary>
  public virtual void match() {
    if (isEan8()) {
    }
    else if (isEan13()) {
    }
    else {
      throw ocean.common.Err.errM((object)this);
    }
  }
  public virtual bool isEan8() {
    return variant == 0;
  }
  public virtual bool isEan13() {
    return variant == 1;
  }
  public override string ToString() {
    if (isEan8()) {
      return "ean8";
    }
    if (isEan13()) {
      return "ean13";
    }
    throw SchemaException.err();
  }
  public virtual bool eq(RSBarcodeType obj) {
    if (obj == null) {
      return false;
    }
    return variant == obj.variant;
  }
  public override bool Equals(object obj) {
    if (!(obj is RSBarcodeType) || !eq((RSBarcodeType)obj)) {
      return false;
    }
    return true;
  }
  public override int GetHashCode() {
    // Because + binds tighter than ^, ean8 gives 1601 ^ TYPE_HASH and ean13 gives (1 * -78 + 1601)
    // = 1523 ^ TYPE_HASH.
    return variant * (variant - 79) + 1601 ^ TYPE_HASH;
  }
}

}
