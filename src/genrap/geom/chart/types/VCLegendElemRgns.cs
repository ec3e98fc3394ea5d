/*
 * Holds an immutable, ordered list of VCLegendElemRgn values backed by an ObjectArray. Each
 * modifier checks its argument and wraps the array returned by the matching ObjectArray call in a
 * new instance, leaving the receiver as it was. concat is built on add, one element at a time.
 * Equality and hash codes go to the underlying array, so two lists match when their arrays do.
 */
using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.geom.chart.types
{
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class VCLegendElemRgns : ImmObject
  {
    /// <summary>
    /// Shared empty list; the public constructor builds an equal value over ObjectArray.ZERO.
    /// </summary>
    public static readonly VCLegendElemRgns EMPTY = new VCLegendElemRgns();
    private readonly ObjectArray arr;
    private VCLegendElemRgns(ObjectArray arr)
    {
      this.arr = arr;
    }

    public VCLegendElemRgns()
      : this(ObjectArray.ZERO)
    {
    }

    public virtual bool eq(VCLegendElemRgns obj)
    {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj)
    {
      return obj is VCLegendElemRgns && this.eq((VCLegendElemRgns) obj);
    }

    public virtual int size()
    {
      return arr.size();
    }

    /// <summary>
    /// add, put and insert refuse null elements, so that get can cast stored items back to
    /// VCLegendElemRgn.
    /// </summary>
    public virtual VCLegendElemRgns add(VCLegendElemRgn elem)
    {
      SchemaException.ensure(elem != null);
      return new VCLegendElemRgns(arr.add(elem));
    }

    public virtual VCLegendElemRgns put(int i, VCLegendElemRgn elem)
    {
      SchemaException.ensure(elem != null);
      return new VCLegendElemRgns(arr.put(i, elem));
    }

    public virtual VCLegendElemRgns insert(int pos, VCLegendElemRgn elem)
    {
      SchemaException.ensure(elem != null);
      return new VCLegendElemRgns(arr.insert(pos, elem));
    }

    public virtual VCLegendElemRgns remove(int index)
    {
      return new VCLegendElemRgns(arr.remove(index));
    }

    public virtual VCLegendElemRgns move(int oldpos, int newpos)
    {
      return new VCLegendElemRgns(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj's elements after this list's, keeping their order, through one add call per
    /// element; for example, 2 items plus 3 items gives 5 after three adds. An empty obj leaves the
    /// loop unrun and returns this same instance.
    /// </summary>
    public virtual VCLegendElemRgns concat(VCLegendElemRgns obj)
    {
      {
        VCLegendElemRgns rvar = this;
        for (int ivar = 0; (ivar < obj.size()); ivar++)
          rvar = rvar.add(obj.get(ivar));
        return rvar;
      }
    }

    public virtual VCLegendElemRgn get(int ix)
    {
      return (VCLegendElemRgn) arr.get(ix);
    }

    public virtual int find(VCLegendElemRgn elem)
    {
      return arr.find(elem);
    }

    public override string ToString()
    {
      StringBuffer stringbuffer = new StringBuffer();
      stringbuffer.append("[");
      // The separator is written only before indexes below size - 1, so two items print as [a, b]
      // and an empty list prints as [].
      for (int ivar = 0; (ivar < this.size()); ivar++)
      {
        stringbuffer.append((object) this.get(ivar));
        if ((ivar < (this.size() - 1)))
          stringbuffer.append(", ");
      }

      stringbuffer.append("]");
      return stringbuffer.ToString();
    }

    public override int GetHashCode()
    {
      return arr.GetHashCode();
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(0x408005)]
    public virtual object MemberwiseClone()
    {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
