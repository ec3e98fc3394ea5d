/*
 * Collects the CSS rules an HTML rendering of an EVDOM content tree needs, keyed by tag selector.
 * gatherStyles builds a one-off walker that descends depth-first through paragraphs, their text
 * items, tables, rows, cells and nested cell content. For each node it asks StylesHelper for a
 * CSSParams set and hands it to the shared StyleFormatter under "body", "p", "span", "table", "td"
 * or "br". The formatter is the only state that builds up; once the walk ends, its StyleTagDefs
 * are returned. Nodes are pulled from cursor-style calls until they yield null.
 */
using System;
using genrap.geom.common;
using genrap.geom.converter.evdom.intf;
using genrap.geom.converter.evdom.types;
using genrap.geom.converter.html.external;
using genrap.geom.converter.html.types;
using genrap.reportschema.document;
using ocean.common;

namespace genrap.geom.converter.html.helper
{
    public class StyleWalker
    {
        private readonly StyleFormatter formatter;

        /// <summary>
        /// Passed through to the background helpers, which use it to turn wallpaper images into
        /// url(...) values.
        /// </summary>
        private readonly URIGenerator uriGen;
        /// <summary>
        /// May be null; when it is, setBodyStyle emits no "body" rule.
        /// </summary>
        private readonly RSMargin marginOrNull;

        private StyleWalker(StyleFormatter formatter, RSMargin marginOrNull, URIGenerator uriGen)
        {
            this.formatter = formatter;
            this.uriGen = uriGen;
            this.marginOrNull = marginOrNull;
        }

        /// <summary>
        /// The whole tree is walked before the definitions are read, so the result covers every
        /// node visited.
        /// </summary>
        public static StyleTagDefs gatherStyles(StyleFormatter formatter, RSMargin marginOrNull, URIGenerator uriGen,
            EVDOM.EVContentNode content)
        {
            StyleWalker walker = new StyleWalker(formatter, marginOrNull, uriGen);
            walker.walkContent(content);
            return walker.getStyleTagDefs();
        }

        public virtual StyleTagDefs getStyleTagDefs()
        {
            StyleTagDefs retVal = this.formatter.getStyleTagDefs();

            return retVal;
        }

        /// <summary>
        /// Runs for the top-level content and again for each visible cell's content, so
        /// setBodyStyle also fires once per visible cell when a margin is set. Content with no
        /// elements still gets a default "p" rule through createNBSP.
        /// </summary>
        private void walkContent(EVDOM.EVContentNode content)
        {
            setBodyStyle();

            EVDOM.EVContentElemNode elem = content.tryGetNext();
            if (elem == null)
            {
                createNBSP();
            }
            else
            {
                do
                {
                    walkContentElem(elem);
                    elem = content.tryGetNext();
                } while (elem != null);
            }
        }

        private void createNBSP()
        {
            this.formatter.addCSSParams("p", StylesHelper.createDefaultPStyle());
        }

        private void setBodyStyle()
        {
            RSMargin m = this.marginOrNull;
            if (m == null)
            {
                return;
            }

            CSSParams cssParams = asCSSParams(m);
            this.formatter.addCSSParams("body", cssParams);
        }

        /// <summary>
        /// Emits all four sides, each converted by StylesHelper.asCSS into points, e.g. a length
        /// worth 72 points gives margin-left: 72pt.
        /// </summary>
        private static CSSParams asCSSParams(RSMargin m)
        {
            CSSParams retVal = CSSParams.EMPTY;
            retVal = addCSSParam(retVal, "margin-left", m.getLeft());
            retVal = addCSSParam(retVal, "margin-right", m.getRight());
            retVal = addCSSParam(retVal, "margin-top", m.getTop());
            retVal = addCSSParam(retVal, "margin-bottom", m.getBottom());

            return retVal;
        }

        private static CSSParams addCSSParam(CSSParams @params, String name, genrap.reportschema.@base.Length value)
        {
            return StylesHelper.addCSSParam(@params, name, StylesHelper.asCSS(value));
        }

        /// <summary>
        /// Paragraphs, tables and page breaks are the only element kinds accepted; anything else
        /// raises a GeomErr.
        /// </summary>
        private void walkContentElem(EVDOM.EVContentElemNode elem)
        {
            if (elem.isPar())
            {
                walkPar(elem.asPar());
            }
            else if (elem.isTable())
            {
                walkTable(elem.asTable());
            }
            else if (elem.isPageBr())
            {
                walkPageBr();
            }
            else
            {
                throw GeomErr.err("inconsistent schema");
            }
        }

        private void walkPar(EVPar par)
        {
            CSSParams style = StylesHelper.getPStyle(par.getAlign(), par.getBorder(), par.getLineSpacing(),
                par.getIndent(), par.getMargin(), par.getBackgroundStyle(), this.uriGen);
            this.formatter.addCSSParams("p", style);

            walkParElems(par.getElems());
        }

        private void walkParElems(EVParElems elems)
        {
            for (int i = 0; i < elems.size(); i++)
            {
                walkParElem(elems.get(i));
            }
        }

        /// <summary>
        /// Only text and non-breaking-space items carry a font that becomes a "span" rule. The
        /// other listed kinds add no style, and an unlisted kind throws.
        /// </summary>
        private void walkParElem(EVParElem elem)
        {
            EVParElemKind kind = elem.getKind();
            if (kind.isText() || kind.isNbsp())
            {
                addFontStyles(elem.getFont());
            }
            else if (kind.isLocalExpr() || kind.isBr() || kind.isHTab() || kind.isImage() || kind.isVectorImage()
                     || kind.isAnchor() || kind.isLinkStart() || kind.isLinkEnd())
            {
            }
            else
            {
                throw Err.errM(kind);
            }
        }

        private void addFontStyles(RSFont font)
        {
            CSSParams style = StylesHelper.getSpanStyle(font);
            this.formatter.addCSSParams("span", style);
        }

        /// <summary>
        /// The table rule is added before its rows are walked, so nested cell and paragraph rules
        /// follow it in the formatter.
        /// </summary>
        private void walkTable(EVDOM.EVTableNode table)
        {
            TableStyle style = table.getStyle();
            CSSParams cssParams = StylesHelper.getTableStyle(style.getHAlign(), style.getIndent(),
                style.getBackgroundStyle(), this.uriGen);
            this.formatter.addCSSParams("table", cssParams);
            walkTableRows(table);
        }

        private void walkTableRows(EVDOM.EVTableNode table)
        {
            EVDOM.EVTableRowNode row;
            while ((row = table.tryGetNextRow()) != null)
            {
                walkTableRow(row);
            }
        }

        private void walkTableRow(EVDOM.EVTableRowNode row)
        {
            EVDOM.EVTableCellNode cell;
            while ((cell = row.tryGetNextCell()) != null)
            {
                walkCell(cell);
            }
        }

        /// <summary>
        /// Visible cells add a "td" rule and recurse into their content. Covered cells are skipped
        /// without styling, and any other cell state throws.
        /// </summary>
        private void walkCell(EVDOM.EVTableCellNode cell)
        {
            TableCellStyle style = cell.getStyle();
            if (style.isVisible())
            {
                VisibleCell vis = style.asVisible();
                CSSParams cssParams = StylesHelper.getCellStyle(vis.getBackgroundStyle(), vis.getBorders(),
                    vis.getMargin(), this.uriGen);
                this.formatter.addCSSParams("td", cssParams);
                walkContent(cell.getContent());
            }
            else if (!style.isCovered())
            {
                throw Err.errM(style);
            }
        }

        /// <summary>
        /// A page break yields no paragraph style, only a "br" rule whose page-break-before value
        /// forces a new page.
        /// </summary>
        private void walkPageBr()
        {
            CSSParams brBefore = StylesHelper.addCSSParam(CSSParams.EMPTY, "page-break-before", "always");
            this.formatter.addCSSParams("br", brBefore);
        }
    }
}
