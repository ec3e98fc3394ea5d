/*
 * Immutable record of four string settings: excluded user relations, relations, expressions and
 * attributes. create and the set* methods require each string to be non-null; an empty string
 * passes these checks. Each set* call returns a new copy with one string changed and the others
 * carried over. eq compares all four strings ordinally, and GetHashCode combines their J# runtime
 * string hashes once and caches the result.
 */
using System;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

namespace genrap.ufscomp.types
{
  public class UFSPropertiesDict : ImmObject
  {
    const int TYPE_HASH = -1126048757;
    #region fields

    int hash;
    /// <summary>
    /// The shown code never parses or splits these four strings; they are only stored, compared,
    /// printed and hashed as whole values.
    /// </summary>
    readonly string excludedUserRels;
    readonly string excludedRels;
    readonly string excludedExprs;
    readonly string excludedAttrs;
    #endregion
    #region ctors

    UFSPropertiesDict(string excludedUserRels, string excludedRels, string excludedExprs, string excludedAttrs) :base()
    {
      hash = 0;
      this.excludedUserRels = excludedUserRels;
      this.excludedRels = excludedRels;
      this.excludedExprs = excludedExprs;
      this.excludedAttrs = excludedAttrs;
    }

    #endregion
    #region static factory methods

    /// <summary>
    /// The arguments are checked in declaration order, and the new instance starts with an empty
    /// hash cache.
    /// </summary>
    public static UFSPropertiesDict create(string excludedUserRels,
                                           string excludedRels,
                                           string excludedExprs,
                                           string excludedAttrs)
    {
      SchemaException.ensure(excludedUserRels != null);
      SchemaException.ensure(excludedRels != null);
      SchemaException.ensure(excludedExprs != null);
      SchemaException.ensure(excludedAttrs != null);

      return new UFSPropertiesDict(excludedUserRels,
                                   excludedRels,
                                   excludedExprs,
                                   excludedAttrs);

    }
    #endregion
    #region normal methods
    public virtual string getExcludedUserRels()
    {
      return excludedUserRels;
    }

    public virtual string getExcludedRels()
    {
      return excludedRels;
    }

    public virtual string getExcludedExprs()
    {
      return excludedExprs;
    }

    public virtual string getExcludedAttrs()
    {
      return excludedAttrs;
    }


    /// <summary>
    /// The receiver stays unchanged, so callers must use the returned instance; chained calls such
    /// as setExcludedRels(a).setExcludedAttrs(b) build two new objects.
    /// </summary>
    public virtual UFSPropertiesDict setExcludedUserRels(string excludedUserRels)
    {
      SchemaException.ensure(excludedUserRels != null);
      return new UFSPropertiesDict(excludedUserRels,
                                   excludedRels,
                                   excludedExprs,
                                   excludedAttrs);
    }


    public virtual UFSPropertiesDict setExcludedRels(string excludedRels)
    {
      SchemaException.ensure(excludedRels != null);
      return new UFSPropertiesDict(excludedUserRels,
                                   excludedRels,
                                   excludedExprs,
                                   excludedAttrs);
    }


    public virtual UFSPropertiesDict setExcludedExprs(string excludedExprs)
    {
      SchemaException.ensure(excludedExprs != null);
      return new UFSPropertiesDict(excludedUserRels,
                                   excludedRels,
                                   excludedExprs,
                                   excludedAttrs);
    }


    public virtual UFSPropertiesDict setExcludedAttrs(string excludedAttrs)
    {
      SchemaException.ensure(excludedAttrs != null);
      return new UFSPropertiesDict(excludedUserRels,
                                   excludedRels,
                                   excludedExprs,
                                   excludedAttrs);
    }


    public override bool Equals(object obj)
    {
      return (obj is UFSPropertiesDict && eq((UFSPropertiesDict)obj));
    }

    public virtual bool eq(UFSPropertiesDict obj)
    {
      if (obj == null)
        return false;
      if (this == obj)
        return true;
      // All four strings must match exactly for the records to be equal; the first mismatch stops
      // the comparison.
      return (eqExcludedUserRels(this, obj)
              && eqExcludedRels(this, obj)
              && eqExcludedExprs(this, obj)
              && eqExcludedAttrs(this, obj));
    }

    static bool eqExcludedUserRels(UFSPropertiesDict o1, UFSPropertiesDict o2)
    {
      string v1 = o1.getExcludedUserRels();
      string v2 = o2.getExcludedUserRels();
      // Guards against null on either side before calling Equals. Because create requires non-null
      // values, in practice the comparison is always a direct ordinal string comparison.
      return
        ((v1== null) ? v2 == null : (v2 != null && v1.Equals(v2)));

    }
    static bool eqExcludedRels(UFSPropertiesDict o1, UFSPropertiesDict o2)
    {
      string v1 = o1.getExcludedRels();
      string v2 = o2.getExcludedRels();
      return
        ((v1== null) ? v2 == null : (v2 != null && v1.Equals(v2)));

    }
    static bool eqExcludedExprs(UFSPropertiesDict o1, UFSPropertiesDict o2)
    {
      string v1 = o1.getExcludedExprs();
      string v2 = o2.getExcludedExprs();
      return
        ((v1== null) ? v2 == null : (v2 != null && v1.Equals(v2)));

    }
    static bool eqExcludedAttrs(UFSPropertiesDict o1, UFSPropertiesDict o2)
    {
      string v1 = o1.getExcludedAttrs();
      string v2 = o2.getExcludedAttrs();
      return
        ((v1== null) ? v2 == null : (v2 != null && v1.Equals(v2)));

    }

    public override string ToString()
    {
      StringBuffer sb = new StringBuffer();
      sb.append("{");
      sb.append("excludedUserRels=");
      sb.append(getExcludedUserRels());
      sb.append(", ");
      sb.append("excludedRels=");
      sb.append(getExcludedRels());
      sb.append(", ");
      sb.append("excludedExprs=");
      sb.append(getExcludedExprs());
      sb.append(", ");
      sb.append("excludedAttrs=");
      sb.append(getExcludedAttrs());
      sb.append("}");
      return sb.ToString();
    }
    /// <summary>
    /// The four fields are readonly, so the first computed hash stays valid and later calls return
    /// the cached field.
    /// </summary>
    public override int GetHashCode()
    {
      if (hash == 0)
      {
        int hash = TYPE_HASH;
        // The distinct offset for each field keeps equal strings in two fields from cancelling
        // out. With plain XOR, an equal hash h in excludedRels and excludedExprs would give h ^ h
        // = 0; with offsets, the values h+214943028 and h-1938136540 are XORed instead.
        hash ^= com.ms.vjsharp.lang.StringImpl.hashCode(excludedUserRels)+-123495777;
        hash ^= com.ms.vjsharp.lang.StringImpl.hashCode(excludedRels)+214943028;
        hash ^= com.ms.vjsharp.lang.StringImpl.hashCode(excludedExprs)+-1938136540;
        hash ^= com.ms.vjsharp.lang.StringImpl.hashCode(excludedAttrs)+-1941945944;
        // If the combined hash comes out as 0, TYPE_HASH is stored instead, because a 0 in the
        // cache field means "not computed" and would force a recomputation on every call.
        this.hash = hash != 0 ? hash : TYPE_HASH;
      }
      return hash;
    }



    #endregion
  }
}
