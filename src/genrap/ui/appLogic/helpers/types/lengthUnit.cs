/*
 * Enumerates six length units as shared singleton instances with variant codes 0 to 5. The create
 * methods return these instances, and the is* predicates test the code. match, ToString and
 * equality are all built from those predicates. Equality and hashing depend only on the code.
 */
using System;
using schema.runtime.err;
using ocean.common;

namespace genrap.ui.appLogic.helpers.types
{
  public class LengthUnit : schema.runtime.datatypes.ImmObject
  {
    private const int TYPE_HASH = -1140555350;
    /// <summary>
    /// Built once at class initialisation. The argument is the code its is* predicate tests.
    /// </summary>
    private static readonly genrap.ui.appLogic.helpers.types.LengthUnit CONST_MILIMETER = new genrap.ui.appLogic.helpers.types.LengthUnit(0);
    private static readonly genrap.ui.appLogic.helpers.types.LengthUnit CONST_CENTIMITER = new genrap.ui.appLogic.helpers.types.LengthUnit(1);
    private static readonly genrap.ui.appLogic.helpers.types.LengthUnit CONST_METER = new genrap.ui.appLogic.helpers.types.LengthUnit(2);
    private static readonly genrap.ui.appLogic.helpers.types.LengthUnit CONST_PIXEL = new genrap.ui.appLogic.helpers.types.LengthUnit(3);
    private static readonly genrap.ui.appLogic.helpers.types.LengthUnit CONST_POINT = new genrap.ui.appLogic.helpers.types.LengthUnit(4);
    private static readonly genrap.ui.appLogic.helpers.types.LengthUnit CONST_INCH = new genrap.ui.appLogic.helpers.types.LengthUnit(5);
    /// <summary>
    /// Variant code from 0 to 5. It is fixed per instance.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Private, so only the six constants exist.
    /// </summary>
    private LengthUnit(int variant)
      : base()
    {
      this.variant = variant;
    }

    /// <summary>
    /// Each create method hands back the same shared object every time.
    /// </summary>
    public static genrap.ui.appLogic.helpers.types.LengthUnit createMilimeter()
    {
      return CONST_MILIMETER;
    }

    public static genrap.ui.appLogic.helpers.types.LengthUnit createCentimiter()
    {
      return CONST_CENTIMITER;
    }

    public static genrap.ui.appLogic.helpers.types.LengthUnit createMeter()
    {
      return CONST_METER;
    }

    public static genrap.ui.appLogic.helpers.types.LengthUnit createPixel()
    {
      return CONST_PIXEL;
    }

    public static genrap.ui.appLogic.helpers.types.LengthUnit createPoint()
    {
      return CONST_POINT;
    }

    public static genrap.ui.appLogic.helpers.types.LengthUnit createInch()
    {
      return CONST_INCH;
    }

    /// <summary>
    /// Tests the units in code order and does nothing for a known one. The final else throws only
    /// for a code outside 0 to 5.
    /// </summary>
    public virtual void match()
    {
      if (isMilimeter())
      {
      }
      else if (isCentimiter())
      {
      }
      else if (isMeter())
      {
      }
      else if (isPixel())
      {
      }
      else if (isPoint())
      {
      }
      else 
      {
        if (isInch())
        {
        }
        else
        {
          throw Err.errM(this);
        }
      }
    }

    public virtual bool isMilimeter()
    {
      return variant == 0;
    }

    public virtual bool isCentimiter()
    {
      return variant == 1;
    }

    public virtual bool isMeter()
    {
      return variant == 2;
    }

    public virtual bool isPixel()
    {
      return variant == 3;
    }

    public virtual bool isPoint()
    {
      return variant == 4;
    }

    public virtual bool isInch()
    {
      return variant == 5;
    }

    /// <summary>
    /// Returns the unit name as spelled in the predicates, for example "centimiter" for code 1 and
    /// "inch" for code 5.
    /// </summary>
    public override System.String ToString()
    {
      if (isMilimeter())
      {
        return "milimeter";
      }
      if (isCentimiter())
      {
        return "centimiter";
      }
      if (isMeter())
      {
        return "meter";
      }
      if (isPixel())
      {
        return "pixel";
      }
      if (isPoint())
      {
        return "point";
      }
      if (isInch())
      {
        return "inch";
      }
      // All six shown codes return above, so this throw needs a code outside 0 to 5.
      throw SchemaException.err();
    }

    public virtual bool eq(genrap.ui.appLogic.helpers.types.LengthUnit obj)
    {
      // A null argument gives false. Otherwise only the variant codes are compared.
      return obj != null && variant == obj.variant;
    }

    public override bool Equals(System.Object obj)
    {
      return object.ReferenceEquals(this, obj) || obj is genrap.ui.appLogic.helpers.types.LengthUnit && eq((genrap.ui.appLogic.helpers.types.LengthUnit)obj);
    }

    public override int GetHashCode()
    {
      // Evaluates as (variant*(variant-79)+1601) XOR TYPE_HASH. For example, code 5 gives
      // 5*(-74)+1601=1231 before the XOR. The six values differ, so each unit hashes differently.
      return variant * (variant - 0x4F) + 0x641 ^ TYPE_HASH;
    }

    new public virtual System.Object MemberwiseClone()
    {
      return base.MemberwiseClone();
    }
  }
}
