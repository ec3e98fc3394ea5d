/*
 * Defines an immutable chart value of eighteen fields, along with code to build one field by field
 * and to read one back field by field. Values are made through create, which rejects null
 * references, and changed through set methods that return a new instance with one field replaced.
 * Constr holds the state of a build. StructConstrImpl advances a shared index from 0 to 17, hands
 * out a nested builder for each field, and stores each finished value when the next field starts;
 * dispose then calls create. StructTraverserImpl reads the same indices back out, and isDefault
 * compares fields 7 to 17 with the static defaults.
 */
namespace genrap.fileformat.types.document
{
	using System;
	using genrap.fileformat.types.@base;
	using schema.runtime;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.accessors.types;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.types;
	using schema.runtime.accessors;
	using StructTraverser = schema.runtime.accessors.traversers.StructTraverser;
	using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
	
	/// <summary>
	/// Every field except the cached hash is readonly. Instances come only from the private
	/// constructor, which is reached through create, the set methods and Constr.dispose (via
	/// create), so a chart never changes after it is made.
	/// </summary>
	public class RSChart : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Each call returns a new, empty builder with its own state, so builds through different
		/// builders do not interfere with one another.
		/// </summary>
		public static Constr constructor()
		{
			return new Constr();
		}

		/// <summary>
		/// Stores the arguments without any checks. It is private, and every caller (create and the
		/// set methods) runs the null checks first.
		/// </summary>
		private RSChart(System.String title, int width, int height, RSChartType type, IterRef baseRef, RSChartSerieArray series, RSChartLabels xLabels, ExprFormat yLabels, RSChartTitle extendedTitle, RSChartBackground background, RSChartLegend legend, RSChartAxes axes, Length widthLength, Length heightLength, RSValueRange valueRange, bool labelsVisible, RSHAlign hAlign, Length indentLength)
		{
			this.title = title;
			this.width = width;
			this.height = height;
			this.type = type;
			this.baseRef = baseRef;
			this.series = series;
			this.xLabels = xLabels;
			this.yLabels = yLabels;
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
		/// Validates, then constructs. Every reference argument must be non-null. The int and bool
		/// arguments get no range check, so a width or height of zero or below is accepted here.
		/// </summary>
		public static RSChart create(System.String title, int width, int height, RSChartType type, IterRef baseRef, RSChartSerieArray series, RSChartLabels xLabels, ExprFormat yLabels, RSChartTitle extendedTitle, RSChartBackground background, RSChartLegend legend, RSChartAxes axes, Length widthLength, Length heightLength, RSValueRange valueRange, bool labelsVisible, RSHAlign hAlign, Length indentLength)
		{
			SchemaException.ensure(title != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(type != null);
			SchemaException.ensure(baseRef != null);
			SchemaException.ensure(series != null);
			SchemaException.ensure(xLabels != null);
			SchemaException.ensure(yLabels != null);
			SchemaException.ensure(extendedTitle != null);
			SchemaException.ensure(background != null);
			SchemaException.ensure(legend != null);
			SchemaException.ensure(axes != null);
			SchemaException.ensure(widthLength != null);
			SchemaException.ensure(heightLength != null);
			SchemaException.ensure(valueRange != null);
			SchemaException.ensure(true);
			SchemaException.ensure(hAlign != null);
			SchemaException.ensure(indentLength != null);
			// The arguments are passed in the same order as field indices 0 to 17 used by Constr
			// and StructTraverserImpl.
			return new RSChart(title, width, height, type, baseRef, series, xLabels, yLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
		}

		public virtual System.String getTitle()
		{
			return title;
		}
	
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
	
		public virtual ExprFormat getYLabels()
		{
			return yLabels;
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
	
		public virtual Length getWidthLength()
		{
			return widthLength;
		}
	
		public virtual Length getHeightLength()
		{
			return heightLength;
		}
	
		public virtual RSValueRange getValueRange()
		{
			return valueRange;
		}
	
		public virtual bool getLabelsVisible()
		{
			return labelsVisible;
		}
	
		public virtual RSHAlign getHAlign()
		{
			return hAlign;
		}
	
		public virtual Length getIndentLength()
		{
			return indentLength;
		}
	
		/// <summary>
		/// Each set method copies the other seventeen fields into a new instance and leaves this
		/// one untouched; the new instance starts with an uncomputed hash. Reference arguments get
		/// the same non-null check as in create. Example: chart.setTitle("Sales") gives a chart
		/// equal to chart in every field except the title.
		/// </summary>
		public virtual RSChart setTitle(System.String title)
		{
			SchemaException.ensure(title != null);
			return new RSChart(title, width, height, type, baseRef, series, xLabels, yLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
		}
		
		/// <summary>
		/// There is no range check here, so setWidth(0) or setWidth(-5) returns a new chart with
		/// that width.
		/// </summary>
		public virtual RSChart setWidth(int width)
		{
			SchemaException.ensure(true);
			return new RSChart(title, width, height, type, baseRef, series, xLabels, yLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
		}
		
		public virtual RSChart setHeight(int height)
		{
			SchemaException.ensure(true);
			return new RSChart(title, width, height, type, baseRef, series, xLabels, yLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
		}
		
		public virtual RSChart setType(RSChartType type)
		{
			SchemaException.ensure(type != null);
			return new RSChart(title, width, height, type, baseRef, series, xLabels, yLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
		}
		
		public virtual RSChart setBaseRef(IterRef baseRef)
		{
			SchemaException.ensure(baseRef != null);
			return new RSChart(title, width, height, type, baseRef, series, xLabels, yLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
		}
		
		public virtual RSChart setSeries(RSChartSerieArray series)
		{
			SchemaException.ensure(series != null);
			return new RSChart(title, width, height, type, baseRef, series, xLabels, yLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
		}
		
		public virtual RSChart setXLabels(RSChartLabels xLabels)
		{
			SchemaException.ensure(xLabels != null);
			return new RSChart(title, width, height, type, baseRef, series, xLabels, yLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
		}
		
		public virtual RSChart setYLabels(ExprFormat yLabels)
		{
			SchemaException.ensure(yLabels != null);
			return new RSChart(title, width, height, type, baseRef, series, xLabels, yLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
		}
		
		public virtual RSChart setExtendedTitle(RSChartTitle extendedTitle)
		{
			SchemaException.ensure(extendedTitle != null);
			return new RSChart(title, width, height, type, baseRef, series, xLabels, yLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
		}
		
		public virtual RSChart setBackground(RSChartBackground background)
		{
			SchemaException.ensure(background != null);
			return new RSChart(title, width, height, type, baseRef, series, xLabels, yLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
		}
		
		public virtual RSChart setLegend(RSChartLegend legend)
		{
			SchemaException.ensure(legend != null);
			return new RSChart(title, width, height, type, baseRef, series, xLabels, yLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
		}
		
		public virtual RSChart setAxes(RSChartAxes axes)
		{
			SchemaException.ensure(axes != null);
			return new RSChart(title, width, height, type, baseRef, series, xLabels, yLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
		}
		
		public virtual RSChart setWidthLength(Length widthLength)
		{
			SchemaException.ensure(widthLength != null);
			return new RSChart(title, width, height, type, baseRef, series, xLabels, yLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
		}
		
		public virtual RSChart setHeightLength(Length heightLength)
		{
			SchemaException.ensure(heightLength != null);
			return new RSChart(title, width, height, type, baseRef, series, xLabels, yLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
		}
		
		public virtual RSChart setValueRange(RSValueRange valueRange)
		{
			SchemaException.ensure(valueRange != null);
			return new RSChart(title, width, height, type, baseRef, series, xLabels, yLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
		}
		
		/// <summary>
		/// A value of false matches DEFAULT_LABELSVISIBLE_VALUE, so after this call isDefault(15)
		/// reports true.
		/// </summary>
		public virtual RSChart setLabelsVisible(bool labelsVisible)
		{
			SchemaException.ensure(true);
			return new RSChart(title, width, height, type, baseRef, series, xLabels, yLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
		}
		
		public virtual RSChart setHAlign(RSHAlign hAlign)
		{
			SchemaException.ensure(hAlign != null);
			return new RSChart(title, width, height, type, baseRef, series, xLabels, yLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
		}
		
		public virtual RSChart setIndentLength(Length indentLength)
		{
			SchemaException.ensure(indentLength != null);
			return new RSChart(title, width, height, type, baseRef, series, xLabels, yLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength);
		}

		/// <summary>
		/// Any object that is not an RSChart, null included, gives false without calling eq.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			return obj is RSChart && eq((RSChart) obj);
		}

		/// <summary>
		/// Compares field by field in index order. Because of &amp;&amp;, it stops at the first
		/// field that differs. The reference check returns true early, without comparing any
		/// fields.
		/// </summary>
		public virtual bool eq(RSChart obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			// A new field needs its own term here and also in GetHashCode, ToString, Constr and
			// the traverser. Otherwise two charts could compare equal yet hash, print or rebuild
			// differently.
			return eqTitle(this, obj) && eqWidth(this, obj) && eqHeight(this, obj) && eqType(this, obj) && eqBaseRef(this, obj) && eqSeries(this, obj) && eqXLabels(this, obj) && eqYLabels(this, obj) && eqExtendedTitle(this, obj) && eqBackground(this, obj) && eqLegend(this, obj) && eqAxes(this, obj) && eqWidthLength(this, obj) && eqHeightLength(this, obj) && eqValueRange(this, obj) && eqLabelsVisible(this, obj) && eqHAlign(this, obj) && eqIndentLength(this, obj);
		}

		/// <summary>
		/// The static string.Equals compares ordinally and treats two nulls as equal. Example:
		/// titles "a" and "A" are unequal.
		/// </summary>
		private static bool eqTitle(RSChart o1, RSChart o2)
		{
			return System.String.Equals(o1.getTitle(), o2.getTitle());
		}

		private static bool eqWidth(RSChart o1, RSChart o2)
		{
			return o1.getWidth() == o2.getWidth();
		}

		private static bool eqHeight(RSChart o1, RSChart o2)
		{
			return o1.getHeight() == o2.getHeight();
		}

		/// <summary>
		/// Every reference helper follows the same null-safe pattern: two nulls are equal, exactly
		/// one null is unequal, and otherwise the field type's own eq decides.
		/// </summary>
		private static bool eqType(RSChart o1, RSChart o2)
		{
			RSChartType first = o1.getType();
			RSChartType second = o2.getType();
			// first.eq(second) is reached only when both values are non-null. Example: first null
			// and second non-null gives false without any call to eq.
			return first == null ? second == null : second != null && first.eq(second);
		}

		private static bool eqBaseRef(RSChart o1, RSChart o2)
		{
			IterRef first = o1.getBaseRef();
			IterRef second = o2.getBaseRef();
			return first == null ? second == null : second != null && first.eq(second);
		}

		private static bool eqSeries(RSChart o1, RSChart o2)
		{
			RSChartSerieArray first = o1.getSeries();
			RSChartSerieArray second = o2.getSeries();
			return first == null ? second == null : second != null && first.eq(second);
		}

		private static bool eqXLabels(RSChart o1, RSChart o2)
		{
			RSChartLabels first = o1.getXLabels();
			RSChartLabels second = o2.getXLabels();
			return first == null ? second == null : second != null && first.eq(second);
		}

		private static bool eqYLabels(RSChart o1, RSChart o2)
		{
			ExprFormat first = o1.getYLabels();
			ExprFormat second = o2.getYLabels();
			return first == null ? second == null : second != null && first.eq(second);
		}

		private static bool eqExtendedTitle(RSChart o1, RSChart o2)
		{
			RSChartTitle first = o1.getExtendedTitle();
			RSChartTitle second = o2.getExtendedTitle();
			return first == null ? second == null : second != null && first.eq(second);
		}

		private static bool eqBackground(RSChart o1, RSChart o2)
		{
			RSChartBackground first = o1.getBackground();
			RSChartBackground second = o2.getBackground();
			return first == null ? second == null : second != null && first.eq(second);
		}

		private static bool eqLegend(RSChart o1, RSChart o2)
		{
			RSChartLegend first = o1.getLegend();
			RSChartLegend second = o2.getLegend();
			return first == null ? second == null : second != null && first.eq(second);
		}

		private static bool eqAxes(RSChart o1, RSChart o2)
		{
			RSChartAxes first = o1.getAxes();
			RSChartAxes second = o2.getAxes();
			return first == null ? second == null : second != null && first.eq(second);
		}

		private static bool eqWidthLength(RSChart o1, RSChart o2)
		{
			Length first = o1.getWidthLength();
			Length second = o2.getWidthLength();
			return first == null ? second == null : second != null && first.eq(second);
		}

		private static bool eqHeightLength(RSChart o1, RSChart o2)
		{
			Length first = o1.getHeightLength();
			Length second = o2.getHeightLength();
			return first == null ? second == null : second != null && first.eq(second);
		}

		private static bool eqValueRange(RSChart o1, RSChart o2)
		{
			RSValueRange first = o1.getValueRange();
			RSValueRange second = o2.getValueRange();
			return first == null ? second == null : second != null && first.eq(second);
		}

		/// <summary>
		/// Plain bool comparison; there is no null case for a value type.
		/// </summary>
		private static bool eqLabelsVisible(RSChart o1, RSChart o2)
		{
			return o1.getLabelsVisible() == o2.getLabelsVisible();
		}

		private static bool eqHAlign(RSChart o1, RSChart o2)
		{
			RSHAlign first = o1.getHAlign();
			RSHAlign second = o2.getHAlign();
			return first == null ? second == null : second != null && first.eq(second);
		}

		private static bool eqIndentLength(RSChart o1, RSChart o2)
		{
			Length first = o1.getIndentLength();
			Length second = o2.getIndentLength();
			return first == null ? second == null : second != null && first.eq(second);
		}

		/// <summary>
		/// Builds a brace-wrapped, comma-separated list of name=value pairs in field index order.
		/// Example: a chart titled T with width 400 starts {title=T, width=400, and so on. The
		/// reference fields are cast to object so that the object overload of append is chosen.
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("{");
			buffer.append("title=").append(getTitle()).append(", ");
			buffer.append("width=").append(getWidth()).append(", ");
			buffer.append("height=").append(getHeight()).append(", ");
			buffer.append("type=").append((System.Object) getType()).append(", ");
			buffer.append("baseRef=").append((System.Object) getBaseRef()).append(", ");
			buffer.append("series=").append((System.Object) getSeries()).append(", ");
			buffer.append("xLabels=").append((System.Object) getXLabels()).append(", ");
			buffer.append("yLabels=").append((System.Object) getYLabels()).append(", ");
			buffer.append("extendedTitle=").append((System.Object) getExtendedTitle()).append(", ");
			buffer.append("background=").append((System.Object) getBackground()).append(", ");
			buffer.append("legend=").append((System.Object) getLegend()).append(", ");
			buffer.append("axes=").append((System.Object) getAxes()).append(", ");
			buffer.append("widthLength=").append((System.Object) getWidthLength()).append(", ");
			buffer.append("heightLength=").append((System.Object) getHeightLength()).append(", ");
			buffer.append("valueRange=").append((System.Object) getValueRange()).append(", ");
			buffer.append("labelsVisible=").append(getLabelsVisible()).append(", ");
			buffer.append("hAlign=").append((System.Object) getHAlign()).append(", ");
			// The last pair has no trailing separator, so the closing brace follows it directly.
			buffer.append("indentLength=").append((System.Object) getIndentLength());
			buffer.append("}");
			return buffer.ToString();
		}

		/// <summary>
		/// Computes the hash once and caches it in hash. Each field's hash is offset by its own
		/// constant before it is XORed in, which helps keep equal hashes from two different fields
		/// from cancelling out. The result depends only on readonly fields, so a cached value stays
		/// valid for the life of the instance.
		/// </summary>
		public override int GetHashCode()
		{
			// Zero is the sentinel for "not computed yet".
			if (hash == 0)
			{
				int result = TYPE_HASH;
				result ^= title.GetHashCode() + -1594921208;
				result ^= width + -1592165770;
				result ^= height + 1749473911;
				result ^= type.GetHashCode() + -605623158;
				result ^= baseRef.GetHashCode() + 1558666418;
				result ^= series.GetHashCode() + 2064664519;
				result ^= xLabels.GetHashCode() + -1008995513;
				result ^= yLabels.GetHashCode() + -121491832;
				result ^= extendedTitle.GetHashCode() + -1265255089;
				result ^= background.GetHashCode() + 868316798;
				result ^= legend.GetHashCode() + 1863929181;
				result ^= axes.GetHashCode() + -606190475;
				result ^= widthLength.GetHashCode() + 1277718780;
				result ^= heightLength.GetHashCode() + -927724483;
				result ^= valueRange.GetHashCode() + -63694948;
				// The bool contributes one of two fixed constants rather than 0 or 1.
				result ^= labelsVisible ? -276260829 : 276260828;
				result ^= hAlign.GetHashCode() + 1716318413;
				result ^= indentLength.GetHashCode() + -1916865534;
				// A computed result of 0 would look like the sentinel and be recomputed on every
				// call, so it is replaced by TYPE_HASH. Equal charts still agree, because both go
				// through the same replacement.
				hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}

		/// <summary>
		/// Each call wraps a new StructTraverserImpl around this chart, and it reads fields on
		/// demand through the getters.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser((StructTraverser) new StructTraverserImpl(this));
		}
	
		/// <summary>
		/// Mutable builder that is filled strictly in field order. For each index, the nested
		/// builder for that field lives in the matching ...ConstrOrNull field until the caller
		/// moves on. At that point it is disposed into the matching ...Val field and dropped.
		/// Defaults for fields 7 to 17 go straight into ...Val without a nested builder.
		/// </summary>
		public class Constr
		{
			/// <summary>
			/// Index of the next field to start, from 0 to 18; the field started most recently is
			/// next - 1.
			/// </summary>
			private int next;
			/// <summary>
			/// Set by done. dispose refuses to build before this flag is set, and done refuses to
			/// run a second time.
			/// </summary>
			private bool isDone;
			
			/// <summary>
			/// Nested builders for the field being read. At most one is non-null at a time, because
			/// disposePrevious clears each one before the next is created.
			/// </summary>
			private SimpleConstr titleConstrOrNull;
			private SimpleConstr widthConstrOrNull;
			private SimpleConstr heightConstrOrNull;
			private RSChartType.Constr typeConstrOrNull;
			private IterRef.Constr baseRefConstrOrNull;
			private RSChartSerieArray.Constr seriesConstrOrNull;
			private RSChartLabels.Constr xLabelsConstrOrNull;
			private ExprFormat.Constr yLabelsConstrOrNull;
			private RSChartTitle.Constr extendedTitleConstrOrNull;
			private RSChartBackground.Constr backgroundConstrOrNull;
			private RSChartLegend.Constr legendConstrOrNull;
			private RSChartAxes.Constr axesConstrOrNull;
			private Length.Constr widthLengthConstrOrNull;
			private Length.Constr heightLengthConstrOrNull;
			private RSValueRange.Constr valueRangeConstrOrNull;
			private SimpleConstr labelsVisibleConstrOrNull;
			private RSHAlign.Constr hAlignConstrOrNull;
			private Length.Constr indentLengthConstrOrNull;
			
			/// <summary>
			/// Finished field values, filled in as each field is closed or defaulted, and read by
			/// dispose.
			/// </summary>
			private System.String titleVal;
			private int widthVal;
			private int heightVal;
			private RSChartType typeVal;
			private IterRef baseRefVal;
			private RSChartSerieArray seriesVal;
			private RSChartLabels xLabelsVal;
			private ExprFormat yLabelsVal;
			private RSChartTitle extendedTitleVal;
			private RSChartBackground backgroundVal;
			private RSChartLegend legendVal;
			private RSChartAxes axesVal;
			private Length widthLengthVal;
			private Length heightLengthVal;
			private RSValueRange valueRangeVal;
			private bool labelsVisibleVal;
			private RSHAlign hAlignVal;
			private Length indentLengthVal;
			
			/// <summary>
			/// Only the nested builders are reset here. The ...Val fields keep the language
			/// defaults (null, 0 or false) until they are filled.
			/// </summary>
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.titleConstrOrNull = null;
				this.widthConstrOrNull = null;
				this.heightConstrOrNull = null;
				this.typeConstrOrNull = null;
				this.baseRefConstrOrNull = null;
				this.seriesConstrOrNull = null;
				this.xLabelsConstrOrNull = null;
				this.yLabelsConstrOrNull = null;
				this.extendedTitleConstrOrNull = null;
				this.backgroundConstrOrNull = null;
				this.legendConstrOrNull = null;
				this.axesConstrOrNull = null;
				this.widthLengthConstrOrNull = null;
				this.heightLengthConstrOrNull = null;
				this.valueRangeConstrOrNull = null;
				this.labelsVisibleConstrOrNull = null;
				this.hAlignConstrOrNull = null;
				this.indentLengthConstrOrNull = null;
			}
			
			/// <summary>
			/// Each call wraps a new StructConstrImpl, but every wrapper reads and writes this
			/// builder's fields, so progress made through one wrapper is seen by all of them.
			/// </summary>
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr((StructConstr) new StructConstrImpl(this));
			}
			
			/// <summary>
			/// Builds the chart only after done has closed the last field; the check on isDone
			/// guards this. create then checks again that every reference value is non-null.
			/// </summary>
			public virtual RSChart dispose()
			{
				SchemaException.ensure(this.isDone);
				return RSChart.create(titleVal, widthVal, heightVal, typeVal, baseRefVal, seriesVal, xLabelsVal, yLabelsVal, extendedTitleVal, backgroundVal, legendVal, axesVal, widthLengthVal, heightLengthVal, valueRangeVal, labelsVisibleVal, hAlignVal, indentLengthVal);
			}

			/// <summary>
			/// Drives the builder through StructConstr in a fixed sequence. Each of the 18 fields
			/// is either started with nextFieldConstr or, for fields 7 to 17, given its default
			/// with skipNextDefField. done then ends the sequence.
			/// </summary>
			public class StructConstrImpl : StructConstr
			{
				private readonly Constr enclInstance;

				/// <summary>
				/// Closes the field whose index is next - 1. Fields 0 to 6 can only be started
				/// through nextFieldConstr, so they must have a nested builder. Fields 7 to 17 may
				/// have been defaulted instead, and then their builder is null.
				/// </summary>
				private void  disposePrevious()
				{
					switch (this.enclInstance.next - 1)
					{
						
						// next is 0, so no field has been started yet and there is nothing to
						// close.
						case -1:
							break;
						
						case 0: 
							SchemaException.ensure(this.enclInstance.titleConstrOrNull != null);
							// The simple builder gives an untyped value, which is read as the
							// field's primitive type: a string here, an int for width and height,
							// and a bool for field 15.
							this.enclInstance.titleVal = this.enclInstance.titleConstrOrNull.dispose().asString();
							// Clearing the builder releases it and marks the field as closed.
							this.enclInstance.titleConstrOrNull = null;
							break;
						
						case 1: 
							SchemaException.ensure(this.enclInstance.widthConstrOrNull != null);
							this.enclInstance.widthVal = this.enclInstance.widthConstrOrNull.dispose().asInt();
							this.enclInstance.widthConstrOrNull = null;
							break;
						
						case 2: 
							SchemaException.ensure(this.enclInstance.heightConstrOrNull != null);
							this.enclInstance.heightVal = this.enclInstance.heightConstrOrNull.dispose().asInt();
							this.enclInstance.heightConstrOrNull = null;
							break;
						
						case 3: 
							SchemaException.ensure(this.enclInstance.typeConstrOrNull != null);
							this.enclInstance.typeVal = this.enclInstance.typeConstrOrNull.dispose();
							this.enclInstance.typeConstrOrNull = null;
							break;
						
						case 4: 
							SchemaException.ensure(this.enclInstance.baseRefConstrOrNull != null);
							this.enclInstance.baseRefVal = this.enclInstance.baseRefConstrOrNull.dispose();
							this.enclInstance.baseRefConstrOrNull = null;
							break;
						
						case 5: 
							SchemaException.ensure(this.enclInstance.seriesConstrOrNull != null);
							this.enclInstance.seriesVal = this.enclInstance.seriesConstrOrNull.dispose();
							this.enclInstance.seriesConstrOrNull = null;
							break;
						
						case 6: 
							SchemaException.ensure(this.enclInstance.xLabelsConstrOrNull != null);
							this.enclInstance.xLabelsVal = this.enclInstance.xLabelsConstrOrNull.dispose();
							this.enclInstance.xLabelsConstrOrNull = null;
							break;
						
						case 7: 
							// A null builder here means skipNextDefField already stored the
							// default, which is left as it is. Example: if field 7 was skipped,
							// yLabelsVal stays DEFAULT_YLABELS_VALUE.
							if (this.enclInstance.yLabelsConstrOrNull != null)
							{
								this.enclInstance.yLabelsVal = this.enclInstance.yLabelsConstrOrNull.dispose();
								this.enclInstance.yLabelsConstrOrNull = null;
							}
							break;
						
						case 8: 
							if (this.enclInstance.extendedTitleConstrOrNull != null)
							{
								this.enclInstance.extendedTitleVal = this.enclInstance.extendedTitleConstrOrNull.dispose();
								this.enclInstance.extendedTitleConstrOrNull = null;
							}
							break;
						
						case 9: 
							if (this.enclInstance.backgroundConstrOrNull != null)
							{
								this.enclInstance.backgroundVal = this.enclInstance.backgroundConstrOrNull.dispose();
								this.enclInstance.backgroundConstrOrNull = null;
							}
							break;
						
						case 10: 
							if (this.enclInstance.legendConstrOrNull != null)
							{
								this.enclInstance.legendVal = this.enclInstance.legendConstrOrNull.dispose();
								this.enclInstance.legendConstrOrNull = null;
							}
							break;
						
						case 11: 
							if (this.enclInstance.axesConstrOrNull != null)
							{
								this.enclInstance.axesVal = this.enclInstance.axesConstrOrNull.dispose();
								this.enclInstance.axesConstrOrNull = null;
							}
							break;
						
						case 12: 
							if (this.enclInstance.widthLengthConstrOrNull != null)
							{
								this.enclInstance.widthLengthVal = this.enclInstance.widthLengthConstrOrNull.dispose();
								this.enclInstance.widthLengthConstrOrNull = null;
							}
							break;
						
						case 13: 
							if (this.enclInstance.heightLengthConstrOrNull != null)
							{
								this.enclInstance.heightLengthVal = this.enclInstance.heightLengthConstrOrNull.dispose();
								this.enclInstance.heightLengthConstrOrNull = null;
							}
							break;
						
						case 14: 
							if (this.enclInstance.valueRangeConstrOrNull != null)
							{
								this.enclInstance.valueRangeVal = this.enclInstance.valueRangeConstrOrNull.dispose();
								this.enclInstance.valueRangeConstrOrNull = null;
							}
							break;
						
						case 15: 
							if (this.enclInstance.labelsVisibleConstrOrNull != null)
							{
								// Field 15 is the only optional-by-default primitive, so it is
								// read with asBool inside the null guard.
								this.enclInstance.labelsVisibleVal = this.enclInstance.labelsVisibleConstrOrNull.dispose().asBool();
								this.enclInstance.labelsVisibleConstrOrNull = null;
							}
							break;
						
						case 16: 
							if (this.enclInstance.hAlignConstrOrNull != null)
							{
								this.enclInstance.hAlignVal = this.enclInstance.hAlignConstrOrNull.dispose();
								this.enclInstance.hAlignConstrOrNull = null;
							}
							break;
						
						case 17: 
							if (this.enclInstance.indentLengthConstrOrNull != null)
							{
								this.enclInstance.indentLengthVal = this.enclInstance.indentLengthConstrOrNull.dispose();
								this.enclInstance.indentLengthConstrOrNull = null;
							}
							break;
						
						// Reached once next has gone past 18, that is, after a call has tried to
						// start a nineteenth field.
						default: 
							throw SchemaException.err();
						
					}
				}
			
				/// <summary>
				/// Closes the previous field, then starts field next and post-increments next.
				/// Primitive fields get a SimpleConstr wrapped in UntypedConstr; the others get
				/// their own type's builder as an untyped view. Example: with next at 3, field 2 is
				/// closed into heightVal, a new RSChartType builder is stored and returned, and
				/// next becomes 4.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					// next++ yields the old value, so the switch starts field next, and next has
					// already advanced even when the default case throws.
					switch ((this.enclInstance.next++))
					{
						
						case 0: 
							// The new builder is stored before it is returned, so the following
							// disposePrevious call can find it and collect its value.
							return new UntypedConstr((this.enclInstance.titleConstrOrNull = SimpleConstr.create()));
						
						case 1: 
							return new UntypedConstr((this.enclInstance.widthConstrOrNull = SimpleConstr.create()));
						
						case 2: 
							return new UntypedConstr((this.enclInstance.heightConstrOrNull = SimpleConstr.create()));
						
						case 3: 
							// Composite fields are built by their own type's builder, which is
							// exposed untyped so the caller can drive it the same way as this one.
							return (this.enclInstance.typeConstrOrNull = RSChartType.constructor()).asUntyped();
						
						case 4: 
							return (this.enclInstance.baseRefConstrOrNull = IterRef.constructor()).asUntyped();
						
						case 5: 
							return (this.enclInstance.seriesConstrOrNull = RSChartSerieArray.constructor()).asUntyped();
						
						case 6: 
							return (this.enclInstance.xLabelsConstrOrNull = RSChartLabels.constructor()).asUntyped();
						
						case 7: 
							return (this.enclInstance.yLabelsConstrOrNull = ExprFormat.constructor()).asUntyped();
						
						case 8: 
							return (this.enclInstance.extendedTitleConstrOrNull = RSChartTitle.constructor()).asUntyped();
						
						case 9: 
							return (this.enclInstance.backgroundConstrOrNull = RSChartBackground.constructor()).asUntyped();
						
						case 10: 
							return (this.enclInstance.legendConstrOrNull = RSChartLegend.constructor()).asUntyped();
						
						case 11: 
							return (this.enclInstance.axesConstrOrNull = RSChartAxes.constructor()).asUntyped();
						
						case 12: 
							return (this.enclInstance.widthLengthConstrOrNull = Length.constructor()).asUntyped();
						
						case 13: 
							return (this.enclInstance.heightLengthConstrOrNull = Length.constructor()).asUntyped();
						
						case 14: 
							return (this.enclInstance.valueRangeConstrOrNull = RSValueRange.constructor()).asUntyped();
						
						case 15: 
							return new UntypedConstr((this.enclInstance.labelsVisibleConstrOrNull = SimpleConstr.create()));
						
						case 16: 
							return (this.enclInstance.hAlignConstrOrNull = RSHAlign.constructor()).asUntyped();
						
						case 17: 
							return (this.enclInstance.indentLengthConstrOrNull = Length.constructor()).asUntyped();
						
						default: 
							throw SchemaException.err();
						
					}
				}
			
				/// <summary>
				/// This type has no optional fields, so the switch has only a default case and
				/// every call throws. It does so after closing the previous field and advancing
				/// next.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					disposePrevious();
					switch ((this.enclInstance.next++))
					{
						
						default: 
							throw SchemaException.err();
						
					}
				}
			
				/// <summary>
				/// Fills field next with its default instead of reading it. Only fields 7 to 17
				/// have defaults; for fields 0 to 6 the call throws. The skipped field's builder
				/// stays null, and disposePrevious later reads that as already filled. Example:
				/// with next at 12, DEFAULT_WIDTHLENGTH_VALUE is stored and next becomes 13.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					disposePrevious();
					switch ((this.enclInstance.next++))
					{
						
						case 7: 
							// Stores the shared default instance itself.
							this.enclInstance.yLabelsVal = RSChart.DEFAULT_YLABELS_VALUE;
							break;
						
						case 8: 
							this.enclInstance.extendedTitleVal = RSChart.DEFAULT_EXTENDEDTITLE_VALUE;
							break;
						
						case 9: 
							this.enclInstance.backgroundVal = RSChart.DEFAULT_BACKGROUND_VALUE;
							break;
						
						case 10: 
							this.enclInstance.legendVal = RSChart.DEFAULT_LEGEND_VALUE;
							break;
						
						case 11: 
							this.enclInstance.axesVal = RSChart.DEFAULT_AXES_VALUE;
							break;
						
						case 12: 
							this.enclInstance.widthLengthVal = RSChart.DEFAULT_WIDTHLENGTH_VALUE;
							break;
						
						case 13: 
							this.enclInstance.heightLengthVal = RSChart.DEFAULT_HEIGHTLENGTH_VALUE;
							break;
						
						case 14: 
							this.enclInstance.valueRangeVal = RSChart.DEFAULT_VALUERANGE_VALUE;
							break;
						
						case 15: 
							this.enclInstance.labelsVisibleVal = RSChart.DEFAULT_LABELSVISIBLE_VALUE;
							break;
						
						case 16: 
							this.enclInstance.hAlignVal = RSChart.DEFAULT_HALIGN_VALUE;
							break;
						
						case 17: 
							this.enclInstance.indentLengthVal = RSChart.DEFAULT_INDENTLENGTH_VALUE;
							break;
						
						default: 
							throw SchemaException.err();
						
					}
				}
			
				/// <summary>
				/// Ends the build. No further nextFieldConstr call will close the last field, so it
				/// is closed here. Both checks run first, so a repeated or early call fails before
				/// any value is touched.
				/// </summary>
				public virtual void  done()
				{
					SchemaException.ensure(! this.enclInstance.isDone);
					// All 18 fields must have been started or defaulted: 7 required fields plus 11
					// with defaults.
					SchemaException.ensure(this.enclInstance.next == 18);
					disposePrevious();
					this.enclInstance.isDone = true;
				}

				/// <summary>
				/// Keeps the shared builder, whose fields all the methods above read and write.
				/// </summary>
				public StructConstrImpl(Constr enclInstance)
				{
					this.enclInstance = enclInstance;
				}
			}
		}
		
		/// <summary>
		/// Read-only view of a chart by field index, using the same indices 0 to 17 as Constr.
		/// </summary>
		public class StructTraverserImpl : StructTraverser
		{
			private readonly RSChart enclInstance;

			/// <summary>
			/// Returns a traverser for one field. Primitive fields are wrapped as SimpleVal string,
			/// int or bool values, and the other fields hand back their own traverser. Any index
			/// outside 0 to 17 throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0: 
						// Values are read through the getters, so each call reflects this chart's
						// current readonly fields.
						return new SchemaTraverser(SimpleVal.createString(this.enclInstance.getTitle()));
					
					case 1: 
						return new SchemaTraverser(SimpleVal.createInt(this.enclInstance.getWidth()));
					
					case 2: 
						return new SchemaTraverser(SimpleVal.createInt(this.enclInstance.getHeight()));
					
					case 3: 
						return this.enclInstance.getType().traverser();
					
					case 4: 
						return this.enclInstance.getBaseRef().traverser();
					
					case 5: 
						return this.enclInstance.getSeries().traverser();
					
					case 6: 
						return this.enclInstance.getXLabels().traverser();
					
					case 7: 
						return this.enclInstance.getYLabels().traverser();
					
					case 8: 
						return this.enclInstance.getExtendedTitle().traverser();
					
					case 9: 
						return this.enclInstance.getBackground().traverser();
					
					case 10: 
						return this.enclInstance.getLegend().traverser();
					
					case 11: 
						return this.enclInstance.getAxes().traverser();
					
					case 12: 
						return this.enclInstance.getWidthLength().traverser();
					
					case 13: 
						return this.enclInstance.getHeightLength().traverser();
					
					case 14: 
						return this.enclInstance.getValueRange().traverser();
					
					case 15: 
						return new SchemaTraverser(SimpleVal.createBool(this.enclInstance.getLabelsVisible()));
					
					case 16: 
						return this.enclInstance.getHAlign().traverser();
					
					case 17: 
						return this.enclInstance.getIndentLength().traverser();
					
					default: 
						throw SchemaException.err();
					
				}
			}
			
			/// <summary>
			/// Tells whether a field holds its default. It uses the same null-safe pattern as the
			/// eq helpers, but compares against the static defaults with eq rather than by
			/// reference. Example: for field 12, a widthLength equal under Length.eq to
			/// DEFAULT_WIDTHLENGTH_VALUE gives true.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 7: 
						return (RSChart.DEFAULT_YLABELS_VALUE == null?this.enclInstance.getYLabels() == null:this.enclInstance.getYLabels() != null && RSChart.DEFAULT_YLABELS_VALUE.eq(this.enclInstance.getYLabels()));
					
					case 8: 
						return (RSChart.DEFAULT_EXTENDEDTITLE_VALUE == null?this.enclInstance.getExtendedTitle() == null:this.enclInstance.getExtendedTitle() != null && RSChart.DEFAULT_EXTENDEDTITLE_VALUE.eq(this.enclInstance.getExtendedTitle()));
					
					case 9: 
						return (RSChart.DEFAULT_BACKGROUND_VALUE == null?this.enclInstance.getBackground() == null:this.enclInstance.getBackground() != null && RSChart.DEFAULT_BACKGROUND_VALUE.eq(this.enclInstance.getBackground()));
					
					case 10: 
						return (RSChart.DEFAULT_LEGEND_VALUE == null?this.enclInstance.getLegend() == null:this.enclInstance.getLegend() != null && RSChart.DEFAULT_LEGEND_VALUE.eq(this.enclInstance.getLegend()));
					
					case 11: 
						return (RSChart.DEFAULT_AXES_VALUE == null?this.enclInstance.getAxes() == null:this.enclInstance.getAxes() != null && RSChart.DEFAULT_AXES_VALUE.eq(this.enclInstance.getAxes()));
					
					case 12: 
						return (RSChart.DEFAULT_WIDTHLENGTH_VALUE == null?this.enclInstance.getWidthLength() == null:this.enclInstance.getWidthLength() != null && RSChart.DEFAULT_WIDTHLENGTH_VALUE.eq(this.enclInstance.getWidthLength()));
					
					case 13: 
						return (RSChart.DEFAULT_HEIGHTLENGTH_VALUE == null?this.enclInstance.getHeightLength() == null:this.enclInstance.getHeightLength() != null && RSChart.DEFAULT_HEIGHTLENGTH_VALUE.eq(this.enclInstance.getHeightLength()));
					
					case 14: 
						return (RSChart.DEFAULT_VALUERANGE_VALUE == null?this.enclInstance.getValueRange() == null:this.enclInstance.getValueRange() != null && RSChart.DEFAULT_VALUERANGE_VALUE.eq(this.enclInstance.getValueRange()));
					
					case 15: 
						// The bool default is false, so the field is default exactly when
						// labelsVisible is false.
						return !this.enclInstance.getLabelsVisible();
					
					case 16: 
						return (RSChart.DEFAULT_HALIGN_VALUE == null?this.enclInstance.getHAlign() == null:this.enclInstance.getHAlign() != null && RSChart.DEFAULT_HALIGN_VALUE.eq(this.enclInstance.getHAlign()));
					
					case 17: 
						return (RSChart.DEFAULT_INDENTLENGTH_VALUE == null?this.enclInstance.getIndentLength() == null:this.enclInstance.getIndentLength() != null && RSChart.DEFAULT_INDENTLENGTH_VALUE.eq(this.enclInstance.getIndentLength()));
					
				}
				// Fields 0 to 6 have no default, and they fall through to false, as does any index
				// outside the switch.
				return false;
			}

			public StructTraverserImpl(RSChart enclInstance)
			{
				this.enclInstance = enclInstance;
			}
		}
		
		/// <summary>
		/// Seed for GetHashCode, and also the value used in its place when a computed hash comes
		/// out as 0.
		/// </summary>
		private const int TYPE_HASH = - 2092818915;
		/// <summary>
		/// Cached hash, where 0 means not yet computed. Every new instance, including each one
		/// returned by a set method, starts uncomputed.
		/// </summary>
		private int hash = 0;
		
		/// <summary>
		/// The field order here matches indices 0 to 17 in the builder, the traverser, ToString and
		/// eq.
		/// </summary>
		private readonly System.String title;
		private readonly int width;
		private readonly int height;
		private readonly RSChartType type;
		private readonly IterRef baseRef;
		private readonly RSChartSerieArray series;
		private readonly RSChartLabels xLabels;
		private readonly ExprFormat yLabels;
		private readonly RSChartTitle extendedTitle;
		private readonly RSChartBackground background;
		private readonly RSChartLegend legend;
		private readonly RSChartAxes axes;
		private readonly Length widthLength;
		private readonly Length heightLength;
		private readonly RSValueRange valueRange;
		private readonly bool labelsVisible;
		private readonly RSHAlign hAlign;
		private readonly Length indentLength;
		
		/// <summary>
		/// Defaults for fields 7 to 17, used by skipNextDefField and isDefault. The width and
		/// height lengths default to a negative length, which the reader replaces by the pixel
		/// width and height.
		/// </summary>
		private static readonly ExprFormat DEFAULT_YLABELS_VALUE = ExprFormat.createPlain();
		/// <summary>
		/// Each default is a single shared instance. isDefault compares against it with eq, and
		/// skipNextDefField places it directly into the builder's values.
		/// </summary>
		private static readonly RSChartTitle DEFAULT_EXTENDEDTITLE_VALUE = RSChartTitle.create(true, "#000000");
		private static readonly RSChartBackground DEFAULT_BACKGROUND_VALUE = RSChartBackground.createColor("#FFFFFF");
		private static readonly RSChartLegend DEFAULT_LEGEND_VALUE = RSChartLegend.create(true, RSChartLegendPos.createRight());
		private static readonly RSChartAxes DEFAULT_AXES_VALUE = RSChartAxes.create(true, RSChartAxisLabel.createDefault(), RSChartAxisLabel.createDefault(), "#000000");
		private static readonly Length DEFAULT_WIDTHLENGTH_VALUE = Length.create(-1, "px");
		private static readonly Length DEFAULT_HEIGHTLENGTH_VALUE = Length.create(-1, "px");
		private static readonly RSValueRange DEFAULT_VALUERANGE_VALUE = RSValueRange.createAuto();
		/// <summary>
		/// Because this is false, isDefault(15) simply negates labelsVisible.
		/// </summary>
		private const bool DEFAULT_LABELSVISIBLE_VALUE = false;
		private static readonly RSHAlign DEFAULT_HALIGN_VALUE = RSHAlign.createLeft();
		/// <summary>
		/// The indent defaults to zero in pt, while the two size lengths default in px.
		/// </summary>
		private static readonly Length DEFAULT_INDENTLENGTH_VALUE = Length.create(0, "pt");
		
		/// <summary>
		/// Built once, when the type is initialized, from typeof(RSChart).
		/// </summary>
		public static readonly Schema SCHEMA = new Schema(typeof(RSChart));
		
		public const System.String TYPE_NAME = "RSChart";
	}
}
