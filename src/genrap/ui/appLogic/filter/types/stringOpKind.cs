/*
 * Enumerates eleven comparison kinds for string filters as shared singleton instances with variant
 * codes 0 to 10. Callers get them only through the create methods. The is* predicates test the
 * code, and match, ToString and equality all build on those predicates. The codes follow this
 * type's own order, so a kind with the same name as one in NumberOpKind, such as gt, has a
 * different number here. Equality only ever compares within one type.
 */
using System;
using schema.runtime.err;
using ocean.common;

namespace genrap.ui.appLogic.filter.types
{
  public class StringOpKind : schema.runtime.datatypes.ImmObject
  {
    private const int TYPE_HASH = 125793446;
    /// <summary>
    /// Built once at class initialisation. Each constant's argument is the code its is* predicate
    /// checks for.
    /// </summary>
    private static readonly genrap.ui.appLogic.filter.types.StringOpKind CONST_EQUAL = new genrap.ui.appLogic.filter.types.StringOpKind(0);
    private static readonly genrap.ui.appLogic.filter.types.StringOpKind CONST_STARTSWITH = new genrap.ui.appLogic.filter.types.StringOpKind(1);
    private static readonly genrap.ui.appLogic.filter.types.StringOpKind CONST_ENDSWITH = new genrap.ui.appLogic.filter.types.StringOpKind(2);
    private static readonly genrap.ui.appLogic.filter.types.StringOpKind CONST_CONTAINS = new genrap.ui.appLogic.filter.types.StringOpKind(3);
    private static readonly genrap.ui.appLogic.filter.types.StringOpKind CONST_GT = new genrap.ui.appLogic.filter.types.StringOpKind(4);
    private static readonly genrap.ui.appLogic.filter.types.StringOpKind CONST_GTEQUAL = new genrap.ui.appLogic.filter.types.StringOpKind(5);
    private static readonly genrap.ui.appLogic.filter.types.StringOpKind CONST_LT = new genrap.ui.appLogic.filter.types.StringOpKind(6);
    private static readonly genrap.ui.appLogic.filter.types.StringOpKind CONST_LTEQUAL = new genrap.ui.appLogic.filter.types.StringOpKind(7);
    private static readonly genrap.ui.appLogic.filter.types.StringOpKind CONST_NOTEQUAL = new genrap.ui.appLogic.filter.types.StringOpKind(8);
    private static readonly genrap.ui.appLogic.filter.types.StringOpKind CONST_ISNULL = new genrap.ui.appLogic.filter.types.StringOpKind(9);
    private static readonly genrap.ui.appLogic.filter.types.StringOpKind CONST_ISNOTNULL = new genrap.ui.appLogic.filter.types.StringOpKind(10);
    /// <summary>
    /// Variant code from 0 to 10. It is set once in the constructor.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Private, so the eleven constants are the only instances.
    /// </summary>
    private StringOpKind(int variant)
      : base()
    {
      this.variant = variant;
    }

    /// <summary>
    /// Every create method returns the same shared object, never a new one.
    /// </summary>
    public static genrap.ui.appLogic.filter.types.StringOpKind createEqual()
    {
      return CONST_EQUAL;
    }

    public static genrap.ui.appLogic.filter.types.StringOpKind createStartsWith()
    {
      return CONST_STARTSWITH;
    }

    public static genrap.ui.appLogic.filter.types.StringOpKind createEndsWith()
    {
      return CONST_ENDSWITH;
    }

    public static genrap.ui.appLogic.filter.types.StringOpKind createContains()
    {
      return CONST_CONTAINS;
    }

    public static genrap.ui.appLogic.filter.types.StringOpKind createGt()
    {
      return CONST_GT;
    }

    public static genrap.ui.appLogic.filter.types.StringOpKind createGtEqual()
    {
      return CONST_GTEQUAL;
    }

    public static genrap.ui.appLogic.filter.types.StringOpKind createLt()
    {
      return CONST_LT;
    }

    public static genrap.ui.appLogic.filter.types.StringOpKind createLtEqual()
    {
      return CONST_LTEQUAL;
    }

    public static genrap.ui.appLogic.filter.types.StringOpKind createNotEqual()
    {
      return CONST_NOTEQUAL;
    }

    public static genrap.ui.appLogic.filter.types.StringOpKind createIsNull()
    {
      return CONST_ISNULL;
    }

    public static genrap.ui.appLogic.filter.types.StringOpKind createIsNotNull()
    {
      return CONST_ISNOTNULL;
    }

    /// <summary>
    /// Checks the variants in code order and does nothing for a known kind. The final else throws
    /// only when the code matches none of the eleven predicates.
    /// </summary>
    public virtual void match()
    {
      if (isEqual())
      {
      }
      else if (isStartsWith())
      {
      }
      else if (isEndsWith())
      {
      }
      else if (isContains())
      {
      }
      else if (isGt())
      {
      }
      else if (isGtEqual())
      {
      }
      else if (isLt())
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
          // Reached only for a variant code outside 0 to 10.
          throw Err.errM(this);
        }
      }
    }

    public virtual bool isEqual()
    {
      return variant == 0;
    }

    public virtual bool isStartsWith()
    {
      return variant == 1;
    }

    public virtual bool isEndsWith()
    {
      return variant == 2;
    }

    public virtual bool isContains()
    {
      return variant == 3;
    }

    public virtual bool isGt()
    {
      return variant == 4;
    }

    public virtual bool isGtEqual()
    {
      return variant == 5;
    }

    public virtual bool isLt()
    {
      return variant == 6;
    }

    public virtual bool isLtEqual()
    {
      return variant == 7;
    }

    public virtual bool isNotEqual()
    {
      return variant == 8;
    }

    public virtual bool isIsNull()
    {
      return variant == 9;
    }

    public virtual bool isIsNotNull()
    {
      return variant == 10;
    }

    /// <summary>
    /// Gives the lower-camel-case kind name. For example, code 1 gives "startsWith" and code 9
    /// gives "isNull".
    /// </summary>
    public override System.String ToString()
    {
      if (isEqual())
      {
        return "equal";
      }
      if (isStartsWith())
      {
        return "startsWith";
      }
      if (isEndsWith())
      {
        return "endsWith";
      }
      if (isContains())
      {
        return "contains";
      }
      if (isGt())
      {
        return "gt";
      }
      if (isGtEqual())
      {
        return "gtEqual";
      }
      if (isLt())
      {
        return "lt";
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
      // Every shown variant code returns above, so this throw needs a code outside 0 to 10.
      throw SchemaException.err();
    }

    public virtual bool eq(genrap.ui.appLogic.filter.types.StringOpKind obj)
    {
      // A null argument gives false. Otherwise only the variant codes are compared.
      return obj != null && variant == obj.variant;
    }

    public override bool Equals(System.Object obj)
    {
      return object.ReferenceEquals(this, obj) || obj is genrap.ui.appLogic.filter.types.StringOpKind && eq((genrap.ui.appLogic.filter.types.StringOpKind)obj);
    }

    public override int GetHashCode()
    {
      // Evaluates as (variant*(variant-79)+1601) XOR TYPE_HASH. For example, code 3 gives
      // 3*(-76)+1601=1373 before the XOR. Values decrease with each code, so all eleven kinds hash
      // differently.
      return variant * (variant - 0x4F) + 0x641 ^ TYPE_HASH;
    }

    new public virtual System.Object MemberwiseClone()
    {
      return base.MemberwiseClone();
    }
  }
}
