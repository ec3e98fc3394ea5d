/*
 * Holds either a DialogParamValues result or an error string, tagged by variant code 0 or 1. The
 * two create methods pick the tag, and the constructor rejects a null payload. Callers test with
 * isValues or isError before unpacking, because asValues and asError fail through
 * SchemaException.ensure on the wrong variant. Equality needs the same tag and equal payloads. The
 * hash is computed once and cached.
 */
using System;
using schema.runtime.err;
using genrap.odl.intf.types.query;
using ocean.common;

namespace genrap.ui.appLogic.helpers.types
{
  public class DialogParamValuesOrError : schema.runtime.datatypes.ImmObject
  {
    private const int TYPE_HASH = 1111923294;
    /// <summary>
    /// Cached hash code. 0 means not yet computed.
    /// </summary>
    private int hash;
    private readonly int variant;
    /// <summary>
    /// The payload is a DialogParamValues when variant is 0 and a String when variant is 1. The
    /// constructor guarantees it is not null.
    /// </summary>
    private readonly System.Object value;

    private DialogParamValuesOrError(int variant, System.Object value)
      : base()
    {
      hash = 0;
      SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static genrap.ui.appLogic.helpers.types.DialogParamValuesOrError createValues(genrap.odl.intf.types.query.DialogParamValues value)
    {
      return new genrap.ui.appLogic.helpers.types.DialogParamValuesOrError(0, value);
    }

    public static genrap.ui.appLogic.helpers.types.DialogParamValuesOrError createError(System.String value)
    {
      return new genrap.ui.appLogic.helpers.types.DialogParamValuesOrError(1, value);
    }

    public virtual bool isValues()
    {
      return variant == 0;
    }

    public virtual genrap.odl.intf.types.query.DialogParamValues asValues()
    {
      // Fails when called on an error instance, so check isValues first.
      SchemaException.ensure(isValues());
      return (genrap.odl.intf.types.query.DialogParamValues)value;
    }

    public virtual bool isError()
    {
      return variant == 1;
    }

    public virtual System.String asError()
    {
      SchemaException.ensure(isError());
      return (System.String)value;
    }

    public virtual void match()
    {
      if (isValues())
      {
      }
      else 
      {
        if (isError())
        {
        }
        else
        {
          throw Err.errM(this);
        }
      }
    }

    /// <summary>
    /// Unpacks the payload through the matching accessor, which repeats the tag check, and discards
    /// it.
    /// </summary>
    public virtual void matchUnpack()
    {
      if (isValues())
      {
        asValues();
      }
      else if (isError())
      {
        asError();
      }
      else
      {
        throw Err.errM(this);
      }
    }

    public override System.String ToString()
    {
      if (isValues())
      {
        return "values(" + asValues() + ")";
      }
      if (isError())
      {
        return "error(" + asError() + ")";
      }
      throw SchemaException.err();
    }

    public virtual bool eq(genrap.ui.appLogic.helpers.types.DialogParamValuesOrError obj)
    {
      // Two instances with the same payload but different tags are not equal, because the variant
      // codes are compared first.
      return obj != null && (object.ReferenceEquals(this, obj) || variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)));
    }

    public override bool Equals(System.Object obj)
    {
      return object.ReferenceEquals(this, obj) || obj is genrap.ui.appLogic.helpers.types.DialogParamValuesOrError && eq((genrap.ui.appLogic.helpers.types.DialogParamValuesOrError)obj);
    }

    public override int GetHashCode()
    {
      if (hash == 0)
      {
        // The variant seed is 1601 for values and 1523 for error, so the tag affects the hash even
        // when the payloads hash alike.
        int h = variant * (variant - 0x4F) + 0x641;
        if (value != null)
        {
          h = h ^ (value is System.String ? ((System.String)value).GetHashCode() : value.GetHashCode());
        }
        else
        {
          h = h ^ TYPE_HASH;
        }
        // Storing 0 would make the cache look empty, so TYPE_HASH takes its place.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    new public virtual System.Object MemberwiseClone()
    {
      return base.MemberwiseClone();
    }
  }
}
