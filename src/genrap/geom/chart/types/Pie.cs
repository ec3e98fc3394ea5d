/*
 * Immutable value types for chart geometry: a line with depth, a path segment kind, a pie, a pie
 * chart region, and a list of pie part descriptions. Record-like types keep readonly fields and
 * are built through a static create that checks reference fields against null. Each set method
 * returns a new instance that copies every other field, and eq compares field by field.
 * PathSegmentType hands out four shared static instances told apart by an int variant. PieDesc
 * wraps an ObjectArray, and each edit returns a new PieDesc around the array that the ObjectArray
 * call returns.
 */
namespace genrap.geom.chart.types {
  using System;
  using com.ms.vjsharp.cor;
  using com.ms.vjsharp.lang;


/// <summary>
/// Holds a Line together with a series number, two long depth values and a FillColor; no method
/// changes a field after construction.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class LineWithDepth :
    schema.runtime.datatypes.ImmObject
{
    private const int TYPE_HASH = -27850775;

    private int hash;

    private readonly  Line line;

    private readonly  int serieNumber;

    private readonly  long x_depth;

    private readonly  long y_depth;

    private readonly  FillColor fill;

    /// <summary>
    /// Performs no checks of its own, so the null tests in create and in setLine and setFill are
    /// what keep line and fill non-null.
    /// </summary>
    private LineWithDepth(Line line, int serieNumber, long x_depth, long y_depth, FillColor fill)
    {
        hash = 0;
        this.line = line;
        this.serieNumber = serieNumber;
        this.x_depth = x_depth;
        this.y_depth = y_depth;
        this.fill = fill;
    }

    /// <summary>
    /// Only line and fill are tested against null; serieNumber, x_depth and y_depth have no
    /// condition, so any int or long value, including zero or negative, is accepted.
    /// </summary>
    public static LineWithDepth create(Line line, int serieNumber, long x_depth, long y_depth, FillColor fill)
    {
        schema.runtime.err.SchemaException.ensure(line != null);
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(fill != null);
        return new LineWithDepth(line, serieNumber, x_depth, y_depth, fill);
    }

    public virtual Line getLine()
    {
        return line;
    }

    public virtual int getSerieNumber()
    {
        return serieNumber;
    }

    public virtual long getX_depth()
    {
        return x_depth;
    }

    public virtual long getY_depth()
    {
        return y_depth;
    }

    public virtual FillColor getFill()
    {
        return fill;
    }

    /// <summary>
    /// Each set method copies the four untouched fields into a new LineWithDepth and leaves the
    /// receiver as it was, so callers must keep the return value; for example a.setX_depth(5) gives
    /// b with x_depth 5 while a keeps its old depth.
    /// </summary>
    public virtual genrap.geom.chart.types.LineWithDepth setLine(Line line)
    {
        schema.runtime.err.SchemaException.ensure(line != null);
        return new LineWithDepth(line, serieNumber, x_depth, y_depth, fill);
    }

    public virtual genrap.geom.chart.types.LineWithDepth setSerieNumber(int serieNumber)
    {
        schema.runtime.err.SchemaException.ensure(true);
        return new LineWithDepth(line, serieNumber, x_depth, y_depth, fill);
    }

    public virtual genrap.geom.chart.types.LineWithDepth setX_depth(long x_depth)
    {
        schema.runtime.err.SchemaException.ensure(true);
        return new LineWithDepth(line, serieNumber, x_depth, y_depth, fill);
    }

    public virtual genrap.geom.chart.types.LineWithDepth setY_depth(long y_depth)
    {
        schema.runtime.err.SchemaException.ensure(true);
        return new LineWithDepth(line, serieNumber, x_depth, y_depth, fill);
    }

    public virtual genrap.geom.chart.types.LineWithDepth setFill(FillColor fill)
    {
        schema.runtime.err.SchemaException.ensure(fill != null);
        return new LineWithDepth(line, serieNumber, x_depth, y_depth, fill);
    }

    /// <summary>
    /// An obj that is null or of another type fails the is test and yields false without calling
    /// eq.
    /// </summary>
    public override bool Equals(Object obj)
    {
        return obj is LineWithDepth && eq((LineWithDepth)obj);
    }

    /// <summary>
    /// Returns true at once for the same reference, then compares fields in declared order with
    /// short-circuit &amp;&amp;, so the first differing field ends the check; line and fill use
    /// their own eq rather than reference identity.
    /// </summary>
    public virtual bool eq(LineWithDepth obj)
    {
        if (obj == null)
            return false;
        if (this == (Object)obj)
            return true;
        return eqLine(this, obj)
            && eqSerieNumber(this, obj)
            && eqX_depth(this, obj)
            && eqY_depth(this, obj)
            && eqFill(this, obj);
    }

    /// <summary>
    /// Two null lines count as equal and exactly one null counts as unequal; otherwise the result
    /// is Line.eq on the pair.
    /// </summary>
    private static bool eqLine(LineWithDepth o1, LineWithDepth o2)
    {
        Line v1 = o1.getLine();
        Line v2 = o2.getLine();
        return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }

    private static bool eqSerieNumber(LineWithDepth o1, LineWithDepth o2)
    {
        int v1 = o1.getSerieNumber();
        int v2 = o2.getSerieNumber();
        return v1 == v2;
    }

    private static bool eqX_depth(LineWithDepth o1, LineWithDepth o2)
    {
        long v1 = o1.getX_depth();
        long v2 = o2.getX_depth();
        return v1 == v2;
    }

    private static bool eqY_depth(LineWithDepth o1, LineWithDepth o2)
    {
        long v1 = o1.getY_depth();
        long v2 = o2.getY_depth();
        return v1 == v2;
    }

    private static bool eqFill(LineWithDepth o1, LineWithDepth o2)
    {
        FillColor v1 = o1.getFill();
        FillColor v2 = o2.getFill();
        return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }

    /// <summary>
    /// Produces text such as {line=..., serieNumber=2, x_depth=5, y_depth=0, fill=...}, where line
    /// and fill are appended as Object and so appear in their own string form.
    /// </summary>
    public override string ToString()
    {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("{");
        buf.append("line=");
        buf.append((Object)getLine());
        buf.append(", ");
        buf.append("serieNumber=");
        buf.append(getSerieNumber());
        buf.append(", ");
        buf.append("x_depth=");
        buf.append(getX_depth());
        buf.append(", ");
        buf.append("y_depth=");
        buf.append(getY_depth());
        buf.append(", ");
        buf.append("fill=");
        buf.append((Object)getFill());
        buf.append("}");
        return buf.ToString();
    }

    /// <summary>
    /// The copy returned comes from base.MemberwiseClone, which copies fields shallowly, so the
    /// copy shares the same Line and FillColor references; the result of ObjectImpl.clone is
    /// discarded.
    /// </summary>
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public new virtual Object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}

/// <summary>
/// A closed set of four segment kinds; the factory methods return the static instances, so repeated
/// calls to one factory yield the same object.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class PathSegmentType :
    schema.runtime.datatypes.ImmObject
{
    private const int TYPE_HASH = 130167688;

    private static readonly  PathSegmentType CONST_SEGMOVETO = new PathSegmentType(0);

    private static readonly  PathSegmentType CONST_SEGLINETO = new PathSegmentType(1);

    private static readonly  PathSegmentType CONST_SEGCUBICTO = new PathSegmentType(2);

    private static readonly  PathSegmentType CONST_SEGCLOSE = new PathSegmentType(3);

    /// <summary>
    /// 0, 1, 2 and 3 stand for move-to, line-to, cubic-to and close, as tested by the is methods
    /// below.
    /// </summary>
    private readonly  int variant;

    private PathSegmentType(int variant)
    {
        this.variant = variant;
    }

    public static genrap.geom.chart.types.PathSegmentType createSegMoveTo()
    {
        return CONST_SEGMOVETO;
    }

    public static genrap.geom.chart.types.PathSegmentType createSegLineTo()
    {
        return CONST_SEGLINETO;
    }

    public static genrap.geom.chart.types.PathSegmentType createSegCubicTo()
    {
        return CONST_SEGCUBICTO;
    }

    public static genrap.geom.chart.types.PathSegmentType createSegClose()
    {
        return CONST_SEGCLOSE;
    }

    /// <summary>
    /// Throws through ocean.common.Err.errM when variant is none of 0 to 3; the constructor is
    /// private and is called only with those four values, so no instance built here reaches the
    /// throw.
    /// </summary>
    public virtual void match()
    {
        if (!isSegMoveTo() && !isSegLineTo() && !isSegCubicTo() && !isSegClose())
            throw ocean.common.Err.errM(this);
    }

    public virtual bool isSegMoveTo()
    {
        return variant == 0;
    }

    public virtual bool isSegLineTo()
    {
        return variant == 1;
    }

    public virtual bool isSegCubicTo()
    {
        return variant == 2;
    }

    public virtual bool isSegClose()
    {
        return variant == 3;
    }

    /// <summary>
    /// Maps the variant to its name, for example variant 2 gives segCubicTo; the final throw can be
    /// reached only by a variant outside 0 to 3.
    /// </summary>
    public override string ToString()
    {
        if (isSegMoveTo())
            return "segMoveTo";
        if (isSegLineTo())
            return "segLineTo";
        if (isSegCubicTo())
            return "segCubicTo";
        if (isSegClose())
            return "segClose";
        throw schema.runtime.err.SchemaException.err();
    }

    /// <summary>
    /// Compares the variant values, so two instances with the same variant are equal even when they
    /// are different objects; a null argument gives false.
    /// </summary>
    public virtual bool eq(PathSegmentType obj)
    {
        if (obj == null)
            return false;
        return variant == obj.variant;
    }

    public override bool Equals(Object obj)
    {
        return obj is PathSegmentType && eq((PathSegmentType)obj);
    }

    /// <summary>
    /// Precedence groups this as (variant * (variant - 79) + 1601) ^ TYPE_HASH, so variants 0, 1, 2
    /// and 3 give 1601, 1523, 1447 and 1373 before the XOR; these differ, and XOR with one constant
    /// keeps them distinct.
    /// </summary>
    public override int GetHashCode()
    {
        return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public new virtual Object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}

/// <summary>
/// A pie at position x, y with size w, h, holding its parts in pieparts and a VCLabel; both object
/// fields are required to be non-null on creation.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class Pie :
    schema.runtime.datatypes.ImmObject
{
    private const int TYPE_HASH = 80236;

    private int hash;

    private readonly  long x;

    private readonly  long y;

    private readonly  long w;

    private readonly  long h;

    private readonly  Pieparts pieparts;

    private readonly  VCLabel label;

    private Pie(long x, long y, long w, long h, Pieparts pieparts, VCLabel label)
    {
        hash = 0;
        this.x = x;
        this.y = y;
        this.w = w;
        this.h = h;
        this.pieparts = pieparts;
        this.label = label;
    }

    /// <summary>
    /// The four coordinates have no condition, so zero or negative width and height pass; only
    /// pieparts and label are tested against null.
    /// </summary>
    public static genrap.geom.chart.types.Pie create(long x, long y, long w, long h, Pieparts pieparts, VCLabel label)
    {
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(pieparts != null);
        schema.runtime.err.SchemaException.ensure(label != null);
        return new Pie(x, y, w, h, pieparts, label);
    }

    public virtual long getX()
    {
        return x;
    }

    public virtual long getY()
    {
        return y;
    }

    public virtual long getW()
    {
        return w;
    }

    public virtual long getH()
    {
        return h;
    }

    public virtual Pieparts getPieparts()
    {
        return pieparts;
    }

    public virtual VCLabel getLabel()
    {
        return label;
    }

    /// <summary>
    /// Like every set method here, this returns a new Pie that copies the other five fields, and
    /// the receiver keeps its old value.
    /// </summary>
    public virtual genrap.geom.chart.types.Pie setX(long x)
    {
        schema.runtime.err.SchemaException.ensure(true);
        return new Pie(x, y, w, h, pieparts, label);
    }

    public virtual genrap.geom.chart.types.Pie setY(long y)
    {
        schema.runtime.err.SchemaException.ensure(true);
        return new Pie(x, y, w, h, pieparts, label);
    }

    public virtual genrap.geom.chart.types.Pie setW(long w)
    {
        schema.runtime.err.SchemaException.ensure(true);
        return new Pie(x, y, w, h, pieparts, label);
    }

    public virtual genrap.geom.chart.types.Pie setH(long h)
    {
        schema.runtime.err.SchemaException.ensure(true);
        return new Pie(x, y, w, h, pieparts, label);
    }

    public virtual genrap.geom.chart.types.Pie setPieparts(Pieparts pieparts)
    {
        schema.runtime.err.SchemaException.ensure(pieparts != null);
        return new Pie(x, y, w, h, pieparts, label);
    }

    public virtual genrap.geom.chart.types.Pie setLabel(VCLabel label)
    {
        schema.runtime.err.SchemaException.ensure(label != null);
        return new Pie(x, y, w, h, pieparts, label);
    }

    public override bool Equals(Object obj)
    {
        return obj is Pie && eq((Pie)obj);
    }

    /// <summary>
    /// Returns true for the same reference, otherwise compares x, y, w and h as longs and then
    /// pieparts and label through their eq methods, stopping at the first mismatch.
    /// </summary>
    public virtual bool eq(Pie obj)
    {
        if (obj == null)
            return false;
        if (this == (Object)obj)
            return true;
        return eqX(this, obj)
            && eqY(this, obj)
            && eqW(this, obj)
            && eqH(this, obj)
            && eqPieparts(this, obj)
            && eqLabel(this, obj);
    }

    private static bool eqX(Pie o1, Pie o2)
    {
        long v1 = o1.getX();
        long v2 = o2.getX();
        return v1 == v2;
    }

    private static bool eqY(Pie o1, Pie o2)
    {
        long v1 = o1.getY();
        long v2 = o2.getY();
        return v1 == v2;
    }

    private static bool eqW(Pie o1, Pie o2)
    {
        long v1 = o1.getW();
        long v2 = o2.getW();
        return v1 == v2;
    }

    private static bool eqH(Pie o1, Pie o2)
    {
        long v1 = o1.getH();
        long v2 = o2.getH();
        return v1 == v2;
    }

    /// <summary>
    /// Both null counts as equal and one null as unequal, which keeps the comparison from
    /// dereferencing a null field.
    /// </summary>
    private static bool eqPieparts(Pie o1, Pie o2)
    {
        Pieparts v1 = o1.getPieparts();
        Pieparts v2 = o2.getPieparts();
        return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }

    private static bool eqLabel(Pie o1, Pie o2)
    {
        VCLabel v1 = o1.getLabel();
        VCLabel v2 = o2.getLabel();
        return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }

    /// <summary>
    /// Text has the form {x=0, y=0, w=100, h=80, pieparts=..., label=...}, with the two object
    /// fields in their own string form.
    /// </summary>
    public override string ToString()
    {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("{");
        buf.append("x=");
        buf.append(getX());
        buf.append(", ");
        buf.append("y=");
        buf.append(getY());
        buf.append(", ");
        buf.append("w=");
        buf.append(getW());
        buf.append(", ");
        buf.append("h=");
        buf.append(getH());
        buf.append(", ");
        buf.append("pieparts=");
        buf.append((Object)getPieparts());
        buf.append(", ");
        buf.append("label=");
        buf.append((Object)getLabel());
        buf.append("}");
        return buf.ToString();
    }

    /// <summary>
    /// Returns a shallow field copy from base.MemberwiseClone, so pieparts and label are shared
    /// with the original; the ObjectImpl.clone result is not used.
    /// </summary>
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public new virtual Object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}

/// <summary>
/// A rectangular region given by x, y, w and h that holds a Pies collection, which must be non-null
/// on creation.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class PieChartRgn :
    schema.runtime.datatypes.ImmObject
{
    private const int TYPE_HASH = -1844419161;

    private int hash;

    private readonly  long x;

    private readonly  long y;

    private readonly  long w;

    private readonly  long h;

    private readonly  Pies pies;

    private PieChartRgn(long x, long y, long w, long h, Pies pies)
    {
        hash = 0;
        this.x = x;
        this.y = y;
        this.w = w;
        this.h = h;
        this.pies = pies;
    }

    /// <summary>
    /// Only pies is tested against null; the coordinates accept any long value.
    /// </summary>
    public static genrap.geom.chart.types.PieChartRgn create(long x, long y, long w, long h, Pies pies)
    {
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(pies != null);
        return new PieChartRgn(x, y, w, h, pies);
    }

    public virtual long getX()
    {
        return x;
    }

    public virtual long getY()
    {
        return y;
    }

    public virtual long getW()
    {
        return w;
    }

    public virtual long getH()
    {
        return h;
    }

    public virtual Pies getPies()
    {
        return pies;
    }

    public virtual genrap.geom.chart.types.PieChartRgn setX(long x)
    {
        schema.runtime.err.SchemaException.ensure(true);
        return new PieChartRgn(x, y, w, h, pies);
    }

    public virtual genrap.geom.chart.types.PieChartRgn setY(long y)
    {
        schema.runtime.err.SchemaException.ensure(true);
        return new PieChartRgn(x, y, w, h, pies);
    }

    public virtual genrap.geom.chart.types.PieChartRgn setW(long w)
    {
        schema.runtime.err.SchemaException.ensure(true);
        return new PieChartRgn(x, y, w, h, pies);
    }

    public virtual genrap.geom.chart.types.PieChartRgn setH(long h)
    {
        schema.runtime.err.SchemaException.ensure(true);
        return new PieChartRgn(x, y, w, h, pies);
    }

    /// <summary>
    /// Rejects a null pies in the same way as create and returns a new region that copies the four
    /// coordinates.
    /// </summary>
    public virtual genrap.geom.chart.types.PieChartRgn setPies(Pies pies)
    {
        schema.runtime.err.SchemaException.ensure(pies != null);
        return new PieChartRgn(x, y, w, h, pies);
    }

    public override bool Equals(Object obj)
    {
        return obj is PieChartRgn && eq((PieChartRgn)obj);
    }

    /// <summary>
    /// Returns true for the same reference, then compares the four coordinates as longs and finally
    /// pies through Pies.eq, stopping at the first difference.
    /// </summary>
    public virtual bool eq(PieChartRgn obj)
    {
        if (obj == null)
            return false;
        if (this == (Object)obj)
            return true;
        return eqX(this, obj)
            && eqY(this, obj)
            && eqW(this, obj)
            && eqH(this, obj)
            && eqPies(this, obj);
    }

    private static bool eqX(PieChartRgn o1, PieChartRgn o2)
    {
        long v1 = o1.getX();
        long v2 = o2.getX();
        return v1 == v2;
    }

    private static bool eqY(PieChartRgn o1, PieChartRgn o2)
    {
        long v1 = o1.getY();
        long v2 = o2.getY();
        return v1 == v2;
    }

    private static bool eqW(PieChartRgn o1, PieChartRgn o2)
    {
        long v1 = o1.getW();
        long v2 = o2.getW();
        return v1 == v2;
    }

    private static bool eqH(PieChartRgn o1, PieChartRgn o2)
    {
        long v1 = o1.getH();
        long v2 = o2.getH();
        return v1 == v2;
    }

    private static bool eqPies(PieChartRgn o1, PieChartRgn o2)
    {
        Pies v1 = o1.getPies();
        Pies v2 = o2.getPies();
        return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }

    /// <summary>
    /// Text has the form {x=..., y=..., w=..., h=..., pies=...}.
    /// </summary>
    public override string ToString()
    {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("{");
        buf.append("x=");
        buf.append(getX());
        buf.append(", ");
        buf.append("y=");
        buf.append(getY());
        buf.append(", ");
        buf.append("w=");
        buf.append(getW());
        buf.append(", ");
        buf.append("h=");
        buf.append(getH());
        buf.append(", ");
        buf.append("pies=");
        buf.append((Object)getPies());
        buf.append("}");
        return buf.ToString();
    }

    /// <summary>
    /// Gives a shallow copy that shares the same Pies reference as the original.
    /// </summary>
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public new virtual Object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}

/// <summary>
/// An immutable sequence of PiePartsDesc values stored in an ObjectArray; each edit wraps the array
/// returned by the ObjectArray call in a new PieDesc.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class PieDesc :
    schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// A shared instance built by the public constructor, so its array is ObjectArray.ZERO, the
    /// same start that new PieDesc() gives.
    /// </summary>
    public static readonly  PieDesc EMPTY = new PieDesc();

    private readonly  schema.runtime.@internal.datatypes.ObjectArray arr;

    private PieDesc(schema.runtime.@internal.datatypes.ObjectArray arr)
    {
        this.arr = arr;
    }

    public PieDesc()
        : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
    {
    }

    /// <summary>
    /// Reads obj.arr directly, so obj must be non-null; Equals meets this because its is test has
    /// already excluded null. Equality is whatever ObjectArray.Equals decides for the two arrays.
    /// </summary>
    public virtual bool eq(PieDesc obj)
    {
        return arr.Equals((Object)obj.arr);
    }

    public override bool Equals(Object obj)
    {
        return obj is PieDesc && eq((PieDesc)obj);
    }

    public virtual int size()
    {
        return arr.size();
    }

    /// <summary>
    /// Rejects a null element, then wraps the array that arr.add returns in a new PieDesc; put and
    /// insert apply the same null rule, and index ranges are left to ObjectArray.
    /// </summary>
    public virtual genrap.geom.chart.types.PieDesc add(PiePartsDesc elem)
    {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new PieDesc(arr.add((Object)elem));
    }

    public virtual genrap.geom.chart.types.PieDesc put(int i, PiePartsDesc elem)
    {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new PieDesc(arr.put(i, (Object)elem));
    }

    public virtual genrap.geom.chart.types.PieDesc insert(int pos, PiePartsDesc elem)
    {
        schema.runtime.err.SchemaException.ensure(elem != null);
        return new PieDesc(arr.insert(pos, (Object)elem));
    }

    /// <summary>
    /// remove and move take no element, so they have no null check and pass their indices straight
    /// to ObjectArray.
    /// </summary>
    public virtual genrap.geom.chart.types.PieDesc remove(int index)
    {
        return new PieDesc(arr.remove(index));
    }

    public virtual genrap.geom.chart.types.PieDesc move(int oldpos, int newpos)
    {
        return new PieDesc(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Adds the elements of obj one at a time in index order through add, so each step builds a new
    /// PieDesc and rechecks for null; for example [a, b] concat [c] gives [a, b, c], and an empty
    /// obj returns this same instance.
    /// </summary>
    public virtual genrap.geom.chart.types.PieDesc concat(PieDesc obj)
    {
        PieDesc res = this;
        for (int i = 0; i < obj.size(); i++)
        {
            res = res.add(obj.get(i));
        }
        return res;
    }

    /// <summary>
    /// The cast holds for elements entered through add, put or insert, since those accept only
    /// PiePartsDesc.
    /// </summary>
    public virtual PiePartsDesc get(int ix)
    {
        return (PiePartsDesc)arr.get(ix);
    }

    public virtual int find(PiePartsDesc elem)
    {
        return arr.find((Object)elem);
    }

    /// <summary>
    /// Writes the elements separated by ", " with no separator after the last, so two elements give
    /// [a, b] and an empty list gives [].
    /// </summary>
    public override string ToString()
    {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("[");
        for (int i = 0; i < size(); i++)
        {
            buf.append((Object)@get(i));
            if (i < size() - 1)
                buf.append(", ");
        }
        buf.append("]");
        return buf.ToString();
    }

    /// <summary>
    /// Uses the array's hash code, which matches eq because both are defined by arr.
    /// </summary>
    public override int GetHashCode()
    {
        return arr.GetHashCode();
    }

    /// <summary>
    /// Returns a shallow copy that shares the same ObjectArray as the original.
    /// </summary>
    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public new virtual Object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
