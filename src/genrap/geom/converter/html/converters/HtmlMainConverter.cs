/*
 * Produces a complete HTML document from evaluated content on the given writer. The static entry
 * point builds a converter that holds the writer, the content width, an optional page margin, the
 * style definitions and an XHTML flag. It then writes in a fixed order: the doctype, the opening
 * html tag, a head with two meta tags, an empty title and a style block, then a body with a margin
 * class, the report content and the closing tags. The URI generator is not stored; it is passed as
 * a parameter down to the content writing. The same style definitions object is used for the
 * head's style block and for styles attached in the body.
 */
namespace genrap.geom.converter.html.converters {
    using System;
    using genrap.geom.converter.evdom.intf;
    using genrap.geom.converter.evdom.types;
    using genrap.geom.converter.html.external;
    using genrap.geom.converter.html.helper;
    using genrap.geom.converter.html.types;
    using genrap.reportschema.document;
    using genrap.reportschema.@base;
    
    
    /// <summary>
    /// Writes the page skeleton: doctype, html, a head with meta tags, title and styles, then a
    /// body with the page margins.
    /// </summary>
    public class HtmlMainConverter {
        
        /// <summary>
        /// The width available to content; it is passed unchanged to the report converter.
        /// </summary>
        private readonly genrap.reportschema.@base.Length contextWidth;
        
        private readonly genrap.geom.converter.html.types.StyleTagDefs styleDefs;
        
        /// <summary>
        /// Null means there is no page margin, and setBodyStyle then returns the body tag without
        /// adding a style class.
        /// </summary>
        private readonly genrap.reportschema.document.RSMargin marginOrNull;
        
        private const string TITLE = "";
        
        private readonly genrap.geom.converter.html.helper.HTMLWriter writer;
        
        /// <summary>
        /// When true, the html tag gets the namespace attribute; nothing else in this class reads
        /// the flag.
        /// </summary>
        private readonly bool xhtml;
        
        private HtmlMainConverter(genrap.geom.converter.html.helper.HTMLWriter writer, genrap.reportschema.@base.Length contextWidth, genrap.reportschema.document.RSMargin marginOrNull, genrap.geom.converter.html.types.StyleTagDefs styleDefs, bool xhtml) {
            this.writer = writer;
            this.contextWidth = contextWidth;
            this.styleDefs = styleDefs;
            this.marginOrNull = marginOrNull;
            this.xhtml = xhtml;
        }
        
        /// <summary>
        /// The constructor is private, so each call builds a new converter, and no state carries
        /// over from one document to the next.
        /// </summary>
        public static void convertEVContentToHtml(genrap.geom.converter.evdom.intf.EVDOM.EVContentNode content, genrap.reportschema.@base.Length contextWidth, genrap.reportschema.document.RSMargin marginOrNull, genrap.geom.converter.html.types.StyleTagDefs styleDefs, genrap.geom.converter.html.external.URIGenerator uriGen, bool xhtml, genrap.geom.converter.html.helper.HTMLWriter writer) {
            genrap.geom.converter.html.converters.HtmlMainConverter converter = new genrap.geom.converter.html.converters.HtmlMainConverter(writer, contextWidth, marginOrNull, styleDefs, xhtml);
            converter.EVContentToHTMLConverter(content, uriGen);
        }
        
        /// <summary>
        /// The namespace attribute is added only in XHTML mode, where it is required; plain HTML
        /// leaves it off.
        /// </summary>
        private void EVContentToHTMLConverter(genrap.geom.converter.evdom.intf.EVDOM.EVContentNode cont, genrap.geom.converter.html.external.URIGenerator imgAcc) {
            HtmlMainConverter self = this;
            // The doctype must come before the html tag.
            this.writer.addDocType();
            genrap.geom.converter.html.types.HTMLTag tagHtml = genrap.geom.converter.html.helper.HTMLTagHelper.createBeginHTMLTag("html");
            if (this.xhtml) {
                tagHtml = genrap.geom.converter.html.helper.HTMLTagHelper.addTextParam(tagHtml, "xmlns", "http://www.w3.org/1999/xhtml");
            }
            // The calls write output in the order they run, so the head must come before the body
            // and the closing html tag after both.
            this.writer.writeTag(tagHtml);
            self.addHead();
            self.addBody(cont, imgAcc);
            this.writer.writeTag(genrap.geom.converter.html.helper.HTMLTagHelper.createEndHTMLTag("html"));
        }
        
        /// <summary>
        /// Body content is delegated to the report converter together with the content width, which
        /// excludes the margins.
        /// </summary>
        private void addBody(genrap.geom.converter.evdom.intf.EVDOM.EVContentNode cont, genrap.geom.converter.html.external.URIGenerator imgAcc) {
            HtmlMainConverter self = this;
            this.writer.writeTag(self.setBodyStyle(genrap.geom.converter.html.helper.HTMLTagHelper.createBeginHTMLTag("body")));
            self.generateContent(cont, imgAcc);
            this.writer.writeTag(genrap.geom.converter.html.helper.HTMLTagHelper.createEndHTMLTag("body"));
        }
        
        /// <summary>
        /// The charset meta tag comes first in the head so the encoding is declared before any
        /// other text.
        /// </summary>
        private void addHead() {
            HtmlMainConverter self = this;
            this.writer.writeTag(genrap.geom.converter.html.helper.HTMLTagHelper.createBeginHTMLTag("head"));
            self.createMetaTag();
            // The title element is written with empty text.
            this.writer.writeTag(genrap.geom.converter.html.helper.HTMLTagHelper.createTextHTMLTag("title", ""));
            self.addStyle();
            this.writer.writeTag(genrap.geom.converter.html.helper.HTMLTagHelper.createEndHTMLTag("head"));
        }
        
        /// <summary>
        /// Style definitions must be complete by now, because the head is written before any body
        /// content.
        /// </summary>
        private void addStyle() {
            // The style element is opened with type text/css, filled from the style definitions,
            // and then closed.
            this.writer.writeTag(genrap.geom.converter.html.helper.HTMLTagHelper.addTextParam(genrap.geom.converter.html.helper.HTMLTagHelper.createBeginHTMLTag("style"), "type", "text/css"));
            this.writer.writeStyleTagDefs(this.styleDefs);
            this.writer.writeTag(genrap.geom.converter.html.helper.HTMLTagHelper.createEndHTMLTag("style"));
        }
        
        /// <summary>
        /// With no margin, the body keeps the browser's default spacing.
        /// </summary>
        private genrap.geom.converter.html.types.HTMLTag setBodyStyle(genrap.geom.converter.html.types.HTMLTag body) {
            genrap.reportschema.document.RSMargin margin = this.marginOrNull;
            if ((margin == null)) {
                return body;
            }
            // Each side of the margin becomes its own CSS property. For example, a left margin of
            // 20 units gives margin-left with that length converted by StylesHelper.asCSS.
            genrap.geom.converter.html.types.CSSParams cssParams = genrap.geom.converter.html.converters.HtmlMainConverter.asCSSParams(margin);
            return genrap.geom.converter.html.helper.StyleFormatter.addStyleClass(body, "style", cssParams, this.styleDefs);
        }
        
        /// <summary>
        /// Page margins become body margins, so the HTML page keeps the report's printable area.
        /// </summary>
        private static genrap.geom.converter.html.types.CSSParams asCSSParams(genrap.reportschema.document.RSMargin m) {
            // Starts from the empty parameter set; each step returns the extended set, which
            // replaces the local variable.
            genrap.geom.converter.html.types.CSSParams @params = genrap.geom.converter.html.types.CSSParams.EMPTY;
            @params = genrap.geom.converter.html.converters.HtmlMainConverter.addCSSParam(@params, "margin-left", m.getLeft());
            @params = genrap.geom.converter.html.converters.HtmlMainConverter.addCSSParam(@params, "margin-right", m.getRight());
            @params = genrap.geom.converter.html.converters.HtmlMainConverter.addCSSParam(@params, "margin-top", m.getTop());
            @params = genrap.geom.converter.html.converters.HtmlMainConverter.addCSSParam(@params, "margin-bottom", m.getBottom());
            return @params;
        }
        
        private static genrap.geom.converter.html.types.CSSParams addCSSParam(genrap.geom.converter.html.types.CSSParams @params, string name, genrap.reportschema.@base.Length value) {
            // The length is converted to CSS text before it is added under the given property
            // name.
            return genrap.geom.converter.html.helper.StylesHelper.addCSSParam(@params, name, genrap.geom.converter.html.helper.StylesHelper.asCSS(value));
        }
        
        private void createMetaTag() {
            // The first meta tag declares the UTF-8 content type, and the second names the
            // generator of the page.
            genrap.geom.converter.html.types.HTMLTag metaTag = genrap.geom.converter.html.helper.HTMLTagHelper.createEmptyHTMLTag("meta");
            metaTag = genrap.geom.converter.html.helper.HTMLTagHelper.addTextParam(metaTag, "http-equiv", "Content-Type");
            metaTag = genrap.geom.converter.html.helper.HTMLTagHelper.addTextParam(metaTag, "content", "text/html; charset=utf-8");
            this.writer.writeTag(metaTag);
            genrap.geom.converter.html.types.HTMLTag genMetaTag = genrap.geom.converter.html.helper.HTMLTagHelper.createEmptyHTMLTag("meta");
            genMetaTag = genrap.geom.converter.html.helper.HTMLTagHelper.addTextParam(genMetaTag, "name", "generator");
            genMetaTag = genrap.geom.converter.html.helper.HTMLTagHelper.addTextParam(genMetaTag, "content", "GenRap");
            this.writer.writeTag(genMetaTag);
        }
        
        private void generateContent(genrap.geom.converter.evdom.intf.EVDOM.EVContentNode content, genrap.geom.converter.html.external.URIGenerator imgAcc) {
            // Body content goes through the report converter rather than the content converter,
            // together with the stored width and style definitions and the URI generator passed
            // in.
            genrap.geom.converter.html.converters.HtmlReportConverter.walk(this.writer, content, this.contextWidth, this.styleDefs, imgAcc);
        }
    }
}
