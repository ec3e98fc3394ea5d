/*
 * Immutable pair of a ChartStylePtr and a display string. The private constructor is reached only
 * through create and the two setters, and each rejects nulls, so both fields are always set. A
 * setter returns a new element that keeps the other field unchanged. Equality checks the pointers
 * with ChartStylePtr.eq and then the strings with StringImpl.equals. The hash code is cached after
 * the first call.
 */
using System;

using java.lang;

using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

/* java imports */
using com.ms.vjsharp.lang;

namespace genrap.ui.appLogic.mgrs.types {

public class ChartStyleComboElem: ImmObject {
  private const int TYPE_HASH=-1739070742;
  /// <summary>
  /// Cached hash code; 0 means it has not been computed yet.
  /// </summary>
  private int hash;

  private readonly ChartStylePtr /* ? extends Object */ ptr;
  private readonly String /* ? extends Object */ display;

  private ChartStyleComboElem(ChartStylePtr /* ? extends Object */ ptr,String /* ? extends Object */ display) {
    this.ptr=ptr;
    this.display=display;
  }

  public static ChartStyleComboElem create(ChartStylePtr /* ? extends Object */ ptr,String /* ? extends Object */ display) {
    SchemaException.ensure(!(ptr == null));
    SchemaException.ensure(!(display == null));
    return new ChartStyleComboElem(ptr,display);
  }

  public virtual ChartStylePtr /* ? extends Object */ getPtr() {
    return ptr;
  }

  public virtual String /* ? extends Object */ getDisplay() {
    return display;
  }

  public virtual ChartStyleComboElem setPtr(ChartStylePtr /* ? extends Object */ ptr) {
    SchemaException.ensure(!(ptr == null));
    return new ChartStyleComboElem(ptr,display);
  }

  public virtual ChartStyleComboElem setDisplay(String /* ? extends Object */ display) {
    SchemaException.ensure(!(display == null));
    return new ChartStyleComboElem(ptr,display);
  }


  public override bool Equals(Object /* ? extends Object */ obj) {
    return (obj is ChartStyleComboElem) && eq((ChartStyleComboElem)obj);
  }

  public virtual bool eq(ChartStyleComboElem obj) {
    if(obj==null) {
      return false;
    }
    if(this==obj) {
      return true;
    }
    // The display strings are compared only when the pointers already match.
    return eqPtr(this,obj) && eqDisplay(this,obj);
  }

  private static bool eqPtr(ChartStyleComboElem o1,ChartStyleComboElem o2) {
    ChartStylePtr /* ? extends Object */ a=o1.getPtr();
    ChartStylePtr /* ? extends Object */ b=o2.getPtr();
    return a==null? b==null: b!=null && a.eq(b);
  }
  private static bool eqDisplay(ChartStyleComboElem o1,ChartStyleComboElem o2) {
    String /* ? extends Object */ a=o1.getDisplay();
    String /* ? extends Object */ b=o2.getDisplay();
    return a==null? b==null: b!=null && StringImpl.equals(a,b);
  }

  /// <summary>
  /// The pointer prints through ChartStylePtr.ToString, so a pointer with styleNr 2 and display
  /// "Dark" gives "{ptr={styleNr=2}, display=Dark}".
  /// </summary>
  override public String ToString() {
    StringBuffer tmp=new StringBuffer();
    tmp.append("{");
    tmp.append("ptr=");
    tmp.append(getPtr());
    tmp.append(", ");
    tmp.append("display=");
    tmp.append(getDisplay());
    tmp.append("}");
    return tmp.ToString();
  }

  public override int GetHashCode() {
    if(hash==0) {
      int h=TYPE_HASH;
      // Calls the pointer's and the string's hash methods without null checks, which is sound
      // because create and the setters forbid nulls.
      h ^= (ptr.GetHashCode()+1227385758);
      h ^= (StringImpl.hashCode(display)+-731907726);
      // A computed 0 is swapped for TYPE_HASH so that 0 stays reserved for "not computed".
      hash= h != 0 ? h : TYPE_HASH;
    }
    return hash;
  }
} /* ChartStyleComboElem.cs */
} /* ns genrap.ui.appLogic.mgrs.types */
