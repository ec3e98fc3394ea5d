/*
 * Five-way enumeration stored as an int variant from 0 to 4, one shared instance per variant. The
 * create* methods return those instances, is* methods test the variant, and equality and hashing
 * depend only on the variant number.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using java.lang;

namespace genrap.ufscomp.types
{
  public class UFSModeInput : ImmObject
  {
    #region fields

    const int TYPE_HASH = 1980584485;
    /// <summary>
    /// The constructor is private and these five are the only instances built, so the create*
    /// methods always return one of these shared objects.
    /// </summary>
    static readonly UFSModeInput CONST_FULLEDIT = new UFSModeInput(0);
    static readonly UFSModeInput CONST_WORKWITHREADY = new UFSModeInput(1);
    static readonly UFSModeInput CONST_READONLY = new UFSModeInput(2);
    static readonly UFSModeInput CONST_ONLYUFN = new UFSModeInput(3);
    static readonly UFSModeInput CONST_CUSTOM = new UFSModeInput(4);
    readonly int variant;



    #endregion
    #region ctors

    UFSModeInput(int variant)
      : base()
    {
      this.variant = variant;
    }


    #endregion
    #region static factory methods

    public static UFSModeInput createFullEdit()
    {
      return CONST_FULLEDIT;
    }

    public static UFSModeInput createWorkWithReady()
    {
      return CONST_WORKWITHREADY;
    }

    public static UFSModeInput createReadOnly()
    {
      return CONST_READONLY;
    }

    public static UFSModeInput createOnlyUFN()
    {
      return CONST_ONLYUFN;
    }

    public static UFSModeInput createCustom()
    {
      return CONST_CUSTOM;
    }


    #endregion
    #region normal methods

    /// <summary>
    /// Returns normally for the five known variants and raises Err.errM(this) for any other value.
    /// </summary>
    public virtual void match()
    {
      if (isFullEdit())
        return;
      if (isWorkWithReady())
        return;
      if (isReadOnly())
        return;
      if (isOnlyUFN())
        return;
      if (isCustom())
        return;
      throw Err.errM(this);
    }

    public virtual bool isFullEdit()
    {
      return variant == 0;
    }

    public virtual bool isWorkWithReady()
    {
      return variant == 1;
    }

    public virtual bool isReadOnly()
    {
      return variant == 2;
    }

    public virtual bool isOnlyUFN()
    {
      return variant == 3;
    }

    public virtual bool isCustom()
    {
      return variant == 4;
    }

    public override string ToString()
    {
      if (isFullEdit())
        return "fullEdit";
      if (isWorkWithReady())
        return "workWithReady";
      if (isReadOnly())
        return "readOnly";
      if (isOnlyUFN())
        return "onlyUFN";
      if (isCustom())
        return "custom";
      throw SchemaException.err();
    }

    public virtual bool eq(UFSModeInput obj)
    {
      if (obj == null)
        return false;
      return variant == obj.variant;
    }
    public override bool Equals(object obj)
    {
      return (obj is UFSModeInput && eq((UFSModeInput)obj));
    }
    public override int GetHashCode()
    {
      // + binds tighter than ^, so the XOR is applied last. For variants 0 to 4 the left side
      // gives 1601, 1523, 1447, 1373 and 1301, all distinct before the XOR with TYPE_HASH.
      return variant*(variant - 79) + 1601 ^ TYPE_HASH;
    }

    #endregion
  }
}
