/*
 * Holds an immutable three-component color (r, g, b) of plain ints, built by create and changed
 * only by setters that return a modified copy. Equality compares the components in order, and the
 * hash is computed once from them and cached.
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
  public class RGBColor :
    ImmObject
  {
    private const int TYPE_HASH = 1719592630;
    /// <summary>
    /// Hash cache; zero means not yet computed.
    /// </summary>
    private int hash;
    private readonly int r;
    private readonly int g;
    private readonly int b;

    /// <summary>
    /// Private, so only create and the setters build instances; values are stored as given.
    /// </summary>
    private RGBColor(
      int r,
      int g,
      int b)
    {
      this.hash = 0;

      this.r = r;
      this.g = g;
      this.b = b;
    }

    public static RGBColor create(
      int r,
      int g,
      int b)
    {
      {
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        return new RGBColor(r, g, b);
      }
    }

    public virtual int getR()
    {
      return this.r;
    }

    public virtual int getG()
    {
      return this.g;
    }

    public virtual int getB()
    {
      return this.b;
    }

    /// <summary>
    /// create(1, 2, 3).setR(9) yields r=9, g=2, b=3 and leaves the original at r=1.
    /// </summary>
    public virtual RGBColor setR(int r)
    {
      {
        SchemaException.ensure(true);
        return new RGBColor(r, this.g, this.b);
      }
    }

    public virtual RGBColor setG(int g)
    {
      {
        SchemaException.ensure(true);
        return new RGBColor(this.r, g, this.b);
      }
    }

    public virtual RGBColor setB(int b)
    {
      {
        SchemaException.ensure(true);
        return new RGBColor(this.r, this.g, b);
      }
    }

    /// <summary>
    /// An RGBAColor with the same r, g and b fails the is test and is never equal.
    /// </summary>
    public override bool Equals(object obj)
    {
      return (obj is RGBColor) && eq((RGBColor)obj);
    }

    /// <summary>
    /// Short-circuits on null and on the same reference, then compares r, g and b until one
    /// differs.
    /// </summary>
    public virtual bool eq(RGBColor obj)
    {
      {
        if (obj == null)
        {
          return false;
        }

        if (this == obj)
        {
          return true;
        }

        return eqR(this, obj) && eqG(this, obj) && eqB(this, obj);
      }
    }

    private static bool eqR(
      RGBColor o1,
      RGBColor o2)
    {
      int value = o1.getR();
      int desiredValue = o2.getR();
      return value == desiredValue;
    }

    private static bool eqG(
      RGBColor o1,
      RGBColor o2)
    {
      int value = o1.getG();
      int desiredValue = o2.getG();
      return value == desiredValue;
    }

    private static bool eqB(
      RGBColor o1,
      RGBColor o2)
    {
      int value = o1.getB();
      int desiredValue = o2.getB();
      return value == desiredValue;
    }

    /// <summary>
    /// create(0, 128, 255) prints as {r=0, g=128, b=255}.
    /// </summary>
    public override string ToString()
    {
      StringBuffer stringBuffer =
        new StringBuffer();

      stringBuffer.append("{");
      stringBuffer.append("r=");
      stringBuffer.append(this.getR());
      stringBuffer.append(", ");
      stringBuffer.append("g=");
      stringBuffer.append(this.getG());
      stringBuffer.append(", ");
      stringBuffer.append("b=");
      stringBuffer.append(this.getB());
      stringBuffer.append("}");
      return stringBuffer.ToString();
    }
    public override int GetHashCode()
    {
      if (this.hash == 0)
      {
        {
          int typeHash =
            TYPE_HASH;

          // Each step is typeHash ^ (component + constant), as addition binds tighter than XOR;
          // the per-component constants are the same ones RGBAColor uses, but TYPE_HASH differs.
          typeHash =
            typeHash ^ this.r + -874699486;

          typeHash =
            typeHash ^ this.g + -874699497;

          typeHash =
            typeHash ^ this.b + -874699502;
          // Zero is replaced by TYPE_HASH so the cached value never reads as uncomputed.
          this.hash =
            typeHash != 0 ? typeHash : TYPE_HASH;
        }
      }

      return this.hash;
    }

    /// <summary>
    /// Shallow copy from the base class after calling ObjectImpl.clone; the cached hash is copied
    /// along.
    /// </summary>
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][JavaFlags(4227077)]
    public virtual object MemberwiseClone()
    {
ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }

  } /* class RGBColor */
} /* namespace seeshell.types */
