/*
 * Holds one barcode code block as an immutable value: four long numbers for position, thickness
 * and text base offset, plus a non-null BarcodeCodes list. Instances come from create, and each
 * setter returns a fresh copy with one field swapped, so a block never changes after construction.
 * eq compares all five fields, and Equals delegates to it for any object of this type. GetHashCode
 * hashes only the four numbers and keeps the result in the hash field, which stays valid because
 * every field is readonly.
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
  public class BarcodeCodeBlock
    : global::schema.runtime.datatypes.ImmObject
  {
    /// <summary>
    /// Hash seed; GetHashCode starts from it and caches its result in the hash field.
    /// </summary>
    private const int TYPE_HASH = 1273437870;
    /// <summary>
    /// Zero means not yet computed; it is filled on the first GetHashCode call that gets a nonzero
    /// result.
    /// </summary>
    private int hash;

    /// <summary>
    /// Coordinates and sizes carry no range checks; any long value, including negatives, is
    /// accepted.
    /// </summary>
    private readonly long x;

    private readonly long y;

    private readonly long thickness;

    /// <summary>
    /// Stored and compared as is; no relation to y or thickness is checked.
    /// </summary>
    private readonly long dTextBase;

    /// <summary>
    /// Never null on an instance from create or setBarcodeCodes.
    /// </summary>
    private readonly global::genrap.geom.geom_doc.BarcodeCodes barcodeCodes;

    /// <summary>
    /// Private so each instance passes through create or a setter; hash starts at zero so the first
    /// GetHashCode computes it from the new field values.
    /// </summary>
    private BarcodeCodeBlock(long x, long y, long thickness, long dTextBase, global::genrap.geom.geom_doc.BarcodeCodes barcodeCodes) 
    {
      this.hash = 0;
      this.x = x;
      this.y = y;
      this.thickness = thickness;
      this.dTextBase = dTextBase;
      this.barcodeCodes = barcodeCodes;
    }

    /// <summary>
    /// Only barcodeCodes is checked; the numeric arguments are stored unvalidated.
    /// </summary>
    public static global::genrap.geom.geom_doc.BarcodeCodeBlock create(long x, long y, long thickness, long dTextBase, global::genrap.geom.geom_doc.BarcodeCodes barcodeCodes)
    {
      global::schema.runtime.err.SchemaException.ensure(true);
      global::schema.runtime.err.SchemaException.ensure(true);
      global::schema.runtime.err.SchemaException.ensure(true);
      global::schema.runtime.err.SchemaException.ensure(true);
      global::schema.runtime.err.SchemaException.ensure(barcodeCodes != null);
      return new global::genrap.geom.geom_doc.BarcodeCodeBlock(x, y, thickness, dTextBase, barcodeCodes);
    }

    public virtual long getX()
    {
      return this.x;
    }

    public virtual long getY()
    {
      return this.y;
    }

    public virtual long getThickness()
    {
      return this.thickness;
    }

    public virtual long getDTextBase()
    {
      return this.dTextBase;
    }

    /// <summary>
    /// Returns the stored list itself; BarcodeCodes mutators return new lists, so changes made
    /// through it leave this block's codes as they were.
    /// </summary>
    public virtual global::genrap.geom.geom_doc.BarcodeCodes getBarcodeCodes()
    {
      return this.barcodeCodes;
    }

    /// <summary>
    /// Each setter returns a new block with one field replaced and the rest copied from this one.
    /// </summary>
    public virtual global::genrap.geom.geom_doc.BarcodeCodeBlock setX(long x)
    {
      global::schema.runtime.err.SchemaException.ensure(true);
      // No validation of x; the other four fields are copied unchanged, including the barcodeCodes
      // reference.
      return new global::genrap.geom.geom_doc.BarcodeCodeBlock(x, this.y, this.thickness, this.dTextBase, this.barcodeCodes);
    }

    public virtual global::genrap.geom.geom_doc.BarcodeCodeBlock setY(long y)
    {
      global::schema.runtime.err.SchemaException.ensure(true);
      return new global::genrap.geom.geom_doc.BarcodeCodeBlock(this.x, y, this.thickness, this.dTextBase, this.barcodeCodes);
    }

    public virtual global::genrap.geom.geom_doc.BarcodeCodeBlock setThickness(long thickness)
    {
      global::schema.runtime.err.SchemaException.ensure(true);
      return new global::genrap.geom.geom_doc.BarcodeCodeBlock(this.x, this.y, thickness, this.dTextBase, this.barcodeCodes);
    }

    public virtual global::genrap.geom.geom_doc.BarcodeCodeBlock setDTextBase(long dTextBase)
    {
      global::schema.runtime.err.SchemaException.ensure(true);
      return new global::genrap.geom.geom_doc.BarcodeCodeBlock(this.x, this.y, this.thickness, dTextBase, this.barcodeCodes);
    }

    /// <summary>
    /// Rejects null like create, keeping barcodeCodes non-null.
    /// </summary>
    public virtual global::genrap.geom.geom_doc.BarcodeCodeBlock setBarcodeCodes(global::genrap.geom.geom_doc.BarcodeCodes barcodeCodes)
    {
      global::schema.runtime.err.SchemaException.ensure(barcodeCodes != null);
      return new global::genrap.geom.geom_doc.BarcodeCodeBlock(this.x, this.y, this.thickness, this.dTextBase, barcodeCodes);
    }

    public override bool Equals(object obj)
    {
      // A null obj fails the is test and gives false before eq is reached.
      return obj is global::genrap.geom.geom_doc.BarcodeCodeBlock && this.eq((global::genrap.geom.geom_doc.BarcodeCodeBlock)obj);
    }

    public override int GetHashCode()
    {
      // If the computed value is zero the field stays zero and the next call computes it again,
      // getting the same zero because the inputs never change.
      if (this.hash == 0)
      {
        // Long overflow wraps instead of throwing, even in a build where checked arithmetic is the
        // default.
        unchecked
        {
          long h = TYPE_HASH;
          // Each step multiplies the running value by 31 and adds the next field, so field order
          // matters: x 1 and y 2 generally hash differently from x 2 and y 1.
          h = h * 31 + this.x;
          h = h * 31 + this.y;
          h = h * 31 + this.thickness;
          h = h * 31 + this.dTextBase;
          // Folds the high 32 bits into the low ones before truncating; for example h 0x100000005
          // becomes 0x100000005 XOR 1, whose low 32 bits are 4.
          this.hash = (int)(h ^ (h >> 32));
        }
      }
      // barcodeCodes is left out of the hash; equal blocks still hash alike because eq requires
      // all four numbers to match, while blocks differing only in codes share a hash.
      return this.hash;
    }

    public virtual bool eq(global::genrap.geom.geom_doc.BarcodeCodeBlock obj)
    {
      // A null argument is unequal rather than an error.
      if (obj == null)
        return false;
      // Same reference skips the five field comparisons, including the list comparison.
      if (((object)this) == obj)
        return true;
      // All five fields must match; the codes list is compared element-wise through
      // BarcodeCodes.eq.
      return global::genrap.geom.geom_doc.BarcodeCodeBlock.eqX(this, obj) && global::genrap.geom.geom_doc.BarcodeCodeBlock.eqY(this, obj) && global::genrap.geom.geom_doc.BarcodeCodeBlock.eqThickness(this, obj) && global::genrap.geom.geom_doc.BarcodeCodeBlock.eqDTextBase(this, obj) && global::genrap.geom.geom_doc.BarcodeCodeBlock.eqBarcodeCodes(this, obj);
    }

    private static bool eqX(global::genrap.geom.geom_doc.BarcodeCodeBlock o1, global::genrap.geom.geom_doc.BarcodeCodeBlock o2)
    {
      long v1 = o1.getX();
      long v2 = o2.getX();
      // Plain long comparison; no tolerance, so 10 and 11 are unequal.
      return v1 == v2;
    }

    private static bool eqY(global::genrap.geom.geom_doc.BarcodeCodeBlock o1, global::genrap.geom.geom_doc.BarcodeCodeBlock o2)
    {
      long v1 = o1.getY();
      long v2 = o2.getY();
      return v1 == v2;
    }

    private static bool eqThickness(global::genrap.geom.geom_doc.BarcodeCodeBlock o1, global::genrap.geom.geom_doc.BarcodeCodeBlock o2)
    {
      long v1 = o1.getThickness();
      long v2 = o2.getThickness();
      return v1 == v2;
    }

    private static bool eqDTextBase(global::genrap.geom.geom_doc.BarcodeCodeBlock o1, global::genrap.geom.geom_doc.BarcodeCodeBlock o2)
    {
      long v1 = o1.getDTextBase();
      long v2 = o2.getDTextBase();
      return v1 == v2;
    }

    private static bool eqBarcodeCodes(global::genrap.geom.geom_doc.BarcodeCodeBlock o1, global::genrap.geom.geom_doc.BarcodeCodeBlock o2)
    {
      global::genrap.geom.geom_doc.BarcodeCodes v1 = o1.getBarcodeCodes();
      global::genrap.geom.geom_doc.BarcodeCodes v2 = o2.getBarcodeCodes();
      // The null branches cannot be taken for instances from create, since barcodeCodes is checked
      // there.
      return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }

    public override string ToString()
    {
      // Output looks like {x=1, y=2, thickness=3, dTextBase=4, BarcodeCodes=[]} for an empty list;
      // the list label is capitalised unlike the other labels.
      global::java.lang.StringBuffer buf = new global::java.lang.StringBuffer();
      buf.append("{");
      buf.append("x=");
      buf.append(this.getX());
      buf.append(", ");
      buf.append("y=");
      buf.append(this.getY());
      buf.append(", ");
      buf.append("thickness=");
      buf.append(this.getThickness());
      buf.append(", ");
      buf.append("dTextBase=");
      buf.append(this.getDTextBase());
      buf.append(", ");
      buf.append("BarcodeCodes=");
      buf.append((object)this.getBarcodeCodes());
      buf.append("}");
      return buf.ToString();
    }

    /// <summary>This member overrides Object.MemberwiseClone.</summary>
    /// <java:flags>names=public final,</java:flags>
    public virtual object MemberwiseClone()
    {
      // The copy returned comes from base.MemberwiseClone, a shallow copy that shares barcodeCodes
      // and carries over any cached hash.
      global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
