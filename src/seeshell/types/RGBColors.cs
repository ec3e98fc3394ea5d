/*
 * Keeps an immutable ordered list of RGBColor values inside an ObjectArray. Every change (add,
 * put, insert, remove, move, concat) wraps the ObjectArray that the operation returns in a fresh
 * RGBColors, and get casts elements back to RGBColor. Equality and hash are taken from the wrapped
 * array.
 */
namespace seeshell.types
{
  using System;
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
  public class RGBColors :
    ImmObject
  {
    /// <summary>
    /// Shared empty list; building from it leaves it empty, since every change makes a new wrapper.
    /// </summary>
    public static readonly RGBColors EMPTY = new RGBColors();
    private readonly ObjectArray arr;

    private RGBColors(
      ObjectArray arr)
    {
      this.arr = arr;
    }

    public RGBColors():
      this(ObjectArray.ZERO)
    {
    }

    public virtual bool eq(RGBColors obj)
    {
      return this.arr.Equals((object)obj.arr);
    }

    public override bool Equals(object obj)
    {
      return (obj is RGBColors) && eq((RGBColors)obj);
    }

    public virtual int size()
    {
      return this.arr.size();
    }

    /// <summary>
    /// Requires a non-null element through SchemaException.ensure, as put and insert also do.
    /// </summary>
    public virtual RGBColors add(RGBColor elem)
    {
      {
        SchemaException.ensure(elem != null);
        return new RGBColors(this.arr.add((object)elem));
      }
    }

    public virtual RGBColors put(
      int i,
      RGBColor elem)
    {
      {
        SchemaException.ensure(elem != null);
        return new RGBColors(this.arr.put(i, (object)elem));
      }
    }

    public virtual RGBColors insert(
      int pos,
      RGBColor elem)
    {
      {
        SchemaException.ensure(elem != null);
        return new RGBColors(this.arr.insert(pos, (object)elem));
      }
    }

    public virtual RGBColors remove(int index)
    {
      return new RGBColors(this.arr.remove(index));
    }

    public virtual RGBColors move(
      int oldpos,
      int newpos)
    {
      return new RGBColors(this.arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj's elements one by one, each add producing a new wrapper. For example [a,
    /// b].concat([c]) gives [a, b, c]; an empty obj returns this same instance. Concatenating a
    /// list with itself doubles it, because obj cannot grow during the loop.
    /// </summary>
    public virtual RGBColors concat(RGBColors obj)
    {
      RGBColors myself = this;
      for (int i =
            0;
           i < obj.size();
           i ++)
      {
        myself = myself.add(obj.get(i));
      }

      return myself;
    }

    public virtual RGBColor get(int ix)
    {
      object fromObj = this.arr.get(ix);
      return (RGBColor)fromObj;
    }

    public virtual int find(RGBColor elem)
    {
      return this.arr.find((object)elem);
    }

    /// <summary>
    /// Uses each element's own ToString with ", " between them: two colors give [{r=1, g=2, b=3},
    /// {r=4, g=5, b=6}], and an empty list gives [].
    /// </summary>
    public override string ToString()
    {
      StringBuffer sb =
        new StringBuffer();

      sb.append("[");
      for (int i =
            0;
           i < this.size();
           i ++)
      {
        sb.append((object)this.get(i));
        if (i < this.size() - 1)
        {
          sb.append(", ");
        }
      }

      sb.append("]");
      return sb.ToString();
    }
    public override int GetHashCode()
    {
      return this.arr.GetHashCode();
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][JavaFlags(4227077)]
    public virtual object MemberwiseClone()
    {
ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }

  } /* class RGBColors */
} /* namespace seeshell.types */
