/*
 * Models a tagged choice of three variants as an immutable ImmObject: normal, info carrying an
 * Info payload, and err. Private constructors set the variant number and an optional payload once.
 * The normal and err factories each hand out one shared instance, while createInfo builds a new
 * object per call. The is-methods test the variant number, asInfo reads the payload after checking
 * the variant, and equality, hashing and text output dispatch on the same numbers.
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
  public class DataStringKind
    : global::schema.runtime.datatypes.ImmObject
  {
    /// <summary>
    /// Mixed into the hash for payload-free variants, and stored in place of a computed hash of
    /// zero.
    /// </summary>
    private const int TYPE_HASH = 1589652143;
    private int hash;

    /// <summary>
    /// Shared instance for variant 0; every createNormal call returns it.
    /// </summary>
    private static readonly global::genrap.geom.exprformatter.types.DataStringKind CONST_NORMAL = new global::genrap.geom.exprformatter.types.DataStringKind(0);

    private static readonly global::genrap.geom.exprformatter.types.DataStringKind CONST_ERR = new global::genrap.geom.exprformatter.types.DataStringKind(2);

    /// <summary>
    /// 0 is normal, 1 is info and 2 is err; the is-methods, eq and GetHashCode all rely on this
    /// numbering.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Payload: null for normal and err, and a non-null Info for the info variant.
    /// </summary>
    private readonly object value;

    private DataStringKind(int variant) 
    {
      this.hash = 0;
      this.variant = variant;
      this.value = null;
    }

    private DataStringKind(int variant, object value) 
    {
      this.hash = 0;
      // The payload constructor refuses null, so an info kind always has an Info for asInfo to
      // return.
      global::schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static global::genrap.geom.exprformatter.types.DataStringKind createNormal()
    {
      return global::genrap.geom.exprformatter.types.DataStringKind.CONST_NORMAL;
    }

    public static global::genrap.geom.exprformatter.types.DataStringKind createInfo(global::genrap.geom.exprformatter.types.Info value)
    {
      return new global::genrap.geom.exprformatter.types.DataStringKind(1, value);
    }

    public static global::genrap.geom.exprformatter.types.DataStringKind createErr()
    {
      return global::genrap.geom.exprformatter.types.DataStringKind.CONST_ERR;
    }

    public virtual bool isNormal()
    {
      return this.variant == 0;
    }

    public virtual bool isInfo()
    {
      return this.variant == 1;
    }

    public virtual global::genrap.geom.exprformatter.types.Info asInfo()
    {
      // Calling this on a normal or err kind fails the ensure check rather than returning null.
      global::schema.runtime.err.SchemaException.ensure(this.isInfo());
      return (global::genrap.geom.exprformatter.types.Info)this.value;
    }

    public virtual bool isErr()
    {
      return this.variant == 2;
    }

    /// <summary>
    /// Has an empty branch for each known variant, so only a variant outside 0 to 2 reaches the
    /// throw.
    /// </summary>
    public virtual void match()
    {
      if (this.isNormal())
      {
      }
      else if (this.isInfo())
      {
      }
      else if (this.isErr())
      {
      }
      else
        throw global::ocean.common.Err.errM(this);
    }

    public virtual void matchUnpack()
    {
      if (this.isNormal())
      {
      }
      else if (this.isInfo())
      {
        global::genrap.geom.exprformatter.types.Info v0 = this.asInfo();
      }
      else if (this.isErr())
      {
      }
      else
        throw global::ocean.common.Err.errM(this);
    }

    public override string ToString()
    {
      // Gives "normal", "err", or the Info text wrapped as info(...), for example info(other).
      if (this.isNormal())
        return "normal";
      else if (this.isInfo())
        return new global::java.lang.StringBuffer().append("info(").append((object)this.asInfo()).append(")").ToString();
      else if (this.isErr())
        return "err";
      else
        throw global::schema.runtime.err.SchemaException.err();
    }

    public virtual bool eq(global::genrap.geom.exprformatter.types.DataStringKind obj)
    {
      if (obj == null)
        return false;
      if (((object)this) == obj)
        return true;
      // Equal when the variants match and the payloads are either both null or equal by Equals, so
      // two separate createInfo calls with the same Info compare equal.
      return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
    }

    public override bool Equals(object obj)
    {
      return obj is global::genrap.geom.exprformatter.types.DataStringKind && this.eq((global::genrap.geom.exprformatter.types.DataStringKind)obj);
    }

    public override int GetHashCode()
    {
      if (this.hash == 0)
      {
        // Seed derived from the variant: variant 0 gives 1601, variant 1 gives 1523, and variant 2
        // gives 1447.
        int hash = (this.variant * (this.variant - 79) + 1601);
        if (this.value != null)
        {
          object val = this.value;
          // String payloads hash through StringImpl and all other payloads through ObjectImpl.
          hash ^= val is string ? global::com.ms.vjsharp.lang.StringImpl.hashCode((string)val) : ObjectImpl.hashCode(val);
        }
        else
          hash ^= global::genrap.geom.exprformatter.types.DataStringKind.TYPE_HASH;

        // A zero result is replaced by TYPE_HASH so that zero stays usable as the cache marker.
        this.hash = hash != 0 ? hash : global::genrap.geom.exprformatter.types.DataStringKind.TYPE_HASH;
      }

      return this.hash;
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
