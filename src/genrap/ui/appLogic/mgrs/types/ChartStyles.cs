/*
 * Wraps an ObjectArray of ChartStyle as an immutable-style list. Each editing method returns a new
 * ChartStyles around the array that the matching ObjectArray call returns, leaving the receiver's
 * field unchanged. add, put and insert reject null styles first. Index arguments, equality and
 * hashing are all left to ObjectArray.
 */
using System;

using java.lang;

using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

/* java imports */
using com.ms.vjsharp.lang;

namespace genrap.ui.appLogic.mgrs.types {

public class ChartStyles: ImmObject {
  /// <summary>
  /// Shared empty list over ObjectArray.ZERO.
  /// </summary>
  public static readonly ChartStyles EMPTY = new ChartStyles();

  private readonly ObjectArray /* <ChartStyle> */ arr;

  private ChartStyles(ObjectArray /* <ChartStyle> */ arr) {
    this.arr=arr;
  }

  public ChartStyles() : this(ObjectArray.ZERO) {
  }

  public virtual bool eq(ChartStyles obj) {
    return arr.Equals(obj.arr);
  }

  public override bool Equals(Object /* ChartStyles */ obj) {
    return (obj is ChartStyles) && eq((ChartStyles)obj);
  }

  public virtual int size() {
    return arr.size();
  }

  public virtual ChartStyles add(ChartStyle elem) {
    SchemaException.ensure(!(elem == null));
    return new ChartStyles(arr.add(elem));
  }

  public virtual ChartStyles put(int i, ChartStyle elem) {
    SchemaException.ensure(!(elem == null));
    return new ChartStyles(arr.put(i,elem));
  }

  public virtual ChartStyles insert(int pos, ChartStyle elem) {
    SchemaException.ensure(!(elem == null));
    return new ChartStyles(arr.insert(pos,elem));
  }

  public virtual ChartStyles remove(int index) {
    return new ChartStyles(arr.remove(index));
  }

  public virtual ChartStyles move(int oldpos,int newpos) {
    return new ChartStyles(arr.move(oldpos,newpos));
  }

  /// <summary>
  /// Adds obj's styles in order through add, one new ChartStyles per element; an empty obj returns
  /// this instance.
  /// </summary>
  public virtual ChartStyles concat(ChartStyles obj) {
    ChartStyles /* <ChartStyle> */ ret = this;
    for(int i=0; i<obj.size(); i++) {
      ret=ret.add(obj.get(i));
    }
    return ret;
  }

  public virtual ChartStyle get(int ix) {
    return (ChartStyle)arr.get(ix);
  }

  public virtual int find(ChartStyle elem) {
    return arr.find(elem);
  }

  override public String ToString() {
    StringBuffer s = new StringBuffer();
    s.append("[");
    // The separator goes only between elements, so one style prints as "[{name=..., desc=...}]".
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
} /* ChartStyles.cs */
} /* ns genrap.ui.appLogic.mgrs.types */
