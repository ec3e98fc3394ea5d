/*
 * Holds the values of a preview viewport as one immutable object: logX, logY, logW and logH, a
 * first page number, a double zoom with its ZoomVariant, logXGap and logYGap, a MouseCursor, and
 * an optional rewind Pnt. New instances come from create or from a set method, and each set method
 * copies every other value into a fresh Previewport, so the receiver never changes. Only
 * zoomVariant and mouseCursor are checked for null, through SchemaException.ensure; rewind may be
 * null. Equals and eq compare all eleven values, and ToString prints them in the same order.
 */
using System.Globalization;
using System.Text;

namespace genrap.logic.intf.appliers {
/// <summary>
/// All value fields are readonly, so a change is made by building a new instance rather than by
/// assigning.
/// </summary>
public class Previewport : schema.runtime.datatypes.ImmObject {
  private const int TYPE_HASH = 377487401;
  private int hash;
  private readonly long logX;
  private readonly long logY;
  private readonly long logW;
  private readonly long logH;
  private readonly int firstPageNo;
  private readonly double zoom;
  /// <summary>
  /// Never null in an instance built by create or setZoomVariant, since both test it.
  /// </summary>
  private readonly ZoomVariant zoomVariant;
  private readonly long logXGap;
  private readonly long logYGap;
  /// <summary>
  /// Like zoomVariant, this is tested for null in create and in setMouseCursor.
  /// </summary>
  private readonly genrap.logic.intf.types.MouseCursor mouseCursor;
  /// <summary>
  /// Optional: create and setRewind accept null here, which is why the getter is named tryGetRewind
  /// and eqRewind treats two nulls as equal.
  /// </summary>
  private readonly genrap.logic.intf.types.Pnt rewind;

  /// <summary>
  /// Performs no checks of its own; create and the set methods test the values before calling it.
  /// </summary>
  private Previewport(long logX, long logY, long logW, long logH, int firstPageNo, double zoom, ZoomVariant zoomVariant, long logXGap, long logYGap, genrap.logic.intf.types.MouseCursor mouseCursor, genrap.logic.intf.types.Pnt rewind) {
    hash = 0;
    this.logX = logX;
    this.logY = logY;
    this.logW = logW;
    this.logH = logH;
    this.firstPageNo = firstPageNo;
    this.zoom = zoom;
    this.zoomVariant = zoomVariant;
    this.logXGap = logXGap;
    this.logYGap = logYGap;
    this.mouseCursor = mouseCursor;
    this.rewind = rewind;
  }

  /// <summary>
  /// The numeric arguments are only paired with a constant true, so negative sizes, a zero or NaN
  /// zoom, or any page number are accepted; for example create(0, 0, -5, -5, 0, 0.0, v, 0, 0, c,
  /// null) goes through as long as v and c are non-null.
  /// </summary>
  public static Previewport create(long logX, long logY, long logW, long logH, int firstPageNo, double zoom, ZoomVariant zoomVariant, long logXGap, long logYGap, genrap.logic.intf.types.MouseCursor mouseCursor, genrap.logic.intf.types.Pnt rewindOrNull) {
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    // The null test is turned into 0 or 1 and compared with 0, which is the same as passing
    // zoomVariant != null to ensure.
    int tmp = zoomVariant != null ? 1 : 0;
    schema.runtime.err.SchemaException.ensure(tmp != 0);
    schema.runtime.err.SchemaException.ensure(true);
    schema.runtime.err.SchemaException.ensure(true);
    int tmp_0 = mouseCursor != null ? 1 : 0;
    schema.runtime.err.SchemaException.ensure(tmp_0 != 0);
    return new Previewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, mouseCursor, rewindOrNull);
  }

  public virtual long getLogX() {
    return logX;
  }

  public virtual long getLogY() {
    return logY;
  }

  public virtual long getLogW() {
    return logW;
  }

  public virtual long getLogH() {
    return logH;
  }

  public virtual int getFirstPageNo() {
    return firstPageNo;
  }

  public virtual double getZoom() {
    return zoom;
  }

  public virtual ZoomVariant getZoomVariant() {
    return zoomVariant;
  }

  public virtual long getLogXGap() {
    return logXGap;
  }

  public virtual long getLogYGap() {
    return logYGap;
  }

  public virtual genrap.logic.intf.types.MouseCursor getMouseCursor() {
    return mouseCursor;
  }

  /// <summary>
  /// May return null when no rewind point was given.
  /// </summary>
  public virtual genrap.logic.intf.types.Pnt tryGetRewind() {
    return rewind;
  }

  /// <summary>
  /// Each set method returns a new Previewport and leaves this one as it was:
  /// p.setLogX(10).setLogY(20) builds two new objects, and p keeps its old logX and logY.
  /// </summary>
  public virtual Previewport setLogX(long logX) {
    schema.runtime.err.SchemaException.ensure(true);
    return new Previewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, mouseCursor, rewind);
  }

  public virtual Previewport setLogY(long logY) {
    schema.runtime.err.SchemaException.ensure(true);
    return new Previewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, mouseCursor, rewind);
  }

  public virtual Previewport setLogW(long logW) {
    schema.runtime.err.SchemaException.ensure(true);
    return new Previewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, mouseCursor, rewind);
  }

  public virtual Previewport setLogH(long logH) {
    schema.runtime.err.SchemaException.ensure(true);
    return new Previewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, mouseCursor, rewind);
  }

  public virtual Previewport setFirstPageNo(int firstPageNo) {
    schema.runtime.err.SchemaException.ensure(true);
    return new Previewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, mouseCursor, rewind);
  }

  public virtual Previewport setZoom(double zoom) {
    schema.runtime.err.SchemaException.ensure(true);
    return new Previewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, mouseCursor, rewind);
  }

  /// <summary>
  /// Unlike the numeric setters, this one tests its argument for null before copying.
  /// </summary>
  public virtual Previewport setZoomVariant(ZoomVariant zoomVariant) {
    int tmp = zoomVariant != null ? 1 : 0;
    schema.runtime.err.SchemaException.ensure(tmp != 0);
    return new Previewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, mouseCursor, rewind);
  }

  public virtual Previewport setLogXGap(long logXGap) {
    schema.runtime.err.SchemaException.ensure(true);
    return new Previewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, mouseCursor, rewind);
  }

  public virtual Previewport setLogYGap(long logYGap) {
    schema.runtime.err.SchemaException.ensure(true);
    return new Previewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, mouseCursor, rewind);
  }

  public virtual Previewport setMouseCursor(genrap.logic.intf.types.MouseCursor mouseCursor) {
    int tmp = mouseCursor != null ? 1 : 0;
    schema.runtime.err.SchemaException.ensure(tmp != 0);
    return new Previewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, mouseCursor, rewind);
  }

  /// <summary>
  /// There is no test here, so passing null clears the rewind point in the copy.
  /// </summary>
  public virtual Previewport setRewind(genrap.logic.intf.types.Pnt rewindOrNull) {
    return new Previewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, mouseCursor, rewindOrNull);
  }

  /// <summary>
  /// The is test is false for null and for other types, so Equals returns false for those without
  /// calling eq.
  /// </summary>
  public override bool Equals(object obj) {
    int tmp_0 = ((obj is Previewport) && this.eq((Previewport)obj)) ? 1 : 0;
    return tmp_0 != 0;
  }

  /// <summary>
  /// Returns false for null and returns true at once for the same reference; otherwise it compares
  /// the values field by field.
  /// </summary>
  public virtual bool eq(genrap.logic.intf.appliers.Previewport obj) {
    if (obj == null) {
      return false;
    }

    if ((object)this == (object)obj) {
      return true;
    }

    // The || chain stops at the first field that differs, and the ? 0 : 1 turns "some field
    // differs" into 0, so the method returns true only when all eleven comparisons hold.
    int tmp_1 = !eqLogX(this, obj) || !eqLogY(this, obj) || !eqLogW(this, obj) || !eqLogH(this, obj) || !eqFirstPageNo(this, obj) || !eqZoom(this, obj) || !eqZoomVariant(this, obj) || !eqLogXGap(this, obj) || !eqLogYGap(this, obj) || !eqMouseCursor(this, obj) || !eqRewind(this, obj) ? 0 : 1;
    return tmp_1 != 0;
  }

  private static bool eqLogX(genrap.logic.intf.appliers.Previewport o1, genrap.logic.intf.appliers.Previewport o2) {
    long f1 = o1.getLogX();
    long f2 = o2.getLogX();
    return f1 == f2;
  }

  private static bool eqLogY(genrap.logic.intf.appliers.Previewport o1, genrap.logic.intf.appliers.Previewport o2) {
    long f1 = o1.getLogY();
    long f2 = o2.getLogY();
    return f1 == f2;
  }

  private static bool eqLogW(genrap.logic.intf.appliers.Previewport o1, genrap.logic.intf.appliers.Previewport o2) {
    long f1 = o1.getLogW();
    long f2 = o2.getLogW();
    return f1 == f2;
  }

  private static bool eqLogH(genrap.logic.intf.appliers.Previewport o1, genrap.logic.intf.appliers.Previewport o2) {
    long f1 = o1.getLogH();
    long f2 = o2.getLogH();
    return f1 == f2;
  }

  private static bool eqFirstPageNo(genrap.logic.intf.appliers.Previewport o1, genrap.logic.intf.appliers.Previewport o2) {
    int f1 = o1.getFirstPageNo();
    int f2 = o2.getFirstPageNo();
    return f1 == f2;
  }

  /// <summary>
  /// Uses double ==, so 0.0 and -0.0 compare equal while two NaN zooms do not; two distinct
  /// instances holding NaN are therefore unequal, though eq still returns true for a reference to
  /// itself.
  /// </summary>
  private static bool eqZoom(genrap.logic.intf.appliers.Previewport o1, genrap.logic.intf.appliers.Previewport o2) {
    double f1 = o1.getZoom();
    double f2 = o2.getZoom();
    return f1 == f2;
  }

  /// <summary>
  /// Two nulls are equal, one null is unequal, and two non-null values are compared with
  /// ZoomVariant.eq.
  /// </summary>
  private static bool eqZoomVariant(genrap.logic.intf.appliers.Previewport o1, genrap.logic.intf.appliers.Previewport o2) {
    genrap.logic.intf.appliers.ZoomVariant f1 = o1.getZoomVariant();
    genrap.logic.intf.appliers.ZoomVariant f2 = o2.getZoomVariant();
    int tmp = f1 == null ? (f2 == null ? 1 : 0) : (f2 != null && f1.eq(f2) ? 1 : 0);
    return tmp != 0;
  }

  private static bool eqLogXGap(genrap.logic.intf.appliers.Previewport o1, genrap.logic.intf.appliers.Previewport o2) {
    long f1 = o1.getLogXGap();
    long f2 = o2.getLogXGap();
    return f1 == f2;
  }

  private static bool eqLogYGap(genrap.logic.intf.appliers.Previewport o1, genrap.logic.intf.appliers.Previewport o2) {
    long f1 = o1.getLogYGap();
    long f2 = o2.getLogYGap();
    return f1 == f2;
  }

  private static bool eqMouseCursor(genrap.logic.intf.appliers.Previewport o1, genrap.logic.intf.appliers.Previewport o2) {
    genrap.logic.intf.types.MouseCursor f1 = o1.getMouseCursor();
    genrap.logic.intf.types.MouseCursor f2 = o2.getMouseCursor();
    int tmp = f1 == null ? (f2 == null ? 1 : 0) : (f2 != null && f1.eq(f2) ? 1 : 0);
    return tmp != 0;
  }

  /// <summary>
  /// Uses the same null-aware pattern, which matters most here because rewind is the one value that
  /// may be null.
  /// </summary>
  private static bool eqRewind(genrap.logic.intf.appliers.Previewport o1, genrap.logic.intf.appliers.Previewport o2) {
    genrap.logic.intf.types.Pnt f1 = o1.tryGetRewind();
    genrap.logic.intf.types.Pnt f2 = o2.tryGetRewind();
    int tmp = f1 == null ? (f2 == null ? 1 : 0) : (f2 != null && f1.eq(f2) ? 1 : 0);
    return tmp != 0;
  }

  /// <summary>
  /// Writes the values as name=value pairs inside braces, separated by ", ", in declaration order.
  /// </summary>
  public override string ToString() {
    StringBuilder sb = new StringBuilder();
    sb.Append("{");
    sb.Append("logX=");
    sb.Append(getLogX());
    sb.Append(", ");
    sb.Append("logY=");
    sb.Append(getLogY());
    sb.Append(", ");
    sb.Append("logW=");
    sb.Append(getLogW());
    sb.Append(", ");
    sb.Append("logH=");
    sb.Append(getLogH());
    sb.Append(", ");
    sb.Append("firstPageNo=");
    sb.Append(getFirstPageNo());
    sb.Append(", ");
    sb.Append("zoom=");
    // The zoom is formatted with the invariant culture, so 1.5 prints as 1.5 even under a culture
    // whose decimal separator is a comma.
    sb.Append(getZoom().ToString(CultureInfo.InvariantCulture));
    sb.Append(", ");
    sb.Append("zoomVariant=");
    sb.Append(getZoomVariant());
    sb.Append(", ");
    sb.Append("logXGap=");
    sb.Append(getLogXGap());
    sb.Append(", ");
    sb.Append("logYGap=");
    sb.Append(getLogYGap());
    sb.Append(", ");
    sb.Append("mouseCursor=");
    sb.Append(getMouseCursor());
    sb.Append(", ");
    sb.Append("rewind=");
    // A null rewind appends nothing, giving the text rewind=}.
    sb.Append(tryGetRewind());
    sb.Append("}");
    return sb.ToString();
  }
}
}
