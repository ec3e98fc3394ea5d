/*
 * Wraps an ObjectArray of BarcodeSingleCode elements as an immutable list. Each changing operation
 * checks that a given element is non-null, applies the matching ObjectArray operation and wraps
 * the returned array in a new BarcodeCodes, leaving the receiver as it was. Reads, search,
 * equality and hashing are delegated to the array, and text output lists each element's own text.
 */
#pragma warning disable 108
using System;
using java.lang;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.geom.geom_doc
{
  #pragma warning restore 108
  /// <java:tag>type JavaFlags="96"</java:tag>
  public class BarcodeCodes
    : global::schema.runtime.datatypes.ImmObject
  {
    /// <summary>
    /// Shared empty list built on ObjectArray.ZERO.
    /// </summary>
    public static readonly global::genrap.geom.geom_doc.BarcodeCodes EMPTY = new global::genrap.geom.geom_doc.BarcodeCodes();

    private readonly global::schema.runtime.@internal.datatypes.ObjectArray arr;

    private BarcodeCodes(global::schema.runtime.@internal.datatypes.ObjectArray arr) 
    {
      this.arr = arr;
    }

    public BarcodeCodes() : this(global::schema.runtime.@internal.datatypes.ObjectArray.ZERO)
    {
    }

    public virtual bool eq(global::genrap.geom.geom_doc.BarcodeCodes obj)
    {
      // List equality is whatever ObjectArray.Equals decides for the two arrays.
      return this.arr.Equals((object)obj.arr);
    }

    public override bool Equals(object obj)
    {
      return obj is global::genrap.geom.geom_doc.BarcodeCodes && this.eq((global::genrap.geom.geom_doc.BarcodeCodes)obj);
    }

    public virtual int size()
    {
      return this.arr.size();
    }

    /// <summary>
    /// Null elements are refused here and in put and insert, so this class adds no null entries to
    /// the list.
    /// </summary>
    public virtual global::genrap.geom.geom_doc.BarcodeCodes @add(global::genrap.geom.geom_doc.BarcodeSingleCode elem)
    {
      global::schema.runtime.err.SchemaException.ensure(elem != null);
      return new global::genrap.geom.geom_doc.BarcodeCodes(this.arr.@add(elem));
    }

    public virtual global::genrap.geom.geom_doc.BarcodeCodes put(int i, global::genrap.geom.geom_doc.BarcodeSingleCode elem)
    {
      global::schema.runtime.err.SchemaException.ensure(elem != null);
      return new global::genrap.geom.geom_doc.BarcodeCodes(this.arr.put(i, elem));
    }

    public virtual global::genrap.geom.geom_doc.BarcodeCodes insert(int pos, global::genrap.geom.geom_doc.BarcodeSingleCode elem)
    {
      global::schema.runtime.err.SchemaException.ensure(elem != null);
      return new global::genrap.geom.geom_doc.BarcodeCodes(this.arr.insert(pos, elem));
    }

    public virtual global::genrap.geom.geom_doc.BarcodeCodes remove(int index)
    {
      return new global::genrap.geom.geom_doc.BarcodeCodes(this.arr.remove(index));
    }

    public virtual global::genrap.geom.geom_doc.BarcodeCodes move(int oldpos, int newpos)
    {
      return new global::genrap.geom.geom_doc.BarcodeCodes(this.arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj's elements in order, one add at a time, so each step makes a new intermediate
    /// list; an empty obj returns this same instance.
    /// </summary>
    public virtual global::genrap.geom.geom_doc.BarcodeCodes concat(global::genrap.geom.geom_doc.BarcodeCodes obj)
    {
      global::genrap.geom.geom_doc.BarcodeCodes newArr = this;
      for (int i = 0; i < obj.size(); i++)
        newArr = newArr.@add(obj.@get(i));
      return newArr;
    }

    public virtual global::genrap.geom.geom_doc.BarcodeSingleCode @get(int ix)
    {
      // The array stores plain objects, so each entry is cast back to the element type.
      global::genrap.geom.geom_doc.BarcodeSingleCode v = (global::genrap.geom.geom_doc.BarcodeSingleCode)this.arr.@get(ix);
      return v;
    }

    public virtual int find(global::genrap.geom.geom_doc.BarcodeSingleCode elem)
    {
      return this.arr.find(elem);
    }

    public override string ToString()
    {
      global::java.lang.StringBuffer buf = new global::java.lang.StringBuffer();
      buf.append("[");
      // For two elements a and b this writes [a, b]: the separator follows every element except
      // the last, and an empty list gives [].
      for (int i = 0; i < this.size(); i++)
      {
        buf.append((object)this.@get(i));
        if (i < this.size() - 1)
          buf.append(", ");
      }

      buf.append("]");
      return buf.ToString();
    }

    public override int GetHashCode()
    {
      return this.arr.GetHashCode();
    }

    /// <summary>This member overrides Object.MemberwiseClone.</summary>
    /// <java:flags>names=public final,</java:flags>
    public virtual object MemberwiseClone()
    {
      global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
