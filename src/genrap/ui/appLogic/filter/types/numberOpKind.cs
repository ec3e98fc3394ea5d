/*
 * Enumerates twelve comparison kinds for number filters as shared singleton instances, one per
 * variant code from 0 to 11. The factory methods hand out these instances, so callers never
 * construct one. The is* predicates test the code, and match, ToString and equality are built on
 * those tests. Equality compares only the variant code. For the shown instances this gives the
 * same result as reference identity, because each kind exists once.
 */
using System;
using schema.runtime.err;
using ocean.common;

namespace genrap.ui.appLogic.filter.types
{
  public class NumberOpKind : schema.runtime.datatypes.ImmObject
  {
    private const int TYPE_HASH = 1100457438;
    /// <summary>
    /// Built once when the class initialises. The number passed in is the variant code that the is*
    /// predicates test.
    /// </summary>
    private static readonly genrap.ui.appLogic.filter.types.NumberOpKind CONST_POSITIVE = new genrap.ui.appLogic.filter.types.NumberOpKind(0);
    private static readonly genrap.ui.appLogic.filter.types.NumberOpKind CONST_NEGATIVE = new genrap.ui.appLogic.filter.types.NumberOpKind(1);
    private static readonly genrap.ui.appLogic.filter.types.NumberOpKind CONST_ZERO = new genrap.ui.appLogic.filter.types.NumberOpKind(2);
    private static readonly genrap.ui.appLogic.filter.types.NumberOpKind CONST_BETWEEN = new genrap.ui.appLogic.filter.types.NumberOpKind(3);
    private static readonly genrap.ui.appLogic.filter.types.NumberOpKind CONST_EQUAL = new genrap.ui.appLogic.filter.types.NumberOpKind(4);
    private static readonly genrap.ui.appLogic.filter.types.NumberOpKind CONST_GT = new genrap.ui.appLogic.filter.types.NumberOpKind(5);
    private static readonly genrap.ui.appLogic.filter.types.NumberOpKind CONST_LT = new genrap.ui.appLogic.filter.types.NumberOpKind(6);
    private static readonly genrap.ui.appLogic.filter.types.NumberOpKind CONST_GTEQUAL = new genrap.ui.appLogic.filter.types.NumberOpKind(7);
    private static readonly genrap.ui.appLogic.filter.types.NumberOpKind CONST_LTEQUAL = new genrap.ui.appLogic.filter.types.NumberOpKind(8);
    private static readonly genrap.ui.appLogic.filter.types.NumberOpKind CONST_NOTEQUAL = new genrap.ui.appLogic.filter.types.NumberOpKind(9);
    private static readonly genrap.ui.appLogic.filter.types.NumberOpKind CONST_ISNULL = new genrap.ui.appLogic.filter.types.NumberOpKind(10);
    private static readonly genrap.ui.appLogic.filter.types.NumberOpKind CONST_ISNOTNULL = new genrap.ui.appLogic.filter.types.NumberOpKind(11);
    /// <summary>
    /// Variant code from 0 to 11. It is fixed for the instance's lifetime.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Private, so the twelve static constants are the only instances that can exist.
    /// </summary>
    private NumberOpKind(int variant)
      : base()
    {
      this.variant = variant;
    }

    /// <summary>
    /// Each create method returns the same shared object on every call, so repeated calls allocate
    /// nothing.
    /// </summary>
    public static genrap.ui.appLogic.filter.types.NumberOpKind createPositive()
    {
      return CONST_POSITIVE;
    }

    public static genrap.ui.appLogic.filter.types.NumberOpKind createNegative()
    {
      return CONST_NEGATIVE;
    }

    public static genrap.ui.appLogic.filter.types.NumberOpKind createZero()
    {
      return CONST_ZERO;
    }

    public static genrap.ui.appLogic.filter.types.NumberOpKind createBetween()
    {
      return CONST_BETWEEN;
    }

    public static genrap.ui.appLogic.filter.types.NumberOpKind createEqual()
    {
      return CONST_EQUAL;
    }

    public static genrap.ui.appLogic.filter.types.NumberOpKind createGt()
    {
      return CONST_GT;
    }

    public static genrap.ui.appLogic.filter.types.NumberOpKind createLt()
    {
      return CONST_LT;
    }

    public static genrap.ui.appLogic.filter.types.NumberOpKind createGtEqual()
    {
      return CONST_GTEQUAL;
    }

    public static genrap.ui.appLogic.filter.types.NumberOpKind createLtEqual()
    {
      return CONST_LTEQUAL;
    }

    public static genrap.ui.appLogic.filter.types.NumberOpKind createNotEqual()
    {
      return CONST_NOTEQUAL;
    }

    public static genrap.ui.appLogic.filter.types.NumberOpKind createIsNull()
    {
      return CONST_ISNULL;
    }

    public static genrap.ui.appLogic.filter.types.NumberOpKind createIsNotNull()
    {
      return CONST_ISNOTNULL;
    }

    /// <summary>
    /// Tests the variants in code order and does nothing for a known kind. It only has an effect
    /// when the code matches no predicate, in which case the final else throws.
    /// </summary>
    public virtual void match()
    {
      if (isPositive())
      {
      }
      else if (isNegative())
      {
      }
      else if (isZero())
      {
      }
      else if (isBetween())
      {
      }
      else if (isEqual())
      {
      }
      else if (isGt())
      {
      }
      else if (isLt())
      {
      }
      else if (isGtEqual())
      {
      }
      else if (isLtEqual())
      {
      }
      else if (isNotEqual())
      {
      }
      else if (isIsNull())
      {
      }
      else 
      {
        if (isIsNotNull())
        {
        }
        else
        {
          // Reached only when the variant code is outside 0 to 11.
          throw Err.errM(this);
        }
      }
    }

    public virtual bool isPositive()
    {
      return variant == 0;
    }

    public virtual bool isNegative()
    {
      return variant == 1;
    }

    public virtual bool isZero()
    {
      return variant == 2;
    }

    public virtual bool isBetween()
    {
      return variant == 3;
    }

    public virtual bool isEqual()
    {
      return variant == 4;
    }

    public virtual bool isGt()
    {
      return variant == 5;
    }

    public virtual bool isLt()
    {
      return variant == 6;
    }

    public virtual bool isGtEqual()
    {
      return variant == 7;
    }

    public virtual bool isLtEqual()
    {
      return variant == 8;
    }

    public virtual bool isNotEqual()
    {
      return variant == 9;
    }

    public virtual bool isIsNull()
    {
      return variant == 10;
    }

    public virtual bool isIsNotNull()
    {
      return variant == 11;
    }

    /// <summary>
    /// Gives the lower-camel-case name of the kind, for example "gtEqual" for code 7 and
    /// "isNotNull" for code 11.
    /// </summary>
    public override System.String ToString()
    {
      if (isPositive())
      {
        return "positive";
      }
      if (isNegative())
      {
        return "negative";
      }
      if (isZero())
      {
        return "zero";
      }
      if (isBetween())
      {
        return "between";
      }
      if (isEqual())
      {
        return "equal";
      }
      if (isGt())
      {
        return "gt";
      }
      if (isLt())
      {
        return "lt";
      }
      if (isGtEqual())
      {
        return "gtEqual";
      }
      if (isLtEqual())
      {
        return "ltEqual";
      }
      if (isNotEqual())
      {
        return "notEqual";
      }
      if (isIsNull())
      {
        return "isNull";
      }
      if (isIsNotNull())
      {
        return "isNotNull";
      }
      // Every shown variant code returns earlier, so this throw is reached only for a code outside
      // 0 to 11.
      throw SchemaException.err();
    }

    public virtual bool eq(genrap.ui.appLogic.filter.types.NumberOpKind obj)
    {
      // A null argument gives false. Otherwise only the variant codes are compared.
      return obj != null && variant == obj.variant;
    }

    public override bool Equals(System.Object obj)
    {
      return object.ReferenceEquals(this, obj) || obj is genrap.ui.appLogic.filter.types.NumberOpKind && eq((genrap.ui.appLogic.filter.types.NumberOpKind)obj);
    }

    public override int GetHashCode()
    {
      // Evaluates as (variant*(variant-79)+1601) XOR TYPE_HASH, because + binds tighter than ^.
      // For example, code 0 gives 1601 and code 1 gives 1*(-78)+1601=1523 before the XOR. The
      // values fall steadily down to 853 at code 11, so all twelve kinds get different hashes.
      return variant * (variant - 0x4F) + 0x641 ^ TYPE_HASH;
    }

    new public virtual System.Object MemberwiseClone()
    {
      return base.MemberwiseClone();
    }
  }
}
