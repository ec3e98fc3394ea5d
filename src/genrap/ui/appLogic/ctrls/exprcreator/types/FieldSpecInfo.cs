namespace genrap.ui.appLogic.ctrls.exprcreator.types;

using System;
using ocean.common;		// Err
using schema.runtime.datatypes;	// ImmObject
using schema.runtime.err;	// SchemaException
using java.lang;		// StringBuffer

/// <summary>
/// Immutable pair of a non-null info string and an index that may be any int, including negative.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
/// <summary>
/// producer type: ProdType.DEFAULT
/// producer common: ProdCommon.DEFAULT
/// immutable-type.info.tmpl
///
/// Class for ... FieldSpecInfo.
/// </summary>
public class FieldSpecInfo : ImmObject {
  private const int TYPE_HASH = -1672669693;
  /// <summary>
  /// Cached hash; zero means not yet computed.
  /// </summary>
  private int hash;

  private readonly string info;
  private readonly int ix;

  /// <summary>
  /// Create a new instance witout any argument validation (faster).
  /// Use it if you are sure all arguments are in the correct object domain.
  ///
  /// immutable-type.in.tmpl
  ///
  /// The constructor for ... FieldSpecInfo.
  /// </summary>
  private FieldSpecInfo(string info, int ix) {
    this.hash = 0;

    this.info = info;
    this.ix = ix;
  }

  /// <summary>
  /// immutable-type.f-create.declpref.tmpl
  /// </summary>

  /// <summary>
  /// The factory method for ... create.
  /// </summary>
  public static FieldSpecInfo create(string info, int ix) {
    SchemaException.ensure(info != null);
    // Placeholder precondition for ix; no int value is refused.
    SchemaException.ensure(true); // To ensure pre-conditions.

    return new FieldSpecInfo(info, ix);
  }

  /// <summary>
  /// immutable-type.f-fld-accessor.tmpl
  /// </summary>

  public virtual string getInfo() {
    return this.info;
  }

  public virtual int getIx() {
    return this.ix;
  }

  /// <summary>
  /// immutable-type.f-fld-setter.tmpl
  /// </summary>

  public virtual FieldSpecInfo setInfo(string info) {
    SchemaException.ensure(info != null);
    return new FieldSpecInfo(info, this.ix);
  }

  public virtual FieldSpecInfo setIx(int ix) {
    // Any index is accepted, so this check never fails.
    SchemaException.ensure(true); // To ensure pre-conditions.
    return new FieldSpecInfo(this.info, ix);
  }

  /// <summary>
  /// immutable-type.f-eq.tmpl
  /// </summary>

  public override bool Equals(object obj) {
    return (obj is FieldSpecInfo) && eq((FieldSpecInfo) obj);
  }

  public virtual bool eq(FieldSpecInfo obj) {
    if (obj == null) {
      return false;
    } else if (this == obj) {
      return true;
    } else {
      return eqInfo(this, obj) && eqIx(this, obj);
    }
  }

  /// <summary>
  /// immutable-type.f-eq-field.tmpl
  /// </summary>
  private static bool eqInfo(FieldSpecInfo o1, FieldSpecInfo o2) {
    string a = o1.getInfo();
    string b = o2.getInfo();
    return (a == null) ? (b == null) : ((b != null) && a.Equals(b));
  }

  /// <summary>
  /// immutable-type.f-eq-field.tmpl
  /// </summary>
  private static bool eqIx(FieldSpecInfo o1, FieldSpecInfo o2) {
    int a = o1.getIx();
    int b = o2.getIx();
    // Plain int comparison; both info and ix must match for eq to hold.
    return (a == b);
  }

  /// <summary>
  /// immutable-type.f-tostring.tmpl
  /// </summary>

  public override string ToString() {
    StringBuffer buf = new StringBuffer();
    buf.append("{");
    buf.append("info=");
    buf.append(getInfo());
    buf.append(", ");
    buf.append("ix=");
    buf.append(getIx());
    buf.append("}");
    return buf.ToString();
  }

  /// <summary>
  /// immutable-type.f-hash.tmpl
  /// </summary>

  public override int GetHashCode() {
    if (this.hash == 0) {
      this.hash = TYPE_HASH ^ (this.info.GetHashCode() + -605961730);

      // The index takes part directly; the addition may overflow and wraps silently, which still
      // yields a usable hash.
      this.hash ^= this.ix + -1345880449;
      // Zero is kept for "not cached", so TYPE_HASH takes its place.
      if (this.hash == 0) {
        this.hash = TYPE_HASH;
      }
    }
    return this.hash;
  }
}
