/*
 * Writes a table node as HTML: a div carrying the table's horizontal alignment, then a styled
 * table tag, then the rows. Rows and cells are pulled one at a time from the node until tryGet
 * returns null. Each row becomes a tr with an optional height, and each cell that is not covered
 * is delegated to HtmlCellConverter. The writer, style definitions and URI generator are shared
 * with every cell converter.
 */
namespace genrap.geom.converter.html.converters;

using global::genrap.geom.converter.evdom.intf;
using global::genrap.geom.converter.evdom.types;
using global::genrap.geom.converter.html.external;
using global::genrap.geom.converter.html.helper;
using global::genrap.geom.converter.html.types;
using global::genrap.reportschema.document;

public class HtmlTableConverter
{
    private readonly HTMLWriter writer;
    private readonly StyleTagDefs styleDefs;
    private readonly URIGenerator uriGen;

    public HtmlTableConverter(HTMLWriter writer, StyleTagDefs styleDefs, URIGenerator imgAcc)
    {
        this.writer = writer;
        this.styleDefs = styleDefs;
        this.uriGen = imgAcc;
    }

    public virtual void walk(EVDOM.EVTableNode table)
    {
        TableStyle tableStyle = table.getStyle();
        // The div and the table tag both receive the same alignment value from the table style.
        writer.writeTag(HTMLTableHelper.addDivHAlign(tableStyle.getHAlign()));
        writer.writeTag(HTMLTableHelper.getStandardTableTag(styleDefs, tableStyle.getHAlign(), tableStyle.getIndent(), tableStyle.getBackgroundStyle(), uriGen));
        this.walkRows(table);
        writer.writeTag(HTMLTagHelper.createEndHTMLTag("table"));
        writer.writeTag(HTMLTagHelper.createEndHTMLTag("div"));
    }

    private void walkRows(EVDOM.EVTableNode table)
    {
        EVDOM.EVTableRowNode row;
        while ((row = table.tryGetNextRow()) != null)
        {
            this.walkRow(row);
        }
    }

    private void walkRow(EVDOM.EVTableRowNode row)
    {
        TableRowStyle rowStyle = row.getStyle();
        HTMLTag tag = HTMLTagHelper.createBeginHTMLTag("tr");
        // The height attribute is added before the tag is written.
        writer.writeTag(this.addRowHeight(rowStyle.tryGetHeight(), tag));
        EVDOM.EVTableCellNode cell;
        while ((cell = row.tryGetNextCell()) != null)
        {
            // Covered cells are skipped, so they produce no td.
            if (!cell.isCovered())
                this.walk(cell);
        }
        writer.writeTag(HTMLTagHelper.createEndHTMLTag("tr"));
    }

    /// <summary>
    /// Returns the tag unchanged when the row has no height. Otherwise it adds height as a px
    /// string.
    /// </summary>
    private HTMLTag addRowHeight(RSRowHeight heightOrNull, HTMLTag tag)
    {
        if (heightOrNull != null)
            tag = HTMLTagHelper.addTextParam(tag, "height", HTMLTagHelper.asHtmlPxString(heightOrNull.getHeight()));
        return tag;
    }

    private void walk(EVDOM.EVTableCellNode cell)
    {
        // A new cell converter is created for each cell, sharing this converter's writer,
        // styleDefs and uriGen.
        new HtmlCellConverter(writer, styleDefs, uriGen).walk(cell);
    }
}
