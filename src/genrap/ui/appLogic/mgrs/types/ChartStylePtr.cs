/*
 * Immutable wrapper around an integer style number. Any int is accepted. Equality compares the
 * numbers, and the hash is cached after the first call.
 */
using System;

using java.lang;

using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

/* java imports */

namespace genrap.ui.appLogic.mgrs.types {

public class ChartStylePtr: ImmObject {
  private const int TYPE_HASH=1774461275;
  private int hash;

  /// <summary>
  /// Not range-checked, so negative numbers and zero are kept as given.
  /// </summary>
  private readonly int styleNr;

  private ChartStylePtr(int styleNr) {
    this.styleNr=styleNr;
  }

  public static ChartStylePtr create(int styleNr) {
    SchemaException.ensure(true);
    return new ChartStylePtr(styleNr);
  }

  public virtual int getStyleNr() {
    return styleNr;
  }

  /// <summary>
  /// Returns a new pointer; the receiver keeps its own number.
  /// </summary>
  public virtual ChartStylePtr setStyleNr(int styleNr) {
    SchemaException.ensure(true);
    return new ChartStylePtr(styleNr);
  }


  public override bool Equals(Object /* ? extends Object */ obj) {
    return (obj is ChartStylePtr) && eq((ChartStylePtr)obj);
  }

  public virtual bool eq(ChartStylePtr obj) {
    if(obj==null) {
      return false;
    }
    if(this==obj) {
      return true;
    }
    return eqStyleNr(this,obj);
  }

  private static bool eqStyleNr(ChartStylePtr o1,ChartStylePtr o2) {
    int a=o1.getStyleNr();
    int b=o2.getStyleNr();
    return a==b;
  }

  override public String ToString() {
    StringBuffer tmp=new StringBuffer();
    tmp.append("{");
    tmp.append("styleNr=");
    tmp.append(getStyleNr());
    tmp.append("}");
    return tmp.ToString();
  }

  public override int GetHashCode() {
    if(hash==0) {
      int h=TYPE_HASH;
      // For example, styleNr 0 hashes to TYPE_HASH ^ 16080901.
      h ^= (styleNr+16080901);
      // If the XOR comes out 0, TYPE_HASH is stored instead, so the cache check treats the value
      // as computed.
      hash= h != 0 ? h : TYPE_HASH;
    }
    return hash;
  }
} /* ChartStylePtr.cs */
} /* ns genrap.ui.appLogic.mgrs.types */
