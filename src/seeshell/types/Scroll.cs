/*
 * Holds an immutable set of four ints named total, offset, amount and change. Instances come from
 * create, and each setter returns a copy with one field replaced. No relation between the fields
 * is checked; each is stored as given. Equality compares the fields in declaration order, and the
 * hash is built from them once and cached.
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
  public class Scroll :
    ImmObject
  {
    private const int TYPE_HASH = -1823812883;
    /// <summary>
    /// Hash cache; zero means not yet computed, and each new copy starts there.
    /// </summary>
    private int hash;
    private readonly int total;
    private readonly int offset;
    private readonly int amount;
    private readonly int change;

    /// <summary>
    /// Private, so only create and the setters build instances.
    /// </summary>
    private Scroll(
      int total,
      int offset,
      int amount,
      int change)
    {
      this.hash = 0;

      this.total = total;
      this.offset = offset;
      this.amount = amount;
      this.change = change;
    }

    public static Scroll create(
      int total,
      int offset,
      int amount,
      int change)
    {
      {
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        return new Scroll(total, offset, amount, change);
      }
    }

    public virtual int getTotal()
    {
      return this.total;
    }

    public virtual int getOffset()
    {
      return this.offset;
    }

    public virtual int getAmount()
    {
      return this.amount;
    }

    public virtual int getChange()
    {
      return this.change;
    }

    /// <summary>
    /// Builds a new Scroll instead of changing this one, e.g. create(100, 10, 20, 0).setTotal(200)
    /// yields total=200, offset=10, amount=20, change=0, and the original still has total=100.
    /// </summary>
    public virtual Scroll setTotal(int total)
    {
      {
        SchemaException.ensure(true);
        return new Scroll(
          total, this.offset, this.amount, this.change);
      }
    }

    public virtual Scroll setOffset(int offset)
    {
      {
        SchemaException.ensure(true);
        return new Scroll(
          this.total, offset, this.amount, this.change);
      }
    }

    public virtual Scroll setAmount(int amount)
    {
      {
        SchemaException.ensure(true);
        return new Scroll(
          this.total, this.offset, amount, this.change);
      }
    }

    public virtual Scroll setChange(int change)
    {
      {
        SchemaException.ensure(true);
        return new Scroll(
          this.total, this.offset, this.amount, change);
      }
    }

    /// <summary>
    /// Only Scroll instances can be equal; other types and null fail the is test.
    /// </summary>
    public override bool Equals(object obj)
    {
      return (obj is Scroll) && eq((Scroll)obj);
    }

    /// <summary>
    /// Returns true for the same reference without field reads; otherwise total, offset, amount and
    /// change are compared in that order, stopping at the first mismatch.
    /// </summary>
    public virtual bool eq(Scroll obj)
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

        return eqTotal(this, obj) && eqOffset(this, obj) && eqAmount(this, obj) && eqChange(this, obj);
      }
    }

    private static bool eqTotal(
      Scroll o1,
      Scroll o2)
    {
      int value = o1.getTotal();
      int desiredValue = o2.getTotal();
      return value == desiredValue;
    }

    private static bool eqOffset(
      Scroll o1,
      Scroll o2)
    {
      int value = o1.getOffset();
      int desiredValue = o2.getOffset();
      return value == desiredValue;
    }

    private static bool eqAmount(
      Scroll o1,
      Scroll o2)
    {
      int value = o1.getAmount();
      int desiredValue = o2.getAmount();
      return value == desiredValue;
    }

    private static bool eqChange(
      Scroll o1,
      Scroll o2)
    {
      int value = o1.getChange();
      int desiredValue = o2.getChange();
      return value == desiredValue;
    }

    /// <summary>
    /// create(100, 10, 20, 0) prints as {total=100, offset=10, amount=20, change=0}.
    /// </summary>
    public override string ToString()
    {
      StringBuffer stringBuffer =
        new StringBuffer();

      stringBuffer.append("{");
      stringBuffer.append("total=");
      stringBuffer.append(this.getTotal());
      stringBuffer.append(", ");
      stringBuffer.append("offset=");
      stringBuffer.append(this.getOffset());
      stringBuffer.append(", ");
      stringBuffer.append("amount=");
      stringBuffer.append(this.getAmount());
      stringBuffer.append(", ");
      stringBuffer.append("change=");
      stringBuffer.append(this.getChange());
      stringBuffer.append("}");
      return stringBuffer.ToString();
    }
    /// <summary>
    /// Computed on first call and cached; copies made by the setters compute their own.
    /// </summary>
    public override int GetHashCode()
    {
      if (this.hash == 0)
      {
        {
          int typeHash = TYPE_HASH;
          {
            // Addition binds tighter than XOR, so each step folds in a field plus a constant
            // specific to that field.
            typeHash =
              typeHash ^ this.total + -1594742796;

            typeHash =
              typeHash ^ this.offset + 1950723555;

            typeHash =
              typeHash ^ this.amount + 1556650408;

            typeHash =
              typeHash ^ this.change + 1608867072;

            // A zero result is stored as TYPE_HASH so the cache never looks uncomputed and
            // recalculates.
            this.hash = typeHash != 0 ? typeHash : TYPE_HASH;
          }
        }
      }

      return this.hash;
    }

    /// <summary>
    /// Base shallow copy after calling ObjectImpl.clone; the cached hash travels with it.
    /// </summary>
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][JavaFlags(4227077)]
    public virtual object MemberwiseClone()
    {
ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }

  } /* class Scroll */
} /* namespace seeshell.types */
