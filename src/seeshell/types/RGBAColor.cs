/*
 * Holds an immutable four-component color (r, g, b, a) of plain ints. Instances come from create,
 * and each setter returns a new object with one component replaced, leaving the receiver
 * unchanged. Equality compares the components in order, and the hash is built from them on first
 * request and then cached.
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
  public class RGBAColor :
    ImmObject
  {
    private const int TYPE_HASH = 1669957263;
    /// <summary>
    /// Lazily filled hash cache; zero means not yet computed, and every new instance starts at
    /// zero.
    /// </summary>
    private int hash;
    private readonly int r;
    private readonly int g;
    private readonly int b;
    private readonly int a;

    /// <summary>
    /// Private, so only create and the setters build instances. Components are stored as given,
    /// with no range clamping.
    /// </summary>
    private RGBAColor(
      int r,
      int g,
      int b,
      int a)
    {
      this.hash = 0;

      this.r = r;
      this.g = g;
      this.b = b;
      this.a = a;
    }

    public static RGBAColor create(
      int r,
      int g,
      int b,
      int a)
    {
      {
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        return new RGBAColor(r, g, b, a);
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

    public virtual int getA()
    {
      return this.a;
    }

    /// <summary>
    /// For example create(10, 20, 30, 40).setR(99) yields r=99, g=20, b=30, a=40, while the
    /// original still reads r=10.
    /// </summary>
    public virtual RGBAColor setR(int r)
    {
      {
        SchemaException.ensure(true);
        return new RGBAColor(r, this.g, this.b, this.a);
      }
    }

    public virtual RGBAColor setG(int g)
    {
      {
        SchemaException.ensure(true);
        return new RGBAColor(this.r, g, this.b, this.a);
      }
    }

    public virtual RGBAColor setB(int b)
    {
      {
        SchemaException.ensure(true);
        return new RGBAColor(this.r, this.g, b, this.a);
      }
    }

    public virtual RGBAColor setA(int a)
    {
      {
        SchemaException.ensure(true);
        return new RGBAColor(this.r, this.g, this.b, a);
      }
    }

    /// <summary>
    /// Null and objects of other types, RGBColor included, fail the is test and compare unequal.
    /// </summary>
    public override bool Equals(object obj)
    {
      return (obj is RGBAColor) && eq((RGBAColor)obj);
    }

    /// <summary>
    /// The same reference returns true without reading fields; otherwise r, g, b and a are compared
    /// in that order, stopping at the first mismatch.
    /// </summary>
    public virtual bool eq(RGBAColor obj)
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

        return eqR(this, obj) && eqG(this, obj) && eqB(this, obj) && eqA(this, obj);
      }
    }

    private static bool eqR(
      RGBAColor o1,
      RGBAColor o2)
    {
      int value = o1.getR();
      int desiredValue = o2.getR();
      return value == desiredValue;
    }

    private static bool eqG(
      RGBAColor o1,
      RGBAColor o2)
    {
      int value = o1.getG();
      int desiredValue = o2.getG();
      return value == desiredValue;
    }

    private static bool eqB(
      RGBAColor o1,
      RGBAColor o2)
    {
      int value = o1.getB();
      int desiredValue = o2.getB();
      return value == desiredValue;
    }

    private static bool eqA(
      RGBAColor o1,
      RGBAColor o2)
    {
      int value = o1.getA();
      int desiredValue = o2.getA();
      return value == desiredValue;
    }

    /// <summary>
    /// create(255, 0, 0, 128) prints as {r=255, g=0, b=0, a=128}.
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
      stringBuffer.append(", ");
      stringBuffer.append("a=");
      stringBuffer.append(this.getA());
      stringBuffer.append("}");
      return stringBuffer.ToString();
    }
    public override int GetHashCode()
    {
      if (this.hash == 0)
      {
        {
          int typeHash = TYPE_HASH;
          {
            // Addition binds tighter than XOR, so each step XORs in the component plus a constant
            // specific to that component.
            typeHash =
              typeHash ^ this.r + -874699486;

            typeHash =
              typeHash ^ this.g + -874699497;

            typeHash =
              typeHash ^ this.b + -874699502;

            typeHash =
              typeHash ^ this.a + -874699503;

            // A zero result would look uncomputed and be recalculated on every call, so TYPE_HASH
            // is stored in its place.
            this.hash = typeHash != 0 ? typeHash : TYPE_HASH;
          }
        }
      }

      return this.hash;
    }

    /// <summary>
    /// Returns the base shallow copy after calling ObjectImpl.clone on this instance; the copy
    /// keeps the cached hash, which matches its identical components.
    /// </summary>
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][JavaFlags(4227077)]
    public virtual object MemberwiseClone()
    {
ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }

  } /* class RGBAColor */
} /* namespace seeshell.types */
