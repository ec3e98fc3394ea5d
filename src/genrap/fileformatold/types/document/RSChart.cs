/*
 * Holds one immutable chart value made of seventeen fields, and the code that writes it out and
 * reads it back field by field through the schema runtime. create checks for nulls and builds an
 * instance. Each setter copies every field but one into a new instance. For writing, traverser
 * hands out a FieldTraverser that serves fields by index and reports which ones match their
 * defaults. For reading, constructor returns a Constr whose FieldConstr starts one nested
 * constructor per index, stores each finished value in the Constr, and builds the chart through
 * create once done and dispose have run.
 */
namespace genrap.fileformatold.types.document
{
    using System;

    /// <summary>
    /// An immutable chart definition. Every field is fixed at construction. The schema gives the
    /// fields in index order 0 to 16, and reading and writing both depend on that order.
    /// </summary>
    public class RSChart
    : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Static schema descriptor built from typeof(RSChart) once, when the class's static fields
        /// are initialized.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSChart));
        /// <summary>
        /// Because this is a const, its text is compiled into every assembly that references it.
        /// Those assemblies must be rebuilt if it changes.
        /// </summary>
        public const string TYPE_NAME = "RSChart";
        /// <summary>
        /// The seed for GetHashCode. It is also used as the hash whenever the computed value comes
        /// out as 0.
        /// </summary>
        private const int TYPE_HASH = -2092818915;
        /// <summary>
        /// A cached hash, where 0 means not yet computed.
        /// </summary>
        private int hash = 0;
        /// <summary>
        /// Field 0, the only string field. eqTitle compares it with string.Equals, and GetHashCode
        /// uses string.GetHashCode.
        /// </summary>
        private readonly string title;
        /// <summary>
        /// Field 1. There is no range check, so zero and negative widths are stored as given.
        /// </summary>
        private readonly int width;
        /// <summary>
        /// Field 2. Like width, any int is accepted, including zero and negative values.
        /// </summary>
        private readonly int height;
        /// <summary>
        /// Field 3, the first field whose value comes from a nested typed constructor rather than a
        /// simple value.
        /// </summary>
        private readonly RSChartType type;
        /// <summary>
        /// Field 4. It is required, because skipNextDefField throws for any index below 7.
        /// </summary>
        private readonly IterRef baseRef;
        /// <summary>
        /// Field 5. The whole series array is held as one value. It is compared through its own eq
        /// and written through its own traverser.
        /// </summary>
        private readonly RSChartSerieArray series;
        /// <summary>
        /// Field 6, the last required field. A reader must supply it with nextFieldConstr.
        /// </summary>
        private readonly RSChartLabels xLabels;
        /// <summary>
        /// Field 7, the first field that skipNextDefField can replace with
        /// DEFAULT_EXTENDEDTITLE_VALUE.
        /// </summary>
        private readonly RSChartTitle extendedTitle;
        private readonly RSChartBackground background;
        private readonly RSChartLegend legend;
        private readonly RSChartAxes axes;
        /// <summary>
        /// Field 11. Fields 11, 12 and 16 share the Length type, so only their position tells them
        /// apart on read and write. Swapping two of these indices would move values between fields
        /// with no type error.
        /// </summary>
        private readonly genrap.fileformatold.types.@base.Length widthLength;
        private readonly genrap.fileformatold.types.@base.Length heightLength;
        private readonly RSValueRange valueRange;
        /// <summary>
        /// Field 14, the only bool. It travels as a simple value through SimpleVal.createBool and
        /// asBool.
        /// </summary>
        private readonly bool labelsVisible;
        /// <summary>
        /// Field 15. Its default is the left alignment built in DEFAULT_HALIGN_VALUE.
        /// </summary>
        private readonly RSHAlign hAlign;
        /// <summary>
        /// Field 16, the last field. done finishes it once next reaches 17.
        /// </summary>
        private readonly genrap.fileformatold.types.@base.Length indentLength;
        /// <summary>
        /// These are the defaults for fields 7 to 16. They are used when a field is skipped on
        /// read, and they are compared against on write.
        /// </summary>
        private static readonly RSChartTitle DEFAULT_EXTENDEDTITLE_VALUE;
        private static readonly RSChartBackground DEFAULT_BACKGROUND_VALUE;
        private static readonly RSChartLegend DEFAULT_LEGEND_VALUE;
        private static readonly RSChartAxes DEFAULT_AXES_VALUE;
        private static readonly genrap.fileformatold.types.@base.Length DEFAULT_WIDTHLENGTH_VALUE;
        private static readonly genrap.fileformatold.types.@base.Length DEFAULT_HEIGHTLENGTH_VALUE;
        private static readonly RSValueRange DEFAULT_VALUERANGE_VALUE;
        /// <summary>
        /// skipNextDefField and isDefault case 14 both write false directly instead of reading this
        /// constant. If the default changes, all three places must change together.
        /// </summary>
        private const bool DEFAULT_LABELSVISIBLE_VALUE = false;
        /// <summary>
        /// Built once by RSHAlign.createLeft when static fields initialize. isDefault compares
        /// against it with eq, so any alignment equal to it counts as default, not only this
        /// instance.
        /// </summary>
        private static readonly RSHAlign DEFAULT_HALIGN_VALUE = RSHAlign.createLeft();
        private static readonly genrap.fileformatold.types.@base.Length DEFAULT_INDENTLENGTH_VALUE;

		/// <summary>
		/// Stores the arguments without any checks. Every caller must validate first, as create and
		/// the setters do.
		/// </summary>
		private RSChart(
			string title,
			int width,
			int height,
			RSChartType type,
			IterRef baseRef,
			RSChartSerieArray series,
			RSChartLabels xLabels,
			RSChartTitle extendedTitle,
			RSChartBackground background,
			RSChartLegend legend,
			RSChartAxes axes,
			genrap.fileformatold.types.@base.Length widthLength,
			genrap.fileformatold.types.@base.Length heightLength,
			RSValueRange valueRange,
			bool labelsVisible,
			RSHAlign hAlign,
			genrap.fileformatold.types.@base.Length indentLength)
        {
            // The seventeen assignments follow the parameter order. create, every setter and
            // Constr.dispose pass their arguments in that same order, so a change to the parameter
            // list must be made at every call in this class.
            this.title = title;
            this.width = width;
            this.height = height;
            this.type = type;
            this.baseRef = baseRef;
            this.series = series;
            this.xLabels = xLabels;
            this.extendedTitle = extendedTitle;
            this.background = background;
            this.legend = legend;
            this.axes = axes;
            this.widthLength = widthLength;
            this.heightLength = heightLength;
            this.valueRange = valueRange;
            this.labelsVisible = labelsVisible;
            this.hAlign = hAlign;
            this.indentLength = indentLength;
        }

		/// <summary>
		/// The only public way to build an instance. Every reference field must be non-null. The
		/// ints and the bool accept any value.
		/// </summary>
		public static RSChart create(
			string title,
			int width,
			int height,
			RSChartType type,
			IterRef baseRef,
			RSChartSerieArray series,
			RSChartLabels xLabels,
			RSChartTitle extendedTitle,
			RSChartBackground background,
			RSChartLegend legend,
			RSChartAxes axes,
			genrap.fileformatold.types.@base.Length widthLength,
			genrap.fileformatold.types.@base.Length heightLength,
			RSValueRange valueRange,
			bool labelsVisible,
			RSHAlign hAlign,
			genrap.fileformatold.types.@base.Length indentLength)
        {
            // A null argument raises a SchemaException before any object is created.
            schema.runtime.err.SchemaException.ensure(title != null);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(type != null);
            schema.runtime.err.SchemaException.ensure(baseRef != null);
            schema.runtime.err.SchemaException.ensure(series != null);
            schema.runtime.err.SchemaException.ensure(xLabels != null);
            schema.runtime.err.SchemaException.ensure(extendedTitle != null);
            schema.runtime.err.SchemaException.ensure(background != null);
            schema.runtime.err.SchemaException.ensure(legend != null);
            schema.runtime.err.SchemaException.ensure(axes != null);
            schema.runtime.err.SchemaException.ensure(widthLength != null);
            schema.runtime.err.SchemaException.ensure(heightLength != null);
            schema.runtime.err.SchemaException.ensure(valueRange != null);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(hAlign != null);
            schema.runtime.err.SchemaException.ensure(indentLength != null);
            // This line is reached only after every null check has passed. The checks run in field
            // order, so when several arguments are null, the first one in schema order raises the
            // exception.
            return new genrap.fileformatold.types.document.RSChart(title, width, height, type, baseRef, series, xLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
        }

        /// <summary>
        /// Getters return the stored reference, not a copy. eq, ToString and FieldTraverser read
        /// fields through these virtual getters, while GetHashCode reads the fields directly. An
        /// override here would therefore change equality and output but not the hash.
        /// </summary>
        public virtual string getTitle()
        {
            return title;
        }

        /// <summary>
        /// Returns the raw int exactly as stored, which may be negative.
        /// </summary>
        public virtual int getWidth()
        {
            return width;
        }

        public virtual int getHeight()
        {
            return height;
        }

        public virtual RSChartType getType()
        {
            return type;
        }

        public virtual IterRef getBaseRef()
        {
            return baseRef;
        }

        public virtual RSChartSerieArray getSeries()
        {
            return series;
        }

        public virtual RSChartLabels getXLabels()
        {
            return xLabels;
        }

        public virtual RSChartTitle getExtendedTitle()
        {
            return extendedTitle;
        }

        public virtual RSChartBackground getBackground()
        {
            return background;
        }

        public virtual RSChartLegend getLegend()
        {
            return legend;
        }

        public virtual RSChartAxes getAxes()
        {
            return axes;
        }

        public virtual genrap.fileformatold.types.@base.Length getWidthLength()
        {
            return widthLength;
        }

        public virtual genrap.fileformatold.types.@base.Length getHeightLength()
        {
            return heightLength;
        }

        public virtual RSValueRange getValueRange()
        {
            return valueRange;
        }

        /// <summary>
        /// Returns the stored flag. With the default of false, a chart that never set it reports
        /// false.
        /// </summary>
        public virtual bool getLabelsVisible()
        {
            return labelsVisible;
        }

        public virtual RSHAlign getHAlign()
        {
            return hAlign;
        }

        public virtual genrap.fileformatold.types.@base.Length getIndentLength()
        {
            return indentLength;
        }

        /// <summary>
        /// Each setter returns a new chart with one field replaced and leaves this instance
        /// untouched. The same null rules as create apply.
        /// </summary>
        public virtual RSChart setTitle(string title)
        {
            // A new instance starts with hash set to 0, so its hash is computed again on first use
            // rather than taken from this chart.
            schema.runtime.err.SchemaException.ensure(title != null);
            return new genrap.fileformatold.types.document.RSChart(title, width, height, type, baseRef, series, xLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
        }

        public virtual RSChart setWidth(int width)
        {
            schema.runtime.err.SchemaException.ensure(true);
            // A new object is built even when width equals the current value. Comparing references
            // does not show whether anything changed, so use eq or Equals for that.
            return new genrap.fileformatold.types.document.RSChart(title, width, height, type, baseRef, series, xLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
        }

        public virtual RSChart setHeight(int height)
        {
            schema.runtime.err.SchemaException.ensure(true);
            // As with setWidth, the result is always a fresh instance with every other field
            // passed through unchanged.
            return new genrap.fileformatold.types.document.RSChart(title, width, height, type, baseRef, series, xLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
        }

        public virtual RSChart setType(RSChartType type)
        {
            schema.runtime.err.SchemaException.ensure(type != null);
            // The same null rule as create's type check. A rejected call throws before any object
            // is allocated.
            return new genrap.fileformatold.types.document.RSChart(title, width, height, type, baseRef, series, xLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
        }

        public virtual RSChart setBaseRef(IterRef baseRef)
        {
            schema.runtime.err.SchemaException.ensure(baseRef != null);
            return new genrap.fileformatold.types.document.RSChart(title, width, height, type, baseRef, series, xLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
        }

        public virtual RSChart setSeries(RSChartSerieArray series)
        {
            schema.runtime.err.SchemaException.ensure(series != null);
            return new genrap.fileformatold.types.document.RSChart(title, width, height, type, baseRef, series, xLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
        }

        public virtual RSChart setXLabels(RSChartLabels xLabels)
        {
            schema.runtime.err.SchemaException.ensure(xLabels != null);
            return new genrap.fileformatold.types.document.RSChart(title, width, height, type, baseRef, series, xLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
        }

        public virtual RSChart setExtendedTitle(RSChartTitle extendedTitle)
        {
            schema.runtime.err.SchemaException.ensure(extendedTitle != null);
            return new genrap.fileformatold.types.document.RSChart(title, width, height, type, baseRef, series, xLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
        }

        public virtual RSChart setBackground(RSChartBackground background)
        {
            schema.runtime.err.SchemaException.ensure(background != null);
            return new genrap.fileformatold.types.document.RSChart(title, width, height, type, baseRef, series, xLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
        }

        public virtual RSChart setLegend(RSChartLegend legend)
        {
            schema.runtime.err.SchemaException.ensure(legend != null);
            return new genrap.fileformatold.types.document.RSChart(title, width, height, type, baseRef, series, xLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
        }

        public virtual RSChart setAxes(RSChartAxes axes)
        {
            schema.runtime.err.SchemaException.ensure(axes != null);
            return new genrap.fileformatold.types.document.RSChart(title, width, height, type, baseRef, series, xLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
        }

        public virtual RSChart setWidthLength(genrap.fileformatold.types.@base.Length widthLength)
        {
            schema.runtime.err.SchemaException.ensure(widthLength != null);
            return new genrap.fileformatold.types.document.RSChart(title, width, height, type, baseRef, series, xLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
        }

        public virtual RSChart setHeightLength(genrap.fileformatold.types.@base.Length heightLength)
        {
            schema.runtime.err.SchemaException.ensure(heightLength != null);
            return new genrap.fileformatold.types.document.RSChart(title, width, height, type, baseRef, series, xLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
        }

        public virtual RSChart setValueRange(RSValueRange valueRange)
        {
            schema.runtime.err.SchemaException.ensure(valueRange != null);
            return new genrap.fileformatold.types.document.RSChart(title, width, height, type, baseRef, series, xLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
        }

        public virtual RSChart setLabelsVisible(bool labelsVisible)
        {
            schema.runtime.err.SchemaException.ensure(true);
            // No check applies to a bool. The result differs from this chart only in field 14.
            return new genrap.fileformatold.types.document.RSChart(title, width, height, type, baseRef, series, xLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
        }

        public virtual RSChart setHAlign(RSHAlign hAlign)
        {
            schema.runtime.err.SchemaException.ensure(hAlign != null);
            return new genrap.fileformatold.types.document.RSChart(title, width, height, type, baseRef, series, xLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
        }

        public virtual RSChart setIndentLength(genrap.fileformatold.types.@base.Length indentLength)
        {
            schema.runtime.err.SchemaException.ensure(indentLength != null);
            // Changes the last field. Because hash is not carried over, the new chart's hash
            // reflects the new indent length.
            return new genrap.fileformatold.types.document.RSChart(title, width, height, type, baseRef, series, xLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
        }

        /// <summary>
        /// Two charts are equal when all 17 fields are equal. Nested values are compared with their
        /// own eq methods, not by reference.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The is test returns false for null and for anything that is not a chart, so eq
            // always receives a non-null RSChart from here. Instances of subclasses also pass the
            // test.
            return obj is RSChart && eq((RSChart) obj);
        }

        /// <summary>
        /// A null argument gives false. The same instance gives true without comparing any fields.
        /// </summary>
        public virtual bool eq(RSChart obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            // Comparison stops at the first field that differs.
            if (!eqTitle(this, obj) || !eqWidth(this, obj) || !eqHeight(this, obj) || !eqType(this, obj) || !eqBaseRef(this, obj) || !eqSeries(this, obj) || !eqXLabels(this, obj) || !eqExtendedTitle(this, obj) || !eqBackground(this, obj) || !eqLegend(this, obj) || !eqAxes(this, obj) || !eqWidthLength(this, obj) || !eqHeightLength(this, obj) || !eqValueRange(this, obj) || !eqLabelsVisible(this, obj) || !eqHAlign(this, obj) || !eqIndentLength(this, obj))
                return false;
            return true;
        }

        /// <summary>
        /// Null is treated as equal only to null. Through create, title can never be null, but the
        /// check also covers it.
        /// </summary>
        private static bool eqTitle(genrap.fileformatold.types.document.RSChart o1, genrap.fileformatold.types.document.RSChart o2)
        {
            // The getters are virtual, so the values compared here are whatever the two instances
            // report, not necessarily their stored fields.
            string obj1 = o1.getTitle();
            string obj2 = o2.getTitle();
            if (obj1 != null)
            {
                // string.Equals compares ordinally and is case-sensitive, so titles "Sales" and
                // "sales" make two charts unequal.
                if (obj2 == null || !obj1.Equals(obj2))
                    return false;
            }
            else if (obj2 != null)
                return false;
            return true;
        }

        private static bool eqWidth(genrap.fileformatold.types.document.RSChart o1, genrap.fileformatold.types.document.RSChart o2)
        {
            int num1 = o1.getWidth();
            int num2 = o2.getWidth();
            // Plain int comparison. Widths 400 and 400 match, and 400 against 401 stops eq at this
            // field.
            if (num1 != num2)
                return false;
            return true;
        }

        private static bool eqHeight(genrap.fileformatold.types.document.RSChart o1, genrap.fileformatold.types.document.RSChart o2)
        {
            int num1 = o1.getHeight();
            int num2 = o2.getHeight();
            if (num1 != num2)
                return false;
            return true;
        }

        private static bool eqType(genrap.fileformatold.types.document.RSChart o1, genrap.fileformatold.types.document.RSChart o2)
        {
            genrap.fileformatold.types.document.RSChartType obj1 = o1.getType();
            genrap.fileformatold.types.document.RSChartType obj2 = o2.getType();
            if (obj1 != null)
            {
                // Equality of the chart type is whatever RSChartType.eq defines. It is called on
                // the first chart's value with the second's as the argument.
                if (obj2 == null || !obj1.eq(obj2))
                    return false;
            }
            else if (obj2 != null)
                return false;
            return true;
        }

        private static bool eqBaseRef(genrap.fileformatold.types.document.RSChart o1, genrap.fileformatold.types.document.RSChart o2)
        {
            genrap.fileformatold.types.document.IterRef obj1 = o1.getBaseRef();
            genrap.fileformatold.types.document.IterRef obj2 = o2.getBaseRef();
            if (obj1 != null)
            {
                if (obj2 == null || !obj1.eq(obj2))
                    return false;
            }
            else if (obj2 != null)
                return false;
            return true;
        }

        private static bool eqSeries(genrap.fileformatold.types.document.RSChart o1, genrap.fileformatold.types.document.RSChart o2)
        {
            genrap.fileformatold.types.document.RSChartSerieArray obj1 = o1.getSeries();
            genrap.fileformatold.types.document.RSChartSerieArray obj2 = o2.getSeries();
            if (obj1 != null)
            {
                // The series arrays are compared as whole values through RSChartSerieArray.eq, not
                // element by element here.
                if (obj2 == null || !obj1.eq(obj2))
                    return false;
            }
            else if (obj2 != null)
                return false;
            return true;
        }

        private static bool eqXLabels(genrap.fileformatold.types.document.RSChart o1, genrap.fileformatold.types.document.RSChart o2)
        {
            genrap.fileformatold.types.document.RSChartLabels obj1 = o1.getXLabels();
            genrap.fileformatold.types.document.RSChartLabels obj2 = o2.getXLabels();
            if (obj1 != null)
            {
                if (obj2 == null || !obj1.eq(obj2))
                    return false;
            }
            else if (obj2 != null)
                return false;
            return true;
        }

        private static bool eqExtendedTitle(genrap.fileformatold.types.document.RSChart o1, genrap.fileformatold.types.document.RSChart o2)
        {
            genrap.fileformatold.types.document.RSChartTitle obj1 = o1.getExtendedTitle();
            genrap.fileformatold.types.document.RSChartTitle obj2 = o2.getExtendedTitle();
            if (obj1 != null)
            {
                if (obj2 == null || !obj1.eq(obj2))
                    return false;
            }
            else if (obj2 != null)
                return false;
            return true;
        }

        private static bool eqBackground(genrap.fileformatold.types.document.RSChart o1, genrap.fileformatold.types.document.RSChart o2)
        {
            genrap.fileformatold.types.document.RSChartBackground obj1 = o1.getBackground();
            genrap.fileformatold.types.document.RSChartBackground obj2 = o2.getBackground();
            if (obj1 != null)
            {
                if (obj2 == null || !obj1.eq(obj2))
                    return false;
            }
            else if (obj2 != null)
                return false;
            return true;
        }

        private static bool eqLegend(genrap.fileformatold.types.document.RSChart o1, genrap.fileformatold.types.document.RSChart o2)
        {
            genrap.fileformatold.types.document.RSChartLegend obj1 = o1.getLegend();
            genrap.fileformatold.types.document.RSChartLegend obj2 = o2.getLegend();
            if (obj1 != null)
            {
                if (obj2 == null || !obj1.eq(obj2))
                    return false;
            }
            else if (obj2 != null)
                return false;
            return true;
        }

        private static bool eqAxes(genrap.fileformatold.types.document.RSChart o1, genrap.fileformatold.types.document.RSChart o2)
        {
            genrap.fileformatold.types.document.RSChartAxes obj1 = o1.getAxes();
            genrap.fileformatold.types.document.RSChartAxes obj2 = o2.getAxes();
            if (obj1 != null)
            {
                if (obj2 == null || !obj1.eq(obj2))
                    return false;
            }
            else if (obj2 != null)
                return false;
            return true;
        }

        private static bool eqWidthLength(genrap.fileformatold.types.document.RSChart o1, genrap.fileformatold.types.document.RSChart o2)
        {
            genrap.fileformatold.types.@base.Length obj1 = o1.getWidthLength();
            genrap.fileformatold.types.@base.Length obj2 = o2.getWidthLength();
            if (obj1 != null)
            {
                if (obj2 == null || !obj1.eq(obj2))
                    return false;
            }
            else if (obj2 != null)
                return false;
            return true;
        }

        private static bool eqHeightLength(genrap.fileformatold.types.document.RSChart o1, genrap.fileformatold.types.document.RSChart o2)
        {
            genrap.fileformatold.types.@base.Length obj1 = o1.getHeightLength();
            genrap.fileformatold.types.@base.Length obj2 = o2.getHeightLength();
            if (obj1 != null)
            {
                if (obj2 == null || !obj1.eq(obj2))
                    return false;
            }
            else if (obj2 != null)
                return false;
            return true;
        }

        private static bool eqValueRange(genrap.fileformatold.types.document.RSChart o1, genrap.fileformatold.types.document.RSChart o2)
        {
            genrap.fileformatold.types.document.RSValueRange obj1 = o1.getValueRange();
            genrap.fileformatold.types.document.RSValueRange obj2 = o2.getValueRange();
            if (obj1 != null)
            {
                if (obj2 == null || !obj1.eq(obj2))
                    return false;
            }
            else if (obj2 != null)
                return false;
            return true;
        }

        private static bool eqLabelsVisible(genrap.fileformatold.types.document.RSChart o1, genrap.fileformatold.types.document.RSChart o2)
        {
            bool flag1 = o1.getLabelsVisible();
            bool flag2 = o2.getLabelsVisible();
            // Two charts that both hide their labels match here, even though each may have taken
            // false from a skipped field on read.
            if (flag1 != flag2)
                return false;
            return true;
        }

        private static bool eqHAlign(genrap.fileformatold.types.document.RSChart o1, genrap.fileformatold.types.document.RSChart o2)
        {
            genrap.fileformatold.types.document.RSHAlign obj1 = o1.getHAlign();
            genrap.fileformatold.types.document.RSHAlign obj2 = o2.getHAlign();
            if (obj1 != null)
            {
                if (obj2 == null || !obj1.eq(obj2))
                    return false;
            }
            else if (obj2 != null)
                return false;
            return true;
        }

        private static bool eqIndentLength(genrap.fileformatold.types.document.RSChart o1, genrap.fileformatold.types.document.RSChart o2)
        {
            genrap.fileformatold.types.@base.Length obj1 = o1.getIndentLength();
            genrap.fileformatold.types.@base.Length obj2 = o2.getIndentLength();
            if (obj1 != null)
            {
                if (obj2 == null || !obj1.eq(obj2))
                    return false;
            }
            else if (obj2 != null)
                return false;
            return true;
        }

        /// <summary>
        /// The fields are listed in schema order. The bool is written as lowercase true or false.
        /// </summary>
        public override string ToString()
        {
            // StringBuilder.Append(object) calls ToString on nested values and appends nothing for
            // null. For example, a chart titled Sales that is 400 wide and 300 high starts
            // "{title=Sales, width=400, height=300, type=".
            var buf = new System.Text.StringBuilder();
            buf.Append("{");
            buf.Append("title=");
            buf.Append(getTitle());
            buf.Append(", ");
            buf.Append("width=");
            // StringBuilder.Append(int) formats the number with the current culture, so a negative
            // width shows that culture's minus sign.
            buf.Append(getWidth());
            buf.Append(", ");
            buf.Append("height=");
            buf.Append(getHeight());
            buf.Append(", ");
            buf.Append("type=");
            buf.Append(getType());
            buf.Append(", ");
            buf.Append("baseRef=");
            buf.Append(getBaseRef());
            buf.Append(", ");
            buf.Append("series=");
            buf.Append(getSeries());
            buf.Append(", ");
            buf.Append("xLabels=");
            buf.Append(getXLabels());
            buf.Append(", ");
            buf.Append("extendedTitle=");
            buf.Append(getExtendedTitle());
            buf.Append(", ");
            buf.Append("background=");
            buf.Append(getBackground());
            buf.Append(", ");
            buf.Append("legend=");
            buf.Append(getLegend());
            buf.Append(", ");
            buf.Append("axes=");
            buf.Append(getAxes());
            buf.Append(", ");
            buf.Append("widthLength=");
            buf.Append(getWidthLength());
            buf.Append(", ");
            buf.Append("heightLength=");
            buf.Append(getHeightLength());
            buf.Append(", ");
            buf.Append("valueRange=");
            buf.Append(getValueRange());
            buf.Append(", ");
            buf.Append("labelsVisible=");
            buf.Append(getLabelsVisible() ? "true" : "false");
            buf.Append(", ");
            buf.Append("hAlign=");
            buf.Append(getHAlign());
            buf.Append(", ");
            buf.Append("indentLength=");
            buf.Append(getIndentLength());
            // Each field after the first is preceded by ", ", so the closing brace follows
            // indentLength directly with no trailing separator.
            buf.Append("}");
            return buf.ToString();
        }

        /// <summary>
        /// The hash is computed once and cached in the hash field, with 0 meaning "not yet
        /// computed". This works only because the instance cannot change after construction. It
        /// also assumes every reference field is non-null, which create and every setter enforce.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // The seed is the same constant that stands in for a zero result below.
                int result = RSChart.TYPE_HASH;
                // Each field is XORed in with its own offset. Because XOR is order-free, the
                // offsets are what keep equal values in different fields from cancelling out. For
                // example, equal width and height still add distinct terms.
                result ^= (title.GetHashCode() + -1594921208);
                // Ints are added directly, and additions wrap on overflow in C#'s default
                // unchecked context. For example, width 400 gives 400 + -1592165770 = -1592165370,
                // which is then XORed in.
                result ^= (width + -1592165770);
                result ^= (height + 1749473911);
                result ^= (type.GetHashCode() + -605623158);
                result ^= (baseRef.GetHashCode() + 1558666418);
                // Uses the series array's own GetHashCode. Equal series must hash alike for charts
                // equal under eq to hash alike.
                result ^= (series.GetHashCode() + 2064664519);
                result ^= (xLabels.GetHashCode() + -1008995513);
                result ^= (extendedTitle.GetHashCode() + -1265255089);
                result ^= (background.GetHashCode() + 868316798);
                result ^= (legend.GetHashCode() + 1863929181);
                result ^= (axes.GetHashCode() + -606190475);
                result ^= (widthLength.GetHashCode() + 1277718780);
                result ^= (heightLength.GetHashCode() + -927724483);
                result ^= (valueRange.GetHashCode() + -63694948);
                // The two constants are bitwise complements: ~276260828 is -276260829. So false
                // and true add terms that differ in every bit.
                result ^= ((!labelsVisible ? 276260828 : -276260829));
                result ^= (hAlign.GetHashCode() + 1716318413);
                result ^= (indentLength.GetHashCode() + -1916865534);
                // A result of exactly 0 is replaced by TYPE_HASH. Otherwise a stored 0 would look
                // like "not yet computed" and the hash would be recomputed on every call.
                hash = result != 0 ? result : RSChart.TYPE_HASH;
            }
            // Once computed, the stored value is returned with no further work, because the fields
            // it depends on are readonly.
            return hash;
        }

        /// <summary>
        /// Walks the fields in the same 0 to 16 order that Constr reads them, so a value written
        /// this way can be read back.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            // Each call creates a new FieldTraverser bound to this chart. Traversers do not share
            // state with one another.
            return new schema.runtime.accessors.traversers.SchemaTraverser(new FieldTraverser(this));
        }

        public static Constr constructor()
        {
            // Each call returns a fresh builder with next at 0. One builder produces one chart,
            // since done refuses a second call.
            return new Constr();
        }

        /// <summary>
        /// Builds an RSChart one field at a time while reading. The pending nested constructors and
        /// the finished values are held side by side until dispose.
        /// </summary>
        public class Constr
        {
            /// <summary>
            /// Index of the next field to start. It runs from 0 to 17.
            /// </summary>
            private int next = 0;
            /// <summary>
            /// Set only by FieldConstr.done. dispose requires it.
            /// </summary>
            private bool isDone = false;
			/// <summary>
			/// Non-null only between the nextFieldConstr call that starts field 0 and the
			/// disposePrevious call that finishes it. The other ...ConstrOrNull fields follow the
			/// same pattern for their own indices.
			/// </summary>
			private schema.runtime.accessors.constructors.SimpleConstr titleConstrOrNull = null;
			private schema.runtime.accessors.constructors.SimpleConstr widthConstrOrNull = null;
			private schema.runtime.accessors.constructors.SimpleConstr heightConstrOrNull = null;
			private RSChartType.Constr typeConstrOrNull = null;
			private IterRef.Constr baseRefConstrOrNull = null;
			private RSChartSerieArray.Constr seriesConstrOrNull = null;
			private RSChartLabels.Constr xLabelsConstrOrNull = null;
			private RSChartTitle.Constr extendedTitleConstrOrNull = null;
			private RSChartBackground.Constr backgroundConstrOrNull = null;
			private RSChartLegend.Constr legendConstrOrNull = null;
			private RSChartAxes.Constr axesConstrOrNull = null;
			private genrap.fileformatold.types.@base.Length.Constr widthLengthConstrOrNull = null;
			private genrap.fileformatold.types.@base.Length.Constr heightLengthConstrOrNull = null;
			private RSValueRange.Constr valueRangeConstrOrNull = null;
			private schema.runtime.accessors.constructors.SimpleConstr labelsVisibleConstrOrNull = null;
			private RSHAlign.Constr hAlignConstrOrNull = null;
			private genrap.fileformatold.types.@base.Length.Constr indentLengthConstrOrNull = null;
            /// <summary>
            /// The Val fields receive each field's finished value, either from a nested constructor
            /// or from a default. dispose passes all seventeen to create, which checks them.
            /// </summary>
            private string titleVal;
            /// <summary>
            /// Filled by asInt on the width's simple value when field 1 is finished.
            /// </summary>
            private int widthVal;
            private int heightVal;
            private RSChartType typeVal;
            private IterRef baseRefVal;
            private RSChartSerieArray seriesVal;
            private RSChartLabels xLabelsVal;
            private RSChartTitle extendedTitleVal;
            private RSChartBackground backgroundVal;
            private RSChartLegend legendVal;
            private RSChartAxes axesVal;
            private genrap.fileformatold.types.@base.Length widthLengthVal;
            private genrap.fileformatold.types.@base.Length heightLengthVal;
            private RSValueRange valueRangeVal;
            /// <summary>
            /// Filled by asBool from field 14's simple value, or set to false when the field is
            /// skipped.
            /// </summary>
            private bool labelsVisibleVal;
            private RSHAlign hAlignVal;
            private genrap.fileformatold.types.@base.Length indentLengthVal;

            /// <summary>
            /// Exposes the builder through the untyped constructor interface used by generic
            /// readers.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                // Each call wraps a new FieldConstr around this same Constr. Progress such as next
                // and the pending constructors lives here, so all such wrappers share it.
                return new schema.runtime.accessors.constructors.UntypedConstr(new FieldConstr(this));
            }

            /// <summary>
            /// Valid only after done(). The collected values still go through create, so required
            /// nulls are rejected at this point as well.
            /// </summary>
            public virtual RSChart dispose()
            {
                schema.runtime.err.SchemaException.ensure(isDone);
                return genrap.fileformatold.types.document.RSChart.create(titleVal, widthVal, heightVal, typeVal, baseRefVal, seriesVal, xLabelsVal, extendedTitleVal, backgroundVal, legendVal, axesVal, widthLengthVal, heightLengthVal, valueRangeVal, labelsVisibleVal, hAlignVal, indentLengthVal);
            }

            /// <summary>
            /// Carries no state of its own besides owner. Every step reads and writes the owning
            /// Constr.
            /// </summary>
            public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
            {
                /// <summary>
                /// The builder whose next counter, pending constructors and collected values this
                /// object drives.
                /// </summary>
                private RSChart.Constr owner;

                /// <summary>
                /// Finishes the field started by the previous nextFieldConstr call. It reads next -
                /// 1 because next has already been advanced past that field. When next is 0,
                /// nothing has been started yet, so case -1 does nothing.
                /// </summary>
                private void disposePrevious()
                {
                    // Fields 0 to 6 require their nested constructor to exist. Fields 7 to 16 may
                    // have been skipped through skipNextDefField, where no constructor was made
                    // and the value was already assigned. That is why those cases test for null
                    // instead of enforcing it.
                    switch (owner.next - 1)
                    {
                        case -1:
                            break;
                        case 0:
                            schema.runtime.err.SchemaException.ensure(owner.titleConstrOrNull != null);
                            // The nested constructor is cleared after its value is taken. This
                            // stops a later call from disposing it a second time.
                            owner.titleVal = owner.titleConstrOrNull.dispose().asString();
                            owner.titleConstrOrNull = null;
                            break;
                        case 1:
                            schema.runtime.err.SchemaException.ensure(owner.widthConstrOrNull != null);
                            // The simple value collected for field 1 is unwrapped with asInt. For
                            // example, a width of 400 read from input becomes widthVal 400.
                            owner.widthVal = owner.widthConstrOrNull.dispose().asInt();
                            owner.widthConstrOrNull = null;
                            break;
                        case 2:
                            schema.runtime.err.SchemaException.ensure(owner.heightConstrOrNull != null);
                            owner.heightVal = owner.heightConstrOrNull.dispose().asInt();
                            owner.heightConstrOrNull = null;
                            break;
                        case 3:
                            schema.runtime.err.SchemaException.ensure(owner.typeConstrOrNull != null);
                            // Nested typed constructors return their finished value directly, so
                            // no unwrapping is needed, unlike the simple fields 0, 1, 2 and 14.
                            owner.typeVal = owner.typeConstrOrNull.dispose();
                            owner.typeConstrOrNull = null;
                            break;
                        case 4:
                            schema.runtime.err.SchemaException.ensure(owner.baseRefConstrOrNull != null);
                            owner.baseRefVal = owner.baseRefConstrOrNull.dispose();
                            owner.baseRefConstrOrNull = null;
                            break;
                        case 5:
                            schema.runtime.err.SchemaException.ensure(owner.seriesConstrOrNull != null);
                            owner.seriesVal = owner.seriesConstrOrNull.dispose();
                            owner.seriesConstrOrNull = null;
                            break;
                        case 6:
                            schema.runtime.err.SchemaException.ensure(owner.xLabelsConstrOrNull != null);
                            owner.xLabelsVal = owner.xLabelsConstrOrNull.dispose();
                            owner.xLabelsConstrOrNull = null;
                            break;
                        case 7:
                            // Trace: skipNextDefField at next 7 sets extendedTitleVal and moves
                            // next to 8. The following call's disposePrevious lands here with a
                            // null constructor and keeps that value.
                            if (owner.extendedTitleConstrOrNull != null)
                            {
                                owner.extendedTitleVal = owner.extendedTitleConstrOrNull.dispose();
                                owner.extendedTitleConstrOrNull = null;
                            }
                            break;
                        case 8:
                            if (owner.backgroundConstrOrNull != null)
                            {
                                owner.backgroundVal = owner.backgroundConstrOrNull.dispose();
                                owner.backgroundConstrOrNull = null;
                            }
                            break;
                        case 9:
                            if (owner.legendConstrOrNull != null)
                            {
                                owner.legendVal = owner.legendConstrOrNull.dispose();
                                owner.legendConstrOrNull = null;
                            }
                            break;
                        case 10:
                            if (owner.axesConstrOrNull != null)
                            {
                                owner.axesVal = owner.axesConstrOrNull.dispose();
                                owner.axesConstrOrNull = null;
                            }
                            break;
                        case 11:
                            if (owner.widthLengthConstrOrNull != null)
                            {
                                owner.widthLengthVal = owner.widthLengthConstrOrNull.dispose();
                                owner.widthLengthConstrOrNull = null;
                            }
                            break;
                        case 12:
                            if (owner.heightLengthConstrOrNull != null)
                            {
                                owner.heightLengthVal = owner.heightLengthConstrOrNull.dispose();
                                owner.heightLengthConstrOrNull = null;
                            }
                            break;
                        case 13:
                            if (owner.valueRangeConstrOrNull != null)
                            {
                                owner.valueRangeVal = owner.valueRangeConstrOrNull.dispose();
                                owner.valueRangeConstrOrNull = null;
                            }
                            break;
                        case 14:
                            if (owner.labelsVisibleConstrOrNull != null)
                            {
                                // A bool read from input replaces labelsVisibleVal, which would
                                // otherwise keep false.
                                owner.labelsVisibleVal = owner.labelsVisibleConstrOrNull.dispose().asBool();
                                owner.labelsVisibleConstrOrNull = null;
                            }
                            break;
                        case 15:
                            if (owner.hAlignConstrOrNull != null)
                            {
                                owner.hAlignVal = owner.hAlignConstrOrNull.dispose();
                                owner.hAlignConstrOrNull = null;
                            }
                            break;
                        case 16:
                            if (owner.indentLengthConstrOrNull != null)
                            {
                                owner.indentLengthVal = owner.indentLengthConstrOrNull.dispose();
                                owner.indentLengthConstrOrNull = null;
                            }
                            break;
                        default:
                            // Reached when next has gone past 17. For example, a nextFieldConstr
                            // at 17 leaves next at 18 after throwing, and a later call arrives
                            // here with 17.
                            throw schema.runtime.err.SchemaException.err();
                    }
                }

                /// <summary>
                /// Fields must be supplied strictly in index order, 0 to 16. The numbering here
                /// must stay the same in disposePrevious, skipNextDefField and
                /// FieldTraverser.tryGetField, or values end up in the wrong fields.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
                {
                    // The previous field's value is saved before the new nested constructor is
                    // created. Without this step, that field's constructor would be left
                    // unfinished.
                    disposePrevious();
                    // The post-increment means next always points at the field that comes after
                    // the one being started now. disposePrevious depends on that.
                    switch (owner.next++)
                    {
                        case 0:
                            // The string is taken from this simple constructor later, by asString
                            // in disposePrevious case 0.
                            owner.titleConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return new schema.runtime.accessors.constructors.UntypedConstr(owner.titleConstrOrNull);
                        case 1:
                            owner.widthConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return new schema.runtime.accessors.constructors.UntypedConstr(owner.widthConstrOrNull);
                        case 2:
                            owner.heightConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return new schema.runtime.accessors.constructors.UntypedConstr(owner.heightConstrOrNull);
                        case 3:
                            // Nested types are handed out through their own asUntyped wrappers, so
                            // the reader fills them with the same generic interface.
                            owner.typeConstrOrNull = RSChartType.constructor();
                            return owner.typeConstrOrNull.asUntyped();
                        case 4:
                            owner.baseRefConstrOrNull = IterRef.constructor();
                            return owner.baseRefConstrOrNull.asUntyped();
                        case 5:
                            owner.seriesConstrOrNull = RSChartSerieArray.constructor();
                            return owner.seriesConstrOrNull.asUntyped();
                        case 6:
                            owner.xLabelsConstrOrNull = RSChartLabels.constructor();
                            return owner.xLabelsConstrOrNull.asUntyped();
                        case 7:
                            owner.extendedTitleConstrOrNull = RSChartTitle.constructor();
                            return owner.extendedTitleConstrOrNull.asUntyped();
                        case 8:
                            owner.backgroundConstrOrNull = RSChartBackground.constructor();
                            return owner.backgroundConstrOrNull.asUntyped();
                        case 9:
                            owner.legendConstrOrNull = RSChartLegend.constructor();
                            return owner.legendConstrOrNull.asUntyped();
                        case 10:
                            owner.axesConstrOrNull = RSChartAxes.constructor();
                            return owner.axesConstrOrNull.asUntyped();
                        case 11:
                            owner.widthLengthConstrOrNull = genrap.fileformatold.types.@base.Length.constructor();
                            return owner.widthLengthConstrOrNull.asUntyped();
                        case 12:
                            owner.heightLengthConstrOrNull = genrap.fileformatold.types.@base.Length.constructor();
                            return owner.heightLengthConstrOrNull.asUntyped();
                        case 13:
                            owner.valueRangeConstrOrNull = RSValueRange.constructor();
                            return owner.valueRangeConstrOrNull.asUntyped();
                        case 14:
                            // The bool uses a simple constructor like fields 0 to 2, and is
                            // unwrapped with asBool.
                            owner.labelsVisibleConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return new schema.runtime.accessors.constructors.UntypedConstr(owner.labelsVisibleConstrOrNull);
                        case 15:
                            owner.hAlignConstrOrNull = RSHAlign.constructor();
                            return owner.hAlignConstrOrNull.asUntyped();
                        case 16:
                            owner.indentLengthConstrOrNull = genrap.fileformatold.types.@base.Length.constructor();
                            return owner.indentLengthConstrOrNull.asUntyped();
                        // Asking for a field after the last one (index 16) is a schema error.
                        default:
                            // next has already advanced to 18 by the time this throws.
                            throw schema.runtime.err.SchemaException.err();
                    }
                }

                /// <summary>
                /// This chart has no optional fields, so every call ends in a SchemaException. The
                /// increment still takes place before the throw.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    // The previous field is still finished and stored before the throw.
                    disposePrevious();
                    switch (owner.next++)
                    {
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }

                /// <summary>
                /// Only fields 7 to 16 have defaults. Trying to skip one of the required fields 0
                /// to 6 throws.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    disposePrevious();
                    // Trace: with next at 9, case 9 runs, legendVal takes the default and next
                    // becomes 10.
                    switch (owner.next++)
                    {
                        case 7:
                            // No nested constructor is created, so extendedTitleConstrOrNull stays
                            // null. disposePrevious case 7 relies on that to keep this value.
                            owner.extendedTitleVal = genrap.fileformatold.types.document.RSChart.DEFAULT_EXTENDEDTITLE_VALUE;
                            break;
                        case 8:
                            owner.backgroundVal = genrap.fileformatold.types.document.RSChart.DEFAULT_BACKGROUND_VALUE;
                            break;
                        case 9:
                            owner.legendVal = genrap.fileformatold.types.document.RSChart.DEFAULT_LEGEND_VALUE;
                            break;
                        case 10:
                            owner.axesVal = genrap.fileformatold.types.document.RSChart.DEFAULT_AXES_VALUE;
                            break;
                        case 11:
                            owner.widthLengthVal = genrap.fileformatold.types.document.RSChart.DEFAULT_WIDTHLENGTH_VALUE;
                            break;
                        case 12:
                            owner.heightLengthVal = genrap.fileformatold.types.document.RSChart.DEFAULT_HEIGHTLENGTH_VALUE;
                            break;
                        case 13:
                            owner.valueRangeVal = genrap.fileformatold.types.document.RSChart.DEFAULT_VALUERANGE_VALUE;
                            break;
                        case 14:
                            // This matches DEFAULT_LABELSVISIBLE_VALUE, which is false.
                            owner.labelsVisibleVal = false;
                            break;
                        case 15:
                            owner.hAlignVal = genrap.fileformatold.types.document.RSChart.DEFAULT_HALIGN_VALUE;
                            break;
                        case 16:
                            owner.indentLengthVal = genrap.fileformatold.types.document.RSChart.DEFAULT_INDENTLENGTH_VALUE;
                            break;
                        default:
                            // Covers indices 0 to 6 and anything from 17 up. Because next has
                            // already been incremented, the counter has still moved on.
                            throw schema.runtime.err.SchemaException.err();
                    }
                }

                /// <summary>
                /// Must be called exactly once, after all 17 fields have been started or skipped.
                /// It then finishes the last field (index 16) through disposePrevious.
                /// </summary>
                public virtual void done()
                {
                    schema.runtime.err.SchemaException.ensure(!owner.isDone);
                    // 17 is the field count. A single missing field makes construction fail here
                    // rather than in create.
                    schema.runtime.err.SchemaException.ensure(owner.next == 17);
                    // With next at 17, disposePrevious finishes index 16. If that field was
                    // skipped, its value is already set and nothing else happens.
                    disposePrevious();
                    // Set only after disposePrevious succeeds. If finishing field 16 throws,
                    // isDone stays false and dispose still refuses.
                    owner.isDone = true;
                }

                /// <summary>
                /// Holds only the reference. All progress is kept in owner.
                /// </summary>
                public FieldConstr(RSChart.Constr owner)
                {
                    this.owner = owner;
                }
            }
        }

        /// <summary>
        /// Gives field-by-field access for writing. Indices must match Constr.FieldConstr.
        /// </summary>
        public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
        {
            /// <summary>
            /// The chart being written, fixed at construction. Its fields are readonly, so the
            /// values served here cannot change while a writer walks them.
            /// </summary>
            private genrap.fileformatold.types.document.RSChart chart;

            /// <summary>
            /// Random access by index with no position state. Each call builds a new traverser for
            /// the requested field.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        // The title, width, height and labelsVisible fields are wrapped as simple
                        // values. Every other field hands over its own traverser.
                        return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(chart.getTitle()));
                    case 1:
                        // Example: a width of 400 is handed to the writer as
                        // SimpleVal.createInt(400).
                        return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createInt(chart.getWidth()));
                    case 2:
                        return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createInt(chart.getHeight()));
                    case 3:
                        // A nested value supplies its own traverser, which the writer walks in
                        // turn.
                        return chart.getType().traverser();
                    case 4:
                        return chart.getBaseRef().traverser();
                    case 5:
                        return chart.getSeries().traverser();
                    case 6:
                        return chart.getXLabels().traverser();
                    case 7:
                        return chart.getExtendedTitle().traverser();
                    case 8:
                        return chart.getBackground().traverser();
                    case 9:
                        return chart.getLegend().traverser();
                    case 10:
                        return chart.getAxes().traverser();
                    case 11:
                        return chart.getWidthLength().traverser();
                    case 12:
                        return chart.getHeightLength().traverser();
                    case 13:
                        return chart.getValueRange().traverser();
                    case 14:
                        return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(chart.getLabelsVisible()));
                    case 15:
                        return chart.getHAlign().traverser();
                    case 16:
                        return chart.getIndentLength().traverser();
                    // An index outside 0 to 16 is a schema error.
                    default:
                        throw schema.runtime.err.SchemaException.err();
                }
            }

            /// <summary>
            /// Tells the writer whether a field equals its default, so that field can be left out.
            /// Fields 0 to 6 have no default and always report false.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 7:
                        // If a default is null, the field counts as default only when it is null
                        // too. Otherwise the default's eq method decides.
                        return (object.ReferenceEquals(genrap.fileformatold.types.document.RSChart.DEFAULT_EXTENDEDTITLE_VALUE, null) ? chart.getExtendedTitle() == null : genrap.fileformatold.types.document.RSChart.DEFAULT_EXTENDEDTITLE_VALUE.eq(chart.getExtendedTitle()));
                    case 8:
                        // Same rule as case 7. A null default matches only a null field, and
                        // otherwise the default's eq decides.
                        return (object.ReferenceEquals(genrap.fileformatold.types.document.RSChart.DEFAULT_BACKGROUND_VALUE, null) ? chart.getBackground() == null : genrap.fileformatold.types.document.RSChart.DEFAULT_BACKGROUND_VALUE.eq(chart.getBackground()));
                    case 9:
                        return (object.ReferenceEquals(genrap.fileformatold.types.document.RSChart.DEFAULT_LEGEND_VALUE, null) ? chart.getLegend() == null : genrap.fileformatold.types.document.RSChart.DEFAULT_LEGEND_VALUE.eq(chart.getLegend()));
                    case 10:
                        return (object.ReferenceEquals(genrap.fileformatold.types.document.RSChart.DEFAULT_AXES_VALUE, null) ? chart.getAxes() == null : genrap.fileformatold.types.document.RSChart.DEFAULT_AXES_VALUE.eq(chart.getAxes()));
                    case 11:
                        return (object.ReferenceEquals(genrap.fileformatold.types.document.RSChart.DEFAULT_WIDTHLENGTH_VALUE, null) ? chart.getWidthLength() == null : genrap.fileformatold.types.document.RSChart.DEFAULT_WIDTHLENGTH_VALUE.eq(chart.getWidthLength()));
                    case 12:
                        return (object.ReferenceEquals(genrap.fileformatold.types.document.RSChart.DEFAULT_HEIGHTLENGTH_VALUE, null) ? chart.getHeightLength() == null : genrap.fileformatold.types.document.RSChart.DEFAULT_HEIGHTLENGTH_VALUE.eq(chart.getHeightLength()));
                    case 13:
                        return (object.ReferenceEquals(genrap.fileformatold.types.document.RSChart.DEFAULT_VALUERANGE_VALUE, null) ? chart.getValueRange() == null : genrap.fileformatold.types.document.RSChart.DEFAULT_VALUERANGE_VALUE.eq(chart.getValueRange()));
                    case 14:
                        // The default is false, so the field counts as default whenever labels are
                        // hidden.
                        return !chart.getLabelsVisible();
                    case 15:
                        return (object.ReferenceEquals(genrap.fileformatold.types.document.RSChart.DEFAULT_HALIGN_VALUE, null) ? chart.getHAlign() == null : genrap.fileformatold.types.document.RSChart.DEFAULT_HALIGN_VALUE.eq(chart.getHAlign()));
                    case 16:
                        return (object.ReferenceEquals(genrap.fileformatold.types.document.RSChart.DEFAULT_INDENTLENGTH_VALUE, null) ? chart.getIndentLength() == null : genrap.fileformatold.types.document.RSChart.DEFAULT_INDENTLENGTH_VALUE.eq(chart.getIndentLength()));
                    default:
                        // Indices past 16 also land here and return false instead of throwing,
                        // unlike tryGetField.
                        return false;
                }
            }

            public FieldTraverser(genrap.fileformatold.types.document.RSChart chart)
            {
                // The chart is held by reference, not copied.
                this.chart = chart;
            }
        }
    }
}
