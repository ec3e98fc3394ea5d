/*
 * Holds one solid fill color as an immutable value. Both create and setSolidFill reject a null
 * color and build a new instance rather than changing one. Equality is delegated to the color's
 * eq, and the hash is derived from the color's own hash and then cached.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.reportschema.@base;
using java.awt;
using java.io;
using java.lang;
using java.math;
using java.util;
using schema.runtime.err;

namespace genrap.geom.converter.rtfimport.types {

  /// <summary>
  /// Immutable background style holding one required solid fill color.
  /// </summary>
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EVBackgroundStyle : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = (-1762132942);
    /// <summary>
    /// The only mutable field; it starts at zero and is filled in lazily by GetHashCode.
    /// </summary>
    private int hash;
    private EVBackgroundStyle(genrap.reportschema.@base.Color solidFill)
      : base() {
      hash = 0;
      this.solidFill = solidFill;
    }

    public static EVBackgroundStyle create(genrap.reportschema.@base.Color solidFill) {
      // A null fill is rejected here before any instance is built, which lets later code
      // dereference solidFill freely.
      SchemaException.ensure(solidFill != null);
      return new EVBackgroundStyle(solidFill);
    }


    private readonly genrap.reportschema.@base.Color solidFill;

    public virtual genrap.reportschema.@base.Color getSolidFill() {
      return this.solidFill;
    }

    public virtual EVBackgroundStyle setSolidFill(genrap.reportschema.@base.Color solidFill) {
      SchemaException.ensure(solidFill != null);
      // The receiver is left unchanged, and the new instance starts with an empty hash cache.
      return new EVBackgroundStyle(solidFill);
    }

    public override bool Equals(object obj) {
      return obj is EVBackgroundStyle && eq((EVBackgroundStyle)obj);
    }

    public virtual bool eq(EVBackgroundStyle obj) {
      if (obj == null) return false;
      // Reference identity short-circuits before the color comparison.
      if (this == obj) return true;
      if (!eqSolidFill(this, obj)) return false;
      return true;
    }

    /// <summary>
    /// The null branch cannot be reached through create or setSolidFill, since both reject a null
    /// color.
    /// </summary>
    private static bool eqSolidFill(EVBackgroundStyle o1, EVBackgroundStyle o2) {
      genrap.reportschema.@base.Color v1 = o1.getSolidFill();
      genrap.reportschema.@base.Color v2 = o2.getSolidFill();
      if (v1 == null) {
        if (v2 != null) return false;
      }
      else {
        if (v2 == null || !v1.eq(v2)) return false;
      }
      return true;
    }

    public override string ToString() {
      StringBuffer buf = new StringBuffer();
      buf.append("{");
      buf.append("solidFill=");
      buf.append(getSolidFill());
      buf.append("}");
      return buf.ToString();
    }

    /// <summary>
    /// The hash is computed once from the fill color and cached; because zero means uncomputed, a
    /// zero result is stored as TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int _hash = TYPE_HASH;
        // For hashing to agree with Equals, colors that are equal by eq must also return equal
        // GetHashCode values.
        _hash ^= (-589940866) + solidFill.GetHashCode();
        hash = _hash != 0 ? _hash : TYPE_HASH;
      }
      return hash;
    }

    [JavaFlags(0x00408005)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual new object MemberwiseClone() {
      // The shallow copy shares the same color reference and the same cached hash as the source.
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
