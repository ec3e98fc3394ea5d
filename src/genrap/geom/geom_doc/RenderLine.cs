/*
 * Defines immutable value types for a geometry document: a rectangle, a render line that is either
 * a page break or a positioned token line, an ordered list of render lines, a row offset paired
 * with heights, and a wallpaper that ties an image to positioning and regions. Factories and
 * setters reject null references through SchemaException.ensure. Every setter or list operation
 * returns a new instance and leaves the receiver unchanged. Equality goes field by field through
 * eq. RenderLine, RowsHeights and RSWallpaper cache their hash code in a field where 0 means not
 * yet computed.
 */
namespace genrap.geom.geom_doc {
using System;
/// <summary>
/// Immutable rectangle with a long position x, y and a long size w, h.
/// </summary>
public class Rect : schema.runtime.datatypes.ImmObject {
  /// <summary>
  /// Its ensure checks all pass, so any four long values are accepted, negative sizes included.
  /// </summary>
  public static Rect create(long x, long y, long w, long h) {
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    return new Rect(x, y, w, h);
  }
  public virtual long getX() {
    return x;
  }
  public virtual long getY() {
    return y;
  }
  public virtual long getW() {
    return w;
  }
  public virtual long getH() {
    return h;
  }
  /// <summary>
  /// The parameter shadows the field, so the new Rect takes the argument for x and keeps this
  /// instance's y, w and h; the same pattern holds for the other three setters.
  /// </summary>
  public virtual Rect setX(long x) {
    schema.runtime.err.SchemaException.ensure(true);
    return new Rect(x, y, w, h);
  }
  public virtual Rect setY(long y) {
    schema.runtime.err.SchemaException.ensure(true);
    return new Rect(x, y, w, h);
  }
  public virtual Rect setW(long w) {
    schema.runtime.err.SchemaException.ensure(true);
    return new Rect(x, y, w, h);
  }
  public virtual Rect setH(long h) {
    schema.runtime.err.SchemaException.ensure(true);
    return new Rect(x, y, w, h);
  }
  public override bool Equals(object obj) {
    return obj is Rect && this.eq((Rect)obj);
  }
  /// <summary>
  /// A null argument gives false and the same reference gives true. Otherwise the four fields are
  /// compared through their getters, stopping at the first mismatch.
  /// </summary>
  public virtual bool eq(Rect obj) {
    if (obj == null) return false;
    if (this == obj) return true;
    return Rect.eqX(this, obj) && Rect.eqY(this, obj) && Rect.eqW(this, obj) && Rect.eqH(this, obj);
  }
  private static bool eqX(Rect o1, Rect o2) {
    long x1 = o1.getX();
    long x2 = o2.getX();
    // Both sides are already long, so the casts leave the comparison unchanged.
    return (long)(x1) == (long)(x2);
  }
  private static bool eqY(Rect o1, Rect o2) {
    long y1 = o1.getY();
    long y2 = o2.getY();
    return (long)(y1) == (long)(y2);
  }
  private static bool eqW(Rect o1, Rect o2) {
    long w1 = o1.getW();
    long w2 = o2.getW();
    return (long)(w1) == (long)(w2);
  }
  private static bool eqH(Rect o1, Rect o2) {
    long h1 = o1.getH();
    long h2 = o2.getH();
    return (long)(h1) == (long)(h2);
  }
  /// <summary>
  /// Produces text such as {x=1, y=2, w=3, h=4}, with the fields in declaration order.
  /// </summary>
  public override System.String ToString() {
    java.lang.StringBuffer @out = new java.lang.StringBuffer();
    @out.append("{");
    @out.append("x=");
    @out.append(this.getX());
    @out.append(", ");
    @out.append("y=");
    @out.append(this.getY());
    @out.append(", ");
    @out.append("w=");
    @out.append(this.getW());
    @out.append(", ");
    @out.append("h=");
    @out.append(this.getH());
    @out.append("}");
    return @out.ToString();
  }
  private const int TYPE_HASH = 2543108;
  private int hash;
  private readonly long x;
  private readonly long y;
  private readonly long w;
  private readonly long h;
  private Rect(long x, long y, long w, long h) {
  this.hash = 0;
    this.x = x;
    this.y = y;
    this.w = w;
    this.h = h;
  }
  /// <summary>
  /// Hides object.MemberwiseClone with a public virtual method. It first passes this instance to
  /// the runtime clone helper, then returns the shallow copy from the base method, so every field
  /// value, any cached hash included, is copied as it stands.
  /// </summary>
  [com.ms.vjsharp.cor.JavaFlags(4227077)]
  [com.ms.vjsharp.cor.JavaThrownExceptions(""
    + "1;"
    + "java/lang/CloneNotSupportedException;")]
  new public virtual System.Object MemberwiseClone() {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }
}
/// <summary>
/// Two-case value: variant 0 is a page break with no payload, and variant 1 is a line that carries
/// a PosTokenLine in value.
/// </summary>
public class RenderLine : schema.runtime.datatypes.ImmObject {
  /// <summary>
  /// Returns the shared CONST_PAGEBR, so page breaks made here are one reference and eq takes its
  /// reference shortcut for them.
  /// </summary>
  public static RenderLine createPagebr() {
    return RenderLine.CONST_PAGEBR;
  }
  /// <summary>
  /// Wraps the given line as variant 1; the constructor's ensure rejects a null value.
  /// </summary>
  public static RenderLine createLine(PosTokenLine value) {
    return new RenderLine(0x1, value);
  }
  /// <summary>
  /// Builds the PosTokenLine from height, baseline and tokens, then wraps it; any checks on those
  /// arguments are left to PosTokenLine.create.
  /// </summary>
  public static RenderLine mkLine(long height, long baseline, PosTokens tokens) {
    return RenderLine.createLine(PosTokenLine.create(height, baseline, tokens));
  }
  public virtual bool isPagebr() {
    return variant == 0x0 /* 0 */;
  }
  public virtual bool isLine() {
    return variant == 0x1 /* 1 */;
  }
  /// <summary>
  /// Fails through ensure when called on a page break, so test isLine before calling it.
  /// </summary>
  public virtual PosTokenLine asLine() {
    schema.runtime.err.SchemaException.ensure(this.isLine());
    return (PosTokenLine)(this.value);
  }
  /// <summary>
  /// Dispatch skeleton with empty branches. The throw is reached only for a variant other than 0 or
  /// 1, and the factories here never create one.
  /// </summary>
  public virtual void match() {
    if (this.isPagebr()) {
    } else 
    if (this.isLine()) {
    } else 
    throw ocean.common.Err.errM(this);
  }
  /// <summary>
  /// Same as match, except that the line branch calls asLine, which checks the variant and casts
  /// the payload, then discards it.
  /// </summary>
  public virtual void matchUnpack() {
    if (this.isPagebr()) {
    } else 
    if (this.isLine()) {
      this.asLine();
    } else 
    throw ocean.common.Err.errM(this);
  }
  /// <summary>
  /// Gives pagebr, or line(...) with the PosTokenLine's own text inside the parentheses.
  /// </summary>
  public override System.String ToString() {
    if (this.isPagebr()) return "pagebr"; else 
    if (this.isLine()) return new java.lang.StringBuffer().append("line(").append(this.asLine()).append(")").ToString(); else 
    throw schema.runtime.err.SchemaException.err();
  }
  /// <summary>
  /// Payload-free constructor used only for the page-break constant; value stays null.
  /// </summary>
  private RenderLine(int variant) {
  this.hash = 0;
    this.variant = variant;
    this.value = null;
  }
  /// <summary>
  /// Constructor for payload variants. A null value fails ensure, so a line always has a payload.
  /// </summary>
  private RenderLine(int variant, System.Object value) {
  this.hash = 0;
    schema.runtime.err.SchemaException.ensure(value != null);
    this.variant = variant;
    this.value = value;
  }
  /// <summary>
  /// Equal when the variants match and the payloads are either both null or Equals each other. Page
  /// breaks have null payloads, so any two of them compare equal.
  /// </summary>
  public virtual bool eq(RenderLine obj) {
    if (obj == null) return false;
    if (this == obj) return true;
    return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
  }
  public override bool Equals(object obj) {
    return obj is RenderLine && this.eq((RenderLine)obj);
  }
  private const int TYPE_HASH = -1107654966;
  /// <summary>
  /// Built once with variant 0 and a null value; createPagebr hands out this one instance.
  /// </summary>
  private static readonly RenderLine CONST_PAGEBR = new RenderLine(0x0 /* 0 */);
  private int hash;
  private readonly int variant;
  private readonly System.Object value;
  /// <summary>
  /// Computed on first call and cached. The seed is variant*(variant-79)+1601, which is 1601 for a
  /// page break and 1*(-78)+1601 = 1523 for a line.
  /// </summary>
  public override int GetHashCode() {
    if (hash == 0) {
      int h = variant * (variant - 79) + 1601;
      // A payload's hash is XORed in, with string payloads going through the runtime string hash.
      // With no payload, TYPE_HASH is XORed in instead.
      if (value != null) {
        System.Object o = value;
        h ^= o is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)o) : com.ms.vjsharp.lang.ObjectImpl.hashCode(o);
      }
 else {
        h ^= TYPE_HASH;
      }
      // A result of 0 is replaced by TYPE_HASH, so 0 keeps meaning that the hash has not been
      // computed yet.
      hash = h != 0 ? h : TYPE_HASH;
    }
    return this.hash;
  }
  [com.ms.vjsharp.cor.JavaFlags(4227077)]
  [com.ms.vjsharp.cor.JavaThrownExceptions(""
    + "1;"
    + "java/lang/CloneNotSupportedException;")]
  new public virtual System.Object MemberwiseClone() {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }
}
/// <summary>
/// Immutable ordered list of RenderLine backed by an ObjectArray. Each change wraps the array
/// returned by the ObjectArray operation in a new RenderLines.
/// </summary>
public class RenderLines : schema.runtime.datatypes.ImmObject {
  /// <summary>
  /// Shared empty list; the public constructor wraps the same ObjectArray.ZERO.
  /// </summary>
  public static readonly RenderLines EMPTY = new RenderLines();
  /// <summary>
  /// Delegates to the arrays' Equals. GetHashCode also delegates to the array, so equal lists hash
  /// alike.
  /// </summary>
  public virtual bool eq(RenderLines obj) {
    return this.arr.Equals(obj.arr);
  }
  public override bool Equals(object obj) {
    return obj is RenderLines && this.eq((RenderLines)obj);
  }
  public virtual int size() {
    return this.arr.size();
  }
  /// <summary>
  /// Null elements are rejected here and in put and insert, so elements stored through these
  /// methods are never null when get casts them.
  /// </summary>
  public virtual RenderLines add(RenderLine elem) {
    schema.runtime.err.SchemaException.ensure(elem != null);
    return new RenderLines(arr.add(elem));
  }
  public virtual RenderLines put(int i, RenderLine elem) {
    schema.runtime.err.SchemaException.ensure(elem != null);
    return new RenderLines(arr.put(i, elem));
  }
  public virtual RenderLines insert(int pos, RenderLine elem) {
    schema.runtime.err.SchemaException.ensure(elem != null);
    return new RenderLines(arr.insert(pos, elem));
  }
  public virtual RenderLines remove(int index) {
    return new RenderLines(arr.remove(index));
  }
  public virtual RenderLines move(int oldpos, int newpos) {
    return new RenderLines(arr.move(oldpos, newpos));
  }
  /// <summary>
  /// Appends the elements of obj one at a time, each add giving a new list: [a] concat [b, c] goes
  /// through [a], [a, b], [a, b, c]. An empty obj returns this same instance.
  /// </summary>
  public virtual RenderLines concat(RenderLines obj) {
    RenderLines @out = this;
    for (int i = 0x0; i < obj.size(); i++) {
      @out = @out.add(obj.get(i));
    }
    return @out;
  }
  /// <summary>
  /// Casts the stored object back to RenderLine; bounds checking on ix is left to ObjectArray.get.
  /// </summary>
  public virtual RenderLine get(int ix) {
    RenderLine @out = ((RenderLine)(this.arr.get(ix)));
    return @out;
  }
  public virtual int find(RenderLine elem) {
    return this.arr.find(elem);
  }
  /// <summary>
  /// Separators go only between elements: three lines print as [l1, l2, l3], and an empty list
  /// prints as [].
  /// </summary>
  public override System.String ToString() {
    java.lang.StringBuffer @out = new java.lang.StringBuffer();
    @out.append("[");
    int size = this.size();
    for (int i = 0x0; i < size; i++) {
      @out.append(this.get(i));
      if (i < size - 0x1) @out.append(", ");
    }
    @out.append("]");
    return @out.ToString();
  }
  public override int GetHashCode() {
    return this.arr.GetHashCode();
  }
  private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
  private RenderLines(schema.runtime.@internal.datatypes.ObjectArray arr) {
    this.arr = arr;
  }
  public RenderLines() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
  }
  [com.ms.vjsharp.cor.JavaFlags(4227077)]
  [com.ms.vjsharp.cor.JavaThrownExceptions(""
    + "1;"
    + "java/lang/CloneNotSupportedException;")]
  new public virtual System.Object MemberwiseClone() {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }
}
/// <summary>
/// Pairs an int row offset with a non-null Heights; any int offset is accepted, negatives included.
/// </summary>
public class RowsHeights : schema.runtime.datatypes.ImmObject {
  public static RowsHeights create(int rowOffset, Heights heights) {
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(heights != null);
    return new RowsHeights(rowOffset, heights);
  }
  public virtual int getRowOffset() {
    return rowOffset;
  }
  public virtual Heights getHeights() {
    return heights;
  }
  public virtual RowsHeights setRowOffset(int rowOffset) {
    schema.runtime.err.SchemaException.ensure(true);
    return new RowsHeights(rowOffset, heights);
  }
  public virtual RowsHeights setHeights(Heights heights) {
    schema.runtime.err.SchemaException.ensure(heights != null);
    return new RowsHeights(rowOffset, heights);
  }
  public override bool Equals(object obj) {
    return obj is RowsHeights && this.eq((RowsHeights)obj);
  }
  public virtual bool eq(RowsHeights obj) {
    if (obj == null) return false;
    if (this == obj) return true;
    return RowsHeights.eqRowOffset(this, obj) && RowsHeights.eqHeights(this, obj);
  }
  private static bool eqRowOffset(RowsHeights o1, RowsHeights o2) {
    int rowOffset1 = o1.getRowOffset();
    int rowOffset2 = o2.getRowOffset();
    // Widening both ints to long gives the same result as comparing the ints directly.
    return (long)(rowOffset1) == (long)(rowOffset2);
  }
  /// <summary>
  /// create and setHeights both reject null, so for instances built here both sides are non-null
  /// and Heights.eq decides.
  /// </summary>
  private static bool eqHeights(RowsHeights o1, RowsHeights o2) {
    Heights heights1 = o1.getHeights();
    Heights heights2 = o2.getHeights();
    return heights1 == null ? heights2 == null : heights2 != null && heights1.eq(heights2);
  }
  public override System.String ToString() {
    java.lang.StringBuffer @out = new java.lang.StringBuffer();
    @out.append("{");
    @out.append("rowOffset=");
    @out.append(this.getRowOffset());
    @out.append(", ");
    @out.append("heights=");
    @out.append(this.getHeights());
    @out.append("}");
    return @out.ToString();
  }
  /// <summary>
  /// Lazily cached: TYPE_HASH XOR (rowOffset + 1648571325) XOR (heights hash - 1600883492). The int
  /// sums wrap on overflow in C#'s default unchecked context, and 0 is mapped to TYPE_HASH to keep
  /// 0 as the not-computed marker.
  /// </summary>
  public override int GetHashCode() {
    if (hash == 0) {
      int h = TYPE_HASH;
      h ^= rowOffset + 1648571325;
      h ^= this.heights.GetHashCode() - 1600883492;
      hash = h != 0 ? h : TYPE_HASH;
    }
    return this.hash;
  }
  private const int TYPE_HASH = -970834957;
  private int hash;
  private readonly int rowOffset;
  private readonly Heights heights;
  private RowsHeights(int rowOffset, Heights heights) {
  this.hash = 0;
    this.rowOffset = rowOffset;
    this.heights = heights;
  }
  [com.ms.vjsharp.cor.JavaFlags(4227077)]
  [com.ms.vjsharp.cor.JavaThrownExceptions(""
    + "1;"
    + "java/lang/CloneNotSupportedException;")]
  new public virtual System.Object MemberwiseClone() {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }
}
/// <summary>
/// Holds an RSImage with its Positioning and ImageRgns. All three must be non-null, both at
/// creation and in each setter.
/// </summary>
public class RSWallpaper : schema.runtime.datatypes.ImmObject {
  public static RSWallpaper create(genrap.reportschema.@base.RSImage image, Positioning positioning, ImageRgns regions) {
    schema.runtime.err.SchemaException.ensure(image != null);
    schema.runtime.err.SchemaException.ensure(positioning != null);
    schema.runtime.err.SchemaException.ensure(regions != null);
    return new RSWallpaper(image, positioning, regions);
  }
  public virtual genrap.reportschema.@base.RSImage getImage() {
    return image;
  }
  public virtual Positioning getPositioning() {
    return positioning;
  }
  public virtual ImageRgns getRegions() {
    return regions;
  }
  /// <summary>
  /// Each setter replaces one field and copies the other two into a new instance.
  /// </summary>
  public virtual RSWallpaper setImage(genrap.reportschema.@base.RSImage image) {
    schema.runtime.err.SchemaException.ensure(image != null);
    return new RSWallpaper(image, positioning, regions);
  }
  public virtual RSWallpaper setPositioning(Positioning positioning) {
    schema.runtime.err.SchemaException.ensure(positioning != null);
    return new RSWallpaper(image, positioning, regions);
  }
  public virtual RSWallpaper setRegions(ImageRgns regions) {
    schema.runtime.err.SchemaException.ensure(regions != null);
    return new RSWallpaper(image, positioning, regions);
  }
  public override bool Equals(object obj) {
    return obj is RSWallpaper && this.eq((RSWallpaper)obj);
  }
  /// <summary>
  /// Compares image, then positioning, then regions with each type's own eq, stopping at the first
  /// mismatch.
  /// </summary>
  public virtual bool eq(RSWallpaper obj) {
    if (obj == null) return false;
    if (this == obj) return true;
    return RSWallpaper.eqImage(this, obj) && RSWallpaper.eqPositioning(this, obj) && RSWallpaper.eqRegions(this, obj);
  }
  private static bool eqImage(RSWallpaper o1, RSWallpaper o2) {
    genrap.reportschema.@base.RSImage image1 = o1.getImage();
    genrap.reportschema.@base.RSImage image2 = o2.getImage();
    return image1 == null ? image2 == null : image2 != null && image1.eq(image2);
  }
  private static bool eqPositioning(RSWallpaper o1, RSWallpaper o2) {
    Positioning positioning1 = o1.getPositioning();
    Positioning positioning2 = o2.getPositioning();
    return positioning1 == null ? positioning2 == null : positioning2 != null && positioning1.eq(positioning2);
  }
  private static bool eqRegions(RSWallpaper o1, RSWallpaper o2) {
    ImageRgns regions1 = o1.getRegions();
    ImageRgns regions2 = o2.getRegions();
    return regions1 == null ? regions2 == null : regions2 != null && regions1.eq(regions2);
  }
  public override System.String ToString() {
    java.lang.StringBuffer @out = new java.lang.StringBuffer();
    @out.append("{");
    @out.append("image=");
    @out.append(this.getImage());
    @out.append(", ");
    @out.append("positioning=");
    @out.append(this.getPositioning());
    @out.append(", ");
    @out.append("regions=");
    @out.append(this.getRegions());
    @out.append("}");
    return @out.ToString();
  }
  /// <summary>
  /// Same lazy scheme as RowsHeights: each field's hash, minus its own constant, is XORed into
  /// TYPE_HASH. The fields are read without null tests because construction forbids null.
  /// </summary>
  public override int GetHashCode() {
    if (hash == 0) {
      int h = TYPE_HASH;
      h ^= this.image.GetHashCode() - 1604979189;
      h ^= this.positioning.GetHashCode() - 641070391;
      h ^= this.regions.GetHashCode() - 1317562193;
      hash = h != 0 ? h : TYPE_HASH;
    }
    return this.hash;
  }
  private const int TYPE_HASH = -1268179775;
  private int hash;
  private readonly genrap.reportschema.@base.RSImage image;
  private readonly Positioning positioning;
  private readonly ImageRgns regions;
  private RSWallpaper(genrap.reportschema.@base.RSImage image, Positioning positioning, ImageRgns regions) {
  this.hash = 0;
    this.image = image;
    this.positioning = positioning;
    this.regions = regions;
  }
  /// <summary>
  /// Same as the other types: the runtime clone helper runs first, then the base method returns a
  /// shallow copy of all fields.
  /// </summary>
  [com.ms.vjsharp.cor.JavaFlags(4227077)]
  [com.ms.vjsharp.cor.JavaThrownExceptions(""
    + "1;"
    + "java/lang/CloneNotSupportedException;")]
  new public virtual System.Object MemberwiseClone() {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }
}

}
