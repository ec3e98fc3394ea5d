/*
 * Wraps the whole report content in a centered div that holds a table with one row and one cell.
 * The cell's width is the context width in px, and the body is delegated to HtmlContentConverter.
 * The closing tags are written in reverse order of opening so the elements nest correctly.
 */
namespace genrap.geom.converter.html.converters;

using genrap.geom.converter.evdom.intf;
using genrap.geom.converter.html.external;
using genrap.geom.converter.html.helper;
using genrap.geom.converter.html.types;
using genrap.reportschema.@base;
using genrap.reportschema.document;

public class HtmlReportConverter
{
    public static void walk(HTMLWriter writer, EVDOM.EVContentNode content, Length contextWidth, StyleTagDefs styleDefs, URIGenerator imgAcc)
    {
        HTMLTag divTag = HTMLTableHelper.addDivHAlign(RSHAlign.createCenter());
        writer.writeTag(divTag);
        HTMLTag tableTag = HTMLTagHelper.createBeginHTMLTag("table");
        writer.writeTag(tableTag);
        HTMLTag tr1 = HTMLTagHelper.createBeginHTMLTag("tr");
        writer.writeTag(tr1);
        HTMLTag td1 = HTMLTagHelper.createBeginHTMLTag("td");
        // The context width is rendered as a px string in the cell's width attribute, which fixes
        // the width of the content column.
        td1 = HTMLTagHelper.addTextParam(td1, "width", HTMLTagHelper.asHtmlPxString(contextWidth));
        writer.writeTag(td1);
        HtmlContentConverter.walk(writer, content, styleDefs, imgAcc);
        writer.writeTag(HTMLTagHelper.createEndHTMLTag("td"));
        writer.writeTag(HTMLTagHelper.createEndHTMLTag("tr"));
        writer.writeTag(HTMLTagHelper.createEndHTMLTag("table"));
        writer.writeTag(HTMLTagHelper.createEndHTMLTag("div"));
    }
}
