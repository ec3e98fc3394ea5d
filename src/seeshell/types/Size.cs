/*
 * Holds an immutable width and height pair of ints, w and h, built by create and changed only by
 * setters that return a copy. Equality compares w then h, and the hash is computed from both once
 * and cached.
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
  public class Size :
    ImmObject
  {
    private const int TYPE_HASH = 2577441;
    /// <summary>
    /// Hash cache; zero means not yet computed.
    /// </summary>
    private int hash;
    private readonly int w;
    private readonly int h;

    /// <summary>
    /// Private, so only create and the setters build instances; values are stored as given.
    /// </summary>
    private Size(
      int w,
      int h)
    {
      this.hash = 0;

      this.w = w;
      this.h = h;
    }

    public static Size create(
      int w,
      int h)
    {
      {
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        return new Size(w, h);
      }
    }

    public virtual int getW()
    {
      return this.w;
    }

    public virtual int getH()
    {
      return this.h;
    }

    /// <summary>
    /// create(640, 480).setW(800) yields w=800, h=480, and the original keeps w=640.
    /// </summary>
    public virtual Size setW(int w)
    {
      {
        SchemaException.ensure(true);
        return new Size(w, this.h);
      }
    }

    public virtual Size setH(int h)
    {
      {
        SchemaException.ensure(true);
        return new Size(this.w, h);
      }
    }

    public override bool Equals(object obj)
    {
      return (obj is Size) && eq((Size)obj);
    }

    /// <summary>
    /// The same reference short-circuits to true; otherwise w is compared first and h only if w
    /// matches.
    /// </summary>
    public virtual bool eq(Size obj)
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

        return eqW(this, obj) && eqH(this, obj);
      }
    }

    private static bool eqW(
      Size o1,
      Size o2)
    {
      int value = o1.getW();
      int desiredValue = o2.getW();
      return value == desiredValue;
    }

    private static bool eqH(
      Size o1,
      Size o2)
    {
      int value = o1.getH();
      int desiredValue = o2.getH();
      return value == desiredValue;
    }

    /// <summary>
    /// create(640, 480) prints as {w=640, h=480}.
    /// </summary>
    public override string ToString()
    {
      StringBuffer stringBuffer =
        new StringBuffer();

      stringBuffer.append("{");
      stringBuffer.append("w=");
      stringBuffer.append(this.getW());
      stringBuffer.append(", ");
      stringBuffer.append("h=");
      stringBuffer.append(this.getH());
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
            // Each step is typeHash ^ (field + constant), since addition binds tighter than XOR.
            typeHash =
              typeHash ^ this.w + -874699481;

            typeHash =
              typeHash ^ this.h + -874699496;

            // Zero is stored as TYPE_HASH so the cache never reads as uncomputed.
            this.hash = typeHash != 0 ? typeHash : TYPE_HASH;
          }
        }
      }

      return this.hash;
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][JavaFlags(4227077)]
    public virtual object MemberwiseClone()
    {
ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }

  } /* class Size */
} /* namespace seeshell.types */
