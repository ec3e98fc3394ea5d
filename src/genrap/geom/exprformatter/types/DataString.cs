/*
 * Holds an immutable pairing of a non-null string with a DataStringKind tag, as an ImmObject.
 * create and the two set methods are the only ways to obtain values; each checks its argument
 * through SchemaException.ensure and builds a new instance instead of changing fields. Equality,
 * hashing and text output all read both fields, and the hash is computed on first use and cached
 * in a mutable field.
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
  public class DataString
    : global::schema.runtime.datatypes.ImmObject
  {
    /// <summary>
    /// Seed for the hash, and also the value stored when the mixed hash comes out as zero.
    /// </summary>
    private const int TYPE_HASH = - 1024511877;
    /// <summary>
    /// Cached hash; zero means not yet computed, so GetHashCode fills it in on the first call.
    /// </summary>
    private int hash;

    private readonly string val;

    private readonly global::genrap.geom.exprformatter.types.DataStringKind kind;

    private DataString(string val, global::genrap.geom.exprformatter.types.DataStringKind kind) 
    {
      this.hash = 0;
      this.val = val;
      this.kind = kind;
    }

    public static global::genrap.geom.exprformatter.types.DataString create(string val, global::genrap.geom.exprformatter.types.DataStringKind kind)
    {
      // Null text or a null kind is rejected here, so instances made through create always have
      // both fields set.
      global::schema.runtime.err.SchemaException.ensure(val != null);
      global::schema.runtime.err.SchemaException.ensure(kind != null);
      return new global::genrap.geom.exprformatter.types.DataString(val, kind);
    }

    public virtual string getVal()
    {
      return this.val;
    }

    public virtual global::genrap.geom.exprformatter.types.DataStringKind getKind()
    {
      return this.kind;
    }

    /// <summary>
    /// Returns a new object that keeps the current kind; the receiver is left unchanged.
    /// </summary>
    public virtual global::genrap.geom.exprformatter.types.DataString setVal(string val)
    {
      global::schema.runtime.err.SchemaException.ensure(val != null);
      return new global::genrap.geom.exprformatter.types.DataString(val, this.kind);
    }

    public virtual global::genrap.geom.exprformatter.types.DataString setKind(global::genrap.geom.exprformatter.types.DataStringKind kind)
    {
      global::schema.runtime.err.SchemaException.ensure(kind != null);
      return new global::genrap.geom.exprformatter.types.DataString(this.val, kind);
    }

    public override bool Equals(object obj)
    {
      return obj is global::genrap.geom.exprformatter.types.DataString && this.eq((global::genrap.geom.exprformatter.types.DataString)obj);
    }

    public virtual bool eq(global::genrap.geom.exprformatter.types.DataString obj)
    {
      if (obj == null)
        return false;
      // A call with the same reference returns before any field is compared.
      if (((object)this) == obj)
        return true;
      return global::genrap.geom.exprformatter.types.DataString.eqVal(this, obj) && global::genrap.geom.exprformatter.types.DataString.eqKind(this, obj);
    }

    private static bool eqVal(global::genrap.geom.exprformatter.types.DataString o1, global::genrap.geom.exprformatter.types.DataString o2)
    {
      string v1 = o1.getVal();
      string v2 = o2.getVal();
      // Null-tolerant comparison: two nulls count as equal, one null as unequal, and otherwise the
      // strings are compared ordinally through Equals.
      return v1 == null ? v2 == null : v2 != null && v1.Equals((object)v2);
    }

    private static bool eqKind(global::genrap.geom.exprformatter.types.DataString o1, global::genrap.geom.exprformatter.types.DataString o2)
    {
      global::genrap.geom.exprformatter.types.DataStringKind v1 = o1.getKind();
      global::genrap.geom.exprformatter.types.DataStringKind v2 = o2.getKind();
      // Kinds are compared through DataStringKind.eq, which matches variant and payload rather
      // than reference.
      return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }

    /// <summary>
    /// Produces text such as {val=abc, kind=info(moredata)} for a value holding "abc" with an info
    /// kind that wraps moredata.
    /// </summary>
    public override string ToString()
    {
      global::java.lang.StringBuffer buf = new global::java.lang.StringBuffer();
      buf.append("{");
      buf.append("val=");
      buf.append(this.getVal());
      buf.append(", ");
      buf.append("kind=");
      buf.append((object)this.getKind());
      buf.append("}");
      return buf.ToString();
    }

    public override int GetHashCode()
    {
      // Zero doubles as the not-yet-computed marker.
      if (this.hash == 0)
      {
        int hash = global::genrap.geom.exprformatter.types.DataString.TYPE_HASH;
        hash ^= global::com.ms.vjsharp.lang.StringImpl.hashCode(this.val) + 1227390929;
        hash ^= this.kind.GetHashCode() + - 605906716;
        // A mixed result of zero would look uncomputed and be rebuilt on every call, so TYPE_HASH
        // is stored instead.
        this.hash = hash != 0 ? hash : global::genrap.geom.exprformatter.types.DataString.TYPE_HASH;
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
