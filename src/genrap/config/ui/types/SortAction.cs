/*
 * Holds one of two cases, ascending or descending, as an immutable object with a single integer
 * variant. The static constructor builds one shared instance per case, and the create methods
 * return those instances. Because the constructor is private, no other instances can be made. The
 * is-methods test the variant, and match, ToString, eq and GetHashCode branch on it or compare it.
 */
namespace genrap.config.ui.types {
  using com.ms.vjsharp.lang;
  using System;
  using ocean.common;
  using schema.runtime.err;
  using schema.runtime.datatypes;
  using java.io;

  using com.ms.vjsharp.cor;
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SortAction: ImmObject {
    /// <summary>
    /// XORed into every hash of this type.
    /// </summary>
    private const int TYPE_HASH = 749276564;
    private static readonly genrap.config.ui.types.SortAction CONST_ASCENDING;
    private static readonly genrap.config.ui.types.SortAction CONST_DESCENDING;

    /// <summary>
    /// 0 is ascending and 1 is descending; these are the only values the static constructor passes
    /// in.
    /// </summary>
    private readonly int variant;

    private SortAction(int variant) {
      this.variant = variant;
    }

    public static genrap.config.ui.types.SortAction createAscending() {
      return genrap.config.ui.types.SortAction.CONST_ASCENDING;
    }

    public static genrap.config.ui.types.SortAction createDescending() {
      return genrap.config.ui.types.SortAction.CONST_DESCENDING;
    }

    /// <summary>
    /// The branches are empty, so a known variant returns with no effect; any other variant throws
    /// the result of Err.errM(this).
    /// </summary>
    public virtual void match() {
      if (isAscending()) {
      } else if (isDescending()) {
      } else {
        throw Err.errM(this);
      }
    }

    public virtual bool isAscending() {
      return this.variant == 0;
    }

    public virtual bool isDescending() {
      return this.variant == 1;
    }

    public override String ToString() {
      if (isAscending()) {
        return "ascending";
      }
      if (isDescending()) {
        return "descending";
      }
      throw SchemaException.err();
    }

    /// <summary>
    /// Compares the variant alone, so a copy made by MemberwiseClone is eq to the shared instance
    /// it came from; null gives false.
    /// </summary>
    public virtual bool eq(genrap.config.ui.types.SortAction obj) {
      if (obj == null) {
        return false;
      }
      return this.variant == obj.variant;
    }

    public override bool Equals(Object obj) {
      return obj is genrap.config.ui.types.SortAction ? eq((genrap.config.ui.types.SortAction)obj) : false;
    }

    public override int GetHashCode() {
      // Addition binds tighter than XOR, so this is (v*(v-79)+1601) ^ TYPE_HASH: ascending gives
      // 1601 ^ TYPE_HASH and descending gives 1*(-78)+1601 = 1523 ^ TYPE_HASH.
      return this.variant * (this.variant - 79) + 1601 ^ genrap.config.ui.types.SortAction.TYPE_HASH;
    }

    [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() {
      ObjectImpl.@clone(this);
      return base.MemberwiseClone();
    }

    static SortAction() {
      CONST_ASCENDING = new genrap.config.ui.types.SortAction(0);
      CONST_DESCENDING = new genrap.config.ui.types.SortAction(1);
    }
  }
}
