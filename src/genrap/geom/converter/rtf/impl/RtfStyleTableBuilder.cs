/*
 * Collects the fonts, colors and per-element character styles found in a report before RTF output.
 * The constructor seeds the font table with Arial and Times New Roman. It then walks the main
 * content, the normal header and footer, and the first-page footer and header when present,
 * descending through paragraphs into table rows and cells. Each add reassigns its field to the
 * array returned by addElem, and createStyleTable hands the arrays as they stand to a new
 * RtfStyleTable. Static helpers build an unnamed character style from a font and write a style's
 * elements into an RTF group.
 */
using System;
using System.Text;
using genrap.geom.converter.evdom.intf;
using genrap.geom.converter.helper;
using genrap.geom.converter.rtf.types;
using genrap.geom.converter.rtf.utils;
using genrap.geom.converter.evdom.types;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using ocean.common;

namespace genrap.geom.converter.rtf.impl {
    public class RtfStyleTableBuilder : System.Object {
        private RtfUniqueElemArray fontDict;
        private RtfUniqueElemArray colorArray;
        private RtfStyleSheet styleSheet;
        /// <summary>
        /// Numbers the generated style names and is incremented once per paragraph element, so no
        /// two names from one builder repeat.
        /// </summary>
        private int characterStyleCounter;
        private const String DEFAULT_FONT = "Arial";
        private const String EMPTY_CELL_FONT = "Times New Roman";

        /// <summary>
        /// The two fixed fonts are added before any report font, so RtfStyleTable's lookup of the
        /// empty-cell font has an entry even if no report text uses Times New Roman.
        /// </summary>
        public RtfStyleTableBuilder(EVDOM.EVReport report) {
            this.characterStyleCounter = 0;
            this.fontDict = new RtfUniqueElemArray();
            this.addFont(DEFAULT_FONT);
            this.addFont(EMPTY_CELL_FONT);
            this.colorArray = new RtfUniqueElemArray();
            this.styleSheet = new RtfStyleSheet();
            this.lookForFontsAndColors(report);
        }

        public virtual RtfStyleTable createStyleTable() {
            return new RtfStyleTable(this.fontDict, this.colorArray, this.styleSheet);
        }

        /// <summary>
        /// Transparent colors are not stored, matching RtfStyleTable, which maps them to index 0
        /// without a lookup. Any value that is neither transparent nor a concrete color throws.
        /// </summary>
        private void addColor(Color color) {
            if (color.isTransparent()) {
            } else if (color.isColor()) {
                colorArray = colorArray.addElem(color.asColor());
            } else {
                throw Err.errM(color);
            }
        }

        /// <summary>
        /// An empty font name is not added to the table.
        /// </summary>
        private void addFont(String fontName) {
            if (fontName.Length > 0) {
                fontDict = fontDict.addElem(fontName);
            }
        }

        private void lookForFontsAndColors(EVDOM.EVReport report) {
            this.lookForFontsAndColors(report.getContent());
            EVDOM.EVHeadersNode headers = report.getHeaders();
            this.lookForFontsAndColors(headers.getNormal().getHeader());
            this.lookForFontsAndColors(headers.getNormal().getFooter());
            // tryGetFirst returns null when there is no separate first-page header and footer.
            // When one exists, its footer is scanned before its header, the reverse of the normal
            // pair.
            EVDOM.EVHeaderFooterNode firstPage = headers.tryGetFirst();
            if (firstPage != null) {
                this.lookForFontsAndColors(firstPage.getFooter());
                this.lookForFontsAndColors(firstPage.getHeader());
            }
        }

        private void lookForFontsAndColors(EVDOM.EVContentElemNode evContentElem) {
            if (evContentElem.isPar()) {
                EVPar par = evContentElem.asPar();

                RSParBorder border = par.getBorder();
                // BackgroundStyleHelper yields a Color that may be transparent, in which case
                // addColor skips it.
                this.addColor(BackgroundStyleHelper.getColorFromBackgroundStyle(par.getBackgroundStyle()));
                this.addColor(border.getLeft().getColor());
                this.addColor(border.getRight().getColor());
                this.addColor(border.getTop().getColor());
                this.addColor(border.getBottom().getColor());

                EVParElems evParElems = evContentElem.asPar().getElems();
                for (int i = 0; i < evParElems.size(); i++) {
                    EVParElem parElem = evParElems.get(i);
                    // The element's font and both colors are registered before addStyle, whose
                    // addFontStyles call looks them up in fontDict and colorArray. Reversing the
                    // order would look up entries not yet added.
                    this.addFont(parElem.getFont().getFontName());
                    this.addColor(parElem.getFont().getColor());
                    this.addColor(parElem.getFont().getBgColor());
                    // One character style is created for each paragraph element.
                    this.addStyle(parElem, RtfStyleType.createCharacter());
                }
            } else if (evContentElem.isTable()) {
                this.lookForFontsAndColorsInTable(evContentElem.asTable());
            } else if (evContentElem.isPageBr()) {
            } else {
                throw Err.errM(evContentElem);
            }
        }

        private void lookForFontsAndColors(EVDOM.EVContentNode content) {
            EVDOM.EVContentElemNode elem;
            // Pulls elements until tryGetNext returns null, so an empty content node adds nothing.
            while ((elem = content.tryGetNext()) != null) {
                this.lookForFontsAndColors(elem);
            }
        }

        private void lookForFontsAndColorsInTable(EVDOM.EVTableNode table) {
            TableStyle tableStyle = table.getStyle();
            this.addColor(BackgroundStyleHelper.getColorFromBackgroundStyle(tableStyle.getBackgroundStyle()));
            EVDOM.EVTableRowNode row;
            while ((row = table.tryGetNextRow()) != null) {
                this.lookForFontsAndColorsInRow(row);
            }
        }

        private void lookForFontsAndColorsInRow(EVDOM.EVTableRowNode rowNode) {
            EVDOM.EVTableCellNode cellNode;
            while ((cellNode = rowNode.tryGetNextCell()) != null) {
                TableCellStyle cellStyle = cellNode.getStyle();
                // Only visible cells have their borders, background and nested content scanned.
                // Covered cells are skipped, and any other cell style throws.
                if (cellStyle.isVisible()) {
                    VisibleCell cell = cellStyle.asVisible();
                    TableCellBorders tableBorders = cell.getBorders();
                    this.addColor(tableBorders.getTop().getColor());
                    this.addColor(tableBorders.getBottom().getColor());
                    this.addColor(tableBorders.getLeft().getColor());
                    this.addColor(tableBorders.getRight().getColor());
                    this.addColor(BackgroundStyleHelper.getColorFromBackgroundStyle(cell.getBackgroundStyle()));
                    this.lookForFontsAndColors(cellNode.getContent());
                } else {
                    if (cellStyle.isCovered()) {
                        continue;
                    }

                    throw Err.errM(cellStyle);
                }
            }
        }

        /// <summary>
        /// Writes the style's elements into the group in list order: plain words as bare control
        /// words and parameter words with their value. An element of neither kind throws, and an
        /// empty style writes nothing.
        /// </summary>
        public static void convertGroupToStyle(RtfStyle style, RtfGroupAccumulator groupAcc) {
            {
                int i = 0;
                for (; i < style.getElems().size(); i++) {
                    RtfStyleElem elem = style.getElems().get(i);
                    if (elem.isStyleWord()) {
                        RtfHelper.addControlWord(groupAcc, elem.asStyleWord().getName());
                        continue;
                    }

                    if (elem.isStyleParamWord()) {
                        RtfStyleWordParam styleWord = elem.asStyleParamWord();
                        RtfHelper.addControlWordParam(groupAcc, styleWord.getName(), styleWord.getParam(), false);
                    } else {
                        throw Err.errM(elem);
                    }
                }
            }
        }

        /// <summary>
        /// Produces the same formatting as the style sheet entries, but with an empty name and
        /// without adding it to any style sheet. The font and colors must already be in the given
        /// tables.
        /// </summary>
        public static RtfStyle getStyleFromRSFont(RSFont rsFont, RtfUniqueElemArray fontDict, RtfUniqueElemArray colorArray) {
            return RtfStyle.create(RtfStyleType.createCharacter(), "", RtfStyleTable.addFontStyles(rsFont, fontDict, colorArray));
        }

        private void addStyle(EVParElem elem, RtfStyleType type) {
            RtfStyleElems elems = RtfStyleElems.EMPTY;
            String name = "";
            // Only character styles are built here; any other type throws.
            if (type.isCharacter()) {
                elems = RtfStyleTable.addFontStyles(elem.getFont(), fontDict, colorArray);
                // The counter is read, then incremented, so the first element is named GenRap
                // Style 0 and the next GenRap Style 1.
                name = new StringBuilder().Append("GenRap Style ").Append((int)this.characterStyleCounter++).ToString();
            } else {
                throw Err.errM(type);
            }

            // Like fontDict and colorArray, the style sheet is replaced by the value addElem
            // returns.
            this.styleSheet = styleSheet.addElem(RtfStyle.create(type, name, elems));
        }
    }
}
