/*
 * Represents one item in a content list as a tagged union of five kinds, numbered 0 to 4 in the
 * variant field: paragraph, table, grid, page break and chart. Paragraph, table, grid and chart
 * carry a payload that must be non-null. A page break has no payload and is always the single
 * shared CONST_PAGEBR instance. The create functions tag a ready payload, and the mk functions
 * build the payload through its own create, using the same argument order, before tagging it.
 * Readers test with an is method and then fetch with the matching as method, which raises a
 * SchemaException if the tag differs.
 */
using System;
using System.Text;
using com.ms.vjsharp;

namespace genrap.reportschema.document
{
public
class RSContentElem: schema.runtime.datatypes.ImmObject
{
    const int TYPE_HASH = 817998503;
    int hash = 0;

// static member
    static readonly RSContentElem CONST_PAGEBR = new RSContentElem(3);

    readonly int variant;
    readonly System.Object value;

    /// <summary>
    /// Used only for the page break; the other kinds go through the two-argument constructor.
    /// </summary>
    RSContentElem(int variant)
    {
        this.variant = variant;
        value = null;
    }

    RSContentElem(int variant, System.Object value)
    {
        schema.runtime.err.SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }
    public static RSContentElem createPar(RSPar value)
    {
        return new RSContentElem(0, value);
    }
    public static RSContentElem createTable(RSTable value)
    {
        return new RSContentElem(1, value);
    }
    public static RSContentElem createGrid(RSGrid value)
    {
        return new RSContentElem(2, value);
    }
    public static RSContentElem createPageBr()
    {
        // Returns the shared instance instead of a new one, so every page break is reference-equal
        // and eq returns true at the identity check.
        return CONST_PAGEBR;
    }
    public static RSContentElem createChart(RSChart value)
    {
        return new RSContentElem(4, value);
    }
    public static RSContentElem mkPar(RSFont font, RSHTabPosArray hTabPos, RSMargin margin, RSParBorder border, RSTextAlign align, RSDirection direction, RSLineSpacing lineSpacing, RSTextIndent indent, RSParElems elems, bool addBorderThickness, BackgroundStyle backgroundStyle)
    {
        return createPar(RSPar.create(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness, backgroundStyle));
    }
    public static RSContentElem mkTable(RSHAlign hAlign, genrap.reportschema.@base.Length indent, RSMargin margin, RSBorderLinesArray horizBorders, RSBorderLinesArray vertBorders, RSTableCols cols, RSTableRows rows, bool addBorderThickness, BackgroundStyle backgroundStyle)
    {
        return createTable(RSTable.create(hAlign, indent, margin, horizBorders, vertBorders, cols, rows, addBorderThickness, backgroundStyle));
    }
    public static RSContentElem mkGrid(IterRef baseRef, RSHAlign hAlign, genrap.reportschema.@base.Length indent, RSMargin margin, bool avoidBreakingRows, RSGridBorder border, RSGridColumns columns, RSGridHeader normalHeaderOrNull, RSGridHeader normalFooterOrNull, RSGridPageHeader pageHeaderOrNull, RSGridPageHeader pageFooterOrNull, bool addBorderThickness, BackgroundStyle backgroundStyle)
    {
        return createGrid(RSGrid.create(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeaderOrNull, normalFooterOrNull, pageHeaderOrNull, pageFooterOrNull, addBorderThickness, backgroundStyle));
    }
    public static RSContentElem mkChart(RSChartTitle title, genrap.reportschema.@base.Length width, genrap.reportschema.@base.Length height, RSChartType type, IterRef baseRef, RSChartSerieArray series, RSChartLabels xLabels, RSChartModifierArray modifiers, RSAreaFill background, RSChartDataArea dataArea, RSChartLegend legend, RSChartAxes axes, RSChartRange valueRange, bool autoscale, bool is3D, ChartDataSizeLimit limit, bool rotation, RSChartGridWall vGridWall, RSChartGridWall hGridWall, RSHAlign hAlign, genrap.reportschema.@base.Length indent)
    {
        return createChart(RSChart.create(title, width, height, type, baseRef, series, xLabels, modifiers, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent));
    }
    public virtual bool isPar()
    {
        return variant == 0;
    }
    public virtual RSPar asPar()
    {
        schema.runtime.err.SchemaException.ensure(isPar());
        return (RSPar)value;
    }
    public virtual bool isTable()
    {
        return variant == 1;
    }
    public virtual RSTable asTable()
    {
        schema.runtime.err.SchemaException.ensure(isTable());
        return (RSTable)value;
    }
    public virtual bool isGrid()
    {
        return variant == 2;
    }
    public virtual RSGrid asGrid()
    {
        schema.runtime.err.SchemaException.ensure(isGrid());
        return (RSGrid)value;
    }
    /// <summary>
    /// There is no asPageBr, since a page break carries no payload.
    /// </summary>
    public virtual bool isPageBr()
    {
        return variant == 3;
    }
    public virtual bool isChart()
    {
        return variant == 4;
    }
    public virtual RSChart asChart()
    {
        schema.runtime.err.SchemaException.ensure(isChart());
        return (RSChart)value;
    }
    public virtual void match()
    {
        if (isPar()) {
        } else if (isTable()) {
        } else if (isGrid()) {
        } else if (isPageBr()) {
        } else if (isChart()) {
        } else {
            throw ocean.common.Err.errM(this);
        }
    }
    /// <summary>
    /// Calls the accessor for the active kind and drops its value, so the tag check inside it runs.
    /// The page-break branch has nothing to fetch, and any variant outside 0 to 4 raises the
    /// ocean.common.Err error.
    /// </summary>
    public virtual void matchUnpack()
    {
        if (isPar()) {
            asPar();
        } else if (isTable()) {
            asTable();
        } else if (isGrid()) {
            asGrid();
        } else if (isPageBr()) {
        } else if (isChart()) {
            asChart();
        } else {
            throw ocean.common.Err.errM(this);
        }
    }
    public override String ToString()
    {
        if (isPar())
            return new StringBuilder().Append("par(").Append(asPar().ToString()).Append(")").ToString();
        if (isTable())
            return new StringBuilder().Append("table(").Append(asTable().ToString()).Append(")").ToString();
        if (isGrid())
            return new StringBuilder().Append("grid(").Append(asGrid().ToString()).Append(")").ToString();
        // Page breaks print as a bare word because there is no payload to show.
        if (isPageBr())
            return "pageBr";
        if (isChart())
            return new StringBuilder().Append("chart(").Append(asChart().ToString()).Append(")").ToString();
        throw schema.runtime.err.SchemaException.err();
    }
    public virtual bool eq(RSContentElem obj)
    {
        if (obj == null)
            return false;
        if (this == obj)
            return true;
        // A null payload, which only a page break has, counts as equal to another null payload
        // when the variants match.
        if (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)))
            return true;
        return false;
    }
    public override bool Equals(Object obj)
    {
        return (obj is RSContentElem && eq((RSContentElem)obj));
    }
    public override int GetHashCode()
    {
        if (hash == 0)
        {
            // For a page break the start is 3*(3-79)+1601 = 1373, which is then XORed with
            // TYPE_HASH because there is no payload. A paragraph starts at 1601 and a chart at
            // 1301 before the payload hash is mixed in.
            int h = variant*(variant-79) + 1601;
            if (value != null) {
                int y;
                System.Object x = value;
                y = x is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String)x) : com.ms.vjsharp.lang.ObjectImpl.hashCode(x);
                h ^= y;
            } else {
                h ^= TYPE_HASH;
            }
            // Zero is kept as the marker for an uncomputed hash, so a zero mix falls back to
            // TYPE_HASH.
            hash = h == 0 ? TYPE_HASH : h;
        }
        return (int)hash;
    }
    public virtual System.Object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}


}
