/*
 * Holds one page number as an immutable value. create and setPageNr each build a new instance, and
 * equality compares only pageNr. The hash is computed on the first GetHashCode call and stored in
 * the one mutable field.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types
{
public class SinglePageScope : ImmObject
{
  private const int TYPE_HASH = unchecked(935776637);
  private readonly /*final*/ int pageNr;

  /// <summary>
  /// Zero means the hash is not computed yet. GetHashCode stores TYPE_HASH instead of a zero
  /// result, so recomputation happens at most once.
  /// </summary>
  private int hash = 0;
public static SinglePageScope create(/*final*/ int pageNr)
  {
    SchemaException.ensure(true);
    return new SinglePageScope(pageNr);
  }
  
  private SinglePageScope(/*final*/ int pageNr)
  {
    this.pageNr = pageNr;
  return ;
  }

public virtual int getPageNr()
  {
    return this.pageNr;
  }

/// <summary>
/// Returns a new instance and leaves this one unchanged.
/// </summary>
public virtual SinglePageScope setPageNr(/*final*/ int pageNr)
  {
    SchemaException.ensure(true);
    return new SinglePageScope(pageNr);
  }

public override bool Equals(System.Object obj)
  {
    return (obj is SinglePageScope) && this.eq((SinglePageScope)obj);
  }

public virtual bool eq(/*final*/ SinglePageScope obj)
  {
    if (obj == null)
    {
      return false;
    }
    if (this == obj)
    {
      return true;
    }
    return SinglePageScope.eqPageNr(this,obj);
  }

private static bool eqPageNr(/*final*/ SinglePageScope o1, /*final*/ SinglePageScope o2)
  {
    /*final*/ int v1 = o1.getPageNr();
    /*final*/ int v2 = o2.getPageNr();
    return v1 == v2;
  }

public override String ToString()
  {
    return new System.Text.StringBuilder().Append("{").Append("pageNr=").Append(this.getPageNr()).Append("}").ToString();
  }

public override int GetHashCode()
  {
    if (this.hash == 0)
    {
      int a = SinglePageScope.TYPE_HASH;
      // For example, pageNr 0 gives a = TYPE_HASH ^ 1974750723.
      a ^= this.pageNr + 1974750723;
      // If the result is zero, TYPE_HASH is stored instead, so the zero "not computed" marker
      // never persists after the first call.
      this.hash = a != 0 ? a : SinglePageScope.TYPE_HASH;
    }
    return this.hash;
  }

public new virtual System.Object MemberwiseClone()
  {
    return base.MemberwiseClone();
  }
}}
