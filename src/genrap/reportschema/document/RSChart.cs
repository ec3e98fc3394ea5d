/*
 * An immutable value object describes a chart in a report: its title, size, chart type, data
 * reference, series, labels, styling parts and three flags. The public static create checks each
 * reference part for null and then calls the private constructor, which only stores values. Each
 * setter checks its one new value the same way and builds a new RSChart that copies every other
 * slot, leaving the original unchanged. Equals and eq compare slot by slot through each part's own
 * eq. GetHashCode computes its result once and keeps it in the mutable hash field, the only state
 * that changes after construction.
 */
namespace genrap.reportschema.document
{
using System;

/// <summary>Chart to show predefined or dynamic data.</summary>
public class RSChart : schema.runtime.datatypes.ImmObject
{
    /// <summary>
     /// Title of the chart.
     /// </summary>
    public virtual RSChartTitle getTitle()
    {
        // Returns the stored reference itself, so a chart made from this one by any setter other
        // than setTitle shares the same title object.
        return this.title;
    } //getTitle

    /// <summary>
     /// Width of the chart area.
     /// </summary>
    public virtual genrap.reportschema.@base.Length getWidth()
    {
        // Width is a Length, the same part type as height and indent, so the eqWidth, eqHeight and
        // eqIndent helpers all compare through Length.eq.
        return this.width;
    } //getWidth

    /// <summary>
     /// Height of the chart area.
     /// </summary>
    public virtual genrap.reportschema.@base.Length getHeight()
    {
        return this.height;
    } //getHeight

    /// <summary>
     /// Type of the chart.
     /// </summary>
    public virtual RSChartType getType()
    {
        // The chart type is an RSChartType object rather than a bool, so it is compared with eq
        // and hashed through its own GetHashCode.
        return this.type;
    } //getType

    /// <summary>
     /// Iteration reference of the data in the chart.
     /// </summary>
    public virtual IterRef getBaseRef()
    {
        // The stored IterRef is handed back unchanged; this class keeps no other form of the data
        // reference.
        return this.baseRef;
    } //getBaseRef

    /// <summary>
     /// At least one series of data.
     /// </summary>
    public virtual RSChartSerieArray getSeries()
    {
        // The series array is returned by reference, not copied, so every chart that shares this
        // slot through the setters sees the same array object.
        return this.series;
    } //getSeries

    /// <summary>
     /// Labels of X axis for all the series.
     /// </summary>
    public virtual RSChartLabels getXLabels()
    {
        // Like the other reference getters, this returns the stored labels object, which create or
        // setXLabels required to be non-null.
        return this.xLabels;
    } //getXLabels

    /// <summary>
     /// Navigating modifiers.
     /// </summary>
    public virtual RSChartModifierArray getModifiers()
    {
        // Returns the modifiers array stored at construction; setModifiers is the only way to get
        // a chart that holds a different one.
        return this.modifiers;
    } //getModifiers

    /// <summary>
     /// FO Object according to XSL standard <code>RSAreaFill</code> with XSL extensions. <code><units>   
     /// 	<unit attribute="technology">pdf</unit>   
     /// 	<unit attribute="technology">rtf</unit>   
     /// 	<unit attribute="xslattribute">background-color</unit>   
     /// 	<unit attribute="formula">FORMULA</unit>
     /// </units>
     /// </code>
     /// </summary>
    public virtual RSAreaFill getBackground()
    {
        // Returns the stored area fill; neither this class nor its setters apply any default when
        // building a chart.
        return this.background;
    } //getBackground

    /// <summary>
     /// Attributes for the data area.
     /// </summary>
    public virtual RSChartDataArea getDataArea()
    {
        return this.dataArea;
    } //getDataArea

    /// <summary>
     /// Attributes for the legend.
     /// </summary>
    public virtual RSChartLegend getLegend()
    {
        return this.legend;
    } //getLegend

    /// <summary>
     /// Axes description.
     /// </summary>
    public virtual RSChartAxes getAxes()
    {
        return this.axes;
    } //getAxes

    /// <summary>
     /// Predefined value range.
     /// </summary>
    public virtual RSChartRange getValueRange()
    {
        // The value range is stored whatever the autoscale flag says; this class does not connect
        // the two slots.
        return this.valueRange;
    } //getValueRange

    /// <summary>
     /// Autoscale or not.
     /// </summary>
    public virtual bool getAutoscale()
    {
        // A plain bool slot, so the setter and create accept either value, equality compares it
        // with ==, and hashing maps it to one of two fixed constants.
        return this.autoscale;
    } //getAutoscale

    /// <summary>
     /// Option for 3D.
     /// </summary>
    public virtual bool getIs3D()
    {
        // Like autoscale and rotation, this flag has no null state, and its setter's check passes
        // for both values.
        return this.is3D;
    } //getIs3D

    /// <summary>
     /// Limits on the amount of data that is acceptable by the chart.
     /// </summary>
    public virtual ChartDataSizeLimit getLimit()
    {
        // Returns the stored limit object; this class does not apply the limit to the series
        // itself.
        return this.limit;
    } //getLimit

    /// <summary>
     /// Rotation of the chart.
     /// <code><units>
     /// 	<unit attribute="xslattribute">rotation</unit>
     /// </units>
     /// </code>
     /// 	<p>
     /// The rotation attribute specifies whether the series of data shown in chart will be rotated.
     /// True, means the rectangle area has smaller size along the value axis then along data axis
     /// (usually vertical chart is rotated horizontal chart).
     /// </p>
     /// </summary>
    public virtual bool getRotation()
    {
        // Returns the rotation flag as stored, with no link to width or height inside this class.
        return this.rotation;
    } //getRotation

    /// <summary>
     /// Vertical grid wall.
     /// </summary>
    public virtual RSChartGridWall getVGridWall()
    {
        // The vertical and horizontal walls share the RSChartGridWall type, so the two separate
        // slots and helpers keep them from being mixed up in equality and hashing.
        return this.vGridWall;
    } //getVGridWall

    /// <summary>
     /// Horizontal grid wall.
     /// </summary>
    public virtual RSChartGridWall getHGridWall()
    {
        return this.hGridWall;
    } //getHGridWall

    /// <summary>
     /// Horizontal alignment of the chart, if it's narrower then the containing or floating block.
     /// </summary>
    public virtual RSHAlign getHAlign()
    {
        return this.hAlign;
    } //getHAlign

    /// <summary>
     /// Indent of the chart, if it's narrower then the containing or floating block (in case of left or right alignment).
     /// </summary>
    public virtual genrap.reportschema.@base.Length getIndent()
    {
        // Indent is one more Length slot, checked non-null like width and height, even when hAlign
        // does not use it.
        return this.indent;
    } //getIndent

    /// <summary>
     /// Setter for title on immutable object.
     /// </summary>
    public virtual RSChart setTitle(RSChartTitle title)
    {
        //:getter:setter
        schema.runtime.err.SchemaException.ensure(title != null);
        
        //:slot_assign:
        return new RSChart(title, this.width, this.height, this.type, this.baseRef, this.series, this.xLabels, this.modifiers, this.background, this.dataArea, this.legend, this.axes, this.valueRange, this.autoscale, this.is3D, this.limit, this.rotation, this.vGridWall, this.hGridWall, this.hAlign, this.indent);
    } //setTitle

    /// <summary>
     /// Setter for width on immutable object.
     /// </summary>
    public virtual RSChart setWidth(genrap.reportschema.@base.Length width)
    {
        //:getter:setter
        schema.runtime.err.SchemaException.ensure(width != null);
        
        //:slot_assign:
        return new RSChart(this.title, width, this.height, this.type, this.baseRef, this.series, this.xLabels, this.modifiers, this.background, this.dataArea, this.legend, this.axes, this.valueRange, this.autoscale, this.is3D, this.limit, this.rotation, this.vGridWall, this.hGridWall, this.hAlign, this.indent);
    } //setWidth

    /// <summary>
     /// Setter for height on immutable object.
     /// </summary>
    public virtual RSChart setHeight(genrap.reportschema.@base.Length height)
    {
        //:getter:setter
        schema.runtime.err.SchemaException.ensure(height != null);
        
        //:slot_assign:
        return new RSChart(this.title, this.width, height, this.type, this.baseRef, this.series, this.xLabels, this.modifiers, this.background, this.dataArea, this.legend, this.axes, this.valueRange, this.autoscale, this.is3D, this.limit, this.rotation, this.vGridWall, this.hGridWall, this.hAlign, this.indent);
    } //setHeight

    /// <summary>
     /// Setter for type on immutable object.
     /// </summary>
    public virtual RSChart setType(RSChartType type)
    {
        //:getter:setter
        schema.runtime.err.SchemaException.ensure(type != null);
        
        //:slot_assign:
        return new RSChart(this.title, this.width, this.height, type, this.baseRef, this.series, this.xLabels, this.modifiers, this.background, this.dataArea, this.legend, this.axes, this.valueRange, this.autoscale, this.is3D, this.limit, this.rotation, this.vGridWall, this.hGridWall, this.hAlign, this.indent);
    } //setType

    /// <summary>
     /// Setter for baseRef on immutable object.
     /// </summary>
    public virtual RSChart setBaseRef(IterRef baseRef)
    {
        //:getter:setter
        schema.runtime.err.SchemaException.ensure(baseRef != null);
        
        //:slot_assign:
        return new RSChart(this.title, this.width, this.height, this.type, baseRef, this.series, this.xLabels, this.modifiers, this.background, this.dataArea, this.legend, this.axes, this.valueRange, this.autoscale, this.is3D, this.limit, this.rotation, this.vGridWall, this.hGridWall, this.hAlign, this.indent);
    } //setBaseRef

    /// <summary>
     /// Setter for series on immutable object.
     /// </summary>
    public virtual RSChart setSeries(RSChartSerieArray series)
    {
        //:getter:setter
        schema.runtime.err.SchemaException.ensure(series != null);
        
        //:slot_assign:
        return new RSChart(this.title, this.width, this.height, this.type, this.baseRef, series, this.xLabels, this.modifiers, this.background, this.dataArea, this.legend, this.axes, this.valueRange, this.autoscale, this.is3D, this.limit, this.rotation, this.vGridWall, this.hGridWall, this.hAlign, this.indent);
    } //setSeries

    /// <summary>
     /// Setter for xLabels on immutable object.
     /// </summary>
    public virtual RSChart setXLabels(RSChartLabels xLabels)
    {
        //:getter:setter
        schema.runtime.err.SchemaException.ensure(xLabels != null);
        
        //:slot_assign:
        return new RSChart(this.title, this.width, this.height, this.type, this.baseRef, this.series, xLabels, this.modifiers, this.background, this.dataArea, this.legend, this.axes, this.valueRange, this.autoscale, this.is3D, this.limit, this.rotation, this.vGridWall, this.hGridWall, this.hAlign, this.indent);
    } //setXLabels

    /// <summary>
     /// Setter for modifiers on immutable object.
     /// </summary>
    public virtual RSChart setModifiers(RSChartModifierArray modifiers)
    {
        //:getter:setter
        schema.runtime.err.SchemaException.ensure(modifiers != null);
        
        //:slot_assign:
        return new RSChart(this.title, this.width, this.height, this.type, this.baseRef, this.series, this.xLabels, modifiers, this.background, this.dataArea, this.legend, this.axes, this.valueRange, this.autoscale, this.is3D, this.limit, this.rotation, this.vGridWall, this.hGridWall, this.hAlign, this.indent);
    } //setModifiers

    /// <summary>
     /// Setter for background on immutable object.
     /// </summary>
    public virtual RSChart setBackground(RSAreaFill background)
    {
        //:getter:setter
        schema.runtime.err.SchemaException.ensure(background != null);
        
        //:slot_assign:
        return new RSChart(this.title, this.width, this.height, this.type, this.baseRef, this.series, this.xLabels, this.modifiers, background, this.dataArea, this.legend, this.axes, this.valueRange, this.autoscale, this.is3D, this.limit, this.rotation, this.vGridWall, this.hGridWall, this.hAlign, this.indent);
    } //setBackground

    /// <summary>
     /// Setter for dataArea on immutable object.
     /// </summary>
    public virtual RSChart setDataArea(RSChartDataArea dataArea)
    {
        //:getter:setter
        schema.runtime.err.SchemaException.ensure(dataArea != null);
        
        //:slot_assign:
        return new RSChart(this.title, this.width, this.height, this.type, this.baseRef, this.series, this.xLabels, this.modifiers, this.background, dataArea, this.legend, this.axes, this.valueRange, this.autoscale, this.is3D, this.limit, this.rotation, this.vGridWall, this.hGridWall, this.hAlign, this.indent);
    } //setDataArea

    /// <summary>
     /// Setter for legend on immutable object.
     /// </summary>
    public virtual RSChart setLegend(RSChartLegend legend)
    {
        //:getter:setter
        schema.runtime.err.SchemaException.ensure(legend != null);
        
        //:slot_assign:
        return new RSChart(this.title, this.width, this.height, this.type, this.baseRef, this.series, this.xLabels, this.modifiers, this.background, this.dataArea, legend, this.axes, this.valueRange, this.autoscale, this.is3D, this.limit, this.rotation, this.vGridWall, this.hGridWall, this.hAlign, this.indent);
    } //setLegend

    /// <summary>
     /// Setter for axes on immutable object.
     /// </summary>
    public virtual RSChart setAxes(RSChartAxes axes)
    {
        //:getter:setter
        schema.runtime.err.SchemaException.ensure(axes != null);
        
        //:slot_assign:
        return new RSChart(this.title, this.width, this.height, this.type, this.baseRef, this.series, this.xLabels, this.modifiers, this.background, this.dataArea, this.legend, axes, this.valueRange, this.autoscale, this.is3D, this.limit, this.rotation, this.vGridWall, this.hGridWall, this.hAlign, this.indent);
    } //setAxes

    /// <summary>
     /// Setter for valueRange on immutable object.
     /// </summary>
    public virtual RSChart setValueRange(RSChartRange valueRange)
    {
        //:getter:setter
        schema.runtime.err.SchemaException.ensure(valueRange != null);
        
        //:slot_assign:
        return new RSChart(this.title, this.width, this.height, this.type, this.baseRef, this.series, this.xLabels, this.modifiers, this.background, this.dataArea, this.legend, this.axes, valueRange, this.autoscale, this.is3D, this.limit, this.rotation, this.vGridWall, this.hGridWall, this.hAlign, this.indent);
    } //setValueRange

    /// <summary>
     /// Setter for autoscale on immutable object.
     /// </summary>
    public virtual RSChart setAutoscale(bool autoscale)
    {
        //:getter:setter
        schema.runtime.err.SchemaException.ensure(true);
        
        //:slot_assign:
        return new RSChart(this.title, this.width, this.height, this.type, this.baseRef, this.series, this.xLabels, this.modifiers, this.background, this.dataArea, this.legend, this.axes, this.valueRange, autoscale, this.is3D, this.limit, this.rotation, this.vGridWall, this.hGridWall, this.hAlign, this.indent);
    } //setAutoscale

    /// <summary>
     /// Setter for is3D on immutable object.
     /// </summary>
    public virtual RSChart setIs3D(bool is3D)
    {
        //:getter:setter
        schema.runtime.err.SchemaException.ensure(true);
        
        //:slot_assign:
        return new RSChart(this.title, this.width, this.height, this.type, this.baseRef, this.series, this.xLabels, this.modifiers, this.background, this.dataArea, this.legend, this.axes, this.valueRange, this.autoscale, is3D, this.limit, this.rotation, this.vGridWall, this.hGridWall, this.hAlign, this.indent);
    } //setIs3D

    /// <summary>
     /// Setter for limit on immutable object.
     /// </summary>
    public virtual RSChart setLimit(ChartDataSizeLimit limit)
    {
        //:getter:setter
        schema.runtime.err.SchemaException.ensure(limit != null);
        
        //:slot_assign:
        return new RSChart(this.title, this.width, this.height, this.type, this.baseRef, this.series, this.xLabels, this.modifiers, this.background, this.dataArea, this.legend, this.axes, this.valueRange, this.autoscale, this.is3D, limit, this.rotation, this.vGridWall, this.hGridWall, this.hAlign, this.indent);
    } //setLimit

    /// <summary>
     /// Setter for rotation on immutable object.
     /// </summary>
    public virtual RSChart setRotation(bool rotation)
    {
        //:getter:setter
        schema.runtime.err.SchemaException.ensure(true);
        
        //:slot_assign:
        return new RSChart(this.title, this.width, this.height, this.type, this.baseRef, this.series, this.xLabels, this.modifiers, this.background, this.dataArea, this.legend, this.axes, this.valueRange, this.autoscale, this.is3D, this.limit, rotation, this.vGridWall, this.hGridWall, this.hAlign, this.indent);
    } //setRotation

    /// <summary>
     /// Setter for vGridWall on immutable object.
     /// </summary>
    public virtual RSChart setVGridWall(RSChartGridWall vGridWall)
    {
        //:getter:setter
        schema.runtime.err.SchemaException.ensure(vGridWall != null);
        
        //:slot_assign:
        return new RSChart(this.title, this.width, this.height, this.type, this.baseRef, this.series, this.xLabels, this.modifiers, this.background, this.dataArea, this.legend, this.axes, this.valueRange, this.autoscale, this.is3D, this.limit, this.rotation, vGridWall, this.hGridWall, this.hAlign, this.indent);
    } //setVGridWall

    /// <summary>
     /// Setter for hGridWall on immutable object.
     /// </summary>
    public virtual RSChart setHGridWall(RSChartGridWall hGridWall)
    {
        //:getter:setter
        schema.runtime.err.SchemaException.ensure(hGridWall != null);
        
        //:slot_assign:
        return new RSChart(this.title, this.width, this.height, this.type, this.baseRef, this.series, this.xLabels, this.modifiers, this.background, this.dataArea, this.legend, this.axes, this.valueRange, this.autoscale, this.is3D, this.limit, this.rotation, this.vGridWall, hGridWall, this.hAlign, this.indent);
    } //setHGridWall

    /// <summary>
     /// Setter for hAlign on immutable object.
     /// </summary>
    public virtual RSChart setHAlign(RSHAlign hAlign)
    {
        //:getter:setter
        schema.runtime.err.SchemaException.ensure(hAlign != null);
        
        //:slot_assign:
        return new RSChart(this.title, this.width, this.height, this.type, this.baseRef, this.series, this.xLabels, this.modifiers, this.background, this.dataArea, this.legend, this.axes, this.valueRange, this.autoscale, this.is3D, this.limit, this.rotation, this.vGridWall, this.hGridWall, hAlign, this.indent);
    } //setHAlign

    /// <summary>
     /// Setter for indent on immutable object.
     /// </summary>
    public virtual RSChart setIndent(genrap.reportschema.@base.Length indent)
    {
        //:getter:setter
        schema.runtime.err.SchemaException.ensure(indent != null);
        
        //:slot_assign:
        return new RSChart(this.title, this.width, this.height, this.type, this.baseRef, this.series, this.xLabels, this.modifiers, this.background, this.dataArea, this.legend, this.axes, this.valueRange, this.autoscale, this.is3D, this.limit, this.rotation, this.vGridWall, this.hGridWall, this.hAlign, indent);
    } //setIndent
    
    /// <summary>
    /// used to identify type of node instances for hashCode, equals and toString methods
    /// 
    /// </summary>
    private const int TYPE_HASH = -2092818915;
    
    /// <summary>
    /// Cache for GetHashCode, with 0 meaning "not computed yet". It cannot be readonly because it
    /// is filled in on first use, after construction.
    /// </summary>
    private int hash;

    /// <summary>
    /// Every part slot is readonly and assigned only in the private constructor, so a change always
    /// means a new RSChart from a setter.
    /// </summary>
    private readonly RSChartTitle title;

    /// <summary>
    /// Width and height are set together in create, but each has its own setter, and neither setter
    /// checks the other value.
    /// </summary>
    private readonly genrap.reportschema.@base.Length width;

    private readonly genrap.reportschema.@base.Length height;

    private readonly RSChartType type;

    private readonly IterRef baseRef;

    /// <summary>
    /// Holds the series array reference as passed in; eq and GetHashCode treat the array as a
    /// single part through its own eq and GetHashCode.
    /// </summary>
    private readonly RSChartSerieArray series;

    private readonly RSChartLabels xLabels;

    private readonly RSChartModifierArray modifiers;

    private readonly RSAreaFill background;

    private readonly RSChartDataArea dataArea;

    private readonly RSChartLegend legend;

    private readonly RSChartAxes axes;

    private readonly RSChartRange valueRange;

    /// <summary>
    /// The three bool slots, autoscale, is3D and rotation, are the only ones that skip the non-null
    /// check and the part-level eq call.
    /// </summary>
    private readonly bool autoscale;

    private readonly bool is3D;

    private readonly ChartDataSizeLimit limit;

    private readonly bool rotation;

    /// <summary>
    /// The two grid wall slots go into the hash with different offset constants, so swapping the
    /// same two walls between them usually changes the hash.
    /// </summary>
    private readonly RSChartGridWall vGridWall;

    private readonly RSChartGridWall hGridWall;

    private readonly RSHAlign hAlign;

    /// <summary>
    /// The last slot is the last constructor parameter, so any new slot must be added in the same
    /// position in create, the constructor and all 21 setter calls.
    /// </summary>
    private readonly genrap.reportschema.@base.Length indent;

    /// <summary>
    /// The constructor does no checking of its own; it relies on create and the setters, its only
    /// callers here, having already checked every reference argument.
    /// </summary>
    private RSChart(RSChartTitle title, genrap.reportschema.@base.Length width, genrap.reportschema.@base.Length height, RSChartType type, IterRef baseRef, RSChartSerieArray series, RSChartLabels xLabels, RSChartModifierArray modifiers, RSAreaFill background, RSChartDataArea dataArea, RSChartLegend legend, RSChartAxes axes, RSChartRange valueRange, bool autoscale, bool is3D, ChartDataSizeLimit limit, bool rotation, RSChartGridWall vGridWall, RSChartGridWall hGridWall, RSHAlign hAlign, genrap.reportschema.@base.Length indent)
    {
                        // The cache starts at 0 so the first GetHashCode call computes the hash; a
                        // computed hash is never stored as 0.
                        this.hash = 0;

        //:в конструкторе запись в слоты
        this.title = title;
        // The slots are assigned in the same order as the parameter list, which matches the order
        // of the positional arguments in create and every setter.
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
        // The bool parameters are stored as they are; both values are valid, so no invariant
        // applies to them.
        this.autoscale = autoscale;
        this.is3D = is3D;
        this.limit = limit;
        this.rotation = rotation;
        this.vGridWall = vGridWall;
        this.hGridWall = hGridWall;
        this.hAlign = hAlign;
        // After this line every readonly slot is fixed for the life of the object, and only the
        // hash cache can change.
        this.indent = indent;        //^в конструкторе запись в слоты
    } //RSChart

    /// <summary>
    /// This is the public way to build a chart from all 21 parts. It applies the invariants below
    /// before calling the private constructor, so instances built here hold no null reference part.
    /// </summary>
    public static RSChart create(RSChartTitle title, genrap.reportschema.@base.Length width, genrap.reportschema.@base.Length height, RSChartType type, IterRef baseRef, RSChartSerieArray series, RSChartLabels xLabels, RSChartModifierArray modifiers, RSAreaFill background, RSChartDataArea dataArea, RSChartLegend legend, RSChartAxes axes, RSChartRange valueRange, bool autoscale, bool is3D, ChartDataSizeLimit limit, bool rotation, RSChartGridWall vGridWall, RSChartGridWall hGridWall, RSHAlign hAlign, genrap.reportschema.@base.Length indent)
    {
        //:obj:invariants:
        schema.runtime.err.SchemaException.ensure(title != null);
        // Each part is checked in parameter order, so when several arguments are null, the check
        // on the first one comes first.
        schema.runtime.err.SchemaException.ensure(width != null);
        schema.runtime.err.SchemaException.ensure(height != null);
        schema.runtime.err.SchemaException.ensure(type != null);
        schema.runtime.err.SchemaException.ensure(baseRef != null);
        schema.runtime.err.SchemaException.ensure(series != null);
        schema.runtime.err.SchemaException.ensure(xLabels != null);
        schema.runtime.err.SchemaException.ensure(modifiers != null);
        schema.runtime.err.SchemaException.ensure(background != null);
        schema.runtime.err.SchemaException.ensure(dataArea != null);
        schema.runtime.err.SchemaException.ensure(legend != null);
        schema.runtime.err.SchemaException.ensure(axes != null);
        schema.runtime.err.SchemaException.ensure(valueRange != null);
        // ensure(true) holds for any value, so the flag slots keep the one-check-per-slot layout
        // without limiting autoscale, is3D or rotation.
        schema.runtime.err.SchemaException.ensure(true);//autoscale
        schema.runtime.err.SchemaException.ensure(true);//is3D
        schema.runtime.err.SchemaException.ensure(limit != null);
        schema.runtime.err.SchemaException.ensure(true);//rotation
        schema.runtime.err.SchemaException.ensure(vGridWall != null);
        schema.runtime.err.SchemaException.ensure(hGridWall != null);
        schema.runtime.err.SchemaException.ensure(hAlign != null);
        // indent is checked too, even though it only matters for some alignments, so a caller has
        // to pass a Length even when no indent is wanted.
        schema.runtime.err.SchemaException.ensure(indent != null);//^obj:invariants:

        // The arguments are passed straight through in the constructor's order, so reordering
        // parameters in one place without the other would put values in the wrong slots.
        return new RSChart(title, width, height, type, baseRef, series, xLabels, modifiers, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent);
    } //create
    
    /// <summary>
    /// A null argument or an object of another type fails the is test and gives false without
    /// calling eq. Any object whose type is RSChart or derives from it goes on to the slot
    /// comparison.
    /// </summary>
    public override bool Equals(Object obj)
    {
        if (!(obj is RSChart))
            return false;
        
        // The cast cannot fail here because the is test above has already passed.
        return this.eq((RSChart) obj);
    }

    /// <summary>
    /// The typed comparison is also callable directly, which lets code skip the type test when it
    /// already holds an RSChart.
    /// </summary>
    public virtual bool eq(RSChart obj)
    {
        // A null argument is not equal to any chart, which matches Equals returning false for
        // null.
        if (obj == null)
            return false;
                
        // Reference equality is a shortcut: the same instance is equal to itself without comparing
        // its 21 slots.
        if (this == obj)
            return true;
        
        // The && chain stops at the first slot that differs. For example, two charts that differ
        // only in title return false after eqTitle alone. The order only changes how much work is
        // done, not the result.
        return eqTitle(this, obj) && eqWidth(this, obj) && eqHeight(this, obj) && eqType(this, obj) && eqBaseRef(this, obj) && eqSeries(this, obj) && eqXLabels(this, obj) && eqModifiers(this, obj) && eqBackground(this, obj) && eqDataArea(this, obj) && eqLegend(this, obj) && eqAxes(this, obj) && eqValueRange(this, obj) && eqAutoscale(this, obj) && eqIs3D(this, obj) && eqLimit(this, obj) && eqRotation(this, obj) && eqVGridWall(this, obj) && eqHGridWall(this, obj) && eqHAlign(this, obj) && eqIndent(this, obj)
         ;
    } //eq

    /// <summary>
    /// Each eq helper reads the slot through its getter on both charts and then applies the same
    /// null rule before any part-level comparison.
    /// </summary>
    private static bool eqTitle(RSChart o1, RSChart o2)
    {
        RSChartTitle slot1 = o1.getTitle();
        RSChartTitle slot2 = o2.getTitle();
        
        // Both null gives true. One null and the other not gives false, and when slot1 is non-null
        // but slot2 is null, slot1.eq is never called. Both non-null goes to slot1.eq(slot2), so
        // equality of the part is decided by that part's own eq.
        return ((slot1 == null)?(slot2 == null):(slot2 != null && slot1.eq(slot2)));
    } //eqTitle
            
    private static bool eqWidth(RSChart o1, RSChart o2)
    {
        genrap.reportschema.@base.Length slot1 = o1.getWidth();
        genrap.reportschema.@base.Length slot2 = o2.getWidth();
        
        // Same rule for Length: the result depends on Length.eq, not on reference identity.
        return ((slot1 == null)?(slot2 == null):(slot2 != null && slot1.eq(slot2)));
    } //eqWidth
            
    private static bool eqHeight(RSChart o1, RSChart o2)
    {
        genrap.reportschema.@base.Length slot1 = o1.getHeight();
        genrap.reportschema.@base.Length slot2 = o2.getHeight();
        
        return ((slot1 == null)?(slot2 == null):(slot2 != null && slot1.eq(slot2)));
    } //eqHeight
            
    private static bool eqType(RSChart o1, RSChart o2)
    {
        RSChartType slot1 = o1.getType();
        RSChartType slot2 = o2.getType();
        
        return ((slot1 == null)?(slot2 == null):(slot2 != null && slot1.eq(slot2)));
    } //eqType
            
    private static bool eqBaseRef(RSChart o1, RSChart o2)
    {
        IterRef slot1 = o1.getBaseRef();
        IterRef slot2 = o2.getBaseRef();
        
        // The data reference is compared with IterRef.eq, so two charts built with equal but
        // separate IterRef objects still compare as equal here.
        return ((slot1 == null)?(slot2 == null):(slot2 != null && slot1.eq(slot2)));
    } //eqBaseRef
            
    private static bool eqSeries(RSChart o1, RSChart o2)
    {
        RSChartSerieArray slot1 = o1.getSeries();
        RSChartSerieArray slot2 = o2.getSeries();
        
        // The series array is compared as one object through its eq; this class does not walk the
        // individual series.
        return ((slot1 == null)?(slot2 == null):(slot2 != null && slot1.eq(slot2)));
    } //eqSeries
            
    private static bool eqXLabels(RSChart o1, RSChart o2)
    {
        RSChartLabels slot1 = o1.getXLabels();
        RSChartLabels slot2 = o2.getXLabels();
        
        return ((slot1 == null)?(slot2 == null):(slot2 != null && slot1.eq(slot2)));
    } //eqXLabels
            
    private static bool eqModifiers(RSChart o1, RSChart o2)
    {
        RSChartModifierArray slot1 = o1.getModifiers();
        RSChartModifierArray slot2 = o2.getModifiers();
        
        return ((slot1 == null)?(slot2 == null):(slot2 != null && slot1.eq(slot2)));
    } //eqModifiers
            
    private static bool eqBackground(RSChart o1, RSChart o2)
    {
        RSAreaFill slot1 = o1.getBackground();
        RSAreaFill slot2 = o2.getBackground();
        
        return ((slot1 == null)?(slot2 == null):(slot2 != null && slot1.eq(slot2)));
    } //eqBackground
            
    private static bool eqDataArea(RSChart o1, RSChart o2)
    {
        RSChartDataArea slot1 = o1.getDataArea();
        RSChartDataArea slot2 = o2.getDataArea();
        
        return ((slot1 == null)?(slot2 == null):(slot2 != null && slot1.eq(slot2)));
    } //eqDataArea
            
    private static bool eqLegend(RSChart o1, RSChart o2)
    {
        RSChartLegend slot1 = o1.getLegend();
        RSChartLegend slot2 = o2.getLegend();
        
        return ((slot1 == null)?(slot2 == null):(slot2 != null && slot1.eq(slot2)));
    } //eqLegend
            
    private static bool eqAxes(RSChart o1, RSChart o2)
    {
        RSChartAxes slot1 = o1.getAxes();
        RSChartAxes slot2 = o2.getAxes();
        
        return ((slot1 == null)?(slot2 == null):(slot2 != null && slot1.eq(slot2)));
    } //eqAxes
            
    private static bool eqValueRange(RSChart o1, RSChart o2)
    {
        RSChartRange slot1 = o1.getValueRange();
        RSChartRange slot2 = o2.getValueRange();
        
        return ((slot1 == null)?(slot2 == null):(slot2 != null && slot1.eq(slot2)));
    } //eqValueRange
            
    /// <summary>
    /// Bool slots need no null handling and are compared with ==, so true against false fails and
    /// stops the chain in eq.
    /// </summary>
    private static bool eqAutoscale(RSChart o1, RSChart o2)
    {
        bool slot1 = o1.getAutoscale();
        bool slot2 = o2.getAutoscale();
        
        return (slot1 == slot2);
    } //eqAutoscale
            
    private static bool eqIs3D(RSChart o1, RSChart o2)
    {
        bool slot1 = o1.getIs3D();
        bool slot2 = o2.getIs3D();
        
        return (slot1 == slot2);
    } //eqIs3D
            
    private static bool eqLimit(RSChart o1, RSChart o2)
    {
        ChartDataSizeLimit slot1 = o1.getLimit();
        ChartDataSizeLimit slot2 = o2.getLimit();
        
        // The limit part follows the same null-or-eq rule as the other reference slots.
        return ((slot1 == null)?(slot2 == null):(slot2 != null && slot1.eq(slot2)));
    } //eqLimit
            
    private static bool eqRotation(RSChart o1, RSChart o2)
    {
        bool slot1 = o1.getRotation();
        bool slot2 = o2.getRotation();
        
        // rotation is compared by value like the other two flags.
        return (slot1 == slot2);
    } //eqRotation
            
    private static bool eqVGridWall(RSChart o1, RSChart o2)
    {
        RSChartGridWall slot1 = o1.getVGridWall();
        RSChartGridWall slot2 = o2.getVGridWall();
        
        // The vertical walls are compared only with each other, never against the horizontal slot,
        // even though the types are the same.
        return ((slot1 == null)?(slot2 == null):(slot2 != null && slot1.eq(slot2)));
    } //eqVGridWall
            
    private static bool eqHGridWall(RSChart o1, RSChart o2)
    {
        RSChartGridWall slot1 = o1.getHGridWall();
        RSChartGridWall slot2 = o2.getHGridWall();
        
        return ((slot1 == null)?(slot2 == null):(slot2 != null && slot1.eq(slot2)));
    } //eqHGridWall
            
    private static bool eqHAlign(RSChart o1, RSChart o2)
    {
        RSHAlign slot1 = o1.getHAlign();
        RSHAlign slot2 = o2.getHAlign();
        
        return ((slot1 == null)?(slot2 == null):(slot2 != null && slot1.eq(slot2)));
    } //eqHAlign
            
    private static bool eqIndent(RSChart o1, RSChart o2)
    {
        genrap.reportschema.@base.Length slot1 = o1.getIndent();
        genrap.reportschema.@base.Length slot2 = o2.getIndent();
        
        // indent is the last check in the chain, so it runs only when all 20 earlier slots
        // matched.
        return ((slot1 == null)?(slot2 == null):(slot2 != null && slot1.eq(slot2)));
    } //eqIndent


    /// <summary>
    /// The text is built slot by slot in the same order as the constructor parameters, giving the
    /// form {title=…, width=…, …, indent=…} with ", " between entries.
    /// </summary>
    public override String ToString()
    {
        // One buffer collects every fragment, and it is turned into a string only once at the end.
        java.lang.StringBuffer res = new java.lang.StringBuffer();
        // The opening brace pairs with the closing one appended after indent.
        res.append("{");
        res.append("title=");
        // Each part is appended through its getter, so what is printed for a part depends on how
        // the buffer turns that object into text.
        res.append(getTitle());
        // Each entry except the last is followed by ", ", which is why no separator comes after
        // indent.
        res.append(", ");
        res.append("width=");
        res.append(getWidth());
        res.append(", ");
        res.append("height=");
        res.append(getHeight());
        res.append(", ");
        res.append("type=");
        res.append(getType());
        res.append(", ");
        res.append("baseRef=");
        res.append(getBaseRef());
        res.append(", ");
        res.append("series=");
        res.append(getSeries());
        res.append(", ");
        res.append("xLabels=");
        res.append(getXLabels());
        res.append(", ");
        res.append("modifiers=");
        res.append(getModifiers());
        res.append(", ");
        res.append("background=");
        res.append(getBackground());
        res.append(", ");
        res.append("dataArea=");
        res.append(getDataArea());
        res.append(", ");
        res.append("legend=");
        res.append(getLegend());
        res.append(", ");
        res.append("axes=");
        res.append(getAxes());
        res.append(", ");
        res.append("valueRange=");
        res.append(getValueRange());
        res.append(", ");
        res.append("autoscale=");
        // The bool getters' values go straight to the buffer, so the flags appear in whatever text
        // form the buffer gives to a bool.
        res.append(getAutoscale());
        res.append(", ");
        res.append("is3D=");
        res.append(getIs3D());
        res.append(", ");
        res.append("limit=");
        res.append(getLimit());
        res.append(", ");
        res.append("rotation=");
        res.append(getRotation());
        res.append(", ");
        res.append("vGridWall=");
        res.append(getVGridWall());
        res.append(", ");
        res.append("hGridWall=");
        res.append(getHGridWall());
        res.append(", ");
        res.append("hAlign=");
        res.append(getHAlign());
        res.append(", ");
        res.append("indent=");
        // indent is the last entry, so no separator is appended after it.
        res.append(getIndent());//getter:toString
        // Closes the brace opened at the start of the string.
        res.append("}");
        // Converts the buffer to the string that is returned.
        return res.ToString();
    }


    /// <summary>
    /// The hash is computed once and then cached. It XORs a starting constant with one term per
    /// slot, in constructor order, so equal slot values always give the same result.
    /// </summary>
    public override int GetHashCode()
    {
        // A zero cache means the hash has not been computed yet, because the code below never
        // stores 0.
        if (hash == 0) // first invocation
        {
            // The starting value is the type constant, so a chart's hash begins from a value fixed
            // for this class before any slot is mixed in.
            int h = TYPE_HASH;
            // Each reference slot adds its own fixed offset to the part's hash before the XOR.
            // This means two slots whose parts hash the same still contribute different terms.
            // Every reference slot is dereferenced here without a null test.
            h = h ^ (title.GetHashCode() + (-1594921208));
            // width and height are both Length, so their different offsets keep a chart that swaps
            // the two equal-hashing values from always giving the same hash.
            h = h ^ (width.GetHashCode() + (-1592165770));
            h = h ^ (height.GetHashCode() + 1749473911);
            h = h ^ (type.GetHashCode() + (-605623158));
            h = h ^ (baseRef.GetHashCode() + 1558666418);
            h = h ^ (series.GetHashCode() + 2064664519);
            h = h ^ (xLabels.GetHashCode() + (-1008995513));
            h = h ^ (modifiers.GetHashCode() + (-1137324756));
            h = h ^ (background.GetHashCode() + 868316798);
            h = h ^ (dataArea.GetHashCode() + 289113255);
            h = h ^ (legend.GetHashCode() + 1863929181);
            h = h ^ (axes.GetHashCode() + (-606190475));
            h = h ^ (valueRange.GetHashCode() + (-63694948));
            // For each flag, the value for true is the bitwise complement of the value for false.
            // For example, ~1851992660 is -1851992661, so flipping a flag flips every bit of its
            // term.
            h = h ^ ((autoscale == false)? 1851992660 : -1851992661);
            // The same complement pair rule applies with the is3D constants.
            h = h ^ ((is3D == false)? 605958548 : -605958549);
            h = h ^ (limit.GetHashCode() + (-1602316181));
            // The same rule applies to rotation, whose two constants are complements of each
            // other.
            h = h ^ ((rotation == false)? 1539685169 : -1539685170);
            h = h ^ (vGridWall.GetHashCode() + (-1679720074));
            h = h ^ (hGridWall.GetHashCode() + (-2145161368));
            h = h ^ (hAlign.GetHashCode() + 1716318413);
            // indent is the last term XORed in, and h then holds the full combined value.
            h = h ^ (indent.GetHashCode() + 1786264060);//getter:hashCode
            // If the XORs happen to give 0, TYPE_HASH (-2092818915) is stored instead. Otherwise 0
            // would be cached and read as "not computed", and the hash would be worked out again
            // on every call.
            hash = h == 0? TYPE_HASH: h;
        }
        // Later calls return the cached value without touching the slots, which is valid because
        // every slot is readonly.
        return hash;
    }
    
    /// <summary>
     /// @return Clone of the instance.
     /// </summary>
    public new virtual Object MemberwiseClone()
    {
        
        //:clone:
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        
        // base.MemberwiseClone makes a shallow copy, so the clone shares every part object with
        // this chart and also copies the cached hash, which still matches its identical slots.
        return base.MemberwiseClone();
        
    } //MemberwiseClone

} //RSChart

}
