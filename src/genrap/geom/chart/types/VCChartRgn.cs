/*
 * Holds the layout of one chart region as an immutable value: its position and size, optional x
 * and y axis regions, the plotted data region, a back rectangle with its background and border
 * line style, a grid with depth, two depth offsets and an optional label. New instances come from
 * create, which rejects null for the five required object fields. Each set method returns a new
 * instance with one field replaced and leaves the receiver unchanged. Equality compares all
 * fourteen fields in declaration order, using eq on nested values and treating two nulls as equal.
 * ToString prints the same fields in the same order.
 */
using schema.runtime.err;
using ocean.common;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.@base;
using java.lang;

namespace genrap.geom.chart.types
{
    /// <summary>
    /// The JavaInterfaces attribute names ImmObject as the Java-side interface of this class, which
    /// matches the base class declared below.
    /// </summary>
    [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class VCChartRgn : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 940467688;
        private int hash;
        
        /// <summary>
        /// Position and size are stored as 64-bit integers. No method here checks their sign or
        /// range, so zero or negative widths and heights are kept as given.
        /// </summary>
        private readonly long x;
        private readonly long y;
        private readonly long w;
        private readonly long h;
        /// <summary>
        /// These two may be null. They are read through the tryGet accessors and compared
        /// null-safely in eq.
        /// </summary>
        private readonly VCAxisRgns xAxisRgns;
        private readonly VCAxisRgns yAxisRgns;
        /// <summary>
        /// These five are required. Create and the matching set methods run SchemaException.ensure
        /// on each of them, so a null argument fails that check instead of producing an instance.
        /// </summary>
        private readonly VCDataRgn dataRgn;
        private readonly Rect backrgn;
        private readonly RSChartBackground background;
        private readonly RSBorderLine lineStyle;
        private readonly VCGridWithDepth grid;
        /// <summary>
        /// The depth offsets are stored and compared like the position fields, with no range check.
        /// </summary>
        private readonly long x_depth;
        private readonly long y_depth;
        /// <summary>
        /// This optional label may be null, and both create and setIsMoreData allow that.
        /// </summary>
        private readonly VCLabel isMoreData;

        /// <summary>
        /// The constructor is private, so every instance is built by create or a set method. It
        /// only assigns fields and checks nothing, so the null rules depend entirely on those
        /// callers.
        /// </summary>
        private VCChartRgn(
            long x,
            long y,
            long w,
            long h,
            VCAxisRgns xAxisRgns,
            VCAxisRgns yAxisRgns,
            VCDataRgn dataRgn,
            Rect backrgn,
            RSChartBackground background,
            RSBorderLine lineStyle,
            VCGridWithDepth grid,
            long x_depth,
            long y_depth,
            VCLabel isMoreData
            ) {
            this.hash = 0; 
            this.x = x;
            this.y = y;
            this.w = w;
            this.h = h;
            this.xAxisRgns = xAxisRgns;
            this.yAxisRgns = yAxisRgns;
            this.dataRgn = dataRgn;
            this.backrgn = backrgn;
            this.background = background;
            this.lineStyle = lineStyle;
            this.grid = grid;
            this.x_depth = x_depth;
            this.y_depth = y_depth;
            this.isMoreData = isMoreData;
        }

        /// <summary>
        /// Parameters ending in OrNull are the three fields that may be null; every other object
        /// parameter is checked with ensure before the constructor runs. For example, create(0, 0,
        /// 100, 50, null, null, d, r, b, l, g, 5, 5, null) succeeds when d, r, b, l and g are
        /// non-null and gives a region without axes or label.
        /// </summary>
        public static VCChartRgn create(long x, long y, long w, long h, VCAxisRgns xAxisRgnsOrNull, VCAxisRgns yAxisRgnsOrNull, VCDataRgn dataRgn, Rect backrgn, RSChartBackground background, RSBorderLine lineStyle, VCGridWithDepth grid, long x_depth, long y_depth, VCLabel isMoreDataOrNull) {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            // The checks run in parameter order, so when several required arguments are null, the
            // one for dataRgn fails first.
            SchemaException.ensure(dataRgn != null);
            SchemaException.ensure(backrgn != null);
            SchemaException.ensure(background != null);
            SchemaException.ensure(lineStyle != null);
            SchemaException.ensure(grid != null);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return new VCChartRgn(
                x,
                y,
                w,
                h,
                xAxisRgnsOrNull,
                yAxisRgnsOrNull,
                dataRgn,
                backrgn,
                background,
                lineStyle,
                grid,
                x_depth,
                y_depth,
                isMoreDataOrNull
            );
        }

        /// <summary>
        /// These accessors return the stored fields directly. The fields are readonly, so repeated
        /// calls on one instance always give the same values.
        /// </summary>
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
        /// The tryGet prefix marks a result that can be null, so callers must handle a missing axis
        /// region.
        /// </summary>
        public virtual VCAxisRgns tryGetXAxisRgns() {
            return xAxisRgns;
        }

        public virtual VCAxisRgns tryGetYAxisRgns() {
            return yAxisRgns;
        }

        /// <summary>
        /// The result is never null for an instance built by create or a set method, because each
        /// of those paths checks it.
        /// </summary>
        public virtual VCDataRgn getDataRgn() {
            return dataRgn;
        }

        public virtual Rect getBackrgn() {
            return backrgn;
        }

        public virtual RSChartBackground getBackground() {
            return background;
        }

        public virtual RSBorderLine getLineStyle() {
            return lineStyle;
        }

        public virtual VCGridWithDepth getGrid() {
            return grid;
        }

        public virtual long getX_depth() {
            return x_depth;
        }

        public virtual long getY_depth() {
            return y_depth;
        }

        public virtual VCLabel tryGetIsMoreData() {
            return isMoreData;
        }

        /// <summary>
        /// Returns a copy with only x replaced. For r with x=0, r.setX(10).getX() is 10 while
        /// r.getX() stays 0.
        /// </summary>
        public virtual VCChartRgn setX(long x) {
            SchemaException.ensure(true);
            return new VCChartRgn(
                x,
                y,
                w,
                h,
                xAxisRgns,
                yAxisRgns,
                dataRgn,
                backrgn,
                background,
                lineStyle,
                grid,
                x_depth,
                y_depth,
                isMoreData
            );
        }

        public virtual VCChartRgn setY(long y) {
            SchemaException.ensure(true);
            return new VCChartRgn(
                x,
                y,
                w,
                h,
                xAxisRgns,
                yAxisRgns,
                dataRgn,
                backrgn,
                background,
                lineStyle,
                grid,
                x_depth,
                y_depth,
                isMoreData
            );
        }

        /// <summary>
        /// The new width is not checked, so zero or negative values are kept in the copy as given.
        /// </summary>
        public virtual VCChartRgn setW(long w) {
            SchemaException.ensure(true);
            return new VCChartRgn(
                x,
                y,
                w,
                h,
                xAxisRgns,
                yAxisRgns,
                dataRgn,
                backrgn,
                background,
                lineStyle,
                grid,
                x_depth,
                y_depth,
                isMoreData
            );
        }

        public virtual VCChartRgn setH(long h) {
            SchemaException.ensure(true);
            return new VCChartRgn(
                x,
                y,
                w,
                h,
                xAxisRgns,
                yAxisRgns,
                dataRgn,
                backrgn,
                background,
                lineStyle,
                grid,
                x_depth,
                y_depth,
                isMoreData
            );
        }

        /// <summary>
        /// There is no null check here, so passing null gives a copy without an x axis region.
        /// </summary>
        public virtual VCChartRgn setXAxisRgns(VCAxisRgns xAxisRgnsOrNull) {
            return new VCChartRgn(
                x,
                y,
                w,
                h,
                xAxisRgnsOrNull,
                yAxisRgns,
                dataRgn,
                backrgn,
                background,
                lineStyle,
                grid,
                x_depth,
                y_depth,
                isMoreData
            );
        }

        public virtual VCChartRgn setYAxisRgns(VCAxisRgns yAxisRgnsOrNull) {
            return new VCChartRgn(
                x,
                y,
                w,
                h,
                xAxisRgns,
                yAxisRgnsOrNull,
                dataRgn,
                backrgn,
                background,
                lineStyle,
                grid,
                x_depth,
                y_depth,
                isMoreData
            );
        }

        /// <summary>
        /// Repeats the create-time check so that no set method can produce an instance with a null
        /// data region. The setBackrgn, setBackground, setLineStyle and setGrid methods below do
        /// the same for their fields.
        /// </summary>
        public virtual VCChartRgn setDataRgn(VCDataRgn dataRgn) {
            SchemaException.ensure(dataRgn != null);
            return new VCChartRgn(
                x,
                y,
                w,
                h,
                xAxisRgns,
                yAxisRgns,
                dataRgn,
                backrgn,
                background,
                lineStyle,
                grid,
                x_depth,
                y_depth,
                isMoreData
            );
        }

        public virtual VCChartRgn setBackrgn(Rect backrgn) {
            SchemaException.ensure(backrgn != null);
            return new VCChartRgn(
                x,
                y,
                w,
                h,
                xAxisRgns,
                yAxisRgns,
                dataRgn,
                backrgn,
                background,
                lineStyle,
                grid,
                x_depth,
                y_depth,
                isMoreData
            );
        }

        public virtual VCChartRgn setBackground(RSChartBackground background) {
            SchemaException.ensure(background != null);
            return new VCChartRgn(
                x,
                y,
                w,
                h,
                xAxisRgns,
                yAxisRgns,
                dataRgn,
                backrgn,
                background,
                lineStyle,
                grid,
                x_depth,
                y_depth,
                isMoreData
            );
        }

        public virtual VCChartRgn setLineStyle(RSBorderLine lineStyle) {
            SchemaException.ensure(lineStyle != null);
            return new VCChartRgn(
                x,
                y,
                w,
                h,
                xAxisRgns,
                yAxisRgns,
                dataRgn,
                backrgn,
                background,
                lineStyle,
                grid,
                x_depth,
                y_depth,
                isMoreData
            );
        }

        public virtual VCChartRgn setGrid(VCGridWithDepth grid) {
            SchemaException.ensure(grid != null);
            return new VCChartRgn(
                x,
                y,
                w,
                h,
                xAxisRgns,
                yAxisRgns,
                dataRgn,
                backrgn,
                background,
                lineStyle,
                grid,
                x_depth,
                y_depth,
                isMoreData
            );
        }

        public virtual VCChartRgn setX_depth(long x_depth) {
            SchemaException.ensure(true);
            return new VCChartRgn(
                x,
                y,
                w,
                h,
                xAxisRgns,
                yAxisRgns,
                dataRgn,
                backrgn,
                background,
                lineStyle,
                grid,
                x_depth,
                y_depth,
                isMoreData
            );
        }

        public virtual VCChartRgn setY_depth(long y_depth) {
            SchemaException.ensure(true);
            return new VCChartRgn(
                x,
                y,
                w,
                h,
                xAxisRgns,
                yAxisRgns,
                dataRgn,
                backrgn,
                background,
                lineStyle,
                grid,
                x_depth,
                y_depth,
                isMoreData
            );
        }

        /// <summary>
        /// Accepts null, which produces a copy without the label.
        /// </summary>
        public virtual VCChartRgn setIsMoreData(VCLabel isMoreDataOrNull) {
            return new VCChartRgn(
                x,
                y,
                w,
                h,
                xAxisRgns,
                yAxisRgns,
                dataRgn,
                backrgn,
                background,
                lineStyle,
                grid,
                x_depth,
                y_depth,
                isMoreDataOrNull
            );
        }

        /// <summary>
        /// Returns false for null or for any object that is not a VCChartRgn, because the is test
        /// fails; otherwise it defers to eq.
        /// </summary>
        public override bool Equals(object obj) {
            return obj is VCChartRgn && eq((VCChartRgn)obj);
        }

        public virtual bool eq(VCChartRgn obj) {
            if (obj == null) {
                return false;
            }
            // The reference identity shortcut skips all fourteen field comparisons when both sides
            // are the same object.
            if (this == obj) {
                return true;
            }
            // The && chain stops at the first differing field, in declaration order. For example,
            // two regions that differ only because one has a null isMoreData and the other a label
            // are found unequal only at the last step, after the thirteen earlier comparisons
            // succeed.
            return (
                eqX(this, obj) &&
                eqY(this, obj) &&
                eqW(this, obj) &&
                eqH(this, obj) &&
                eqXAxisRgns(this, obj) &&
                eqYAxisRgns(this, obj) &&
                eqDataRgn(this, obj) &&
                eqBackrgn(this, obj) &&
                eqBackground(this, obj) &&
                eqLineStyle(this, obj) &&
                eqGrid(this, obj) &&
                eqX_depth(this, obj) &&
                eqY_depth(this, obj) &&
                eqIsMoreData(this, obj)
            );
        }

        /// <summary>
        /// The helpers read values through the public virtual getters rather than the fields, so a
        /// subclass that overrides a getter changes what eq compares. Primitive fields are compared
        /// exactly with ==.
        /// </summary>
        private static bool eqX(VCChartRgn o1, VCChartRgn o2) {
            long x1 = o1.getX();
            long x2 = o2.getX();
            return
                x1 == x2
            ;
        }

        private static bool eqY(VCChartRgn o1, VCChartRgn o2) {
            long y1 = o1.getY();
            long y2 = o2.getY();
            return
                y1 == y2
            ;
        }

        private static bool eqW(VCChartRgn o1, VCChartRgn o2) {
            long w1 = o1.getW();
            long w2 = o2.getW();
            return
                w1 == w2
            ;
        }

        private static bool eqH(VCChartRgn o1, VCChartRgn o2) {
            long h1 = o1.getH();
            long h2 = o2.getH();
            return
                h1 == h2
            ;
        }

        /// <summary>
        /// This is the null-safe pattern: both null counts as equal, exactly one null counts as
        /// unequal, and otherwise the nested eq decides.
        /// </summary>
        private static bool eqXAxisRgns(VCChartRgn o1, VCChartRgn o2) {
            VCAxisRgns xAxisRgns1 = o1.tryGetXAxisRgns();
            VCAxisRgns xAxisRgns2 = o2.tryGetXAxisRgns();
            return
                xAxisRgns1 == null ? xAxisRgns2 == null : xAxisRgns2 != null && xAxisRgns1.eq(xAxisRgns2)
            ;
        }

        private static bool eqYAxisRgns(VCChartRgn o1, VCChartRgn o2) {
            VCAxisRgns yAxisRgns1 = o1.tryGetYAxisRgns();
            VCAxisRgns yAxisRgns2 = o2.tryGetYAxisRgns();
            return
                yAxisRgns1 == null ? yAxisRgns2 == null : yAxisRgns2 != null && yAxisRgns1.eq(yAxisRgns2)
            ;
        }

        /// <summary>
        /// The same null-safe pattern is applied to the required data region, and comparing its
        /// contents is left to VCDataRgn.eq.
        /// </summary>
        private static bool eqDataRgn(VCChartRgn o1, VCChartRgn o2) {
            VCDataRgn dataRgn1 = o1.getDataRgn();
            VCDataRgn dataRgn2 = o2.getDataRgn();
            return
                dataRgn1 == null ? dataRgn2 == null : dataRgn2 != null && dataRgn1.eq(dataRgn2)
            ;
        }

        private static bool eqBackrgn(VCChartRgn o1, VCChartRgn o2) {
            Rect backrgn1 = o1.getBackrgn();
            Rect backrgn2 = o2.getBackrgn();
            return
                backrgn1 == null ? backrgn2 == null : backrgn2 != null && backrgn1.eq(backrgn2)
            ;
        }

        private static bool eqBackground(VCChartRgn o1, VCChartRgn o2) {
            RSChartBackground background1 = o1.getBackground();
            RSChartBackground background2 = o2.getBackground();
            return
                background1 == null ? background2 == null : background2 != null && background1.eq(background2)
            ;
        }

        private static bool eqLineStyle(VCChartRgn o1, VCChartRgn o2) {
            RSBorderLine lineStyle1 = o1.getLineStyle();
            RSBorderLine lineStyle2 = o2.getLineStyle();
            return
                lineStyle1 == null ? lineStyle2 == null : lineStyle2 != null && lineStyle1.eq(lineStyle2)
            ;
        }

        private static bool eqGrid(VCChartRgn o1, VCChartRgn o2) {
            VCGridWithDepth grid1 = o1.getGrid();
            VCGridWithDepth grid2 = o2.getGrid();
            return
                grid1 == null ? grid2 == null : grid2 != null && grid1.eq(grid2)
            ;
        }

        /// <summary>
        /// Depths are compared exactly, so two regions whose x_depth differs by 1 are unequal.
        /// </summary>
        private static bool eqX_depth(VCChartRgn o1, VCChartRgn o2) {
            long x_depth1 = o1.getX_depth();
            long x_depth2 = o2.getX_depth();
            return
                x_depth1 == x_depth2
            ;
        }

        private static bool eqY_depth(VCChartRgn o1, VCChartRgn o2) {
            long y_depth1 = o1.getY_depth();
            long y_depth2 = o2.getY_depth();
            return
                y_depth1 == y_depth2
            ;
        }

        private static bool eqIsMoreData(VCChartRgn o1, VCChartRgn o2) {
            VCLabel isMoreData1 = o1.tryGetIsMoreData();
            VCLabel isMoreData2 = o2.tryGetIsMoreData();
            return
                isMoreData1 == null ? isMoreData2 == null : isMoreData2 != null && isMoreData1.eq(isMoreData2)
            ;
        }

        /// <summary>
        /// Builds text of the form {x=0, y=0, w=100, h=50, xAxisRgns=..., ...} with fields in
        /// declaration order. Nested values appear through their own string conversion.
        /// </summary>
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("x=");
            sb.append(getX());
            sb.append(", ");
            sb.append("y=");
            sb.append(getY());
            sb.append(", ");
            sb.append("w=");
            sb.append(getW());
            sb.append(", ");
            sb.append("h=");
            sb.append(getH());
            sb.append(", ");
            sb.append("xAxisRgns=");
            // When an optional field is null, Java StringBuffer.append writes the text null in its
            // place.
            sb.append(tryGetXAxisRgns());
            sb.append(", ");
            sb.append("yAxisRgns=");
            sb.append(tryGetYAxisRgns());
            sb.append(", ");
            sb.append("dataRgn=");
            sb.append(getDataRgn());
            sb.append(", ");
            sb.append("backrgn=");
            sb.append(getBackrgn());
            sb.append(", ");
            sb.append("background=");
            sb.append(getBackground());
            sb.append(", ");
            sb.append("lineStyle=");
            sb.append(getLineStyle());
            sb.append(", ");
            sb.append("grid=");
            sb.append(getGrid());
            sb.append(", ");
            sb.append("x_depth=");
            sb.append(getX_depth());
            sb.append(", ");
            sb.append("y_depth=");
            sb.append(getY_depth());
            sb.append(", ");
            sb.append("isMoreData=");
            sb.append(tryGetIsMoreData());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Calls ObjectImpl.clone(this) and then returns the shallow copy from
        /// base.MemberwiseClone, so every field, including nested region objects, is shared with
        /// the original. The attributes declare CloneNotSupportedException in Java style.
        /// </summary>
        [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
