/*
 * Wraps an ObjectArray of ChartSerieInputs as an immutable-style list. Its editing methods never
 * reassign the receiver's array; each returns a new ChartSerieInputsArray built around the array
 * that the matching ObjectArray call returns. add, put and insert reject null elements through
 * SchemaException.ensure before touching the array. remove, move, get and find pass their indexes
 * straight through to ObjectArray. Equality and hashing are delegated to the wrapped array, so
 * instances with equal arrays compare equal and hash alike.
 */
using System;

using java.lang;

using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

/* java imports */
using com.ms.vjsharp.lang;

namespace genrap.ui.appLogic.mgrs.types {

public class ChartSerieInputsArray: ImmObject {
  /// <summary>
  /// Shared empty list, built over ObjectArray.ZERO by the public constructor.
  /// </summary>
  public static readonly ChartSerieInputsArray EMPTY = new ChartSerieInputsArray();

  private readonly ObjectArray /* <ChartSerieInputs> */ arr;

  private ChartSerieInputsArray(ObjectArray /* <ChartSerieInputs> */ arr) {
    this.arr=arr;
  }

  public ChartSerieInputsArray() : this(ObjectArray.ZERO) {
  }

  public virtual bool eq(ChartSerieInputsArray obj) {
    return arr.Equals(obj.arr);
  }

  public override bool Equals(Object /* ChartSerieInputsArray */ obj) {
    return (obj is ChartSerieInputsArray) && eq((ChartSerieInputsArray)obj);
  }

  public virtual int size() {
    return arr.size();
  }

  public virtual ChartSerieInputsArray add(ChartSerieInputs elem) {
    SchemaException.ensure(!(elem == null));
    return new ChartSerieInputsArray(arr.add(elem));
  }

  public virtual ChartSerieInputsArray put(int i, ChartSerieInputs elem) {
    SchemaException.ensure(!(elem == null));
    return new ChartSerieInputsArray(arr.put(i,elem));
  }

  public virtual ChartSerieInputsArray insert(int pos, ChartSerieInputs elem) {
    SchemaException.ensure(!(elem == null));
    return new ChartSerieInputsArray(arr.insert(pos,elem));
  }

  public virtual ChartSerieInputsArray remove(int index) {
    return new ChartSerieInputsArray(arr.remove(index));
  }

  public virtual ChartSerieInputsArray move(int oldpos,int newpos) {
    return new ChartSerieInputsArray(arr.move(oldpos,newpos));
  }

  /// <summary>
  /// Appends obj's elements one at a time through add, so each passes the null check. For example,
  /// [a, b] concat [c] takes one add and gives [a, b, c]. An empty obj returns this same instance.
  /// </summary>
  public virtual ChartSerieInputsArray concat(ChartSerieInputsArray obj) {
    ChartSerieInputsArray /* <ChartSerieInputs> */ ret = this;
    for(int i=0; i<obj.size(); i++) {
      ret=ret.add(obj.get(i));
    }
    return ret;
  }

  public virtual ChartSerieInputs get(int ix) {
    return (ChartSerieInputs)arr.get(ix);
  }

  public virtual int find(ChartSerieInputs elem) {
    return arr.find(elem);
  }

  override public String ToString() {
    StringBuffer s = new StringBuffer();
    s.append("[");
    // The separator goes only between elements, so two elements print as "[x, y]" and an empty
    // list prints as "[]".
    for (int i = 0; i < size(); i = i + 1) {
      s.append(get(i));
      if (i < size() - 1) {
        s.append(", ");
      }
    }
    s.append("]");
    return s.ToString();
  }

  public override int GetHashCode() {
    return arr.GetHashCode();
  }
} /* ChartSerieInputsArray.cs */
} /* ns genrap.ui.appLogic.mgrs.types */
