/*
 * Holds the full set of chart-editing values as one immutable object: title, background, chart
 * type, size, base and label inputs, series and modifier arrays with a selected index for each,
 * legend, axes, grid and wall settings, indent and sort order. The constructor is private, so
 * instances come only from the static create method or from the set methods. Each set method
 * returns a new object with one field replaced and leaves the receiver unchanged. Both paths guard
 * every argument that is not a bool or int with SchemaException.ensure. Equality compares all 27
 * fields through per-field helpers, and GetHashCode caches a XOR of per-field terms in the only
 * mutable field.
 */
using System;
using System.Text;

namespace genrap.ui.appLogic.mgrs.types
{
	/// <summary>
	/// Derives from ImmObject. Every field except the hash cache is readonly, so a getter returns
	/// the same value for the object's whole lifetime. Nested objects are handed back as the very
	/// references that were passed in, not copies made here.
	/// </summary>
	public class ChartInputs : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Holds the same literal that seeds GetHashCode and that replaces a computed zero there.
		/// </summary>
		private const int TYPE_HASH = 554446663;
		/// <summary>
		/// Lazily filled by GetHashCode, with 0 meaning not yet computed. It is the only
		/// non-readonly field and takes no part in eq or ToString. Every new instance, including
		/// each one made by a set method, starts at 0 and computes its own value.
		/// </summary>
		private int hash;
		private readonly ChartTextInputs title;
		private readonly InputChartBackground background;
		private readonly genrap.reportschema.document.RSChartType type;
		private readonly genrap.ui.appLogic.dialog.types.StringInput width;
		private readonly genrap.ui.appLogic.dialog.types.StringInput height;
		/// <summary>
		/// Verbatim identifier because base is a C# keyword; the accessors are named getBase and
		/// setBase.
		/// </summary>
		private readonly genrap.ui.appLogic.dialog.types.StringInput @base;
		private readonly bool baseChanged;
		/// <summary>
		/// A plain string rather than a StringInput. It is guarded against null on every path in,
		/// compared with string.Equals in eqOldBaseRef and hashed with stringHash.
		/// </summary>
		private readonly string oldBaseRef;
		private readonly genrap.ui.appLogic.dialog.types.StringInput labels;
		/// <summary>
		/// Stored as given with no format check; like oldBaseRef it is compared ordinally and
		/// hashed through stringHash.
		/// </summary>
		private readonly string labelsColor;
		private readonly ChartSerieInputsArray series;
		private readonly genrap.ui.framework.types.BoolOption seriesDescVisible;
		/// <summary>
		/// Selected position in series, kept as a raw int. Nothing in this class checks it against
		/// the series length, so -1 or an index past the end is stored unchanged.
		/// </summary>
		private readonly int currentSerie;
		private readonly ChartModifierInputsArray modifiers;
		/// <summary>
		/// Same rule as currentSerie, applied to modifiers: any int is kept without a bounds check.
		/// </summary>
		private readonly int currentModifier;
		private readonly bool legendVisible;
		private readonly genrap.reportschema.document.RSChartLegendPos legendPos;
		private readonly ChartAxesInputs axes;
		private readonly bool autoscale;
		private readonly bool is3D;
		private readonly bool hGridVisible;
		private readonly bool vGridVisible;
		private readonly bool rotation;
		private readonly ChartAlphaFillInput vGridWall;
		private readonly ChartAlphaFillInput hGridWall;
		private readonly genrap.ui.appLogic.dialog.types.StringInput indent;
		private readonly genrap.odl.intf.types.query.SortOrderText sortOrder;
		/// <summary>
		/// Assigns every field without checks and sets the hash cache to 0. Because it is private,
		/// all validation lives in create and the set methods, and each of them must pass all 27
		/// arguments in exactly this order. Swapping two neighbours of the same type, such as width
		/// and height or vGridWall and hGridWall, would still compile.
		/// </summary>
		private ChartInputs(ChartTextInputs title, InputChartBackground background, genrap.reportschema.document.RSChartType type, genrap.ui.appLogic.dialog.types.StringInput width, genrap.ui.appLogic.dialog.types.StringInput height, genrap.ui.appLogic.dialog.types.StringInput @base, bool baseChanged, string oldBaseRef, genrap.ui.appLogic.dialog.types.StringInput labels, string labelsColor, ChartSerieInputsArray series, genrap.ui.framework.types.BoolOption seriesDescVisible, int currentSerie, ChartModifierInputsArray modifiers, int currentModifier, bool legendVisible, genrap.reportschema.document.RSChartLegendPos legendPos, ChartAxesInputs axes, bool autoscale, bool is3D, bool hGridVisible, bool vGridVisible, bool rotation, ChartAlphaFillInput vGridWall, ChartAlphaFillInput hGridWall, genrap.ui.appLogic.dialog.types.StringInput indent, genrap.odl.intf.types.query.SortOrderText sortOrder)
		{
			// 0 marks the hash as not computed; GetHashCode never stores 0 itself, so this marker
			// cannot be mistaken for a real value.
			this.hash = 0;
			this.title = title;
			this.background = background;
			this.type = type;
			this.width = width;
			this.height = height;
			this.@base = @base;
			this.baseChanged = baseChanged;
			this.oldBaseRef = oldBaseRef;
			this.labels = labels;
			this.labelsColor = labelsColor;
			this.series = series;
			this.seriesDescVisible = seriesDescVisible;
			this.currentSerie = currentSerie;
			this.modifiers = modifiers;
			this.currentModifier = currentModifier;
			this.legendVisible = legendVisible;
			this.legendPos = legendPos;
			this.axes = axes;
			this.autoscale = autoscale;
			this.is3D = is3D;
			this.hGridVisible = hGridVisible;
			this.vGridVisible = vGridVisible;
			this.rotation = rotation;
			this.vGridWall = vGridWall;
			this.hGridWall = hGridWall;
			this.indent = indent;
			this.sortOrder = sortOrder;
		}
		/// <summary>
		/// Public entry point. It guards all 18 arguments that are not bools or ints with
		/// SchemaException.ensure, in parameter order, and then calls the private constructor. The
		/// seven bools and two ints pass through unchecked, so any value is accepted, including a
		/// negative currentSerie.
		/// </summary>
		public static ChartInputs create(ChartTextInputs title, InputChartBackground background, genrap.reportschema.document.RSChartType type, genrap.ui.appLogic.dialog.types.StringInput width, genrap.ui.appLogic.dialog.types.StringInput height, genrap.ui.appLogic.dialog.types.StringInput @base, bool baseChanged, string oldBaseRef, genrap.ui.appLogic.dialog.types.StringInput labels, string labelsColor, ChartSerieInputsArray series, genrap.ui.framework.types.BoolOption seriesDescVisible, int currentSerie, ChartModifierInputsArray modifiers, int currentModifier, bool legendVisible, genrap.reportschema.document.RSChartLegendPos legendPos, ChartAxesInputs axes, bool autoscale, bool is3D, bool hGridVisible, bool vGridVisible, bool rotation, ChartAlphaFillInput vGridWall, ChartAlphaFillInput hGridWall, genrap.ui.appLogic.dialog.types.StringInput indent, genrap.odl.intf.types.query.SortOrderText sortOrder)
		{
			// The guards all run before the constructor is called, so no object is built from
			// arguments that failed a check.
			schema.runtime.err.SchemaException.ensure(title != null);
			schema.runtime.err.SchemaException.ensure(background != null);
			schema.runtime.err.SchemaException.ensure(type != null);
			schema.runtime.err.SchemaException.ensure(width != null);
			schema.runtime.err.SchemaException.ensure(height != null);
			schema.runtime.err.SchemaException.ensure(@base != null);
			schema.runtime.err.SchemaException.ensure(oldBaseRef != null);
			schema.runtime.err.SchemaException.ensure(labels != null);
			schema.runtime.err.SchemaException.ensure(labelsColor != null);
			schema.runtime.err.SchemaException.ensure(series != null);
			schema.runtime.err.SchemaException.ensure(seriesDescVisible != null);
			schema.runtime.err.SchemaException.ensure(modifiers != null);
			schema.runtime.err.SchemaException.ensure(legendPos != null);
			schema.runtime.err.SchemaException.ensure(axes != null);
			schema.runtime.err.SchemaException.ensure(vGridWall != null);
			schema.runtime.err.SchemaException.ensure(hGridWall != null);
			schema.runtime.err.SchemaException.ensure(indent != null);
			schema.runtime.err.SchemaException.ensure(sortOrder != null);
			return new ChartInputs(title, background, type, width, height, @base, baseChanged, oldBaseRef, labels, labelsColor, series, seriesDescVisible, currentSerie, modifiers, currentModifier, legendVisible, legendPos, axes, autoscale, is3D, hGridVisible, vGridVisible, rotation, vGridWall, hGridWall, indent, sortOrder);
		}
		/// <summary>
		/// Getters are virtual and return the stored reference itself. The eq helpers read fields
		/// through these getters, so an override in a subclass changes what equality compares.
		/// GetHashCode reads the fields directly instead.
		/// </summary>
		public virtual ChartTextInputs getTitle()
		{
			return this.title;
		}
		public virtual InputChartBackground getBackground()
		{
			return this.background;
		}
		public virtual genrap.reportschema.document.RSChartType getType()
		{
			return this.type;
		}
		public virtual genrap.ui.appLogic.dialog.types.StringInput getWidth()
		{
			return this.width;
		}
		public virtual genrap.ui.appLogic.dialog.types.StringInput getHeight()
		{
			return this.height;
		}
		public virtual genrap.ui.appLogic.dialog.types.StringInput getBase()
		{
			return this.@base;
		}
		public virtual bool getBaseChanged()
		{
			return this.baseChanged;
		}
		public virtual string getOldBaseRef()
		{
			return this.oldBaseRef;
		}
		public virtual genrap.ui.appLogic.dialog.types.StringInput getLabels()
		{
			return this.labels;
		}
		public virtual string getLabelsColor()
		{
			return this.labelsColor;
		}
		/// <summary>
		/// Returns the same array object this instance holds; whether it can be changed through
		/// this reference depends on ChartSerieInputsArray.
		/// </summary>
		public virtual ChartSerieInputsArray getSeries()
		{
			return this.series;
		}
		public virtual genrap.ui.framework.types.BoolOption getSeriesDescVisible()
		{
			return this.seriesDescVisible;
		}
		/// <summary>
		/// Returns the index exactly as stored, so callers indexing series with it must do their
		/// own bounds check.
		/// </summary>
		public virtual int getCurrentSerie()
		{
			return this.currentSerie;
		}
		public virtual ChartModifierInputsArray getModifiers()
		{
			return this.modifiers;
		}
		public virtual int getCurrentModifier()
		{
			return this.currentModifier;
		}
		public virtual bool getLegendVisible()
		{
			return this.legendVisible;
		}
		public virtual genrap.reportschema.document.RSChartLegendPos getLegendPos()
		{
			return this.legendPos;
		}
		public virtual ChartAxesInputs getAxes()
		{
			return this.axes;
		}
		public virtual bool getAutoscale()
		{
			return this.autoscale;
		}
		public virtual bool getIs3D()
		{
			return this.is3D;
		}
		public virtual bool getHGridVisible()
		{
			return this.hGridVisible;
		}
		public virtual bool getVGridVisible()
		{
			return this.vGridVisible;
		}
		public virtual bool getRotation()
		{
			return this.rotation;
		}
		public virtual ChartAlphaFillInput getVGridWall()
		{
			return this.vGridWall;
		}
		public virtual ChartAlphaFillInput getHGridWall()
		{
			return this.hGridWall;
		}
		public virtual genrap.ui.appLogic.dialog.types.StringInput getIndent()
		{
			return this.indent;
		}
		public virtual genrap.odl.intf.types.query.SortOrderText getSortOrder()
		{
			return this.sortOrder;
		}
		/// <summary>
		/// Copy-on-write: builds a new instance from every current field with only title replaced,
		/// after the same non-null guard that create uses. The receiver is unchanged, and the new
		/// object computes its hash on first use. Chaining, as in x.setWidth(w).setHeight(h),
		/// allocates one intermediate object per call.
		/// </summary>
		public virtual ChartInputs setTitle(ChartTextInputs title)
		{
			schema.runtime.err.SchemaException.ensure(title != null);
			return new ChartInputs(title, this.background, this.type, this.width, this.height, this.@base, this.baseChanged, this.oldBaseRef, this.labels, this.labelsColor, this.series, this.seriesDescVisible, this.currentSerie, this.modifiers, this.currentModifier, this.legendVisible, this.legendPos, this.axes, this.autoscale, this.is3D, this.hGridVisible, this.vGridVisible, this.rotation, this.vGridWall, this.hGridWall, this.indent, this.sortOrder);
		}
		public virtual ChartInputs setBackground(InputChartBackground background)
		{
			schema.runtime.err.SchemaException.ensure(background != null);
			return new ChartInputs(this.title, background, this.type, this.width, this.height, this.@base, this.baseChanged, this.oldBaseRef, this.labels, this.labelsColor, this.series, this.seriesDescVisible, this.currentSerie, this.modifiers, this.currentModifier, this.legendVisible, this.legendPos, this.axes, this.autoscale, this.is3D, this.hGridVisible, this.vGridVisible, this.rotation, this.vGridWall, this.hGridWall, this.indent, this.sortOrder);
		}
		/// <summary>
		/// Only the type changes. Series, modifiers, axes and the 3D and rotation flags carry over
		/// untouched, so any adjustment they need for the new type must be made with further set
		/// calls.
		/// </summary>
		public virtual ChartInputs setType(genrap.reportschema.document.RSChartType type)
		{
			schema.runtime.err.SchemaException.ensure(type != null);
			return new ChartInputs(this.title, this.background, type, this.width, this.height, this.@base, this.baseChanged, this.oldBaseRef, this.labels, this.labelsColor, this.series, this.seriesDescVisible, this.currentSerie, this.modifiers, this.currentModifier, this.legendVisible, this.legendPos, this.axes, this.autoscale, this.is3D, this.hGridVisible, this.vGridVisible, this.rotation, this.vGridWall, this.hGridWall, this.indent, this.sortOrder);
		}
		public virtual ChartInputs setWidth(genrap.ui.appLogic.dialog.types.StringInput width)
		{
			schema.runtime.err.SchemaException.ensure(width != null);
			return new ChartInputs(this.title, this.background, this.type, width, this.height, this.@base, this.baseChanged, this.oldBaseRef, this.labels, this.labelsColor, this.series, this.seriesDescVisible, this.currentSerie, this.modifiers, this.currentModifier, this.legendVisible, this.legendPos, this.axes, this.autoscale, this.is3D, this.hGridVisible, this.vGridVisible, this.rotation, this.vGridWall, this.hGridWall, this.indent, this.sortOrder);
		}
		public virtual ChartInputs setHeight(genrap.ui.appLogic.dialog.types.StringInput height)
		{
			schema.runtime.err.SchemaException.ensure(height != null);
			return new ChartInputs(this.title, this.background, this.type, this.width, height, this.@base, this.baseChanged, this.oldBaseRef, this.labels, this.labelsColor, this.series, this.seriesDescVisible, this.currentSerie, this.modifiers, this.currentModifier, this.legendVisible, this.legendPos, this.axes, this.autoscale, this.is3D, this.hGridVisible, this.vGridVisible, this.rotation, this.vGridWall, this.hGridWall, this.indent, this.sortOrder);
		}
		public virtual ChartInputs setBase(genrap.ui.appLogic.dialog.types.StringInput @base)
		{
			schema.runtime.err.SchemaException.ensure(@base != null);
			return new ChartInputs(this.title, this.background, this.type, this.width, this.height, @base, this.baseChanged, this.oldBaseRef, this.labels, this.labelsColor, this.series, this.seriesDescVisible, this.currentSerie, this.modifiers, this.currentModifier, this.legendVisible, this.legendPos, this.axes, this.autoscale, this.is3D, this.hGridVisible, this.vGridVisible, this.rotation, this.vGridWall, this.hGridWall, this.indent, this.sortOrder);
		}
		/// <summary>
		/// No guard here, because a bool cannot be null.
		/// </summary>
		public virtual ChartInputs setBaseChanged(bool baseChanged)
		{
			return new ChartInputs(this.title, this.background, this.type, this.width, this.height, this.@base, baseChanged, this.oldBaseRef, this.labels, this.labelsColor, this.series, this.seriesDescVisible, this.currentSerie, this.modifiers, this.currentModifier, this.legendVisible, this.legendPos, this.axes, this.autoscale, this.is3D, this.hGridVisible, this.vGridVisible, this.rotation, this.vGridWall, this.hGridWall, this.indent, this.sortOrder);
		}
		public virtual ChartInputs setOldBaseRef(string oldBaseRef)
		{
			schema.runtime.err.SchemaException.ensure(oldBaseRef != null);
			return new ChartInputs(this.title, this.background, this.type, this.width, this.height, this.@base, this.baseChanged, oldBaseRef, this.labels, this.labelsColor, this.series, this.seriesDescVisible, this.currentSerie, this.modifiers, this.currentModifier, this.legendVisible, this.legendPos, this.axes, this.autoscale, this.is3D, this.hGridVisible, this.vGridVisible, this.rotation, this.vGridWall, this.hGridWall, this.indent, this.sortOrder);
		}
		public virtual ChartInputs setLabels(genrap.ui.appLogic.dialog.types.StringInput labels)
		{
			schema.runtime.err.SchemaException.ensure(labels != null);
			return new ChartInputs(this.title, this.background, this.type, this.width, this.height, this.@base, this.baseChanged, this.oldBaseRef, labels, this.labelsColor, this.series, this.seriesDescVisible, this.currentSerie, this.modifiers, this.currentModifier, this.legendVisible, this.legendPos, this.axes, this.autoscale, this.is3D, this.hGridVisible, this.vGridVisible, this.rotation, this.vGridWall, this.hGridWall, this.indent, this.sortOrder);
		}
		/// <summary>
		/// The colour string is stored as given; only null is rejected.
		/// </summary>
		public virtual ChartInputs setLabelsColor(string labelsColor)
		{
			schema.runtime.err.SchemaException.ensure(labelsColor != null);
			return new ChartInputs(this.title, this.background, this.type, this.width, this.height, this.@base, this.baseChanged, this.oldBaseRef, this.labels, labelsColor, this.series, this.seriesDescVisible, this.currentSerie, this.modifiers, this.currentModifier, this.legendVisible, this.legendPos, this.axes, this.autoscale, this.is3D, this.hGridVisible, this.vGridVisible, this.rotation, this.vGridWall, this.hGridWall, this.indent, this.sortOrder);
		}
		/// <summary>
		/// currentSerie is kept as is even when the new array is shorter than the old one, so the
		/// index may need a separate setCurrentSerie call.
		/// </summary>
		public virtual ChartInputs setSeries(ChartSerieInputsArray series)
		{
			schema.runtime.err.SchemaException.ensure(series != null);
			return new ChartInputs(this.title, this.background, this.type, this.width, this.height, this.@base, this.baseChanged, this.oldBaseRef, this.labels, this.labelsColor, series, this.seriesDescVisible, this.currentSerie, this.modifiers, this.currentModifier, this.legendVisible, this.legendPos, this.axes, this.autoscale, this.is3D, this.hGridVisible, this.vGridVisible, this.rotation, this.vGridWall, this.hGridWall, this.indent, this.sortOrder);
		}
		public virtual ChartInputs setSeriesDescVisible(genrap.ui.framework.types.BoolOption seriesDescVisible)
		{
			schema.runtime.err.SchemaException.ensure(seriesDescVisible != null);
			return new ChartInputs(this.title, this.background, this.type, this.width, this.height, this.@base, this.baseChanged, this.oldBaseRef, this.labels, this.labelsColor, this.series, seriesDescVisible, this.currentSerie, this.modifiers, this.currentModifier, this.legendVisible, this.legendPos, this.axes, this.autoscale, this.is3D, this.hGridVisible, this.vGridVisible, this.rotation, this.vGridWall, this.hGridWall, this.indent, this.sortOrder);
		}
		/// <summary>
		/// Stores any int, with no bounds check against series.
		/// </summary>
		public virtual ChartInputs setCurrentSerie(int currentSerie)
		{
			return new ChartInputs(this.title, this.background, this.type, this.width, this.height, this.@base, this.baseChanged, this.oldBaseRef, this.labels, this.labelsColor, this.series, this.seriesDescVisible, currentSerie, this.modifiers, this.currentModifier, this.legendVisible, this.legendPos, this.axes, this.autoscale, this.is3D, this.hGridVisible, this.vGridVisible, this.rotation, this.vGridWall, this.hGridWall, this.indent, this.sortOrder);
		}
		/// <summary>
		/// currentModifier is carried over unchanged, just as currentSerie is in setSeries.
		/// </summary>
		public virtual ChartInputs setModifiers(ChartModifierInputsArray modifiers)
		{
			schema.runtime.err.SchemaException.ensure(modifiers != null);
			return new ChartInputs(this.title, this.background, this.type, this.width, this.height, this.@base, this.baseChanged, this.oldBaseRef, this.labels, this.labelsColor, this.series, this.seriesDescVisible, this.currentSerie, modifiers, this.currentModifier, this.legendVisible, this.legendPos, this.axes, this.autoscale, this.is3D, this.hGridVisible, this.vGridVisible, this.rotation, this.vGridWall, this.hGridWall, this.indent, this.sortOrder);
		}
		public virtual ChartInputs setCurrentModifier(int currentModifier)
		{
			return new ChartInputs(this.title, this.background, this.type, this.width, this.height, this.@base, this.baseChanged, this.oldBaseRef, this.labels, this.labelsColor, this.series, this.seriesDescVisible, this.currentSerie, this.modifiers, currentModifier, this.legendVisible, this.legendPos, this.axes, this.autoscale, this.is3D, this.hGridVisible, this.vGridVisible, this.rotation, this.vGridWall, this.hGridWall, this.indent, this.sortOrder);
		}
		/// <summary>
		/// legendPos is retained while the legend is hidden, so turning the legend back on restores
		/// the earlier position.
		/// </summary>
		public virtual ChartInputs setLegendVisible(bool legendVisible)
		{
			return new ChartInputs(this.title, this.background, this.type, this.width, this.height, this.@base, this.baseChanged, this.oldBaseRef, this.labels, this.labelsColor, this.series, this.seriesDescVisible, this.currentSerie, this.modifiers, this.currentModifier, legendVisible, this.legendPos, this.axes, this.autoscale, this.is3D, this.hGridVisible, this.vGridVisible, this.rotation, this.vGridWall, this.hGridWall, this.indent, this.sortOrder);
		}
		public virtual ChartInputs setLegendPos(genrap.reportschema.document.RSChartLegendPos legendPos)
		{
			schema.runtime.err.SchemaException.ensure(legendPos != null);
			return new ChartInputs(this.title, this.background, this.type, this.width, this.height, this.@base, this.baseChanged, this.oldBaseRef, this.labels, this.labelsColor, this.series, this.seriesDescVisible, this.currentSerie, this.modifiers, this.currentModifier, this.legendVisible, legendPos, this.axes, this.autoscale, this.is3D, this.hGridVisible, this.vGridVisible, this.rotation, this.vGridWall, this.hGridWall, this.indent, this.sortOrder);
		}
		public virtual ChartInputs setAxes(ChartAxesInputs axes)
		{
			schema.runtime.err.SchemaException.ensure(axes != null);
			return new ChartInputs(this.title, this.background, this.type, this.width, this.height, this.@base, this.baseChanged, this.oldBaseRef, this.labels, this.labelsColor, this.series, this.seriesDescVisible, this.currentSerie, this.modifiers, this.currentModifier, this.legendVisible, this.legendPos, axes, this.autoscale, this.is3D, this.hGridVisible, this.vGridVisible, this.rotation, this.vGridWall, this.hGridWall, this.indent, this.sortOrder);
		}
		/// <summary>
		/// Only the flag changes; the axes object is carried over as it was.
		/// </summary>
		public virtual ChartInputs setAutoscale(bool autoscale)
		{
			return new ChartInputs(this.title, this.background, this.type, this.width, this.height, this.@base, this.baseChanged, this.oldBaseRef, this.labels, this.labelsColor, this.series, this.seriesDescVisible, this.currentSerie, this.modifiers, this.currentModifier, this.legendVisible, this.legendPos, this.axes, autoscale, this.is3D, this.hGridVisible, this.vGridVisible, this.rotation, this.vGridWall, this.hGridWall, this.indent, this.sortOrder);
		}
		/// <summary>
		/// Only the flag changes; rotation is carried over whatever the new value.
		/// </summary>
		public virtual ChartInputs setIs3D(bool is3D)
		{
			return new ChartInputs(this.title, this.background, this.type, this.width, this.height, this.@base, this.baseChanged, this.oldBaseRef, this.labels, this.labelsColor, this.series, this.seriesDescVisible, this.currentSerie, this.modifiers, this.currentModifier, this.legendVisible, this.legendPos, this.axes, this.autoscale, is3D, this.hGridVisible, this.vGridVisible, this.rotation, this.vGridWall, this.hGridWall, this.indent, this.sortOrder);
		}
		public virtual ChartInputs setHGridVisible(bool hGridVisible)
		{
			return new ChartInputs(this.title, this.background, this.type, this.width, this.height, this.@base, this.baseChanged, this.oldBaseRef, this.labels, this.labelsColor, this.series, this.seriesDescVisible, this.currentSerie, this.modifiers, this.currentModifier, this.legendVisible, this.legendPos, this.axes, this.autoscale, this.is3D, hGridVisible, this.vGridVisible, this.rotation, this.vGridWall, this.hGridWall, this.indent, this.sortOrder);
		}
		public virtual ChartInputs setVGridVisible(bool vGridVisible)
		{
			return new ChartInputs(this.title, this.background, this.type, this.width, this.height, this.@base, this.baseChanged, this.oldBaseRef, this.labels, this.labelsColor, this.series, this.seriesDescVisible, this.currentSerie, this.modifiers, this.currentModifier, this.legendVisible, this.legendPos, this.axes, this.autoscale, this.is3D, this.hGridVisible, vGridVisible, this.rotation, this.vGridWall, this.hGridWall, this.indent, this.sortOrder);
		}
		public virtual ChartInputs setRotation(bool rotation)
		{
			return new ChartInputs(this.title, this.background, this.type, this.width, this.height, this.@base, this.baseChanged, this.oldBaseRef, this.labels, this.labelsColor, this.series, this.seriesDescVisible, this.currentSerie, this.modifiers, this.currentModifier, this.legendVisible, this.legendPos, this.axes, this.autoscale, this.is3D, this.hGridVisible, this.vGridVisible, rotation, this.vGridWall, this.hGridWall, this.indent, this.sortOrder);
		}
		public virtual ChartInputs setVGridWall(ChartAlphaFillInput vGridWall)
		{
			schema.runtime.err.SchemaException.ensure(vGridWall != null);
			return new ChartInputs(this.title, this.background, this.type, this.width, this.height, this.@base, this.baseChanged, this.oldBaseRef, this.labels, this.labelsColor, this.series, this.seriesDescVisible, this.currentSerie, this.modifiers, this.currentModifier, this.legendVisible, this.legendPos, this.axes, this.autoscale, this.is3D, this.hGridVisible, this.vGridVisible, this.rotation, vGridWall, this.hGridWall, this.indent, this.sortOrder);
		}
		public virtual ChartInputs setHGridWall(ChartAlphaFillInput hGridWall)
		{
			schema.runtime.err.SchemaException.ensure(hGridWall != null);
			return new ChartInputs(this.title, this.background, this.type, this.width, this.height, this.@base, this.baseChanged, this.oldBaseRef, this.labels, this.labelsColor, this.series, this.seriesDescVisible, this.currentSerie, this.modifiers, this.currentModifier, this.legendVisible, this.legendPos, this.axes, this.autoscale, this.is3D, this.hGridVisible, this.vGridVisible, this.rotation, this.vGridWall, hGridWall, this.indent, this.sortOrder);
		}
		public virtual ChartInputs setIndent(genrap.ui.appLogic.dialog.types.StringInput indent)
		{
			schema.runtime.err.SchemaException.ensure(indent != null);
			return new ChartInputs(this.title, this.background, this.type, this.width, this.height, this.@base, this.baseChanged, this.oldBaseRef, this.labels, this.labelsColor, this.series, this.seriesDescVisible, this.currentSerie, this.modifiers, this.currentModifier, this.legendVisible, this.legendPos, this.axes, this.autoscale, this.is3D, this.hGridVisible, this.vGridVisible, this.rotation, this.vGridWall, this.hGridWall, indent, this.sortOrder);
		}
		/// <summary>
		/// sortOrder is the last constructor argument. Like every other set method, this one must
		/// keep the remaining 26 arguments in constructor order.
		/// </summary>
		public virtual ChartInputs setSortOrder(genrap.odl.intf.types.query.SortOrderText sortOrder)
		{
			schema.runtime.err.SchemaException.ensure(sortOrder != null);
			return new ChartInputs(this.title, this.background, this.type, this.width, this.height, this.@base, this.baseChanged, this.oldBaseRef, this.labels, this.labelsColor, this.series, this.seriesDescVisible, this.currentSerie, this.modifiers, this.currentModifier, this.legendVisible, this.legendPos, this.axes, this.autoscale, this.is3D, this.hGridVisible, this.vGridVisible, this.rotation, this.vGridWall, this.hGridWall, this.indent, sortOrder);
		}
		/// <summary>
		/// Accepts any ChartInputs, including a subclass instance, and delegates to eq; null or any
		/// other type gives false.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is ChartInputs && this.eq((ChartInputs)obj);
		}
		/// <summary>
		/// Null gives false, and the same reference gives true at once. Otherwise the 27 field
		/// helpers run in declaration order and stop at the first mismatch. A difference in
		/// sortOrder is found only after every earlier field has been compared.
		/// </summary>
		public virtual bool eq(ChartInputs obj)
		{
			return obj != null && ((object)this == (object)obj || (ChartInputs.eqTitle(this, obj) && ChartInputs.eqBackground(this, obj) && ChartInputs.eqType(this, obj) && ChartInputs.eqWidth(this, obj) && ChartInputs.eqHeight(this, obj) && ChartInputs.eqBase(this, obj) && ChartInputs.eqBaseChanged(this, obj) && ChartInputs.eqOldBaseRef(this, obj) && ChartInputs.eqLabels(this, obj) && ChartInputs.eqLabelsColor(this, obj) && ChartInputs.eqSeries(this, obj) && ChartInputs.eqSeriesDescVisible(this, obj) && ChartInputs.eqCurrentSerie(this, obj) && ChartInputs.eqModifiers(this, obj) && ChartInputs.eqCurrentModifier(this, obj) && ChartInputs.eqLegendVisible(this, obj) && ChartInputs.eqLegendPos(this, obj) && ChartInputs.eqAxes(this, obj) && ChartInputs.eqAutoscale(this, obj) && ChartInputs.eqIs3D(this, obj) && ChartInputs.eqHGridVisible(this, obj) && ChartInputs.eqVGridVisible(this, obj) && ChartInputs.eqRotation(this, obj) && ChartInputs.eqVGridWall(this, obj) && ChartInputs.eqHGridWall(this, obj) && ChartInputs.eqIndent(this, obj) && ChartInputs.eqSortOrder(this, obj)));
		}
		/// <summary>
		/// Each reference helper treats two nulls as equal and exactly one null as unequal, then
		/// defers to the field type's own eq. Because construction guards these fields against
		/// null, the eq branch is the one normally reached.
		/// </summary>
		private static bool eqTitle(ChartInputs o1, ChartInputs o2)
		{
			ChartTextInputs first = o1.getTitle();
			ChartTextInputs second = o2.getTitle();
			return first == null ? second == null : (second != null && first.eq(second));
		}
		private static bool eqBackground(ChartInputs o1, ChartInputs o2)
		{
			InputChartBackground first = o1.getBackground();
			InputChartBackground second = o2.getBackground();
			return first == null ? second == null : (second != null && first.eq(second));
		}
		private static bool eqType(ChartInputs o1, ChartInputs o2)
		{
			genrap.reportschema.document.RSChartType first = o1.getType();
			genrap.reportschema.document.RSChartType second = o2.getType();
			return first == null ? second == null : (second != null && first.eq(second));
		}
		private static bool eqWidth(ChartInputs o1, ChartInputs o2)
		{
			genrap.ui.appLogic.dialog.types.StringInput first = o1.getWidth();
			genrap.ui.appLogic.dialog.types.StringInput second = o2.getWidth();
			return first == null ? second == null : (second != null && first.eq(second));
		}
		private static bool eqHeight(ChartInputs o1, ChartInputs o2)
		{
			genrap.ui.appLogic.dialog.types.StringInput first = o1.getHeight();
			genrap.ui.appLogic.dialog.types.StringInput second = o2.getHeight();
			return first == null ? second == null : (second != null && first.eq(second));
		}
		private static bool eqBase(ChartInputs o1, ChartInputs o2)
		{
			genrap.ui.appLogic.dialog.types.StringInput first = o1.getBase();
			genrap.ui.appLogic.dialog.types.StringInput second = o2.getBase();
			return first == null ? second == null : (second != null && first.eq(second));
		}
		/// <summary>
		/// Bool and int fields are compared with ==.
		/// </summary>
		private static bool eqBaseChanged(ChartInputs o1, ChartInputs o2)
		{
			bool first = o1.getBaseChanged();
			bool second = o2.getBaseChanged();
			return first == second;
		}
		/// <summary>
		/// Strings use string.Equals, an ordinal and case-sensitive comparison, so "Red" and "red"
		/// differ.
		/// </summary>
		private static bool eqOldBaseRef(ChartInputs o1, ChartInputs o2)
		{
			string first = o1.getOldBaseRef();
			string second = o2.getOldBaseRef();
			return first == null ? second == null : (second != null && first.Equals(second));
		}
		private static bool eqLabels(ChartInputs o1, ChartInputs o2)
		{
			genrap.ui.appLogic.dialog.types.StringInput first = o1.getLabels();
			genrap.ui.appLogic.dialog.types.StringInput second = o2.getLabels();
			return first == null ? second == null : (second != null && first.eq(second));
		}
		private static bool eqLabelsColor(ChartInputs o1, ChartInputs o2)
		{
			string first = o1.getLabelsColor();
			string second = o2.getLabelsColor();
			return first == null ? second == null : (second != null && first.Equals(second));
		}
		private static bool eqSeries(ChartInputs o1, ChartInputs o2)
		{
			ChartSerieInputsArray first = o1.getSeries();
			ChartSerieInputsArray second = o2.getSeries();
			return first == null ? second == null : (second != null && first.eq(second));
		}
		private static bool eqSeriesDescVisible(ChartInputs o1, ChartInputs o2)
		{
			genrap.ui.framework.types.BoolOption first = o1.getSeriesDescVisible();
			genrap.ui.framework.types.BoolOption second = o2.getSeriesDescVisible();
			return first == null ? second == null : (second != null && first.eq(second));
		}
		/// <summary>
		/// The selected index takes part in equality, so two inputs with identical series but
		/// different selections are not equal.
		/// </summary>
		private static bool eqCurrentSerie(ChartInputs o1, ChartInputs o2)
		{
			int first = o1.getCurrentSerie();
			int second = o2.getCurrentSerie();
			return first == second;
		}
		private static bool eqModifiers(ChartInputs o1, ChartInputs o2)
		{
			ChartModifierInputsArray first = o1.getModifiers();
			ChartModifierInputsArray second = o2.getModifiers();
			return first == null ? second == null : (second != null && first.eq(second));
		}
		/// <summary>
		/// The same applies to the selected modifier index.
		/// </summary>
		private static bool eqCurrentModifier(ChartInputs o1, ChartInputs o2)
		{
			int first = o1.getCurrentModifier();
			int second = o2.getCurrentModifier();
			return first == second;
		}
		private static bool eqLegendVisible(ChartInputs o1, ChartInputs o2)
		{
			bool first = o1.getLegendVisible();
			bool second = o2.getLegendVisible();
			return first == second;
		}
		private static bool eqLegendPos(ChartInputs o1, ChartInputs o2)
		{
			genrap.reportschema.document.RSChartLegendPos first = o1.getLegendPos();
			genrap.reportschema.document.RSChartLegendPos second = o2.getLegendPos();
			return first == null ? second == null : (second != null && first.eq(second));
		}
		private static bool eqAxes(ChartInputs o1, ChartInputs o2)
		{
			ChartAxesInputs first = o1.getAxes();
			ChartAxesInputs second = o2.getAxes();
			return first == null ? second == null : (second != null && first.eq(second));
		}
		private static bool eqAutoscale(ChartInputs o1, ChartInputs o2)
		{
			bool first = o1.getAutoscale();
			bool second = o2.getAutoscale();
			return first == second;
		}
		private static bool eqIs3D(ChartInputs o1, ChartInputs o2)
		{
			bool first = o1.getIs3D();
			bool second = o2.getIs3D();
			return first == second;
		}
		private static bool eqHGridVisible(ChartInputs o1, ChartInputs o2)
		{
			bool first = o1.getHGridVisible();
			bool second = o2.getHGridVisible();
			return first == second;
		}
		private static bool eqVGridVisible(ChartInputs o1, ChartInputs o2)
		{
			bool first = o1.getVGridVisible();
			bool second = o2.getVGridVisible();
			return first == second;
		}
		private static bool eqRotation(ChartInputs o1, ChartInputs o2)
		{
			bool first = o1.getRotation();
			bool second = o2.getRotation();
			return first == second;
		}
		private static bool eqVGridWall(ChartInputs o1, ChartInputs o2)
		{
			ChartAlphaFillInput first = o1.getVGridWall();
			ChartAlphaFillInput second = o2.getVGridWall();
			return first == null ? second == null : (second != null && first.eq(second));
		}
		private static bool eqHGridWall(ChartInputs o1, ChartInputs o2)
		{
			ChartAlphaFillInput first = o1.getHGridWall();
			ChartAlphaFillInput second = o2.getHGridWall();
			return first == null ? second == null : (second != null && first.eq(second));
		}
		private static bool eqIndent(ChartInputs o1, ChartInputs o2)
		{
			genrap.ui.appLogic.dialog.types.StringInput first = o1.getIndent();
			genrap.ui.appLogic.dialog.types.StringInput second = o2.getIndent();
			return first == null ? second == null : (second != null && first.eq(second));
		}
		private static bool eqSortOrder(ChartInputs o1, ChartInputs o2)
		{
			genrap.odl.intf.types.query.SortOrderText first = o1.getSortOrder();
			genrap.odl.intf.types.query.SortOrderText second = o2.getSortOrder();
			return first == null ? second == null : (second != null && first.eq(second));
		}
		/// <summary>
		/// Renders "{name=value, ...}" in field declaration order, using each nested value's own
		/// ToString. Bools are written as lower-case "true" and "false" rather than bool.ToString's
		/// "True" and "False".
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("title=");
			// StringBuilder.Append(object) appends nothing for null, so a null nested value would
			// appear as an empty entry such as "title=".
			sb.Append(this.getTitle());
			sb.Append(", ");
			sb.Append("background=");
			sb.Append(this.getBackground());
			sb.Append(", ");
			sb.Append("type=");
			sb.Append(this.getType());
			sb.Append(", ");
			sb.Append("width=");
			sb.Append(this.getWidth());
			sb.Append(", ");
			sb.Append("height=");
			sb.Append(this.getHeight());
			sb.Append(", ");
			sb.Append("base=");
			sb.Append(this.getBase());
			sb.Append(", ");
			sb.Append("baseChanged=");
			sb.Append(this.getBaseChanged() ? "true" : "false");
			sb.Append(", ");
			sb.Append("oldBaseRef=");
			sb.Append(this.getOldBaseRef());
			sb.Append(", ");
			sb.Append("labels=");
			sb.Append(this.getLabels());
			sb.Append(", ");
			sb.Append("labelsColor=");
			sb.Append(this.getLabelsColor());
			sb.Append(", ");
			sb.Append("series=");
			sb.Append(this.getSeries());
			sb.Append(", ");
			sb.Append("seriesDescVisible=");
			sb.Append(this.getSeriesDescVisible());
			sb.Append(", ");
			sb.Append("currentSerie=");
			// int.ToString() formats with the current culture, so the minus sign of a negative
			// index follows that culture.
			sb.Append(this.getCurrentSerie().ToString());
			sb.Append(", ");
			sb.Append("modifiers=");
			sb.Append(this.getModifiers());
			sb.Append(", ");
			sb.Append("currentModifier=");
			sb.Append(this.getCurrentModifier().ToString());
			sb.Append(", ");
			sb.Append("legendVisible=");
			sb.Append(this.getLegendVisible() ? "true" : "false");
			sb.Append(", ");
			sb.Append("legendPos=");
			sb.Append(this.getLegendPos());
			sb.Append(", ");
			sb.Append("axes=");
			sb.Append(this.getAxes());
			sb.Append(", ");
			sb.Append("autoscale=");
			sb.Append(this.getAutoscale() ? "true" : "false");
			sb.Append(", ");
			sb.Append("is3D=");
			sb.Append(this.getIs3D() ? "true" : "false");
			sb.Append(", ");
			sb.Append("hGridVisible=");
			sb.Append(this.getHGridVisible() ? "true" : "false");
			sb.Append(", ");
			sb.Append("vGridVisible=");
			sb.Append(this.getVGridVisible() ? "true" : "false");
			sb.Append(", ");
			sb.Append("rotation=");
			sb.Append(this.getRotation() ? "true" : "false");
			sb.Append(", ");
			sb.Append("vGridWall=");
			sb.Append(this.getVGridWall());
			sb.Append(", ");
			sb.Append("hGridWall=");
			sb.Append(this.getHGridWall());
			sb.Append(", ");
			sb.Append("indent=");
			sb.Append(this.getIndent());
			sb.Append(", ");
			sb.Append("sortOrder=");
			sb.Append(this.getSortOrder());
			sb.Append("}");
			return sb.ToString();
		}
		/// <summary>
		/// Computes once and caches the result in hash. The value is a XOR of one term per field,
		/// seeded with 554446663, where each term is the field's hash plus a fixed constant for
		/// that field. Fields are read directly rather than through the virtual getters, and the
		/// reference fields are dereferenced without null checks, relying on the create and set
		/// guards.
		/// </summary>
		public override int GetHashCode()
		{
			// 0 doubles as the not-computed marker. Threads racing here each compute the same
			// value from the readonly fields, as long as the nested objects' hashes do not change,
			// so the unsynchronized write only repeats work.
			if (this.hash == 0)
			{
				int code = 554446663;
				// A distinct constant per field keeps two fields with equal hashes, such as width
				// and height holding equal inputs, from cancelling each other under XOR. These
				// additions sit outside an unchecked block, so they wrap only while the build uses
				// the default unchecked arithmetic.
				code ^= this.title.GetHashCode() + -1594921208;
				code ^= this.background.GetHashCode() + 868316798;
				code ^= this.type.GetHashCode() + -605623158;
				code ^= this.width.GetHashCode() + -1592165770;
				code ^= this.height.GetHashCode() + 1749473911;
				code ^= this.@base.GetHashCode() + -606182367;
				// Each bool contributes a constant or its bitwise complement. Here false gives
				// 1758208172 and true gives ~1758208172 = -1758208173, so flipping the flag flips
				// every bit of its term.
				code ^= ((!this.baseChanged) ? 1758208172 : -1758208173);
				// Strings go through stringHash rather than string.GetHashCode, which .NET Core
				// randomizes per process. A null string would contribute just the constant, since
				// stringHash returns 0 for it.
				code ^= ChartInputs.stringHash(this.oldBaseRef) + -549806805;
				code ^= this.labels.GetHashCode() + 1860086095;
				code ^= ChartInputs.stringHash(this.labelsColor) + 429264724;
				code ^= this.series.GetHashCode() + 2064664519;
				code ^= this.seriesDescVisible.GetHashCode() + 1853538906;
				// Ints are used directly: currentSerie 2 contributes 2 + -1270606637 =
				// -1270606635.
				code ^= this.currentSerie + -1270606637;
				code ^= this.modifiers.GetHashCode() + -1137324756;
				code ^= this.currentModifier + 1216924704;
				code ^= ((!this.legendVisible) ? -152954966 : 152954965);
				code ^= this.legendPos.GetHashCode() + -1317858377;
				code ^= this.axes.GetHashCode() + -606190475;
				code ^= ((!this.autoscale) ? 1851992660 : -1851992661);
				code ^= ((!this.is3D) ? 605958548 : -605958549);
				code ^= ((!this.hGridVisible) ? -1959052821 : 1959052820);
				code ^= ((!this.vGridVisible) ? 528756409 : -528756410);
				code ^= ((!this.rotation) ? 1539685169 : -1539685170);
				code ^= this.vGridWall.GetHashCode() + -1679720074;
				code ^= this.hGridWall.GetHashCode() + -2145161368;
				code ^= this.indent.GetHashCode() + 1786264060;
				code ^= this.sortOrder.GetHashCode() + 736946432;
				// A computed 0 is replaced with the seed 554446663, so the cache never holds the
				// not-computed marker and the work is not redone on every call.
				this.hash = ((code == 0) ? 554446663 : code);
			}
			return this.hash;
		}
		/// <summary>
		/// Polynomial hash with multiplier 31 over the string's UTF-16 code units, giving the same
		/// result in every process. Null and the empty string both yield 0. For example, "ab" gives
		/// 31*97 + 98 = 3105.
		/// </summary>
		private static int stringHash(string value)
		{
			if (value == null)
			{
				// Null and empty strings look the same in this hash, but eqOldBaseRef and
				// eqLabelsColor still tell them apart, which is all the hash/equality contract
				// needs.
				return 0;
			}
			int result = 0;
			// unchecked lets long strings wrap around the int range instead of throwing under a
			// checked build.
			unchecked
			{
				for (int i = 0; i < value.Length; i++)
				{
					// Each step multiplies the running value by 31 and adds the next char's
					// numeric value, so order matters: "ba" gives 31*98 + 97 = 3135, not 3105.
					result = 31 * result + value[i];
				}
			}
			return result;
		}
	}
}
