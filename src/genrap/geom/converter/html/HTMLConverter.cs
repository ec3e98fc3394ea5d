/*
 * Renders an EV report to an HTML or XHTML string. StyleWalker first gathers styles into a
 * StyleFormatter, whose style tag definitions are then passed to HtmlMainConverter along with the
 * content width and the margins, so the walk must run before the conversion. Output goes through
 * an HTMLWriter into an in-memory buffer, which is returned as one string.
 */
namespace genrap.geom.converter.html {
    using genrap.geom.converter.html.converters;
    using genrap.geom.converter.html.external;
    using genrap.geom.converter.html.helper;
    
    
    public class HTMLConverter {
        
        public HTMLConverter() {
        }
        
        public static string convertToHTML(genrap.geom.converter.evdom.intf.EVDOM.EVReport evReport, genrap.geom.converter.html.external.URIGenerator uriGen, bool xhtml) {
            HTMLConverter.StringExportWriter w = new HTMLConverter.StringExportWriter();
            genrap.geom.converter.evdom.types.ReportProperties properties = evReport.getProperties();
            genrap.reportschema.document.RSMargin margin = properties.getMargin();
            genrap.geom.converter.html.helper.StyleFormatter sf = new genrap.geom.converter.html.helper.StyleFormatter();
            genrap.geom.converter.html.helper.StyleWalker.gatherStyles(sf, margin, uriGen, evReport.getContent());
            // The width argument is computed by LengthHelper.aSubBSubC from the page width and the
            // left and right margins. The xhtml flag goes both to the converter and to the writer.
            genrap.geom.converter.html.converters.HtmlMainConverter.convertEVContentToHtml(evReport.getContent(), genrap.reportschema.@base.LengthHelper.aSubBSubC(properties.getPageSize().getWidth(), margin.getLeft(), margin.getRight()), margin, sf.getStyleTagDefs(), uriGen, xhtml, new genrap.geom.converter.html.helper.HTMLWriter(w, xhtml));
            return w.dispose();
        }
        private class StringExportWriter : genrap.geom.converter.html.helper.HTMLWriter.ExportWriter {
            
            private readonly java.lang.StringBuffer buf;
            
            public virtual void write(string text) {
                this.buf.append(text);
            }
            
            public virtual void write(char ch) {
                this.buf.append(ch);
            }
            
            /// <summary>
            /// Returns all the text written so far; nothing here clears the buffer, so a repeated
            /// call returns the same text.
            /// </summary>
            public virtual string dispose() {
                return this.buf.ToString();
            }
            
            public StringExportWriter() {
                this.buf = new java.lang.StringBuffer();
            }
        }
    }
}
