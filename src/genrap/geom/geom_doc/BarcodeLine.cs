/*
 * Holds a single immutable flag, isColor, as an ImmObject. create and setIsColor each build a
 * fresh instance. Equality compares only the flag, and the hash is derived from it once and then
 * cached.
 */
#pragma warning disable 108
using System;
using java.lang;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.geom.geom_doc
{
  #pragma warning restore 108
  /// <java:tag>type JavaFlags="96"</java:tag>
  public class BarcodeLine
    : global::schema.runtime.datatypes.ImmObject
  {
    private const int TYPE_HASH = - 981240716;
    /// <summary>
    /// Cached hash, with zero meaning not yet computed.
    /// </summary>
    private int hash;

    private readonly bool isColor;

    private BarcodeLine(bool isColor) 
    {
      this.hash = 0;
      this.isColor = isColor;
    }

    public static global::genrap.geom.geom_doc.BarcodeLine create(bool isColor)
    {
      global::schema.runtime.err.SchemaException.ensure(true);
      return new global::genrap.geom.geom_doc.BarcodeLine(isColor);
    }

    public virtual bool getIsColor()
    {
      return this.isColor;
    }

    /// <summary>
    /// Ignores the receiver's value and returns a new line with the given flag.
    /// </summary>
    public virtual global::genrap.geom.geom_doc.BarcodeLine setIsColor(bool isColor)
    {
      global::schema.runtime.err.SchemaException.ensure(true);
      return new global::genrap.geom.geom_doc.BarcodeLine(isColor);
    }

    public override bool Equals(object obj)
    {
      return obj is global::genrap.geom.geom_doc.BarcodeLine && this.eq((global::genrap.geom.geom_doc.BarcodeLine)obj);
    }

    public virtual bool eq(global::genrap.geom.geom_doc.BarcodeLine obj)
    {
      if (obj == null)
        return false;
      if (((object)this) == obj)
        return true;
      // Apart from the identity check, equality is decided by the flag alone.
      return global::genrap.geom.geom_doc.BarcodeLine.eqIsColor(this, obj);
    }

    private static bool eqIsColor(global::genrap.geom.geom_doc.BarcodeLine o1, global::genrap.geom.geom_doc.BarcodeLine o2)
    {
      bool v1 = o1.getIsColor();
      bool v2 = o2.getIsColor();
      return v1 == v2;
    }

    public override string ToString()
    {
      global::java.lang.StringBuffer buf = new global::java.lang.StringBuffer();
      buf.append("{");
      buf.append("isColor=");
      // The text form is {isColor=true} or {isColor=false}.
      buf.append(this.getIsColor());
      buf.append("}");
      return buf.ToString();
    }

    public override int GetHashCode()
    {
      if (this.hash == 0)
      {
        int hash = global::genrap.geom.geom_doc.BarcodeLine.TYPE_HASH;
        // Each flag value XORs a different constant into the seed, so true and false lines get
        // different hashes.
        hash ^= this.isColor ? - 347423479 : 347423478;
        // A zero result would look uncomputed, so TYPE_HASH is stored in its place.
        this.hash = hash != 0 ? hash : global::genrap.geom.geom_doc.BarcodeLine.TYPE_HASH;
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
