/*
 * Turns a stream of content elements (paragraphs, tables and page breaks) into RTF control words
 * and nested groups written to an RtfGroupAccumulator. The static entry point creates a converter
 * bound to a style table and export options, then walks the content once. Each paragraph writes
 * its properties only when they differ from the previous paragraph's style, then writes its
 * elements. Link-start and link-end markers become HYPERLINK fields, and tables are passed to
 * RtfTableConverter. The returned RtfParagraphStyle carries that comparison from call to call, and
 * every child group is closed with done in the reverse order of opening.
 */
namespace genrap.geom.converter.rtf.impl {
    using genrap.geom.converter.evdom.intf;
    using genrap.geom.converter.evdom.types;
    using genrap.geom.converter.helper;
    using genrap.geom.converter.rtf.types;
    using genrap.geom.converter.rtf.utils;
    using genrap.geom.intf.types;
    using genrap.reportschema.@base;
    using genrap.reportschema.document;
    using genrap.renderschema;
    using ocean.common;
    using LineStyle = genrap.reportschema.@base.LineStyle;

    /// <summary>
    /// An instance lives only for one call of the static entry point. The readonly style table and
    /// options are the only state its methods share, and fonts, styles and colors are looked up
    /// there by index.
    /// </summary>
    public class RtfContentConverter {
        /// <summary>
        /// Returns the paragraph style in effect after this content: the last paragraph's or
        /// table's style, or prevParStyleOrNull if neither occurs. Callers pass it to the next call
        /// so that unchanged paragraph properties are not written again.
        /// </summary>
        public static RtfParagraphStyle tryWorkWithEVContentElems(
            RtfStyleTable styleTable, EVDOM.EVContentNode content, int nesting, bool fromHeader,
            RtfGroupAccumulator groupAcc, RtfParagraphStyle prevParStyleOrNull,
            RtfExportOptions options) {
            var converter = new RtfContentConverter(styleTable, options);
            var retval = converter.tryWorkWithEVContentElemsPrivate(content, nesting, fromHeader, groupAcc,
                prevParStyleOrNull);

            return retval;
        }

        private RtfContentConverter(RtfStyleTable styleTable, RtfExportOptions options) {
            this.styleTable = styleTable;
            this.options = options;
        }

        private RtfParagraphStyle tryWorkWithEVContentElemsPrivate(EVDOM.EVContentNode content, int nesting,
            bool fromHeader, RtfGroupAccumulator groupAcc, RtfParagraphStyle prevParStyleOrNull) {
            RtfContentConverter self = this;
            bool hasPar = false;
            EVPar par = null;
            RtfParagraphStyle prevParStyle = prevParStyleOrNull;
            // Stays at -1 until a table is met, is set to 0 there, and then counts each later
            // element, so a value of 1 at the end means exactly one element followed the last
            // table.
            int elemCounter = -1;
            EVDOM.EVContentElemNode elem;
            bool pageBreak = false;

            while ((elem = content.tryGetNext()) != null) {
                // The par that ends a paragraph is written lazily, just before the next element,
                // so the ending of the final paragraph can be chosen after the loop.
                if (hasPar) {
                    RtfHelper.addControlWord(groupAcc, "par");
                    hasPar = false;
                }

                if (elemCounter >= 0) {
                    elemCounter++;
                }

                if (elem.isPar()) {
                    par = elem.asPar();
                    prevParStyle = self.createEVPar(par, nesting, fromHeader, groupAcc, prevParStyle);
                    hasPar = true;
                    pageBreak = false;
                } else if (elem.isTable()) {
                    // When a table directly follows a page break, a paragraph with font size 2 (fs
                    // counts half-points, so 1 point) is written between them.
                    if (pageBreak) {
                        RtfHelper.addControlWordParam(groupAcc, "fs", SMALLEST_FONT_SIZE, false);
                        RtfHelper.addControlWord(groupAcc, "par");
                    }
                    // Table content is converted one nesting level deeper, and the table's
                    // returned style becomes the base for comparing the next paragraph.
                    prevParStyle = RtfTableConverter.tryCreateEVTable(elem.asTable(),
                        styleTable, nesting + 1, fromHeader, groupAcc, prevParStyle, options);
                    // Restores this content's nesting level after the table has written its deeper
                    // rows.
                    RtfHelper.setNestingLevel(groupAcc, nesting);
                    elemCounter = 0;
                    pageBreak = false;
                } else if (elem.isPageBr()) {
                    RtfHelper.addControlWord(groupAcc, "page");
                    // The flag stays set until a paragraph or table clears it, so several page
                    // breaks in a row still put the small paragraph before a following table.
                    pageBreak = true;
                } else {
                    // Any element that is not a paragraph, table or page break stops the
                    // conversion with an error.
                    throw Err.errM(elem);
                }
            }

            // At the top level the last paragraph is ended with par. In nested content it is left
            // open, except in one case: if exactly one element followed the last table and that
            // final paragraph has no elements, a single space is written. For example, a table
            // followed by an empty paragraph gives a counter of 0, then 1.
            if (hasPar && nesting == 0) {
                RtfHelper.addControlWord(groupAcc, "par");
            } else if (hasPar && 1 == elemCounter && par.getElems().size() == 0) {
                RtfHelper.addText(groupAcc, " ");
            }

            RtfParagraphStyle retval = prevParStyle;

            return retval;
        }

        /// <summary>
        /// Looks up the style built from the font in the stylesheet and writes a cs reference to
        /// its index. It then writes the style's formatting words directly as well.
        /// </summary>
        private void addFontStyles(RSFont rsFont, RtfGroupAccumulator paragraphAcc) {
            RtfStyle style =
                RtfStyleTableBuilder.getStyleFromRSFont(rsFont, styleTable.getFontDict(), styleTable.getColorArray());
            int styleIndexInStyleSheet = styleTable.getStyleSheet().getIndexOfElem(style);

            RtfHelper.addControlWordParam(paragraphAcc, "cs", styleIndexInStyleSheet, false);
            RtfStyleTableBuilder.convertGroupToStyle(style, paragraphAcc);
        }

        private void addFontStylesForRSParElem(EVParElem evPar, RtfGroupAccumulator paragraphGroupAcc) {
            RtfContentConverter self = this;
            self.addFontStyles(evPar.getFont(), paragraphGroupAcc);
        }

        /// <summary>
        /// Writes one tx tab stop per position, in array order. An empty array writes nothing.
        /// </summary>
        private static void addTabs(EVPar evPar, RtfGroupAccumulator paragraphAcc) {
            RSHTabPosArray rsTabPos = evPar.getHTabPos();
            for (int i = 0; i < rsTabPos.size(); i++) {
                RtfHelper.addSettingParam(paragraphAcc, "tx", rsTabPos.get(i).getPos());
            }
        }

        /// <summary>
        /// A transparent background writes nothing. A solid color writes cbpat with that color's
        /// index in the shared color array. Any other kind of background raises an error.
        /// </summary>
        private void addParagraphColor(EVPar evPar, RtfGroupAccumulator parAcc) {
            Color bgColor = BackgroundStyleHelper.getColorFromBackgroundStyle(evPar.getBackgroundStyle());

            if (bgColor.isTransparent()) {
                return;
            }

            if (bgColor.isColor()) {
                RtfHelper.addControlWordParam(parAcc, "cbpat",
                    styleTable.getColorArray().getIndexOfElem(bgColor.asColor()), false);
            } else {
                throw Err.errM(bgColor);
            }
        }

        private static void addParAlignment(EVPar evPar, RtfGroupAccumulator paragraphAcc) {
            RSTextAlign rsTextAlign = evPar.getAlign();
            // A right-to-left paragraph's left and right are written swapped, as the RTF import
            // reads them (RtfDocumentToEVReportConverter.convertAlign).
            bool rtl = evPar.getDirection().isRightToLeft();

            if (rsTextAlign.isLeft()) {
                RtfHelper.addControlWord(paragraphAcc, rtl ? "qr" : "ql");
            } else if (rsTextAlign.isCenter()) {
                RtfHelper.addControlWord(paragraphAcc, "qc");
            } else if (rsTextAlign.isRight()) {
                RtfHelper.addControlWord(paragraphAcc, rtl ? "ql" : "qr");
            } else if (rsTextAlign.isJustify()) {
                RtfHelper.addControlWord(paragraphAcc, "qj");
            } else {
                throw Err.errM(rsTextAlign);
            }
        }

        /// <summary>
        /// With a hanging indent, fi is written as the negative offset and the offset is added to
        /// the left indent. For example, an offset of 720 twips and a left margin of 360 give
        /// fi-720 and li1080. The first line then starts at 360 and later lines at 1080. The left
        /// and right indents are written only when positive.
        /// </summary>
        private static void addParIndentation(EVPar evPar, RtfGroupAccumulator paragraphAcc) {
            RSTextIndent rsIndent = evPar.getIndent();
            int leftMarginInTwips = RtfHelper.lengthToTwips(evPar.getMargin().getLeft());

            if (rsIndent.isNone()) {
                // Skip this.
            } else if (rsIndent.isFirstLine()) {
                RtfHelper.addSettingParam(paragraphAcc, "fi", rsIndent.asFirstLine());
            } else if (rsIndent.isHanging()) {
                int hangingOffsetInTwips = RtfHelper.lengthToTwips(rsIndent.asHanging());
                RtfHelper.addControlWordParam(paragraphAcc, "fi", -1 * hangingOffsetInTwips, false);
                leftMarginInTwips += hangingOffsetInTwips;
            } else {
                throw Err.errM(rsIndent);
            }

            if (leftMarginInTwips > 0) {
                RtfHelper.addControlWordParam(paragraphAcc, "li", leftMarginInTwips, false);
            }

            if (RtfHelper.lengthToTwips(evPar.getMargin().getRight()) > 0) {
                RtfHelper.addSettingParam(paragraphAcc, "ri", evPar.getMargin().getRight());
            }
        }

        /// <summary>
        /// Space before and after is written only when it converts to more than zero twips.
        /// </summary>
        private static void addParSpacing(EVPar evPar, RtfGroupAccumulator paragraphAcc) {
            if (RtfHelper.lengthToTwips(evPar.getMargin().getTop()) > 0) {
                RtfHelper.addSettingParam(paragraphAcc, "sb", evPar.getMargin().getTop());
            }

            if (RtfHelper.lengthToTwips(evPar.getMargin().getBottom()) > 0) {
                RtfHelper.addSettingParam(paragraphAcc, "sa", evPar.getMargin().getBottom());
            }

            RSLineSpacing rsSpacing = evPar.getLineSpacing();

            // A multiple spacing is scaled from 240 and written with slmult1, so 1.5 gives sl360.
            // Exact spacing uses a negative sl with slmult0. At-least spacing uses a positive sl
            // with slmult0.
            if (rsSpacing.isMultiple()) {
                RtfHelper.addControlWordParam(paragraphAcc, "sl",
                    com.ms.vjsharp.util.Utilities.doubleToInt(DEFAULT_LINES_SPACE * rsSpacing.asMultiple()), false);
                RtfHelper.addControlWordParam(paragraphAcc, "slmult", 1, false);
            } else if (rsSpacing.isAccurate()) {
                RtfHelper.addControlWordParam(paragraphAcc, "sl",
                    -1 * RtfHelper.lengthToTwips(rsSpacing.asAccurate()), false);
                RtfHelper.addControlWordParam(paragraphAcc, "slmult", 0, false);
            } else if (rsSpacing.isAtLeast()) {
                RtfHelper.addSettingParam(paragraphAcc, "sl", rsSpacing.asAtLeast());
                RtfHelper.addControlWordParam(paragraphAcc, "slmult", 0, false);
            } else {
                throw Err.errM(rsSpacing);
            }
        }

        /// <summary>
        /// The position word must come first, followed by the style, width and color that belong to
        /// it, and this order is what the words are written in.
        /// </summary>
        private void addParBorder(RSBorderLine bl, RtfGroupAccumulator paragraphAcc, string position, string style) {
            RtfHelper.addControlWord(paragraphAcc, position);
            RtfHelper.addControlWord(paragraphAcc, style);
            RtfHelper.addSettingParam(paragraphAcc, "brdrw", bl.getThickness());
            RtfHelper.setBorderColor(paragraphAcc, styleTable.getColorArray(), bl.getColor());
        }

        /// <summary>
        /// A border with line style None writes nothing. Each known line style maps to one RTF
        /// border style word, and an unknown style raises an error.
        /// </summary>
        private void checkParBorder(RSBorderLine bl, RtfGroupAccumulator paragraphAcc, string position) {
            RtfContentConverter self = this;
            LineStyle lineStyle = bl.getLineStyle();

            if (lineStyle.isNone()) {
                return;
            }

            if (lineStyle.isSolid()) {
                self.addParBorder(bl, paragraphAcc, position, "brdrs");
            } else if (lineStyle.isDotted()) {
                self.addParBorder(bl, paragraphAcc, position, "brdrdot");
            } else if (lineStyle.isDashed()) {
                self.addParBorder(bl, paragraphAcc, position, "brdrdash");
            } else if (lineStyle.isDotdash()) {
                self.addParBorder(bl, paragraphAcc, position, "brdrdashd");
            } else {
                throw Err.errM(lineStyle);
            }
        }

        private void addParBorders(EVPar evPar, RtfGroupAccumulator paragraphAcc) {
            RtfContentConverter self = this;
            self.checkParBorder(evPar.getBorder().getLeft(), paragraphAcc, "brdrl");
            self.checkParBorder(evPar.getBorder().getRight(), paragraphAcc, "brdrr");
            self.checkParBorder(evPar.getBorder().getTop(), paragraphAcc, "brdrt");
            self.checkParBorder(evPar.getBorder().getBottom(), paragraphAcc, "brdrb");
            // The bottom line is written a second time as the border drawn between paragraphs.
            self.checkParBorder(evPar.getBorder().getBottom(), paragraphAcc, "brdrbtw");
        }

        /// <summary>
        /// Left-to-right text writes nothing. Right-to-left text writes rtlpar into the group of
        /// each text run that is written. Any other direction raises an error.
        /// </summary>
        private void checkTextDirection(EVPar evPar, RtfGroupAccumulator paragraphGroupAcc) {
            RSDirection textDirection = evPar.getDirection();

            if (textDirection.isLeftToRight()) {
                return;
            }

            if (textDirection.isRightToLeft()) {
                RtfHelper.addControlWord(paragraphGroupAcc, "rtlpar");
            } else {
                throw Err.errM(textDirection);
            }
        }


        /// <summary>
        /// When parEqWithoutContent finds the same properties as the previous style at this
        /// nesting, nothing is written, and the earlier paragraph settings stay in force. Otherwise
        /// the paragraph is started and font, background, alignment, tabs, indentation, spacing and
        /// borders follow in that order. The new style is returned in either case and becomes the
        /// next comparison base.
        /// </summary>
        public virtual RtfParagraphStyle addParagraphInfo(EVPar evPar, RtfGroupAccumulator paragraphAcc,
            int nesting, RtfParagraphStyle prevStyleOrNull) {
            RtfContentConverter self = this;

            if (!RtfHelper.parEqWithoutContent(evPar, nesting, prevStyleOrNull)) {
                RtfHelper.startParagraph(paragraphAcc, nesting);
                self.addFontStyles(evPar.getFont(), paragraphAcc);
                self.addParagraphColor(evPar, paragraphAcc);
                addParAlignment(evPar, paragraphAcc);
                addTabs(evPar, paragraphAcc);
                addParIndentation(evPar, paragraphAcc);
                addParSpacing(evPar, paragraphAcc);
                self.addParBorders(evPar, paragraphAcc);
            }

            RtfParagraphStyle retval = RtfParagraphStyle.create(evPar, nesting);

            return retval;
        }

        /// <summary>
        /// Splits the elements into plain ranges and link ranges. For [text, linkStart, text,
        /// linkEnd, text], the start is found at 1, so element 0 is written plainly. The end is at
        /// 3, so element 2 becomes the link result. Scanning then resumes at 4, and element 4 is
        /// written plainly.
        /// </summary>
        private RtfParagraphStyle createEVPar(EVPar evPar, int nesting, bool fromHeader, RtfGroupAccumulator groupAcc,
            RtfParagraphStyle prevParStyleOrNull) {
            RtfContentConverter self = this;
            RtfParagraphStyle parStyle = addParagraphInfo(evPar, groupAcc, nesting, prevParStyleOrNull);
            EVParElems evParElems = evPar.getElems();
            int currentPos = 0;

            while (currentPos >= 0 && currentPos < evParElems.size()) {
                int firstLinkStartPos = self.getFirstLinkStartAfter(evParElems, currentPos);

                if (firstLinkStartPos >= 0) {
                    self.addSubrangeElems(evPar, currentPos, firstLinkStartPos - 1, fromHeader, groupAcc);
                    // The end search begins at currentPos, not after the start. So an end before
                    // the start, or no end at all (-1), raises the error below.
                    int firstLinkEndPos = self.getFirstLinkEndAfter(evParElems, currentPos);

                    if (firstLinkEndPos < firstLinkStartPos) {
                        throw Err.err("No link end!");
                    }
                    self.addLink(groupAcc, evPar, self.asLinkStart(evParElems.get(firstLinkStartPos).getKind()),
                        firstLinkStartPos + 1, firstLinkEndPos - 1, fromHeader);
                    // Resuming after the end marker means the start and end markers themselves are
                    // never written.
                    currentPos = firstLinkEndPos + 1;
                } else {
                    self.addSubrangeElems(evPar, currentPos, evParElems.size() - 1, fromHeader, groupAcc);
                    currentPos = evParElems.size();
                }
            }

            RtfParagraphStyle retval = parStyle;

            return retval;
        }

        /// <summary>
        /// The range includes both ends and is empty when fromElem is greater than toElem, as
        /// happens with a link starting at position 0 (0 to -1).
        /// </summary>
        private void addSubrangeElems(EVPar evPar, int fromElem, int toElem, bool fromHeader, RtfGroupAccumulator toGroupAcc) {
            RtfContentConverter self = this;

            for (int elemPos = fromElem; elemPos <= toElem; elemPos++) {
                self.addParElem(evPar, fromHeader, elemPos, toGroupAcc);
            }
        }

        /// <summary>
        /// Wraps the range in its own child group so that formatting written inside a link result
        /// stays scoped to it.
        /// </summary>
        private void addSubrangeElemsGroup(EVPar evPar, int fromElem, int toElem, bool fromHeader, RtfGroupAccumulator parAcc) {
            RtfContentConverter self = this;
            RtfGroupAccumulator rangeAcc = parAcc.getChildAccumulator();

            self.addSubrangeElems(evPar, fromElem, toElem, fromHeader, rangeAcc);
            rangeAcc.done();
        }

        /// <summary>
        /// Builds a field with an instruction group followed by a fldrslt group holding the linked
        /// elements. An empty link range still writes an empty fldrslt group.
        /// </summary>
        private void addLink(RtfGroupAccumulator currentGroupAcc, EVPar evPar, EVLink evLink, int fromElem,
            int toElem, bool fromHeader) {
            RtfContentConverter self = this;
            RtfGroupAccumulator linkGroupAcc = currentGroupAcc.getChildAccumulator();

            RtfContentConverter.addLink(evLink, linkGroupAcc);

            RtfGroupAccumulator linkedElemsGroupAcc = linkGroupAcc.getChildAccumulator();
            RtfHelper.addControlWord(linkedElemsGroupAcc, "fldrslt");

            if (fromElem <= toElem) {
                self.addSubrangeElemsGroup(evPar, fromElem, toElem, fromHeader, linkedElemsGroupAcc);
            }
            linkedElemsGroupAcc.done();
            linkGroupAcc.done();
        }

        /// <summary>
        /// fldlock keeps RTF readers from recalculating the field. The instruction text is
        /// HYPERLINK followed by the quoted target; anchor targets also get the l switch and
        /// address targets do not.
        /// </summary>
        private static void addLink(EVLink link, RtfGroupAccumulator linkGroupAcc) {
            RtfHelper.addControlWord(linkGroupAcc, "field");
            RtfHelper.addControlWord(linkGroupAcc, "fldlock");

            RtfGroupAccumulator destGroupAcc = linkGroupAcc.getChildAccumulator();
            RtfHelper.addControlWord(destGroupAcc, "*");
            RtfHelper.addControlWord(destGroupAcc, "fldinst");

            EVLinkDest dest = link.getDest();
            // This default is replaced in both branches that do not throw.
            string destStr = "invalid link";

            RtfHelper.addText(destGroupAcc, "HYPERLINK");
            RtfHelper.addText(destGroupAcc, " ");
            if (dest.isAnchor()) {
                destStr = dest.asAnchor();
                RtfHelper.addControlWord(destGroupAcc, "\\l");
            } else if (dest.isAddress()) {
                destStr = dest.asAddress();
            } else {
                throw Err.errM(dest);
            }

            RtfHelper.addText(destGroupAcc, "\"");
            RtfHelper.addText(destGroupAcc, destStr);
            RtfHelper.addText(destGroupAcc, "\"");

            destGroupAcc.done();
        }

        /// <summary>
        /// Writes one element by kind. Link markers write nothing here because createEVPar handles
        /// them by splitting ranges.
        /// </summary>
        private void addParElem(EVPar evPar, bool fromHeader, int parElemPos, RtfGroupAccumulator toGroupAcc) {
            RtfContentConverter self = this;
            EVParElem evElem = evPar.getElems().get(parElemPos);
            EVParElemKind kind = evElem.getKind();

            if (kind.isText()) {
                self.addText(evPar, toGroupAcc, evElem, kind.asText());
            } else if (kind.isBr()) {
                RtfHelper.addControlWord(toGroupAcc, "line");
            } else if (kind.isHTab()) {
                self.addTab(evPar, toGroupAcc, evElem);
            } else if (kind.isNbsp()) {
                RtfHelper.addControlWord(toGroupAcc, "~");
            } else if (kind.isImage()) {
                self.addImage(toGroupAcc, kind.asImage());
            } else if (kind.isVectorImage()) {
                self.addVectorImage(toGroupAcc, kind.asVectorImage());
            } else if (kind.isAnchor()) {
                addAnchor(toGroupAcc, kind.asAnchor());
            } else if (kind.isLocalExpr()) {
                self.addLocalExpr(fromHeader, toGroupAcc, evElem, kind.asLocalExpr());
            } else if (kind.isLinkStart() || kind.isLinkEnd()) {
                // do nothing
            } else {
                throw Err.errM(kind);
            }
        }

        /// <summary>
        /// Scans forward from pos, including pos, and returns the first link-end index, or -1.
        /// isLinkEnd throws on unknown kinds, so the scan stops with an error on them instead of
        /// skipping them.
        /// </summary>
        private int getFirstLinkEndAfter(EVParElems evParElems, int pos) {
            RtfContentConverter self = this;

            for (int curPos = pos; curPos < evParElems.size(); curPos++) {
                EVParElemKind parElemKind = evParElems.get(curPos).getKind();
                if (self.isLinkEnd(parElemKind)) {
                    return curPos;
                }
            }

            return -1;
        }

        /// <summary>
        /// Same scan as getFirstLinkEndAfter, but for link-start markers.
        /// </summary>
        private int getFirstLinkStartAfter(EVParElems evParElems, int pos) {
            RtfContentConverter self = this;

            for (int curPos = pos; curPos < evParElems.size(); curPos++) {
                EVParElemKind parElemKind = evParElems.get(curPos).getKind();
                if (self.isLinkStart(parElemKind)) {
                    return curPos;
                }
            }

            return -1;
        }

        /// <summary>
        /// Lists every known kind explicitly, so a new element kind raises an error here until it
        /// is classified.
        /// </summary>
        private bool isLinkEnd(EVParElemKind evKind) {
            if (evKind.isText()
                || evKind.isLocalExpr()
                || evKind.isBr()
                || evKind.isHTab()
                || evKind.isNbsp()
                || evKind.isImage()
                || evKind.isVectorImage()
                || evKind.isAnchor()
                || evKind.isLinkStart())
            {
                return false;
            }

            if (evKind.isLinkEnd()) {
                return true;
            }

            throw Err.errM(evKind);
        }

        private bool isLinkStart(EVParElemKind evKind) {
            if (evKind.isText()
                || evKind.isLocalExpr()
                || evKind.isBr()
                || evKind.isHTab()
                || evKind.isNbsp()
                || evKind.isImage()
                || evKind.isVectorImage()
                || evKind.isAnchor()
                || evKind.isLinkEnd()) {
                return false;
            }

            if (evKind.isLinkStart()) {
                return true;
            }

            throw Err.errM(evKind);
        }

        /// <summary>
        /// Returns the link data only for a link-start kind. Every other kind raises an error.
        /// </summary>
        private EVLink asLinkStart(EVParElemKind evKind) {
            if (evKind.isText()
                || evKind.isLocalExpr()
                || evKind.isBr()
                || evKind.isHTab()
                || evKind.isNbsp()
                || evKind.isImage()
                || evKind.isVectorImage()
                || evKind.isAnchor()
                || evKind.isLinkEnd()) {
                throw Err.errM(evKind);
            }

            if (evKind.isLinkStart()) {
                return evKind.asLinkStart();
            }

            throw Err.errM(evKind);
        }

        /// <summary>
        /// When the element's font differs from the paragraph's, the tab is wrapped in a child
        /// group that starts with plain and the element's font. This keeps the change from leaking
        /// into later elements. The parameter is reassigned to that child group, and it is closed
        /// at the end.
        /// </summary>
        private void addTab(EVPar evPar, RtfGroupAccumulator currentGroupAcc, EVParElem evParElem) {
            RtfContentConverter self = this;
            bool parStyleEqElemStyle = true;

            if (!evPar.getFont().eq(evParElem.getFont())) {
                parStyleEqElemStyle = false;
                currentGroupAcc = currentGroupAcc.getChildAccumulator();

                RtfHelper.addControlWord(currentGroupAcc, "plain");
                self.addFontStylesForRSParElem(evParElem, currentGroupAcc);
            }

            RtfHelper.addControlWord(currentGroupAcc, "tab");

            if (!parStyleEqElemStyle) {
                currentGroupAcc.done();
            }
        }

        /// <summary>
        /// Uses the same font-scoping rule as addTab. The direction word goes inside the chosen
        /// group, just before the text.
        /// </summary>
        private void addText(EVPar evPar, RtfGroupAccumulator currentGroupAcc, EVParElem evParElem, string text) {
            RtfContentConverter self = this;
            bool parStyleEqElemStyle = true;

            if (!evPar.getFont().eq(evParElem.getFont())) {
                parStyleEqElemStyle = false;
                currentGroupAcc = currentGroupAcc.getChildAccumulator();

                RtfHelper.addControlWord(currentGroupAcc, "plain");
                self.addFontStylesForRSParElem(evParElem, currentGroupAcc);
            }

            self.checkTextDirection(evPar, currentGroupAcc);
            RtfHelper.addText(currentGroupAcc, text);

            if (!parStyleEqElemStyle) {
                currentGroupAcc.done();
            }
        }

        /// <summary>
        /// A local expression is always given its own group with the element's font, whatever the
        /// paragraph font is.
        /// </summary>
        private void addLocalExpr(bool fromHeader, RtfGroupAccumulator currentGroupAcc, EVParElem evParElem,
            EVLocalExpr localExpr) {
            RtfContentConverter self = this;
            RtfGroupAccumulator localExprGroup = currentGroupAcc.getChildAccumulator();

            self.addFontStylesForRSParElem(evParElem, localExprGroup);
            self.addPageNumber(localExpr, localExprGroup, evParElem, fromHeader);
            localExprGroup.done();
        }

        /// <summary>
        /// Page number writes chpgn. Page count writes a NUMPAGES field. Any other expression
        /// raises an error.
        /// </summary>
        private void addPageNumber(EVLocalExpr local, RtfGroupAccumulator paragraphGroupAcc,
            EVParElem elem, bool fromHeader) {
            RtfContentConverter self = this;

            if (local.isPageNr()) {
                RtfHelper.addControlWord(paragraphGroupAcc, "chpgn");
            } else if (local.isPagesCount()) {
                self.makeNumberOfPagesGroup(elem, fromHeader, paragraphGroupAcc);
            } else {
                throw Err.errM(local);
            }
        }

        /// <summary>
        /// Writes a bookmark start and end with the same label back to back, which marks an empty
        /// bookmark at this point in the text.
        /// </summary>
        private static void addAnchor(RtfGroupAccumulator groupAcc, RSAnchorData anchor) {
            RtfGroupAccumulator startGroupAcc = groupAcc.getChildAccumulator();

            RtfHelper.addControlWord(startGroupAcc, "*");
            RtfHelper.addControlWord(startGroupAcc, "bkmkstart");
            RtfHelper.addText(startGroupAcc, anchor.getLabel());
            startGroupAcc.done();

            RtfGroupAccumulator endGroupAcc = groupAcc.getChildAccumulator();
            RtfHelper.addControlWord(endGroupAcc, "*");
            RtfHelper.addControlWord(endGroupAcc, "bkmkend");
            RtfHelper.addText(endGroupAcc, anchor.getLabel());
            endGroupAcc.done();
        }

        /// <summary>
        /// Builds a NUMPAGES field. Outside headers it gets a fldrslt result of "?" in the
        /// element's font; from a header the field has no result group at all.
        /// </summary>
        private void makeNumberOfPagesGroup(EVParElem elem, bool fromHeader, RtfGroupAccumulator paragraphGroupAcc) {
            RtfContentConverter self = this;
            RtfGroupAccumulator fieldGroupAcc = paragraphGroupAcc.getChildAccumulator();

            RtfHelper.addControlWord(fieldGroupAcc, "field");

            RtfGroupAccumulator fieldInstAcc = fieldGroupAcc.getChildAccumulator();

            RtfHelper.addControlWord(fieldInstAcc, "*");
            RtfHelper.addControlWord(fieldInstAcc, "fldinst");
            RtfGroupAccumulator ltrchAcc = fieldInstAcc.getChildAccumulator();

            RtfHelper.addControlWord(ltrchAcc, "ltrch");
            self.addFontStylesForRSParElem(elem, ltrchAcc);
            RtfHelper.addText(ltrchAcc, " " + "NUMPAGES");
            ltrchAcc.done();
            fieldInstAcc.done();

            if (!fromHeader) {
                RtfGroupAccumulator ftrGroupAcc = fieldGroupAcc.getChildAccumulator();

                RtfHelper.addControlWord(ftrGroupAcc, "fldrslt");
                RtfHelper.addControlWord(ftrGroupAcc, "ltrch");
                self.addFontStylesForRSParElem(elem, ftrGroupAcc);
                RtfHelper.addText(ftrGroupAcc, "?");
                ftrGroupAcc.done();
            }

            fieldGroupAcc.done();
        }

        private void addImage(RtfGroupAccumulator currentGroupAcc, RSImage image) {
            RtfContentConverter self = this;

            self.createImage(image, currentGroupAcc);
        }

        /// <summary>
        /// Always writes the PNG picture. When the WMF option is on, it also writes a WMF copy of
        /// the same image after it.
        /// </summary>
        private void createImage(RSImage image, RtfGroupAccumulator currentGroupAcc) {
            RtfContentConverter self = this;

            self.createMainImage(image, currentGroupAcc);

            if (options.getWmf()) {
                createAlternativeImage(image, currentGroupAcc);
            }
        }

        private void createMainImage(RSImage image, RtfGroupAccumulator currentGroupAcc) {
            RtfGroupAccumulator imageDataGroupAcc = currentGroupAcc.getChildAccumulator();

            RtfHelper.addControlWord(imageDataGroupAcc, "plain");

            // With the WMF option on, the PNG is marked shppict, and the WMF copy that follows is
            // marked nonshppict. Readers can then pick one of the two.
            if (options.getWmf()) {
                RtfHelper.addControlWord(imageDataGroupAcc, "*");
                RtfHelper.addControlWord(imageDataGroupAcc, "shppict");
            }

            RtfGroupAccumulator pictGroupAcc = imageDataGroupAcc.getChildAccumulator();

            RtfHelper.addControlWord(pictGroupAcc, "pict");
            addImageSettings(image, pictGroupAcc);
            RtfHelper.addControlWord(pictGroupAcc, "pngblip");
            addPngImageData(image, pictGroupAcc);

            pictGroupAcc.done();
            imageDataGroupAcc.done();
        }

        private static void createAlternativeImage(RSImage image, RtfGroupAccumulator currentGroupAcc) {
            RtfGroupAccumulator wmfImageDataGroupAcc = currentGroupAcc.getChildAccumulator();

            RtfHelper.addControlWord(wmfImageDataGroupAcc, "nonshppict");

            RtfGroupAccumulator wmfPictGroupAcc = wmfImageDataGroupAcc.getChildAccumulator();

            RtfHelper.addControlWord(wmfPictGroupAcc, "pict");
            addImageSettings(image, wmfPictGroupAcc);
            // The wmetafile word carries OUR_WMF_VERSION as its parameter.
            RtfHelper.addControlWordParam(wmfPictGroupAcc, "wmetafile", OUR_WMF_VERSION, false);
            addWMFImageData(image, wmfPictGroupAcc);

            wmfPictGroupAcc.done();
            wmfImageDataGroupAcc.done();
        }

        /// <summary>
        /// The goal size is the image's pixel size. The scales come from makeScale, which compares
        /// the display size with the pixel size for each axis.
        /// </summary>
        private static void addImageSettings(RSImage image, RtfGroupAccumulator imageGroupAcc) {
            RtfHelper.addSettingParam(imageGroupAcc, "picwgoal",
                LengthHelper.createPx(image.getWidth()));
            RtfHelper.addSettingParam(imageGroupAcc, "pichgoal",
                LengthHelper.createPx(image.getHeigth()));
            RtfHelper.addControlWordParam(imageGroupAcc, "picscalex",
                RtfHelper.makeScale(image.getHorizontalSize(), image.getWidth()), false);
            RtfHelper.addControlWordParam(imageGroupAcc, "picscaley",
                RtfHelper.makeScale(image.getVerticalSize(), image.getHeigth()), false);
        }

        private static void addPngImageData(RSImage image, RtfGroupAccumulator imageGroupAcc) {
            RtfHelper.addPngImageData(imageGroupAcc, image.getData());
        }

        private static void addWMFImageData(RSImage image, RtfGroupAccumulator imageGroupAcc) {
            RtfHelper.addWmfImageData(imageGroupAcc, image.getData());
        }

        /// <summary>
        /// setZoom returns the descriptor that is used afterwards. Zoom is 2.0 when high-resolution
        /// pictures are requested and 1.0 otherwise.
        /// </summary>
        private void addVectorImage(RtfGroupAccumulator currentGroupAcc, ImageDesc imageDesc) {
            RtfContentConverter self = this;

            if (options.getHighResPic()) {
                imageDesc = imageDesc.setZoom(2.0);
            } else {
                imageDesc = imageDesc.setZoom(1.0);
            }

            self.createVectorImage(currentGroupAcc, imageDesc);
        }

        private void createVectorImage(RtfGroupAccumulator currentGroupAcc, ImageDesc imageDesc) {
            RtfContentConverter self = this;

            self.createMainVectorImage(imageDesc, currentGroupAcc);

            if (options.getWmf()) {
                self.createAlternativeVectorImage(imageDesc, currentGroupAcc);
            }
        }

        private void createMainVectorImage(ImageDesc imageDesc, RtfGroupAccumulator currentGroupAcc) {
            RtfContentConverter self = this;
            RtfGroupAccumulator imageDataGroupAcc = currentGroupAcc.getChildAccumulator();

            RtfHelper.addControlWord(imageDataGroupAcc, "plain");
            if (options.getWmf()) {
                RtfHelper.addControlWord(imageDataGroupAcc, "*");
                RtfHelper.addControlWord(imageDataGroupAcc, "shppict");
            }

            RtfGroupAccumulator pictGroupAcc = imageDataGroupAcc.getChildAccumulator();

            RtfHelper.addControlWord(pictGroupAcc, "pict");
            self.addVectorImageSettings(imageDesc, pictGroupAcc);
            RtfHelper.addControlWord(pictGroupAcc, "pngblip");
            RtfHelper.addPngVectorImage(pictGroupAcc, imageDesc);

            pictGroupAcc.done();
            imageDataGroupAcc.done();
        }

        private void createAlternativeVectorImage(ImageDesc imageDesc, RtfGroupAccumulator currentGroupAcc) {
            RtfContentConverter self = this;
            RtfGroupAccumulator wmfImageDataGroupAcc = currentGroupAcc.getChildAccumulator();

            RtfHelper.addControlWord(wmfImageDataGroupAcc, "nonshppict");

            RtfGroupAccumulator wmfPictGroupAcc = wmfImageDataGroupAcc.getChildAccumulator();

            RtfHelper.addControlWord(wmfPictGroupAcc, "pict");
            self.addVectorImageSettings(imageDesc, wmfPictGroupAcc);
            RtfHelper.addControlWordParam(wmfPictGroupAcc, "wmetafile", OUR_WMF_VERSION, false);
            RtfHelper.addWmfVectorImage(wmfPictGroupAcc, imageDesc);

            wmfPictGroupAcc.done();
            wmfImageDataGroupAcc.done();
        }

        /// <summary>
        /// The pixel size is multiplied by the zoom, and the scale is divided by it, so the shown
        /// size stays the same. For example, 100x50 at zoom 2 gives a goal of 200x100 and a scale
        /// of round(100/2)=50 percent. At zoom 1 the goal is 100x50 and the scale 100.
        /// </summary>
        private void addVectorImageSettings(ImageDesc imageDesc, RtfGroupAccumulator currentGroupAcc) {
            double zoom = imageDesc.getZoom();
            int widthPx = (int)java.lang.Math.round(imageDesc.getWidth() * zoom);
            int heightPx = (int)java.lang.Math.round(imageDesc.getHeight() * zoom);

            RtfHelper.addSettingParam(currentGroupAcc, "picwgoal", LengthHelper.createPx(widthPx));
            RtfHelper.addSettingParam(currentGroupAcc, "pichgoal", LengthHelper.createPx(heightPx));

            int scale = (int)java.lang.Math.round(100.0 / zoom);

            RtfHelper.addControlWordParam(currentGroupAcc, "picscalex", scale, false);
            RtfHelper.addControlWordParam(currentGroupAcc, "picscaley", scale, false);
        }

        private readonly RtfStyleTable styleTable;
        private readonly RtfExportOptions options;
        /// <summary>
        /// Font-size parameter of the small paragraph written between a page break and a table.
        /// </summary>
        private const int SMALLEST_FONT_SIZE = 2;
        /// <summary>
        /// Base value multiplied by a multiple line spacing factor to get the sl parameter.
        /// </summary>
        private const int DEFAULT_LINES_SPACE = 240;
        /// <summary>
        /// Parameter written with every wmetafile word.
        /// </summary>
        private const int OUR_WMF_VERSION = 8;
        private const string QUESTION_MARK = "?";
    }
}
