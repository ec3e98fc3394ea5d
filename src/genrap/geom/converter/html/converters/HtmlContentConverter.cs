/*
 * Writes the elements of one content node, in order, to a shared HTML writer. The static walk
 * wraps the writer, style definitions and URI generator in a new converter, then pulls elements
 * one at a time and sends each one to the paragraph, table or page-break writer according to its
 * kind. Each paragraph and each table gets a new converter of its own, which shares the same three
 * objects. A content node with no elements still yields a single paragraph holding a non-breaking
 * space.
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
    /// Writes a sequence of paragraphs, tables and page breaks, dispatching each to its own
    /// converter.
    /// </summary>
    public class HtmlContentConverter {
        
        private readonly genrap.geom.converter.html.helper.HTMLWriter writer;
        
        private readonly genrap.geom.converter.html.types.StyleTagDefs styleDefs;
        
        private readonly genrap.geom.converter.html.external.URIGenerator uriGen;
        
        /// <summary>
        /// This is the only way in, because the constructor is private; every call builds a fresh
        /// instance for one content node.
        /// </summary>
        public static void walk(genrap.geom.converter.html.helper.HTMLWriter writer, genrap.geom.converter.evdom.intf.EVDOM.EVContentNode content, genrap.geom.converter.html.types.StyleTagDefs styleDefs, genrap.geom.converter.html.external.URIGenerator uriGen) {
            genrap.geom.converter.html.converters.HtmlContentConverter w = new genrap.geom.converter.html.converters.HtmlContentConverter(writer, styleDefs, uriGen);
            w.walk(content);
        }
        
        private HtmlContentConverter(genrap.geom.converter.html.helper.HTMLWriter writer, genrap.geom.converter.html.types.StyleTagDefs styleDefs, genrap.geom.converter.html.external.URIGenerator uriGen) {
            this.writer = writer;
            this.styleDefs = styleDefs;
            this.uriGen = uriGen;
        }
        
        /// <summary>
        /// Empty content still emits a paragraph holding a non-breaking space, so that cells and
        /// bodies keep a height and do not collapse.
        /// </summary>
        private void walk(genrap.geom.converter.evdom.intf.EVDOM.EVContentNode content) {
            HtmlContentConverter self = this;
            // The first element is pulled before the loop, so an empty node can be told apart from
            // one that has elements.
            genrap.geom.converter.evdom.intf.EVDOM.EVContentElemNode elem = content.tryGetNext();
            if ((elem == null)) {
                this.writer.writeTag(self.createNBSP());
            }
            else {
                // tryGetNext consumes the sequence, so the content node can be walked only once.
                for (; ; ) {
                    // The current element is written before the next one is fetched, and the loop
                    // ends once tryGetNext returns null.
                    self.walk(elem);
                    genrap.geom.converter.evdom.intf.EVDOM.EVContentElemNode next = content.tryGetNext();
                    elem = next;
                    if ((next == null)) {
                        break;
                    }
                }
            }
        }
        
        private genrap.geom.converter.html.types.HTMLTag createNBSP() {
            // The paragraph text is a single U+00A0 character, made by joining an empty string
            // with the char.
            genrap.geom.converter.html.types.HTMLTag aTag = genrap.geom.converter.html.helper.HTMLTagHelper.createTextHTMLTag("p", ("" + '\u00A0'));
            // addPNbspStyle attaches the paragraph's style using the shared style definitions.
            return genrap.geom.converter.html.helper.HTMLTagHelper.addPNbspStyle(aTag, this.styleDefs);
        }
        
        private void walk(genrap.geom.converter.evdom.intf.EVDOM.EVContentElemNode elem) {
            HtmlContentConverter self = this;
            // Kinds are tested in the order paragraph, table, page break; any other kind throws
            // instead of being skipped, so a new element kind needs its own branch here.
            if (elem.isPar()) {
                self.walk(elem.asPar());
            }
            else {
                if (elem.isTable()) {
                    self.walk(elem.asTable());
                }
                else {
                    if (elem.isPageBr()) {
                        self.walkPageBr();
                    }
                    else {
                        throw genrap.geom.common.GeomErr.err("inconsistent schema");
                    }
                }
            }
        }
        
        /// <summary>
        /// A page break becomes an empty br styled to force a new page when printed.
        /// </summary>
        private void walkPageBr() {
            genrap.geom.converter.html.types.HTMLTag tag = genrap.geom.converter.html.helper.HTMLTagHelper.createEmptyHTMLTag("br");
            // The CSS parameters start from the empty set and carry only page-break-before with
            // the value always.
            genrap.geom.converter.html.types.CSSParams cssParams = genrap.geom.converter.html.helper.StylesHelper.addCSSParam(genrap.geom.converter.html.types.CSSParams.EMPTY, "page-break-before", "always");
            tag = genrap.geom.converter.html.helper.StyleFormatter.addStyleClass(tag, "style", cssParams, this.styleDefs);
            this.writer.writeTag(tag);
        }
        
        private void walk(genrap.geom.converter.evdom.types.EVPar par) {
            // A new paragraph converter is built for each paragraph and shares this writer, the
            // style definitions and the URI generator.
            new genrap.geom.converter.html.converters.HtmlParConverter(this.writer, this.styleDefs, this.uriGen).walk(par);
        }
        
        private void walk(genrap.geom.converter.evdom.intf.EVDOM.EVTableNode table) {
            // A new table converter is built for each table, with the same three shared objects,
            // so its cells and nested content write to the same output.
            new genrap.geom.converter.html.converters.HtmlTableConverter(this.writer, this.styleDefs, this.uriGen).walk(table);
        }
    }
}
