/*
 * Stores an immutable pair of long margins, left and right, as an ImmObject. Values come from
 * create, or from setLeft and setRight, which copy the untouched side into a new instance.
 * Equality compares both sides, and text output prints both.
 */
#pragma warning disable 108
using System;
using java.lang;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.geom.geom_doc
{
  #pragma warning restore 108
  /// <java:tag>type JavaFlags="96"</java:tag>
  public class BarcodeMargins
    : global::schema.runtime.datatypes.ImmObject
  {
    private const int TYPE_HASH = 1273437871;
    private int hash;

    /// <summary>
    /// Left margin as a 64-bit value; the code places no range limits on it.
    /// </summary>
    private readonly long left;

    private readonly long right;

    /// <summary>
    /// Reachable only through create and the set methods, so every instance is built here with a
    /// zero hash field.
    /// </summary>
    private BarcodeMargins(long left, long right) 
    {
      this.hash = 0;
      this.left = left;
      this.right = right;
    }

    public static global::genrap.geom.geom_doc.BarcodeMargins create(long left, long right)
    {
      global::schema.runtime.err.SchemaException.ensure(true);
      global::schema.runtime.err.SchemaException.ensure(true);
      return new global::genrap.geom.geom_doc.BarcodeMargins(left, right);
    }

    public virtual long getLeft()
    {
      return this.left;
    }

    public virtual long getRight()
    {
      return this.right;
    }

    public virtual global::genrap.geom.geom_doc.BarcodeMargins setLeft(long left)
    {
      global::schema.runtime.err.SchemaException.ensure(true);
      // The right margin is carried over unchanged, and only left takes the new value.
      return new global::genrap.geom.geom_doc.BarcodeMargins(left, this.right);
    }

    public virtual global::genrap.geom.geom_doc.BarcodeMargins setRight(long right)
    {
      global::schema.runtime.err.SchemaException.ensure(true);
      // Mirrors setLeft: left is kept and right is replaced.
      return new global::genrap.geom.geom_doc.BarcodeMargins(this.left, right);
    }

    public override bool Equals(object obj)
    {
      return obj is global::genrap.geom.geom_doc.BarcodeMargins && this.eq((global::genrap.geom.geom_doc.BarcodeMargins)obj);
    }

    public virtual bool eq(global::genrap.geom.geom_doc.BarcodeMargins obj)
    {
      if (obj == null)
        return false;
      if (((object)this) == obj)
        return true;
      // Both sides must match, so margins 5/10 and 5/12 differ at eqRight and are unequal.
      return global::genrap.geom.geom_doc.BarcodeMargins.eqLeft(this, obj) && global::genrap.geom.geom_doc.BarcodeMargins.eqRight(this, obj);
    }

    private static bool eqLeft(global::genrap.geom.geom_doc.BarcodeMargins o1, global::genrap.geom.geom_doc.BarcodeMargins o2)
    {
      long v1 = o1.getLeft();
      long v2 = o2.getLeft();
      // Plain value comparison of the two longs, with no tolerance.
      return v1 == v2;
    }

    private static bool eqRight(global::genrap.geom.geom_doc.BarcodeMargins o1, global::genrap.geom.geom_doc.BarcodeMargins o2)
    {
      long v1 = o1.getRight();
      long v2 = o2.getRight();
      return v1 == v2;
    }

    /// <summary>
    /// Margins of 5 and 10 print as {left=5, right=10}.
    /// </summary>
    public override string ToString()
    {
      global::java.lang.StringBuffer buf = new global::java.lang.StringBuffer();
      buf.append("{");
      buf.append("left=");
      buf.append(this.getLeft());
      buf.append(", ");
      buf.append("right=");
      buf.append(this.getRight());
      buf.append("}");
      return buf.ToString();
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
