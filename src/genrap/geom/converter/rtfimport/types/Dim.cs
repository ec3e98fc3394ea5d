/*
 * Holds a width and height as an immutable value. Setters return new instances, equality compares
 * both fields, and the hash is computed once and then cached.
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
  /// Immutable width and height pair held as longs; any values are accepted, including zero and
  /// negatives.
  /// </summary>
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Dim : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = (unchecked((int)68712));
    /// <summary>
    /// Zero means not yet computed. A computed result of zero is stored as zero too, so that value
    /// is worked out again on each call.
    /// </summary>
    private int hash;
    private Dim(long w, long h)
      : base() {
      hash = 0;
      this.w = w;
      this.h = h;
    }

    public static Dim create(long w, long h) {
      SchemaException.ensure(true);
      SchemaException.ensure(true);
      return new Dim(w, h);
    }


    private readonly long w;

    public virtual long getW() {
      return this.w;
    }


    private readonly long h;

    public virtual long getH() {
      return this.h;
    }


    /// <summary>
    /// Copy-on-change: keeps the current height and leaves this instance untouched.
    /// </summary>
    public virtual Dim setW(long w) {
      SchemaException.ensure(true);
      return new Dim(w, h);
    }

    public virtual Dim setH(long h) {
      SchemaException.ensure(true);
      return new Dim(w, h);
    }

    public override bool Equals(object obj) {
      return obj is Dim && eq((Dim)obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int result = TYPE_HASH;
        // Folds each long into an int by XORing its high 32 bits into its low 32. The unsigned
        // shift brings in a negative value's sign bits without sign extension. Example: w=5, h=0
        // gives 31*68712+5 = 2130077, then 31*2130077+0 = 66032387.
        result = unchecked(31 * result + (int)(w ^ (long)((ulong)w >> 32)));
        result = unchecked(31 * result + (int)(h ^ (long)((ulong)h >> 32)));
        // Unlike the other types here, a zero result is not swapped for TYPE_HASH.
        hash = result;
      }
      return hash;
    }

    /// <summary>
    /// Compares width first, then height, and stops at the first difference.
    /// </summary>
    public virtual bool eq(Dim obj) {
      if (obj == null) return false;
      if (this == obj) return true;
      if (!eqW(this, obj)) return false;
      if (!eqH(this, obj)) return false;
      return true;
    }

    private static bool eqW(Dim o1, Dim o2) {
      long v1 = o1.getW();
      long v2 = o2.getW();
      if (!(v1 == v2)) return false;
      return true;
    }

    private static bool eqH(Dim o1, Dim o2) {
      long v1 = o1.getH();
      long v2 = o2.getH();
      if (!(v1 == v2)) return false;
      return true;
    }

    public override string ToString() {
      StringBuffer buf = new StringBuffer();
      buf.append("{");
      buf.append("w=");
      buf.append(getW());
      buf.append(", ");
      buf.append("h=");
      buf.append(getH());
      buf.append("}");
      return buf.ToString();
    }

    /// <summary>
    /// Dim overrides Equals and GetHashCode, so its hashing comes from w and h.
    /// </summary>
    [JavaFlags(0x00408005)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual new object MemberwiseClone() {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
