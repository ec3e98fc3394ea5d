/*
 * Turns one cell of the evaluated document into an HTML td element. It checks that the cell is
 * visible, then builds the opening tag with a style class for background, borders and margin, plus
 * valign, span and width attributes. It writes that tag, hands the cell content to the content
 * converter and closes the tag. The writer, the style definitions and the URI generator are fixed
 * when the converter is built and are passed unchanged to the content converter, so nested
 * paragraphs and tables write to the same output with the same style definitions.
 */
namespace genrap.geom.converter.html.converters {
    using genrap.geom.common;
    using genrap.geom.converter.evdom.intf;
    using genrap.geom.converter.evdom.types;
    using genrap.geom.converter.html.external;
    using genrap.geom.converter.html.helper;
    using genrap.geom.converter.html.types;
    using genrap.reportschema.document;
    using genrap.reportschema.@base;
    
    
    /// <summary>
    /// Its fields are readonly and walk changes none of them, so one instance can write any number
    /// of cells in turn.
    /// </summary>
    public class HtmlCellConverter {
        
        private readonly genrap.geom.converter.html.helper.HTMLWriter writer;
        
        private readonly genrap.geom.converter.html.types.StyleTagDefs styleDefs;
        
        private readonly genrap.geom.converter.html.external.URIGenerator uriGen;
        
        /// <summary>
        /// Each call goes through the static entry point of the content converter, which builds a
        /// fresh instance, so nested content is written between this cell's opening and closing td
        /// tags.
        /// </summary>
        private void walk(genrap.geom.converter.evdom.intf.EVDOM.EVContentNode content) {
            genrap.geom.converter.html.converters.HtmlContentConverter.walk(this.writer, content, this.styleDefs, this.uriGen);
        }
        
        /// <summary>
        /// The third argument is kept as the URI generator; it feeds the cell background style and
        /// is forwarded to the content converter.
        /// </summary>
        public HtmlCellConverter(genrap.geom.converter.html.helper.HTMLWriter writer, genrap.geom.converter.html.types.StyleTagDefs styleDefs, genrap.geom.converter.html.external.URIGenerator imgAcc) {
            this.writer = writer;
            this.styleDefs = styleDefs;
            this.uriGen = imgAcc;
        }
        
        /// <summary>
        /// Only visible cells are written. A covered cell is spanned by a neighbour, and reaching
        /// one here is reported as an error. Any other style kind throws.
        /// </summary>
        public virtual void walk(genrap.geom.converter.evdom.intf.EVDOM.EVTableCellNode cell) {
            HtmlCellConverter self = this;
            genrap.geom.converter.evdom.types.TableCellStyle cellStyle = cell.getStyle();
            genrap.geom.converter.evdom.types.VisibleCell style = null;
            // Visible, covered and any other style kind are told apart here; only the visible
            // branch supplies the style that the tag below is built from.
            if (cellStyle.isVisible()) {
                style = cellStyle.asVisible();
            }
            else {
                if (cellStyle.isCovered()) {
                    ocean.common.Err.err();
                }
                else {
                    throw ocean.common.Err.errM(cellStyle);
                }
            }
            // Each helper returns the tag to use next, and tag is reassigned at every step before
            // the single writeTag call.
            genrap.geom.converter.html.types.HTMLTag tag = genrap.geom.converter.html.helper.HTMLTagHelper.createBeginHTMLTag("td");
            // Background, borders and margin are merged into one set of CSS parameters, which
            // addStyleClass attaches together with the shared style definitions.
            genrap.geom.converter.html.types.CSSParams @params = genrap.geom.converter.html.helper.StylesHelper.getCellStyle(style.getBackgroundStyle(), style.getBorders(), style.getMargin(), this.uriGen);
            tag = genrap.geom.converter.html.helper.StyleFormatter.addStyleClass(tag, "style", @params, this.styleDefs);
            tag = self.addVAlign(tag, style.getVAlign());
            // Row span is added first and column span second; a value of 1 or less adds nothing,
            // so an ordinary cell gets neither attribute.
            tag = genrap.geom.converter.html.converters.HtmlCellConverter.addRowColSpan(tag, style.getRowspan(), style.getColspan());
            // The width attribute excludes the cell's left and right margins, which the CSS margin
            // carries instead. For example, a width of 100 with margins of 5 and 5 gives 90 px.
            string width = genrap.geom.converter.html.helper.HTMLTagHelper.asHtmlPxString(genrap.reportschema.@base.LengthHelper.aSubBSubC(style.getWidth(), style.getMargin().getLeft(), style.getMargin().getRight()));
            tag = genrap.geom.converter.html.helper.HTMLTagHelper.addTextParam(tag, "width", width);
            // The opening tag must be written before the content walk, so the nested output lands
            // inside the cell.
            this.writer.writeTag(tag);
            self.walk(cell.getContent());
            this.writer.writeTag(genrap.geom.converter.html.helper.HTMLTagHelper.createEndHTMLTag("td"));
        }
        
        /// <summary>
        /// Any alignment other than top, middle or bottom means the schema and this code disagree.
        /// </summary>
        private genrap.geom.converter.html.types.HTMLTag addVAlign(genrap.geom.converter.html.types.HTMLTag tag, genrap.reportschema.document.RSVAlign align) {
            // The three checks run in the order top, middle, bottom, and the first one that
            // matches sets the attribute.
            if (align.isTop()) {
                tag = genrap.geom.converter.html.helper.HTMLTagHelper.addTextParam(tag, "valign", "top");
            }
            else {
                if (align.isMiddle()) {
                    tag = genrap.geom.converter.html.helper.HTMLTagHelper.addTextParam(tag, "valign", "middle");
                }
                else {
                    if (align.isBottom()) {
                        tag = genrap.geom.converter.html.helper.HTMLTagHelper.addTextParam(tag, "valign", "bottom");
                    }
                    else {
                        throw genrap.geom.common.GeomErr.err("inconsistent schema");
                    }
                }
            }
            return tag;
        }
        
        private static genrap.geom.converter.html.types.HTMLTag addRowColSpan(genrap.geom.converter.html.types.HTMLTag tag, int rowspan, int colspan) {
            // The inner call adds rowspan and the outer call adds colspan. For example, rowspan 1
            // with colspan 3 leaves only colspan set to 3.
            return genrap.geom.converter.html.converters.HtmlCellConverter.addSpan(genrap.geom.converter.html.converters.HtmlCellConverter.addSpan(tag, rowspan, "rowspan"), colspan, "colspan");
        }
        
        /// <summary>
        /// A span of 1 or less is the HTML default, so the attribute is written only for values
        /// above 1.
        /// </summary>
        private static genrap.geom.converter.html.types.HTMLTag addSpan(genrap.geom.converter.html.types.HTMLTag tag, int i, string arg) {
            if ((i > 1)) {
                // The count is turned into text by string concatenation, so 3 becomes "3".
                tag = genrap.geom.converter.html.helper.HTMLTagHelper.addTextParam(tag, arg, ("" + i));
            }
            return tag;
        }
    }
}
