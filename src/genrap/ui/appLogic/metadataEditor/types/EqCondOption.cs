/*
 * A two-case value that is either none or holds an EqCond, stored as an integer variant plus an
 * untyped value. The none case is one shared instance with no value, and the cond case requires a
 * non-null value. Callers test the case with isNone or isCond before calling asCond, which fails
 * on none. eq, ToString and GetHashCode all branch on the variant.
 */
using System;
using com.ms.vjsharp.cor;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.ui.appLogic.metadataEditor.types {
  /// <summary>Eq cond None or some expression</summary>
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EqCondOption : ImmObject {
    private const int TYPE_HASH
      = unchecked((int)0xDE991823);

    private int hash;

    /// <summary>
    /// createNone returns this same object every time, so the reference check in eq settles none
    /// against none at once.
    /// </summary>
    private static readonly EqCondOption CONST_NONE = new EqCondOption(0);

    /// <summary>
    /// 0 marks none and 1 marks cond. Any other value makes match, matchUnpack and ToString throw,
    /// but the factories here only produce 0 and 1.
    /// </summary>
    private readonly int variant;
    private readonly Object value;

    private EqCondOption(int variant) {
      this.hash = 0;

      this.variant = variant;
      this.value = null;
    }

    private EqCondOption(int variant, Object value) {
      this.hash = 0;

      // A cond without an EqCond is rejected, so createCond(null) fails here.
      SchemaException.ensure(value != null);

      this.variant = variant;
      this.value = value;
    }

    public static EqCondOption createNone() {
      return CONST_NONE;
    }

    public static EqCondOption createCond(genrap.odl.intf.types.expr.EqCond value) {
      return new EqCondOption(1, (Object)value);
    }

    public virtual bool isNone() {
      return 0 == this.variant;
    }

    public virtual bool isCond() {
      return 1 == this.variant;
    }

    public virtual genrap.odl.intf.types.expr.EqCond asCond() {
      // Calling asCond on none fails here instead of returning a null value.
      SchemaException.ensure(this.isCond());
      return (genrap.odl.intf.types.expr.EqCond)this.value;
    }

    public virtual void match() {
      if (this.isNone()) {
      } else if (this.isCond()) {
      } else {
        throw Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (this.isNone()) {
      } else if (this.isCond()) {
        // Called only for its check; the unpacked EqCond is discarded.
        this.asCond();
      } else {
        throw Err.errM(this);
      }
    }

    public override String ToString() {
      if (this.isNone()) {
        return "none";
      } else if (this.isCond()) {
        return new StringBuffer().append("cond(").append(this.asCond())
        .append(")").ToString();
      } else {
        throw SchemaException.err();
      }
    }

    public virtual bool eq(EqCondOption obj) {
      // Variants must match first. Values are then compared with Object.Equals rather than eq, and
      // two none values are equal because both are null.
      return obj != null && ((Object)this == (Object)obj
        || this.variant == obj.variant
        && (this.value == null ? obj.value == null
        : obj.value != null && this.value.Equals(obj.value)));
    }

    public override bool Equals(Object obj) {
      return obj is EqCondOption && this.eq((EqCondOption)obj);
    }

    public override int GetHashCode() {
      if (0 == this.hash) {
        // Worked values: variant 0 gives 0*(0-79)+1601 = 1601, and variant 1 gives 1*(1-79)+1601 =
        // 1523. None then XORs TYPE_HASH, while cond XORs the hash of its value.
        int h = this.variant * (this.variant - 79) + 1601;

        if (this.value != null) {
          Object o = this.value;
          // String values are hashed with StringImpl.hashCode and all other values with
          // ObjectImpl.hashCode.
          h ^= o is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String)o)
            : com.ms.vjsharp.lang.ObjectImpl.hashCode(o);
        } else {
          h ^= TYPE_HASH;
        }

        // A zero result is replaced by TYPE_HASH, because 0 marks the cache as not yet filled.
        this.hash = (0 == h ? TYPE_HASH : h);
      }

      return this.hash;
    }

    [JavaFlags(unchecked((int)0x408005))][
      JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);

      return base.MemberwiseClone();
    }
  }
}
