/*
 * Holds an immutable record of chart settings with twenty-two fields, plus a builder that fills it
 * one field at a time and a traverser that reads it back by field index. Instances are made by
 * create or the set* copy methods, which both reject null references, so every reference field of
 * a chart made that way is non-null. The builder, Constr, is driven through its FieldConstr
 * adapter. nextFieldConstr hands out a sub-builder for each field in index order, skipNextDefField
 * stores a default for fields 13 to 21 instead, and done finishes the last field before dispose
 * calls create. FieldTraverser uses the same index numbering to expose each field and to report
 * whether a defaulted field still holds its default.
 */
namespace genrap.fileformat.types.document {
    /// <summary>
    /// Runtime metadata naming the same interface that the base type list names.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSVChart : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Metadata built once from the reflected type; because it is static and readonly, one
        /// object serves every instance.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSVChart));
        /// <summary>
        /// A constant string equal to the class name; renaming the class leaves this value
        /// unchanged, so the two would then no longer match.
        /// </summary>
        public const string TYPE_NAME = "RSVChart";
        /// <summary>
        /// Same value as the seed and zero fallback used in GetHashCode.
        /// </summary>
        private const int TYPE_HASH = 57098921;
        /// <summary>
        /// Lazily filled hash cache. It is the only field not marked readonly, and after
        /// construction only GetHashCode writes it.
        /// </summary>
        private int hash;
        /// <summary>
        /// The fields from title to yLabels are declared in schema order, which is the order the
        /// builder, the traverser, eq, ToString and GetHashCode all use: title is index 0 and
        /// yLabels index 21.
        /// </summary>
        private readonly RSVChartTitle title;
        private readonly genrap.fileformat.types.@base.Length width;
        private readonly genrap.fileformat.types.@base.Length height;
        private readonly RSChartType type;
        private readonly IterRef baseRef;
        private readonly RSVChartSerieArray series;
        private readonly RSVChartLabels xLabels;
        private readonly RSVChartModifierArray modifiers;
        private readonly RSAreaFill background;
        private readonly RSVChartDataArea dataArea;
        private readonly RSVChartLegend legend;
        private readonly RSVChartAxes axes;
        private readonly RSVRange valueRange;
        /// <summary>
        /// autoscale, is3D and rotation (indices 13, 14 and 16) are the only value-typed fields;
        /// every other field is a reference that create checks for null.
        /// </summary>
        private readonly bool autoscale;
        private readonly bool is3D;
        private readonly ChartDataSizeLimit limit;
        private readonly bool rotation;
        private readonly RSVGridWall vGridWall;
        private readonly RSVGridWall hGridWall;
        private readonly RSHAlign hAlign;
        private readonly genrap.fileformat.types.@base.Length indent;
        private readonly ExprFormat yLabels;
        /// <summary>
        /// The defaults apply only to fields 13 to 21, the ones a builder may skip;
        /// skipNextDefField writes these bool defaults as literals, so changing them here alone has
        /// no effect.
        /// </summary>
        private const bool DEFAULT_AUTOSCALE_VALUE = true;
        private const bool DEFAULT_IS3D_VALUE = false;
        /// <summary>
        /// A single shared default object. skipNextDefField stores this exact instance, so every
        /// chart whose builder skipped the limit holds the same reference, while isDefault compares
        /// by eq.
        /// </summary>
        private static readonly ChartDataSizeLimit DEFAULT_LIMIT_VALUE = ChartDataSizeLimit.createNolimit();
        private const bool DEFAULT_ROTATION_VALUE = true;
        /// <summary>
        /// The vertical and horizontal grid-wall defaults are built from identical arguments but
        /// are two separate objects. Each is handed out only for its own field index when that
        /// field is skipped.
        /// </summary>
        private static readonly RSVGridWall DEFAULT_VGRIDWALL_VALUE = RSVGridWall.create(genrap.fileformat.types.document.RSVChartSerieColor.create(genrap.fileformat.types.document.RSChartSerieColor.createCustom("#DCDCDC"), true), genrap.fileformat.types.@base.RSBorderLine.create(genrap.fileformat.types.@base.LineStyle.createSolid(), genrap.fileformat.types.@base.Length.create(0.5, "pt"), genrap.fileformat.types.@base.Color.createColor("#000000")), false);
        private static readonly RSVGridWall DEFAULT_HGRIDWALL_VALUE = RSVGridWall.create(genrap.fileformat.types.document.RSVChartSerieColor.create(genrap.fileformat.types.document.RSChartSerieColor.createCustom("#DCDCDC"), true), genrap.fileformat.types.@base.RSBorderLine.create(genrap.fileformat.types.@base.LineStyle.createSolid(), genrap.fileformat.types.@base.Length.create(0.5, "pt"), genrap.fileformat.types.@base.Color.createColor("#000000")), false);
        /// <summary>
        /// Like the other reference defaults, this is created once when the class is initialised
        /// and shared by every chart whose builder skipped the field.
        /// </summary>
        private static readonly RSHAlign DEFAULT_HALIGN_VALUE = RSHAlign.createLeft();
        /// <summary>
        /// The indent default is a zero length in points.
        /// </summary>
        private static readonly genrap.fileformat.types.@base.Length DEFAULT_INDENT_VALUE = genrap.fileformat.types.@base.Length.create(0, "pt");
        private static readonly ExprFormat DEFAULT_YLABELS_VALUE = ExprFormat.createPlain();
        /// <summary>
        /// Private so that every instance goes through create or a setter, which check for nulls;
        /// the hash cache starts at 0, meaning "not computed".
        /// </summary>
        private RSVChart(RSVChartTitle title, genrap.fileformat.types.@base.Length width, genrap.fileformat.types.@base.Length height, RSChartType type, IterRef baseRef, RSVChartSerieArray series, RSVChartLabels xLabels, RSVChartModifierArray modifiers, RSAreaFill background, RSVChartDataArea dataArea, RSVChartLegend legend, RSVChartAxes axes, RSVRange valueRange, bool autoscale, bool is3D, ChartDataSizeLimit limit, bool rotation, RSVGridWall vGridWall, RSVGridWall hGridWall, RSHAlign hAlign, genrap.fileformat.types.@base.Length indent, ExprFormat yLabels) {
            this.hash = 0;
            // The arguments are stored as given, with no checks here; the null checks live in
            // create and in each setter, which are the only callers.
            this.title = title;
            this.width = width;
            this.height = height;
            this.type = type;
            this.baseRef = baseRef;
            this.series = series;
            this.xLabels = xLabels;
            this.modifiers = modifiers;
            this.background = background;
            this.dataArea = dataArea;
            this.legend = legend;
            this.axes = axes;
            this.valueRange = valueRange;
            this.autoscale = autoscale;
            this.is3D = is3D;
            this.limit = limit;
            this.rotation = rotation;
            this.vGridWall = vGridWall;
            this.hGridWall = hGridWall;
            this.hAlign = hAlign;
            this.indent = indent;
            this.yLabels = yLabels;
        }

        /// <summary>
        /// Every reference field is mandatory and a null throws a SchemaException; the ensure(true)
        /// calls stand in the places of the three bool fields, which cannot be null. Argument order
        /// must match the field indices used by the builder and the traverser.
        /// </summary>
        public static RSVChart create(RSVChartTitle title, genrap.fileformat.types.@base.Length width, genrap.fileformat.types.@base.Length height, RSChartType type, IterRef baseRef, RSVChartSerieArray series, RSVChartLabels xLabels, RSVChartModifierArray modifiers, RSAreaFill background, RSVChartDataArea dataArea, RSVChartLegend legend, RSVChartAxes axes, RSVRange valueRange, bool autoscale, bool is3D, ChartDataSizeLimit limit, bool rotation, RSVGridWall vGridWall, RSVGridWall hGridWall, RSHAlign hAlign, genrap.fileformat.types.@base.Length indent, ExprFormat yLabels) {
            // The checks run in field order before any object exists, so a failing check leaves no
            // partly built chart behind.
            schema.runtime.err.SchemaException.ensure((title != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((width != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((height != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((type != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((baseRef != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((series != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((xLabels != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((modifiers != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((background != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((dataArea != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((legend != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((axes != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((valueRange != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure((limit != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure((vGridWall != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((hGridWall != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((hAlign != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((indent != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((yLabels != null ? 1 : 0) != 0);
            // Runs only after all twenty-two checks have passed; the arguments go through in the
            // same order as the constructor's parameters.
            return new RSVChart(title, width, height, type, baseRef, series, xLabels, modifiers, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, yLabels);
        }

        /// <summary>
        /// The getters return the stored references directly. Because the constructor is private
        /// and every caller checks for null first, none of the reference getters returns null for a
        /// chart built by create or a setter.
        /// </summary>
        public virtual RSVChartTitle getTitle() {
            return title;
        }

        public virtual genrap.fileformat.types.@base.Length getWidth() {
            return width;
        }

        public virtual genrap.fileformat.types.@base.Length getHeight() {
            return height;
        }

        public virtual RSChartType getType() {
            return type;
        }

        public virtual IterRef getBaseRef() {
            return baseRef;
        }

        public virtual RSVChartSerieArray getSeries() {
            return series;
        }

        public virtual RSVChartLabels getXLabels() {
            return xLabels;
        }

        public virtual RSVChartModifierArray getModifiers() {
            return modifiers;
        }

        public virtual RSAreaFill getBackground() {
            return background;
        }

        public virtual RSVChartDataArea getDataArea() {
            return dataArea;
        }

        public virtual RSVChartLegend getLegend() {
            return legend;
        }

        public virtual RSVChartAxes getAxes() {
            return axes;
        }

        public virtual RSVRange getValueRange() {
            return valueRange;
        }

        /// <summary>
        /// The bool getters return plain values; these three fields have no null case.
        /// </summary>
        public virtual bool getAutoscale() {
            return autoscale;
        }

        public virtual bool getIs3D() {
            return is3D;
        }

        public virtual ChartDataSizeLimit getLimit() {
            return limit;
        }

        public virtual bool getRotation() {
            return rotation;
        }

        public virtual RSVGridWall getVGridWall() {
            return vGridWall;
        }

        public virtual RSVGridWall getHGridWall() {
            return hGridWall;
        }

        public virtual RSHAlign getHAlign() {
            return hAlign;
        }

        public virtual genrap.fileformat.types.@base.Length getIndent() {
            return indent;
        }

        public virtual ExprFormat getYLabels() {
            return yLabels;
        }

        /// <summary>
        /// Each setter checks its argument the same way as create and copies all other fields into
        /// a new instance, so the new copy starts with an empty hash cache.
        /// </summary>
        public virtual RSVChart setTitle(RSVChartTitle title) {
            schema.runtime.err.SchemaException.ensure((title != null ? 1 : 0) != 0);
            // Builds a copy rather than changing this chart, so anyone still holding the receiver
            // sees it unchanged; the caller must use the returned chart to see the new title.
            return new RSVChart(title, width, height, type, baseRef, series, xLabels, modifiers, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, yLabels);
        }

        /// <summary>
        /// Follows the setTitle pattern: a null width throws before any copy is made, and in the
        /// result only the width slot differs.
        /// </summary>
        public virtual RSVChart setWidth(genrap.fileformat.types.@base.Length width) {
            schema.runtime.err.SchemaException.ensure((width != null ? 1 : 0) != 0);
            return new RSVChart(title, width, height, type, baseRef, series, xLabels, modifiers, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, yLabels);
        }

        /// <summary>
        /// Width, height and indent all share the Length type, so passing a value to the wrong one
        /// of these setters still compiles. Only which setter is called decides which slot changes.
        /// </summary>
        public virtual RSVChart setHeight(genrap.fileformat.types.@base.Length height) {
            schema.runtime.err.SchemaException.ensure((height != null ? 1 : 0) != 0);
            return new RSVChart(title, width, height, type, baseRef, series, xLabels, modifiers, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, yLabels);
        }

        public virtual RSVChart setType(RSChartType type) {
            schema.runtime.err.SchemaException.ensure((type != null ? 1 : 0) != 0);
            return new RSVChart(title, width, height, type, baseRef, series, xLabels, modifiers, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, yLabels);
        }

        public virtual RSVChart setBaseRef(IterRef baseRef) {
            schema.runtime.err.SchemaException.ensure((baseRef != null ? 1 : 0) != 0);
            return new RSVChart(title, width, height, type, baseRef, series, xLabels, modifiers, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, yLabels);
        }

        /// <summary>
        /// Replaces the whole series array reference. The new chart shares every other component
        /// object with this one rather than receiving copies.
        /// </summary>
        public virtual RSVChart setSeries(RSVChartSerieArray series) {
            schema.runtime.err.SchemaException.ensure((series != null ? 1 : 0) != 0);
            return new RSVChart(title, width, height, type, baseRef, series, xLabels, modifiers, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, yLabels);
        }

        public virtual RSVChart setXLabels(RSVChartLabels xLabels) {
            schema.runtime.err.SchemaException.ensure((xLabels != null ? 1 : 0) != 0);
            return new RSVChart(title, width, height, type, baseRef, series, xLabels, modifiers, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, yLabels);
        }

        public virtual RSVChart setModifiers(RSVChartModifierArray modifiers) {
            schema.runtime.err.SchemaException.ensure((modifiers != null ? 1 : 0) != 0);
            return new RSVChart(title, width, height, type, baseRef, series, xLabels, modifiers, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, yLabels);
        }

        public virtual RSVChart setBackground(RSAreaFill background) {
            schema.runtime.err.SchemaException.ensure((background != null ? 1 : 0) != 0);
            return new RSVChart(title, width, height, type, baseRef, series, xLabels, modifiers, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, yLabels);
        }

        public virtual RSVChart setDataArea(RSVChartDataArea dataArea) {
            schema.runtime.err.SchemaException.ensure((dataArea != null ? 1 : 0) != 0);
            return new RSVChart(title, width, height, type, baseRef, series, xLabels, modifiers, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, yLabels);
        }

        public virtual RSVChart setLegend(RSVChartLegend legend) {
            schema.runtime.err.SchemaException.ensure((legend != null ? 1 : 0) != 0);
            return new RSVChart(title, width, height, type, baseRef, series, xLabels, modifiers, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, yLabels);
        }

        public virtual RSVChart setAxes(RSVChartAxes axes) {
            schema.runtime.err.SchemaException.ensure((axes != null ? 1 : 0) != 0);
            return new RSVChart(title, width, height, type, baseRef, series, xLabels, modifiers, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, yLabels);
        }

        public virtual RSVChart setValueRange(RSVRange valueRange) {
            schema.runtime.err.SchemaException.ensure((valueRange != null ? 1 : 0) != 0);
            return new RSVChart(title, width, height, type, baseRef, series, xLabels, modifiers, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, yLabels);
        }

        /// <summary>
        /// ensure(true) marks a check that can never fail for a bool argument.
        /// </summary>
        public virtual RSVChart setAutoscale(bool autoscale) {
            schema.runtime.err.SchemaException.ensure(true);
            return new RSVChart(title, width, height, type, baseRef, series, xLabels, modifiers, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, yLabels);
        }

        public virtual RSVChart setIs3D(bool is3D) {
            schema.runtime.err.SchemaException.ensure(true);
            return new RSVChart(title, width, height, type, baseRef, series, xLabels, modifiers, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, yLabels);
        }

        /// <summary>
        /// A non-null limit replaces the current one, whether or not it equals the default;
        /// isDefault later decides by eq whether it still counts as the default.
        /// </summary>
        public virtual RSVChart setLimit(ChartDataSizeLimit limit) {
            schema.runtime.err.SchemaException.ensure((limit != null ? 1 : 0) != 0);
            return new RSVChart(title, width, height, type, baseRef, series, xLabels, modifiers, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, yLabels);
        }

        public virtual RSVChart setRotation(bool rotation) {
            schema.runtime.err.SchemaException.ensure(true);
            return new RSVChart(title, width, height, type, baseRef, series, xLabels, modifiers, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, yLabels);
        }

        /// <summary>
        /// The copy keeps the horizontal grid wall by reference, so the old chart and the new one
        /// share it while holding different vertical walls.
        /// </summary>
        public virtual RSVChart setVGridWall(RSVGridWall vGridWall) {
            schema.runtime.err.SchemaException.ensure((vGridWall != null ? 1 : 0) != 0);
            return new RSVChart(title, width, height, type, baseRef, series, xLabels, modifiers, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, yLabels);
        }

        public virtual RSVChart setHGridWall(RSVGridWall hGridWall) {
            schema.runtime.err.SchemaException.ensure((hGridWall != null ? 1 : 0) != 0);
            return new RSVChart(title, width, height, type, baseRef, series, xLabels, modifiers, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, yLabels);
        }

        public virtual RSVChart setHAlign(RSHAlign hAlign) {
            schema.runtime.err.SchemaException.ensure((hAlign != null ? 1 : 0) != 0);
            return new RSVChart(title, width, height, type, baseRef, series, xLabels, modifiers, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, yLabels);
        }

        public virtual RSVChart setIndent(genrap.fileformat.types.@base.Length indent) {
            schema.runtime.err.SchemaException.ensure((indent != null ? 1 : 0) != 0);
            return new RSVChart(title, width, height, type, baseRef, series, xLabels, modifiers, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, yLabels);
        }

        public virtual RSVChart setYLabels(ExprFormat yLabels) {
            schema.runtime.err.SchemaException.ensure((yLabels != null ? 1 : 0) != 0);
            return new RSVChart(title, width, height, type, baseRef, series, xLabels, modifiers, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, yLabels);
        }

        /// <summary>
        /// Only another RSVChart can be equal; subclasses are compared by eq too, since the is-test
        /// accepts them.
        /// </summary>
        public override bool Equals(object obj) {
            return (obj is RSVChart && eq((RSVChart)obj)) ? 1 != 0 : 0 != 0;
        }

        /// <summary>
        /// Compares every field in schema order and stops at the first difference; a
        /// reference-equal argument returns at once. This agrees with GetHashCode, which reads the
        /// same fields.
        /// </summary>
        public virtual bool eq(RSVChart obj) {
            // A null argument is treated as unequal rather than as an error, so Equals(null)
            // returns false.
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // The && chain short-circuits, so the bool comparisons for autoscale, is3D and
            // rotation run only after all earlier reference fields have matched.
            return eqTitle(this, obj) && eqWidth(this, obj) && eqHeight(this, obj) && eqType(this, obj) && eqBaseRef(this, obj) && eqSeries(this, obj) && eqXLabels(this, obj) && eqModifiers(this, obj) && eqBackground(this, obj) && eqDataArea(this, obj) && eqLegend(this, obj) && eqAxes(this, obj) && eqValueRange(this, obj) && eqAutoscale(this, obj) && eqIs3D(this, obj) && eqLimit(this, obj) && eqRotation(this, obj) && eqVGridWall(this, obj) && eqHGridWall(this, obj) && eqHAlign(this, obj) && eqIndent(this, obj) && eqYLabels(this, obj) ? 1 != 0 : 0 != 0;
        }

        /// <summary>
        /// Null-tolerant comparison: two nulls count as equal, one null does not. Fields are never
        /// null after create, so the null branches matter only for defensive use.
        /// </summary>
        private static bool eqTitle(RSVChart o1, RSVChart o2) {
            RSVChartTitle title = o1.getTitle();
            RSVChartTitle title2 = o2.getTitle();
            return (((title == null) ? (title2 == null) : (title2 != null && title.eq(title2))) ? 1 : 0) != 0;
        }

        /// <summary>
        /// Uses Length.eq rather than Equals, so whether two widths match follows Length's own
        /// notion of equality. Every reference comparison below likewise calls the component's eq.
        /// </summary>
        private static bool eqWidth(RSVChart o1, RSVChart o2) {
            genrap.fileformat.types.@base.Length width = o1.getWidth();
            genrap.fileformat.types.@base.Length width2 = o2.getWidth();
            return (((width == null) ? (width2 == null) : (width2 != null && width.eq(width2))) ? 1 : 0) != 0;
        }

        private static bool eqHeight(RSVChart o1, RSVChart o2) {
            genrap.fileformat.types.@base.Length height = o1.getHeight();
            genrap.fileformat.types.@base.Length height2 = o2.getHeight();
            return (((height == null) ? (height2 == null) : (height2 != null && height.eq(height2))) ? 1 : 0) != 0;
        }

        private static bool eqType(RSVChart o1, RSVChart o2) {
            RSChartType type = o1.getType();
            RSChartType type2 = o2.getType();
            return (((type == null) ? (type2 == null) : (type2 != null && type.eq(type2))) ? 1 : 0) != 0;
        }

        private static bool eqBaseRef(RSVChart o1, RSVChart o2) {
            IterRef baseRef = o1.getBaseRef();
            IterRef baseRef2 = o2.getBaseRef();
            return (((baseRef == null) ? (baseRef2 == null) : (baseRef2 != null && baseRef.eq(baseRef2))) ? 1 : 0) != 0;
        }

        private static bool eqSeries(RSVChart o1, RSVChart o2) {
            RSVChartSerieArray series = o1.getSeries();
            RSVChartSerieArray series2 = o2.getSeries();
            return (((series == null) ? (series2 == null) : (series2 != null && series.eq(series2))) ? 1 : 0) != 0;
        }

        private static bool eqXLabels(RSVChart o1, RSVChart o2) {
            RSVChartLabels xLabels = o1.getXLabels();
            RSVChartLabels xLabels2 = o2.getXLabels();
            return (((xLabels == null) ? (xLabels2 == null) : (xLabels2 != null && xLabels.eq(xLabels2))) ? 1 : 0) != 0;
        }

        private static bool eqModifiers(RSVChart o1, RSVChart o2) {
            RSVChartModifierArray modifiers = o1.getModifiers();
            RSVChartModifierArray modifiers2 = o2.getModifiers();
            return (((modifiers == null) ? (modifiers2 == null) : (modifiers2 != null && modifiers.eq(modifiers2))) ? 1 : 0) != 0;
        }

        private static bool eqBackground(RSVChart o1, RSVChart o2) {
            RSAreaFill background = o1.getBackground();
            RSAreaFill background2 = o2.getBackground();
            return (((background == null) ? (background2 == null) : (background2 != null && background.eq(background2))) ? 1 : 0) != 0;
        }

        private static bool eqDataArea(RSVChart o1, RSVChart o2) {
            RSVChartDataArea dataArea = o1.getDataArea();
            RSVChartDataArea dataArea2 = o2.getDataArea();
            return (((dataArea == null) ? (dataArea2 == null) : (dataArea2 != null && dataArea.eq(dataArea2))) ? 1 : 0) != 0;
        }

        private static bool eqLegend(RSVChart o1, RSVChart o2) {
            RSVChartLegend legend = o1.getLegend();
            RSVChartLegend legend2 = o2.getLegend();
            return (((legend == null) ? (legend2 == null) : (legend2 != null && legend.eq(legend2))) ? 1 : 0) != 0;
        }

        private static bool eqAxes(RSVChart o1, RSVChart o2) {
            RSVChartAxes axes = o1.getAxes();
            RSVChartAxes axes2 = o2.getAxes();
            return (((axes == null) ? (axes2 == null) : (axes2 != null && axes.eq(axes2))) ? 1 : 0) != 0;
        }

        private static bool eqValueRange(RSVChart o1, RSVChart o2) {
            RSVRange valueRange = o1.getValueRange();
            RSVRange valueRange2 = o2.getValueRange();
            return (((valueRange == null) ? (valueRange2 == null) : (valueRange2 != null && valueRange.eq(valueRange2))) ? 1 : 0) != 0;
        }

        /// <summary>
        /// Bool fields compare by value and need no null branch.
        /// </summary>
        private static bool eqAutoscale(RSVChart o1, RSVChart o2) {
            bool autoscale = o1.getAutoscale();
            bool autoscale2 = o2.getAutoscale();
            return (autoscale == autoscale2) ? 1 != 0 : 0 != 0;
        }

        private static bool eqIs3D(RSVChart o1, RSVChart o2) {
            bool iS3D = o1.getIs3D();
            bool iS3D2 = o2.getIs3D();
            return (iS3D == iS3D2) ? 1 != 0 : 0 != 0;
        }

        private static bool eqLimit(RSVChart o1, RSVChart o2) {
            ChartDataSizeLimit limit = o1.getLimit();
            ChartDataSizeLimit limit2 = o2.getLimit();
            return (((limit == null) ? (limit2 == null) : (limit2 != null && limit.eq(limit2))) ? 1 : 0) != 0;
        }

        private static bool eqRotation(RSVChart o1, RSVChart o2) {
            bool rotation = o1.getRotation();
            bool rotation2 = o2.getRotation();
            return (rotation == rotation2) ? 1 != 0 : 0 != 0;
        }

        private static bool eqVGridWall(RSVChart o1, RSVChart o2) {
            RSVGridWall vGridWall = o1.getVGridWall();
            RSVGridWall vGridWall2 = o2.getVGridWall();
            return (((vGridWall == null) ? (vGridWall2 == null) : (vGridWall2 != null && vGridWall.eq(vGridWall2))) ? 1 : 0) != 0;
        }

        private static bool eqHGridWall(RSVChart o1, RSVChart o2) {
            RSVGridWall hGridWall = o1.getHGridWall();
            RSVGridWall hGridWall2 = o2.getHGridWall();
            return (((hGridWall == null) ? (hGridWall2 == null) : (hGridWall2 != null && hGridWall.eq(hGridWall2))) ? 1 : 0) != 0;
        }

        private static bool eqHAlign(RSVChart o1, RSVChart o2) {
            RSHAlign hAlign = o1.getHAlign();
            RSHAlign hAlign2 = o2.getHAlign();
            return (((hAlign == null) ? (hAlign2 == null) : (hAlign2 != null && hAlign.eq(hAlign2))) ? 1 : 0) != 0;
        }

        private static bool eqIndent(RSVChart o1, RSVChart o2) {
            genrap.fileformat.types.@base.Length indent = o1.getIndent();
            genrap.fileformat.types.@base.Length indent2 = o2.getIndent();
            return (((indent == null) ? (indent2 == null) : (indent2 != null && indent.eq(indent2))) ? 1 : 0) != 0;
        }

        private static bool eqYLabels(RSVChart o1, RSVChart o2) {
            ExprFormat yLabels = o1.getYLabels();
            ExprFormat yLabels2 = o2.getYLabels();
            return (((yLabels == null) ? (yLabels2 == null) : (yLabels2 != null && yLabels.eq(yLabels2))) ? 1 : 0) != 0;
        }

        /// <summary>
        /// Produces "{title=..., width=..., ...}" listing every field in schema order, using each
        /// field's own string form.
        /// </summary>
        public override string ToString() {
            // Builds the text in a java.lang.StringBuffer, appending each label followed by the
            // getter's value, with ", " between entries and braces around the whole.
            java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
            stringBuffer.append("{");
            stringBuffer.append("title=");
            stringBuffer.append(getTitle());
            stringBuffer.append(", ");
            stringBuffer.append("width=");
            stringBuffer.append(getWidth());
            stringBuffer.append(", ");
            stringBuffer.append("height=");
            stringBuffer.append(getHeight());
            stringBuffer.append(", ");
            stringBuffer.append("type=");
            stringBuffer.append(getType());
            stringBuffer.append(", ");
            stringBuffer.append("baseRef=");
            stringBuffer.append(getBaseRef());
            stringBuffer.append(", ");
            stringBuffer.append("series=");
            stringBuffer.append(getSeries());
            stringBuffer.append(", ");
            stringBuffer.append("xLabels=");
            stringBuffer.append(getXLabels());
            stringBuffer.append(", ");
            stringBuffer.append("modifiers=");
            stringBuffer.append(getModifiers());
            stringBuffer.append(", ");
            stringBuffer.append("background=");
            stringBuffer.append(getBackground());
            stringBuffer.append(", ");
            stringBuffer.append("dataArea=");
            stringBuffer.append(getDataArea());
            stringBuffer.append(", ");
            stringBuffer.append("legend=");
            stringBuffer.append(getLegend());
            stringBuffer.append(", ");
            stringBuffer.append("axes=");
            stringBuffer.append(getAxes());
            stringBuffer.append(", ");
            stringBuffer.append("valueRange=");
            stringBuffer.append(getValueRange());
            stringBuffer.append(", ");
            stringBuffer.append("autoscale=");
            // Booleans go through the bool append overload and print as true or false. For
            // example, a chart whose builder skipped every defaulted field shows autoscale=true,
            // is3D=false and rotation=true.
            stringBuffer.append(getAutoscale());
            stringBuffer.append(", ");
            stringBuffer.append("is3D=");
            stringBuffer.append(getIs3D());
            stringBuffer.append(", ");
            stringBuffer.append("limit=");
            stringBuffer.append(getLimit());
            stringBuffer.append(", ");
            stringBuffer.append("rotation=");
            stringBuffer.append(getRotation());
            stringBuffer.append(", ");
            stringBuffer.append("vGridWall=");
            stringBuffer.append(getVGridWall());
            stringBuffer.append(", ");
            stringBuffer.append("hGridWall=");
            stringBuffer.append(getHGridWall());
            stringBuffer.append(", ");
            stringBuffer.append("hAlign=");
            stringBuffer.append(getHAlign());
            stringBuffer.append(", ");
            stringBuffer.append("indent=");
            stringBuffer.append(getIndent());
            stringBuffer.append(", ");
            stringBuffer.append("yLabels=");
            stringBuffer.append(getYLabels());
            stringBuffer.append("}");
            return stringBuffer.ToString();
        }

        /// <summary>
        /// Agrees with eq only as far as each component's GetHashCode agrees with its eq, because
        /// eq calls the components' eq while this method calls their GetHashCode.
        /// </summary>
        public override int GetHashCode() {
            // The hash is computed lazily and cached; the fields are readonly, so the cached value
            // stays valid for the life of the instance. Two threads racing here both compute the
            // same value, so the unsynchronized write does no harm beyond repeated work.
            if (hash == 0) {
                int num = 57098921;
                // Each field contributes its own hash offset by a fixed per-field constant and
                // folded in with XOR, so swapping two equal-typed fields (such as width and
                // height) usually changes the result. No null checks are needed because create and
                // every setter reject null references.
                num ^= -1594921208 + title.GetHashCode();
                num ^= -1592165770 + width.GetHashCode();
                num ^= 1749473911 + height.GetHashCode();
                num ^= -605623158 + type.GetHashCode();
                num ^= 1558666418 + baseRef.GetHashCode();
                num ^= 2064664519 + series.GetHashCode();
                num ^= -1008995513 + xLabels.GetHashCode();
                num ^= -1137324756 + modifiers.GetHashCode();
                num ^= 868316798 + background.GetHashCode();
                num ^= 289113255 + dataArea.GetHashCode();
                num ^= 1863929181 + legend.GetHashCode();
                num ^= -606190475 + axes.GetHashCode();
                num ^= -63694948 + valueRange.GetHashCode();
                // Booleans contribute one of two constants that differ in every bit (x and -x-1),
                // so flipping the flag always changes the hash.
                num ^= ((!autoscale) ? 1851992660 : (-1851992661));
                num ^= ((!is3D) ? 605958548 : (-605958549));
                num ^= -1602316181 + limit.GetHashCode();
                num ^= ((!rotation) ? 1539685169 : (-1539685170));
                num ^= -1679720074 + vGridWall.GetHashCode();
                num ^= -2145161368 + hGridWall.GetHashCode();
                num ^= 1716318413 + hAlign.GetHashCode();
                num ^= 1786264060 + indent.GetHashCode();
                num ^= -121491832 + yLabels.GetHashCode();
                // A computed hash of 0 is replaced by the type seed, because 0 in the hash field
                // means "not yet computed"; without this a chart whose fields happen to hash to 0
                // would be rehashed on every call.
                hash = ((num == 0) ? 57098921 : num);
            }
            return hash;
        }

        /// <summary>
        /// Exposes the fields to the generic schema runtime by index, in the same order the builder
        /// reads them.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new FieldTraverser(this));
        }

        /// <summary>
        /// Returns a fresh builder on every call; builders are never shared between calls.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor() {
            return new Constr();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // The result of ObjectImpl.clone is discarded; the returned object comes from
            // base.MemberwiseClone, a shallow copy that shares every field reference and the
            // current hash cache.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Mutable builder that assembles an RSVChart one field at a time in schema order. Each
        /// field keeps either a pending sub-builder (the ConstrOrNull slots) or a finished value
        /// (the Val slots); the sub-builder is finished and cleared when the next field is
        /// requested.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            /// <summary>
            /// Index of the next field to hand out or skip: 0 before the first call and 22 once
            /// every field has been handled. The post-increment runs before a call knows its
            /// outcome, so a call that throws still moves it forward.
            /// </summary>
            private int next;
            /// <summary>
            /// Set by done. dispose refuses to run until it is true, and done refuses to run a
            /// second time.
            /// </summary>
            private bool isDone;
            /// <summary>
            /// Pending sub-builders: a slot is non-null only between the call that hands the
            /// sub-builder out and the following call, which finishes it.
            /// </summary>
            private RSVChartTitle.Constr titleConstrOrNull;
            private genrap.fileformat.types.@base.Length.Constr widthConstrOrNull;
            private genrap.fileformat.types.@base.Length.Constr heightConstrOrNull;
            private RSChartType.Constr typeConstrOrNull;
            private IterRef.Constr baseRefConstrOrNull;
            private RSVChartSerieArray.Constr seriesConstrOrNull;
            private RSVChartLabels.Constr xLabelsConstrOrNull;
            private RSVChartModifierArray.Constr modifiersConstrOrNull;
            private RSAreaFill.Constr backgroundConstrOrNull;
            private RSVChartDataArea.Constr dataAreaConstrOrNull;
            private RSVChartLegend.Constr legendConstrOrNull;
            private RSVChartAxes.Constr axesConstrOrNull;
            private RSVRange.Constr valueRangeConstrOrNull;
            private schema.runtime.accessors.constructors.SimpleConstr autoscaleConstrOrNull;
            private schema.runtime.accessors.constructors.SimpleConstr is3DConstrOrNull;
            private ChartDataSizeLimit.Constr limitConstrOrNull;
            private schema.runtime.accessors.constructors.SimpleConstr rotationConstrOrNull;
            private RSVGridWall.Constr vGridWallConstrOrNull;
            private RSVGridWall.Constr hGridWallConstrOrNull;
            private RSHAlign.Constr hAlignConstrOrNull;
            private genrap.fileformat.types.@base.Length.Constr indentConstrOrNull;
            private ExprFormat.Constr yLabelsConstrOrNull;
            /// <summary>
            /// The value slots start at null or false. Each is filled either when disposePrevious
            /// finishes that field's sub-builder or when skipNextDefField stores the field's
            /// default.
            /// </summary>
            private RSVChartTitle titleVal;
            private genrap.fileformat.types.@base.Length widthVal;
            private genrap.fileformat.types.@base.Length heightVal;
            private RSChartType typeVal;
            private IterRef baseRefVal;
            private RSVChartSerieArray seriesVal;
            private RSVChartLabels xLabelsVal;
            private RSVChartModifierArray modifiersVal;
            private RSAreaFill backgroundVal;
            private RSVChartDataArea dataAreaVal;
            private RSVChartLegend legendVal;
            private RSVChartAxes axesVal;
            private RSVRange valueRangeVal;
            private bool autoscaleVal;
            private bool is3DVal;
            private ChartDataSizeLimit limitVal;
            private bool rotationVal;
            private RSVGridWall vGridWallVal;
            private RSVGridWall hGridWallVal;
            private RSHAlign hAlignVal;
            private genrap.fileformat.types.@base.Length indentVal;
            private ExprFormat yLabelsVal;
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                // Only the sub-builder slots are cleared explicitly; the value slots keep their
                // type defaults until their fields are processed.
                next = 0;
                isDone = false;
                titleConstrOrNull = null;
                widthConstrOrNull = null;
                heightConstrOrNull = null;
                typeConstrOrNull = null;
                baseRefConstrOrNull = null;
                seriesConstrOrNull = null;
                xLabelsConstrOrNull = null;
                modifiersConstrOrNull = null;
                backgroundConstrOrNull = null;
                dataAreaConstrOrNull = null;
                legendConstrOrNull = null;
                axesConstrOrNull = null;
                valueRangeConstrOrNull = null;
                autoscaleConstrOrNull = null;
                is3DConstrOrNull = null;
                limitConstrOrNull = null;
                rotationConstrOrNull = null;
                vGridWallConstrOrNull = null;
                hGridWallConstrOrNull = null;
                hAlignConstrOrNull = null;
                indentConstrOrNull = null;
                yLabelsConstrOrNull = null;
            }

            /// <summary>
            /// Wraps this builder for the generic schema runtime, which drives it field by field
            /// through nextFieldConstr, the skip methods and done.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                // Each call wraps this builder in a new FieldConstr. All such wrappers share this
                // builder's next and isDone, so driving two wrappers in turn advances one shared
                // position.
                return new schema.runtime.accessors.constructors.UntypedConstr(new FieldConstr(this));
            }

            /// <summary>
            /// Valid only after done; create then checks that every reference field ended up
            /// non-null, so a default that resolves to null still fails here.
            /// </summary>
            public virtual RSVChart dispose() {
                // Reads only the value slots and clears nothing, so a second call builds another
                // chart equal to the first from the same values.
                schema.runtime.err.SchemaException.ensure(isDone);
                return RSVChart.create(titleVal, widthVal, heightVal, typeVal, baseRefVal, seriesVal, xLabelsVal, modifiersVal, backgroundVal, dataAreaVal, legendVal, axesVal, valueRangeVal, autoscaleVal, is3DVal, limitVal, rotationVal, vGridWallVal, hGridWallVal, hAlignVal, indentVal, yLabelsVal);
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                // A shallow copy shares the pending sub-builder references with the original, so
                // advancing both the copy and the original would finish the same sub-builder
                // objects twice.
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            /// <summary>
            /// Adapter that lets the generic schema runtime drive a Constr. It keeps no state of
            /// its own: every method reads and advances the owner's next, slots and isDone.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
                /// <summary>
                /// The builder whose slots and position every method here reads and writes.
                /// </summary>
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private readonly Constr owner;

                /// <summary>
                /// Called first by every advancing method and by done, so each handed-out
                /// sub-builder is finished at the start of the step that follows it.
                /// </summary>
                private void disposePrevious() {
                    // Finishes the field builder handed out by the previous call: next has already
                    // been advanced past it, so next - 1 is the field just built. The case -1
                    // covers the very first call, when nothing has been handed out yet.
                    switch (owner.next - 1) {
                    case -1:
                        break;
                    // Fields 0 to 12 are required: their builder must exist here, because neither
                    // skip method accepts these indices.
                    case 0:
                        schema.runtime.err.SchemaException.ensure((owner.titleConstrOrNull != null ? 1 : 0) != 0);
                        // The sub-builder's dispose yields the finished field value; clearing the
                        // slot afterwards releases the sub-builder and leaves nothing for a later
                        // pass to finish a second time.
                        owner.titleVal = owner.titleConstrOrNull.dispose();
                        owner.titleConstrOrNull = null;
                        break;
                    case 1:
                        schema.runtime.err.SchemaException.ensure((owner.widthConstrOrNull != null ? 1 : 0) != 0);
                        owner.widthVal = owner.widthConstrOrNull.dispose();
                        owner.widthConstrOrNull = null;
                        break;
                    case 2:
                        schema.runtime.err.SchemaException.ensure((owner.heightConstrOrNull != null ? 1 : 0) != 0);
                        owner.heightVal = owner.heightConstrOrNull.dispose();
                        owner.heightConstrOrNull = null;
                        break;
                    case 3:
                        schema.runtime.err.SchemaException.ensure((owner.typeConstrOrNull != null ? 1 : 0) != 0);
                        owner.typeVal = owner.typeConstrOrNull.dispose();
                        owner.typeConstrOrNull = null;
                        break;
                    case 4:
                        schema.runtime.err.SchemaException.ensure((owner.baseRefConstrOrNull != null ? 1 : 0) != 0);
                        owner.baseRefVal = owner.baseRefConstrOrNull.dispose();
                        owner.baseRefConstrOrNull = null;
                        break;
                    case 5:
                        schema.runtime.err.SchemaException.ensure((owner.seriesConstrOrNull != null ? 1 : 0) != 0);
                        owner.seriesVal = owner.seriesConstrOrNull.dispose();
                        owner.seriesConstrOrNull = null;
                        break;
                    case 6:
                        schema.runtime.err.SchemaException.ensure((owner.xLabelsConstrOrNull != null ? 1 : 0) != 0);
                        owner.xLabelsVal = owner.xLabelsConstrOrNull.dispose();
                        owner.xLabelsConstrOrNull = null;
                        break;
                    case 7:
                        schema.runtime.err.SchemaException.ensure((owner.modifiersConstrOrNull != null ? 1 : 0) != 0);
                        owner.modifiersVal = owner.modifiersConstrOrNull.dispose();
                        owner.modifiersConstrOrNull = null;
                        break;
                    case 8:
                        schema.runtime.err.SchemaException.ensure((owner.backgroundConstrOrNull != null ? 1 : 0) != 0);
                        owner.backgroundVal = owner.backgroundConstrOrNull.dispose();
                        owner.backgroundConstrOrNull = null;
                        break;
                    case 9:
                        schema.runtime.err.SchemaException.ensure((owner.dataAreaConstrOrNull != null ? 1 : 0) != 0);
                        owner.dataAreaVal = owner.dataAreaConstrOrNull.dispose();
                        owner.dataAreaConstrOrNull = null;
                        break;
                    case 10:
                        schema.runtime.err.SchemaException.ensure((owner.legendConstrOrNull != null ? 1 : 0) != 0);
                        owner.legendVal = owner.legendConstrOrNull.dispose();
                        owner.legendConstrOrNull = null;
                        break;
                    case 11:
                        schema.runtime.err.SchemaException.ensure((owner.axesConstrOrNull != null ? 1 : 0) != 0);
                        owner.axesVal = owner.axesConstrOrNull.dispose();
                        owner.axesConstrOrNull = null;
                        break;
                    case 12:
                        schema.runtime.err.SchemaException.ensure((owner.valueRangeConstrOrNull != null ? 1 : 0) != 0);
                        owner.valueRangeVal = owner.valueRangeConstrOrNull.dispose();
                        owner.valueRangeConstrOrNull = null;
                        break;
                    // Fields 13 to 21 have defaults: if the field was skipped through
                    // skipNextDefField, no builder was created and the default already stored in
                    // the value slot must be kept, so a null builder is allowed here.
                    case 13:
                        if (owner.autoscaleConstrOrNull != null) {
                            // The simple builder yields an untyped value that is read here as a
                            // bool. For example, if the driver wrote false into field 13's
                            // builder, autoscaleVal becomes false; no default was stored for this
                            // field, because it was not skipped.
                            owner.autoscaleVal = owner.autoscaleConstrOrNull.dispose().asBool();
                            owner.autoscaleConstrOrNull = null;
                        }
                        break;
                    case 14:
                        if (owner.is3DConstrOrNull != null) {
                            owner.is3DVal = owner.is3DConstrOrNull.dispose().asBool();
                            owner.is3DConstrOrNull = null;
                        }
                        break;
                    case 15:
                        if (owner.limitConstrOrNull != null) {
                            // When the limit was skipped, this branch does nothing and limitVal
                            // keeps the shared static default. create later checks that default
                            // for null like any other value.
                            owner.limitVal = owner.limitConstrOrNull.dispose();
                            owner.limitConstrOrNull = null;
                        }
                        break;
                    case 16:
                        if (owner.rotationConstrOrNull != null) {
                            owner.rotationVal = owner.rotationConstrOrNull.dispose().asBool();
                            owner.rotationConstrOrNull = null;
                        }
                        break;
                    case 17:
                        if (owner.vGridWallConstrOrNull != null) {
                            owner.vGridWallVal = owner.vGridWallConstrOrNull.dispose();
                            owner.vGridWallConstrOrNull = null;
                        }
                        break;
                    case 18:
                        if (owner.hGridWallConstrOrNull != null) {
                            owner.hGridWallVal = owner.hGridWallConstrOrNull.dispose();
                            owner.hGridWallConstrOrNull = null;
                        }
                        break;
                    case 19:
                        if (owner.hAlignConstrOrNull != null) {
                            owner.hAlignVal = owner.hAlignConstrOrNull.dispose();
                            owner.hAlignConstrOrNull = null;
                        }
                        break;
                    case 20:
                        if (owner.indentConstrOrNull != null) {
                            owner.indentVal = owner.indentConstrOrNull.dispose();
                            owner.indentConstrOrNull = null;
                        }
                        break;
                    case 21:
                        if (owner.yLabelsConstrOrNull != null) {
                            owner.yLabelsVal = owner.yLabelsConstrOrNull.dispose();
                            owner.yLabelsConstrOrNull = null;
                        }
                        break;
                    default:
                        // Reached when next - 1 is 22 or more, which happens only after an extra
                        // call past the last field has already pushed next to 23; from then on
                        // every advancing call throws here.
                        throw schema.runtime.err.SchemaException.err();
                    }
                }

                /// <summary>
                /// Finishes the previous field, then creates, records and returns a fresh
                /// sub-builder for the current index. The caller must fill that sub-builder before
                /// the next advancing call, because that call disposes it.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    // The post-increment hands out the builder for field index next and moves on,
                    // so fields must be supplied strictly in declaration order 0 to 21; a call
                    // after the last field throws.
                    switch (owner.next++) {
                    case 0:
                        // Worked example: on the first call next is 0, so disposePrevious takes
                        // case -1 and does nothing, this branch runs and next becomes 1. On the
                        // second call, disposePrevious finishes this title builder before the
                        // width builder is handed out.
                        owner.titleConstrOrNull = RSVChartTitle.constructor();
                        return owner.titleConstrOrNull.asUntyped();
                    case 1:
                        owner.widthConstrOrNull = genrap.fileformat.types.@base.Length.constructor();
                        return owner.widthConstrOrNull.asUntyped();
                    case 2:
                        owner.heightConstrOrNull = genrap.fileformat.types.@base.Length.constructor();
                        return owner.heightConstrOrNull.asUntyped();
                    case 3:
                        owner.typeConstrOrNull = RSChartType.constructor();
                        return owner.typeConstrOrNull.asUntyped();
                    case 4:
                        owner.baseRefConstrOrNull = IterRef.constructor();
                        return owner.baseRefConstrOrNull.asUntyped();
                    case 5:
                        owner.seriesConstrOrNull = RSVChartSerieArray.constructor();
                        return owner.seriesConstrOrNull.asUntyped();
                    case 6:
                        owner.xLabelsConstrOrNull = RSVChartLabels.constructor();
                        return owner.xLabelsConstrOrNull.asUntyped();
                    case 7:
                        owner.modifiersConstrOrNull = RSVChartModifierArray.constructor();
                        return owner.modifiersConstrOrNull.asUntyped();
                    case 8:
                        owner.backgroundConstrOrNull = RSAreaFill.constructor();
                        return owner.backgroundConstrOrNull.asUntyped();
                    case 9:
                        owner.dataAreaConstrOrNull = RSVChartDataArea.constructor();
                        return owner.dataAreaConstrOrNull.asUntyped();
                    case 10:
                        owner.legendConstrOrNull = RSVChartLegend.constructor();
                        return owner.legendConstrOrNull.asUntyped();
                    case 11:
                        owner.axesConstrOrNull = RSVChartAxes.constructor();
                        return owner.axesConstrOrNull.asUntyped();
                    case 12:
                        owner.valueRangeConstrOrNull = RSVRange.constructor();
                        return owner.valueRangeConstrOrNull.asUntyped();
                    case 13:
                        owner.autoscaleConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                        // Bool fields use a generic SimpleConstr, which is wrapped directly in an
                        // UntypedConstr rather than through a typed builder's asUntyped.
                        return new schema.runtime.accessors.constructors.UntypedConstr(owner.autoscaleConstrOrNull);
                    case 14:
                        owner.is3DConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                        return new schema.runtime.accessors.constructors.UntypedConstr(owner.is3DConstrOrNull);
                    case 15:
                        owner.limitConstrOrNull = ChartDataSizeLimit.constructor();
                        return owner.limitConstrOrNull.asUntyped();
                    case 16:
                        owner.rotationConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                        return new schema.runtime.accessors.constructors.UntypedConstr(owner.rotationConstrOrNull);
                    case 17:
                        owner.vGridWallConstrOrNull = RSVGridWall.constructor();
                        return owner.vGridWallConstrOrNull.asUntyped();
                    case 18:
                        owner.hGridWallConstrOrNull = RSVGridWall.constructor();
                        return owner.hGridWallConstrOrNull.asUntyped();
                    case 19:
                        owner.hAlignConstrOrNull = RSHAlign.constructor();
                        return owner.hAlignConstrOrNull.asUntyped();
                    case 20:
                        owner.indentConstrOrNull = genrap.fileformat.types.@base.Length.constructor();
                        return owner.indentConstrOrNull.asUntyped();
                    case 21:
                        owner.yLabelsConstrOrNull = ExprFormat.constructor();
                        return owner.yLabelsConstrOrNull.asUntyped();
                    default:
                        // Reached when next is 22 or more. A call made after every field has been
                        // handled throws here and leaves next at 23, so a later done call then
                        // also fails its next == 22 check.
                        throw schema.runtime.err.SchemaException.err();
                    }
                }

                /// <summary>
                /// No field of this type is optional, so every index falls to the default branch
                /// and throws; this still calls disposePrevious and advances next before throwing.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    switch (owner.next++) {
                    default:
                        throw schema.runtime.err.SchemaException.err();
                    }
                }

                /// <summary>
                /// Skipping stores the default straight into the value slot. Only indices 13 to 21
                /// have defaults; skipping a required field throws. The literals here must agree
                /// with the DEFAULT_*_VALUE constants and with isDefault.
                /// </summary>
                public virtual void skipNextDefField() {
                    this.disposePrevious();
                    switch (owner.next++) {
                    case 13:
                        // Worked example: with next at 13, disposePrevious first finishes field 12
                        // (valueRange), then autoscale gets true and next becomes 14. On the next
                        // call, disposePrevious finds no autoscale builder and keeps this value.
                        owner.autoscaleVal = true;
                        break;
                    case 14:
                        owner.is3DVal = false;
                        break;
                    case 15:
                        // Stores the shared static instance itself, not a copy, so every chart
                        // built with this default references the same limit object.
                        owner.limitVal = RSVChart.DEFAULT_LIMIT_VALUE;
                        break;
                    case 16:
                        owner.rotationVal = true;
                        break;
                    case 17:
                        owner.vGridWallVal = RSVChart.DEFAULT_VGRIDWALL_VALUE;
                        break;
                    case 18:
                        owner.hGridWallVal = RSVChart.DEFAULT_HGRIDWALL_VALUE;
                        break;
                    case 19:
                        owner.hAlignVal = RSVChart.DEFAULT_HALIGN_VALUE;
                        break;
                    case 20:
                        owner.indentVal = RSVChart.DEFAULT_INDENT_VALUE;
                        break;
                    case 21:
                        owner.yLabelsVal = RSVChart.DEFAULT_YLABELS_VALUE;
                        break;
                    default:
                        throw schema.runtime.err.SchemaException.err();
                    }
                }

                /// <summary>
                /// May be called only once, and only after all 22 fields (indices 0 to 21) have
                /// been handed out or skipped; it then finishes the last field so its value is in
                /// place before dispose reads it.
                /// </summary>
                public virtual void done() {
                    schema.runtime.err.SchemaException.ensure(owner.isDone ^ true);
                    // 22 is the field count; it must change if a field is added or removed.
                    schema.runtime.err.SchemaException.ensure((owner.next == 22 ? 1 : 0) != 0);
                    // With next at 22 this finishes field 21: it disposes the yLabels sub-builder,
                    // or keeps the stored default if that field was skipped.
                    this.disposePrevious();
                    // Set only after disposePrevious has succeeded, so if finishing the last field
                    // fails, isDone stays false and dispose still refuses to run.
                    owner.isDone = true;
                }

                public FieldConstr(Constr constr) {
                    // getClass on a null reference throws, so a null argument fails here rather
                    // than later when the field is first used.
                    if (constr == null) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(constr);
                    }
                    owner = constr;
                }

                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    // The copy shares the owner reference, so driving the copy advances the same
                    // builder as the original.
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }

        /// <summary>
        /// Read-only counterpart of FieldConstr. It maps the same indices 0 to 21 onto the fields
        /// of one chart, for reading values and for checking defaults.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
            /// <summary>
            /// The chart whose fields are read; every call below goes through its getters.
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private readonly RSVChart chart;

            /// <summary>
            /// Index meanings must match nextFieldConstr; bool fields are wrapped as simple values
            /// because they have no traverser of their own. Any index outside 0 to 21 throws.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                case 0:
                    // Reference fields delegate to their own traverser, so reading a field yields
                    // a traverser over that component's own fields.
                    return chart.getTitle().traverser();
                case 1:
                    return chart.getWidth().traverser();
                case 2:
                    return chart.getHeight().traverser();
                case 3:
                    return chart.getType().traverser();
                case 4:
                    return chart.getBaseRef().traverser();
                case 5:
                    return chart.getSeries().traverser();
                case 6:
                    return chart.getXLabels().traverser();
                case 7:
                    return chart.getModifiers().traverser();
                case 8:
                    return chart.getBackground().traverser();
                case 9:
                    return chart.getDataArea().traverser();
                case 10:
                    return chart.getLegend().traverser();
                case 11:
                    return chart.getAxes().traverser();
                case 12:
                    return chart.getValueRange().traverser();
                case 13:
                    return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(chart.getAutoscale()));
                case 14:
                    return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(chart.getIs3D()));
                case 15:
                    return chart.getLimit().traverser();
                case 16:
                    return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(chart.getRotation()));
                case 17:
                    return chart.getVGridWall().traverser();
                case 18:
                    return chart.getHGridWall().traverser();
                case 19:
                    return chart.getHAlign().traverser();
                case 20:
                    return chart.getIndent().traverser();
                case 21:
                    return chart.getYLabels().traverser();
                default:
                    throw schema.runtime.err.SchemaException.err();
                }
            }

            /// <summary>
            /// Reports whether a defaulted field (13 to 21) still holds its default, for example so
            /// a writer can omit it; required fields and out-of-range indices always report false.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                bool @checked = true;
                switch (fieldIndex) {
                case 13:
                    // @checked holds true, the default for autoscale and rotation; is3D defaults
                    // to false, hence the negation below.
                    return (@checked == chart.getAutoscale()) ? 1 != 0 : 0 != 0;
                case 14:
                    return (!chart.getIs3D()) ? 1 != 0 : 0 != 0;
                case 15:
                    // Compared with eq, not by reference, so an equal but separately built value
                    // still counts as the default.
                    return (((RSVChart.DEFAULT_LIMIT_VALUE == null) ? (chart.getLimit() == null) : (chart.getLimit() != null && RSVChart.DEFAULT_LIMIT_VALUE.eq(chart.getLimit()))) ? 1 : 0) != 0;
                case 16:
                    return (@checked == chart.getRotation()) ? 1 != 0 : 0 != 0;
                case 17:
                    // The vertical wall is compared only with the vertical default; the horizontal
                    // wall has its own branch and its own constant.
                    return (((RSVChart.DEFAULT_VGRIDWALL_VALUE == null) ? (chart.getVGridWall() == null) : (chart.getVGridWall() != null && RSVChart.DEFAULT_VGRIDWALL_VALUE.eq(chart.getVGridWall()))) ? 1 : 0) != 0;
                case 18:
                    return (((RSVChart.DEFAULT_HGRIDWALL_VALUE == null) ? (chart.getHGridWall() == null) : (chart.getHGridWall() != null && RSVChart.DEFAULT_HGRIDWALL_VALUE.eq(chart.getHGridWall()))) ? 1 : 0) != 0;
                case 19:
                    return (((RSVChart.DEFAULT_HALIGN_VALUE == null) ? (chart.getHAlign() == null) : (chart.getHAlign() != null && RSVChart.DEFAULT_HALIGN_VALUE.eq(chart.getHAlign()))) ? 1 : 0) != 0;
                case 20:
                    return (((RSVChart.DEFAULT_INDENT_VALUE == null) ? (chart.getIndent() == null) : (chart.getIndent() != null && RSVChart.DEFAULT_INDENT_VALUE.eq(chart.getIndent()))) ? 1 : 0) != 0;
                case 21:
                    return (((RSVChart.DEFAULT_YLABELS_VALUE == null) ? (chart.getYLabels() == null) : (chart.getYLabels() != null && RSVChart.DEFAULT_YLABELS_VALUE.eq(chart.getYLabels()))) ? 1 : 0) != 0;
                default:
                    return false;
                }
            }

            /// <summary>
            /// Holds the chart to traverse; the chart is immutable, so the traverser never sees it
            /// change.
            /// </summary>
            public FieldTraverser(RSVChart rSVChart) {
                if (rSVChart == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(rSVChart);
                }
                chart = rSVChart;
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                // A shallow copy that shares the same chart reference as the original traverser.
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
