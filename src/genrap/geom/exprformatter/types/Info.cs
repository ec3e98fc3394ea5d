/*
 * Represents a two-valued immutable choice, moredata or other, held as a variant number in an
 * ImmObject. Both factories return one of two shared instances. The is-methods, match, text
 * output, equality and hashing all branch on that number.
 */
#pragma warning disable 108
using System;
using java.lang;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.geom.exprformatter.types
{
  #pragma warning restore 108
  /// <java:tag>type JavaFlags="96"</java:tag>
  public class Info
    : global::schema.runtime.datatypes.ImmObject
  {
    private const int TYPE_HASH = 2283726;

    /// <summary>
    /// Shared instance for variant 0; createMoredata always returns it.
    /// </summary>
    private static readonly global::genrap.geom.exprformatter.types.Info CONST_MOREDATA = new global::genrap.geom.exprformatter.types.Info(0);

    private static readonly global::genrap.geom.exprformatter.types.Info CONST_OTHER = new global::genrap.geom.exprformatter.types.Info(1);

    /// <summary>
    /// 0 means moredata and 1 means other.
    /// </summary>
    private readonly int variant;

    private Info(int variant) 
    {
      this.variant = variant;
    }

    public static global::genrap.geom.exprformatter.types.Info createMoredata()
    {
      return global::genrap.geom.exprformatter.types.Info.CONST_MOREDATA;
    }

    public static global::genrap.geom.exprformatter.types.Info createOther()
    {
      return global::genrap.geom.exprformatter.types.Info.CONST_OTHER;
    }

    /// <summary>
    /// Has an empty branch for each known variant; any other variant throws through Err.errM.
    /// </summary>
    public virtual void match()
    {
      if (this.isMoredata())
      {
      }
      else if (this.isOther())
      {
      }
      else
        throw global::ocean.common.Err.errM(this);
    }

    public virtual bool isMoredata()
    {
      return this.variant == 0;
    }

    public virtual bool isOther()
    {
      return this.variant == 1;
    }

    public override string ToString()
    {
      if (this.isMoredata())
        return "moredata";
      else if (this.isOther())
        return "other";
      else
        throw global::schema.runtime.err.SchemaException.err();
    }

    public virtual bool eq(global::genrap.geom.exprformatter.types.Info obj)
    {
      if (obj == null)
        return false;
      // Only the variant is compared, so equality does not depend on which instance is held.
      return this.variant == obj.variant;
    }

    public override bool Equals(object obj)
    {
      return obj is global::genrap.geom.exprformatter.types.Info && this.eq((global::genrap.geom.exprformatter.types.Info)obj);
    }

    public override int GetHashCode()
    {
      // Computed on each call with no cache: variant 0 gives 1601 and variant 1 gives
      // 1*(1-79)+1601 = 1523, and each is then XORed with TYPE_HASH.
      return (this.variant * (this.variant - 79) + 1601) ^ global::genrap.geom.exprformatter.types.Info.TYPE_HASH;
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
