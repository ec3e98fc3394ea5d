/*
 * Immutable record pairing a style name with a ChartDesc. The private constructor is reached only
 * through create and the two setters, and all of them reject null arguments, so both fields are
 * never null. Each setter returns a new ChartStyle that keeps the other field. Equality compares
 * names with StringImpl.equals and descriptions with ChartDesc.eq. The hash code combines both
 * fields and is cached after the first call.
 */
using System;

using java.lang;

using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

/* java imports */
using com.ms.vjsharp.lang;
using genrap.reportschema.document;

namespace genrap.ui.appLogic.mgrs.types {

public class ChartStyle: ImmObject {
  private const int TYPE_HASH=-526881645;
  /// <summary>
  /// Cached hash code; 0 means it has not been computed yet.
  /// </summary>
  private int hash;

  private readonly String /* ? extends Object */ name;
  private readonly ChartDesc /* ? extends Object */ desc;

  private ChartStyle(String /* ? extends Object */ name,ChartDesc /* ? extends Object */ desc) {
    this.name=name;
    this.desc=desc;
  }

  public static ChartStyle create(String /* ? extends Object */ name,ChartDesc /* ? extends Object */ desc) {
    SchemaException.ensure(!(name == null));
    SchemaException.ensure(!(desc == null));
    return new ChartStyle(name,desc);
  }

  public virtual String /* ? extends Object */ getName() {
    return name;
  }

  public virtual ChartDesc /* ? extends Object */ getDesc() {
    return desc;
  }

  public virtual ChartStyle setName(String /* ? extends Object */ name) {
    SchemaException.ensure(!(name == null));
    return new ChartStyle(name,desc);
  }

  public virtual ChartStyle setDesc(ChartDesc /* ? extends Object */ desc) {
    SchemaException.ensure(!(desc == null));
    return new ChartStyle(name,desc);
  }


  public override bool Equals(Object /* ? extends Object */ obj) {
    return (obj is ChartStyle) && eq((ChartStyle)obj);
  }

  public virtual bool eq(ChartStyle obj) {
    if(obj==null) {
      return false;
    }
    if(this==obj) {
      return true;
    }
    // The description is compared only when the names already match.
    return eqName(this,obj) && eqDesc(this,obj);
  }

  private static bool eqName(ChartStyle o1,ChartStyle o2) {
    String /* ? extends Object */ a=o1.getName();
    String /* ? extends Object */ b=o2.getName();
    return a==null? b==null: b!=null && StringImpl.equals(a,b);
  }
  private static bool eqDesc(ChartStyle o1,ChartStyle o2) {
    ChartDesc /* ? extends Object */ a=o1.getDesc();
    ChartDesc /* ? extends Object */ b=o2.getDesc();
    return a==null? b==null: b!=null && a.eq(b);
  }

  /// <summary>
  /// Produces "{name=..., desc=...}", with the description printed by its own ToString.
  /// </summary>
  override public String ToString() {
    StringBuffer tmp=new StringBuffer();
    tmp.append("{");
    tmp.append("name=");
    tmp.append(getName());
    tmp.append(", ");
    tmp.append("desc=");
    tmp.append(getDesc());
    tmp.append("}");
    return tmp.ToString();
  }

  public override int GetHashCode() {
    if(hash==0) {
      int h=TYPE_HASH;
      // Hashes name and desc directly, relying on create and the setters having ruled out nulls.
      // Each field's hash is offset by its own constant before the XOR.
      h ^= (StringImpl.hashCode(name)+-605825061);
      h ^= (desc.GetHashCode()+-606118943);
      // A computed 0 is swapped for TYPE_HASH so the cache check above still treats the value as
      // computed.
      hash= h != 0 ? h : TYPE_HASH;
    }
    return hash;
  }
} /* ChartStyle.cs */
} /* ns genrap.ui.appLogic.mgrs.types */
