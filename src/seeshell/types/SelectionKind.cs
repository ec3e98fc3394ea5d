/*
 * Represents one of three selection kinds, single, range and multipleRange, as an int variant of
 * 0, 1 or 2. The constructor is private and runs only for the three static constants, so the
 * create methods return shared instances. The is methods, match, ToString and the hash all branch
 * on that variant.
 */
namespace seeshell.types
{
  using com.ms.vjsharp.cor;
  using com.ms.vjsharp.lang;
  using java.lang;
  using java.util;
  using ocean.common;
  using schema.runtime.datatypes;
  using schema.runtime.err;
  using schema.runtime.@internal;
  using schema.runtime.@internal.datatypes;

  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SelectionKind :
    ImmObject
  {
    private const int TYPE_HASH = 1838132000;
    private readonly int variant;
    private static readonly SelectionKind CONST_SINGLE = new SelectionKind(0);
    private static readonly SelectionKind CONST_RANGE = new SelectionKind(1);
    private static readonly SelectionKind CONST_MULTIPLERANGE = new SelectionKind(2);

    private SelectionKind(
      int variant)
    {
      this.variant = variant;
    }

    public static SelectionKind createSingle()
    {
      return CONST_SINGLE;
    }

    public static SelectionKind createRange()
    {
      return CONST_RANGE;
    }

    public static SelectionKind createMultipleRange()
    {
      return CONST_MULTIPLERANGE;
    }

    /// <summary>
    /// Accepts each of the three variants and does nothing; any other variant value throws via
    /// Err.errM.
    /// </summary>
    public virtual void match()
    {
      if (this.isSingle())
      {
        /* skip */
      }
      else if (this.isRange())
      {
        /* skip */
      }
      else if (this.isMultipleRange())
      {
        /* skip */
      }
      else
      {
        throw Err.errM((object)this);
      }

    }

    public virtual bool isSingle()
    {
      return this.variant != 0 ? false : true;
    }

    public virtual bool isRange()
    {
      return this.variant == 1 ? true : false;
    }

    public virtual bool isMultipleRange()
    {
      return this.variant == 2 ? true : false;
    }

    /// <summary>
    /// Returns single, range or multipleRange; any other variant throws.
    /// </summary>
    public override string ToString()
    {
      if (this.isSingle())
      {
        return "single";
      }

      if (this.isRange())
      {
        return "range";
      }

      if (this.isMultipleRange())
      {
        return "multipleRange";
      }

      throw SchemaException.err();
    }
    /// <summary>
    /// Compares the variant numbers; null is never equal.
    /// </summary>
    public virtual bool eq(SelectionKind obj)
    {
      if (obj == null)
      {
        return false;
      }

      return this.variant == obj.variant ? true : false;
    }

    public override bool Equals(object obj)
    {
      return (obj is SelectionKind) && eq((SelectionKind)obj);
    }
    /// <summary>
    /// Evaluates as (variant * (variant - 79) + 1601) ^ TYPE_HASH, since 'O' is 79: variant 0 gives
    /// 1601, 1 gives 1523 and 2 gives 1447 before the XOR, so the three kinds hash differently.
    /// </summary>
    public override int GetHashCode()
    {
      return this.variant * (this.variant - (int)'O') + 1601 ^ TYPE_HASH;
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][JavaFlags(4227077)]
    public virtual object MemberwiseClone()
    {
ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }

  } /* class SelectionKind */
} /* namespace seeshell.types */
