// The main RTF destination (body, headers, footers, table cells): keeps the open paragraph, turns
// \par into paragraphs, builds table rows from \trowd, \cellx, \intbl/\itap, \cell and \row
// (nested tables too), handles field instructions (hyperlinks, page numbers) and hands every
// other control word to the formatting callbacks.
using genrap.convertschema.rtf;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.rtfimporter.types;
using genrap.rtfimporter.utils;
using BackgroundStyle = genrap.convertschema.rtf.BackgroundStyle;

namespace genrap.rtfimporter.impl
{
    public class StandardDestinationProcessor
    {
        private const string DEFAULT_FONT_NAME = "Times New Roman";
        // RTF defaults, in twips: US Letter paper, 1.25 in side and 1 in top/bottom margins,
        // half-inch tabs and header/footer distances, 108 twips cell padding, single spacing.
        private const int DEFAULT_PAPER_W = 12240;
        private const int DEFAULT_PAPER_H = 15840;
        private const int DEFAULT_MARGIN_LR = 1800;
        private const int DEFAULT_MARGIN_TB = 1440;
        private const int DEFAULT_TAB = 720;
        private const int DEFAULT_HF_SPACE = 720;
        private const int DEFAULT_CELL_GAP = 108;
        private const int SINGLE_SPACING = 240;

        private static StrToStdCtrlWordCallbackMap callbacksOrNull;
        private static readonly object callbacksLock = new object();

        /// <summary>
        /// The control words the formatting classes handle, registered once.
        /// </summary>
        private static StrToStdCtrlWordCallbackMap getCallbacks()
        {
            lock (callbacksLock)
            {
                if (callbacksOrNull == null)
                {
                    StrToStdCtrlWordCallbackMap map = new StrToStdCtrlWordCallbackMap();
                    ParagraphFormatting.addCallbacks(map);
                    BorderFormatting.addCallbacks(map);
                    PageFormatting.addCallbacks(map);
                    SectionFormatting.addCallbacks(map);
                    TableFormatting.addCallbacks(map);
                    callbacksOrNull = map;
                }
                return callbacksOrNull;
            }
        }

        // ---- defaults

        private static RtfBorderSet noBorders()
        {
            return RtfBorderSet.create(RtfBorder.createNone(), RtfBorder.createNone(), RtfBorder.createNone(), RtfBorder.createNone(), RtfBorder.createNone());
        }

        private static RtfRowDef defaultRowDef()
        {
            return RtfRowDef.create(RSHAlign.createLeft(), RtfMargins.create(0, 0, DEFAULT_CELL_GAP, DEFAULT_CELL_GAP), 0, null, RtfCellDefs.EMPTY);
        }

        private static RtfCellDef defaultCellDef()
        {
            return RtfCellDef.create(0, SpanKind.createNoSpan(), noBorders(), null, RtfVertAlign.createTop(), RtfCellBgShading.createNoShading());
        }

        /// <summary>
        /// Paragraph defaults (\pard): default font, no tabs, no margins or borders, left aligned,
        /// single spaced, no indent, left to right, no background.
        /// </summary>
        public static RtfParStyles getDefaultParagraphStyles()
        {
            Length zero = LengthHelper.createZero();
            return RtfParStyles.create(RtfFontHelper.getDefaultFontByFontName(DEFAULT_FONT_NAME), RSHTabPosArray.EMPTY, RSMargin.create(zero, zero, zero, zero), noBorders(), RSTextAlign.createLeft(), RSLineSpacing.createMultiple(1.0), RSTextIndent.createNone(), RSDirection.createLeftToRight(), BackgroundStyle.create(Color.createTransparent()));
        }

        private static RtfPageSettings defaultPageSettings()
        {
            PageDim size = PageDim.create(TwipsHelper.twipsToLength(DEFAULT_PAPER_W), TwipsHelper.twipsToLength(DEFAULT_PAPER_H), RSPageOrient.createPortrait());
            RSMargin margins = RSMargin.create(TwipsHelper.twipsToLength(DEFAULT_MARGIN_LR), TwipsHelper.twipsToLength(DEFAULT_MARGIN_LR), TwipsHelper.twipsToLength(DEFAULT_MARGIN_TB), TwipsHelper.twipsToLength(DEFAULT_MARGIN_TB));
            RtfHeaderFooter normal = RtfHeaderFooter.create(RtfContentElems.EMPTY, RtfContentElems.EMPTY);
            RtfHeaders headers = RtfHeaders.create(TwipsHelper.twipsToLength(DEFAULT_HF_SPACE), TwipsHelper.twipsToLength(DEFAULT_HF_SPACE), null, null, null, normal);
            return RtfPageSettings.create(size, margins, TwipsHelper.twipsToLength(DEFAULT_TAB), headers);
        }

        /// <summary>
        /// The state and empty content a document (or a group at braceLevel) starts with.
        /// </summary>
        public static StandardComplex createDefaultComplex(int braceLevel)
        {
            Length zero = LengthHelper.createZero();
            StandardState state = StandardState.create(0, defaultRowDef(), defaultCellDef(), RtfFontHelper.getDefaultFontByFontName(DEFAULT_FONT_NAME), BorderOwner.createPar(), DefinedBorder.createTop(), true, zero, zero, true, TwipsHelper.twipsToLength(SINGLE_SPACING), 0, false, LinkType.createNone(), getDefaultParagraphStyles(), false, TwipsHelper.twipsToLength(DEFAULT_HF_SPACE), TwipsHelper.twipsToLength(DEFAULT_HF_SPACE), braceLevel, ActPosition.createDocument());
            StandardContent content = StandardContent.create(null, null, RtfParElems.EMPTY, NestingLevel.create(RtfContentElems.EMPTY, null), defaultPageSettings(), false, 0, false, false, 0);
            return StandardComplex.create(state, content);
        }

        // ---- control words

        public static StandardComplex processControlWord(StandardComplex complex, string name, int param)
        {
            StandardState state = complex.getState();
            StandardContent content = complex.getContent();
            switch (name)
            {
                case "par":
                    return complex.setContent(dumpParagraph(content, state, true));
                case "intbl":
                    return complex.setState(state.setCurNesting(System.Math.Max(1, state.getCurNesting())));
                case "itap":
                    return complex.setState(state.setCurNesting(System.Math.Max(0, param)));
                case "trowd":
                    return complex.setState(state.setCurRowDef(defaultRowDef()).setCurCellDef(defaultCellDef()));
                case "cellx":
                    {
                        RtfRowDef rowDef = state.getCurRowDef();
                        rowDef = rowDef.setCellDefs(rowDef.getCellDefs().add(state.getCurCellDef().setCellxVal(param)));
                        return complex.setState(state.setCurRowDef(rowDef).setCurCellDef(defaultCellDef()));
                    }
                case "cell":
                    return complex.setContent(endCell(content, state, 1));
                case "nestcell":
                    return complex.setContent(endCell(content, state, 2));
                case "row":
                    return complex.setContent(endRow(content, state, 1));
                case "nestrow":
                    return complex.setContent(endRow(content, state, 2));
            }
            StandardControlWordCallback callbackOrNull = getCallbacks().tryGet(name);
            if (callbackOrNull != null)
            {
                return callbackOrNull.process(complex, param);
            }
            // Unknown words change nothing.
            return complex;
        }

        // ---- text and paragraph elements

        /// <summary>
        /// Body text goes into the open paragraph in the current font. While a field instruction
        /// is read, the text is the instruction: HYPERLINK opens a link, PAGE inserts the page
        /// number, NUMPAGES the page count; other fields keep their shown result.
        /// </summary>
        public static StandardComplex dumpText(StandardComplex complex, string text)
        {
            StandardState state = complex.getState();
            if (state.getFieldProcess())
            {
                return processFieldInstruction(complex, text);
            }
            RtfParElem elem = RtfParElem.create(state.getCurFont(), RtfParElemKind.createText(text));
            return complex.setContent(addParElem(complex.getContent(), state, elem));
        }

        /// <summary>
        /// Appends to the open paragraph; text joins a preceding text element of the same font.
        /// </summary>
        public static StandardContent addParElem(StandardContent content, StandardState state, RtfParElem elem)
        {
            RtfParElems elems = content.getCurParElems();
            int n = elems.size();
            if (n > 0 && elem.getKind().isText())
            {
                RtfParElem last = elems.get(n - 1);
                if (last.getKind().isText() && last.getFont().eq(elem.getFont()))
                {
                    RtfParElems joined = RtfParElems.EMPTY;
                    for (int i = 0; i < n - 1; i++)
                    {
                        joined = joined.add(elems.get(i));
                    }
                    joined = joined.add(RtfParElem.create(last.getFont(), RtfParElemKind.createText(last.getKind().asText() + elem.getKind().asText())));
                    return content.setCurParElems(joined);
                }
            }
            return content.setCurParElems(elems.add(elem));
        }

        private static System.Collections.Generic.List<string> splitInstruction(string text)
        {
            System.Collections.Generic.List<string> words = new System.Collections.Generic.List<string>();
            System.Text.StringBuilder cur = new System.Text.StringBuilder();
            bool quoted = false;
            foreach (char c in text)
            {
                if (c == '"')
                {
                    if (quoted)
                    {
                        words.Add(cur.ToString());
                        cur.Length = 0;
                    }
                    quoted = !quoted;
                }
                else if (!quoted && char.IsWhiteSpace(c))
                {
                    if (cur.Length > 0)
                    {
                        words.Add(cur.ToString());
                        cur.Length = 0;
                    }
                }
                else
                {
                    cur.Append(c);
                }
            }
            if (cur.Length > 0)
            {
                words.Add(cur.ToString());
            }
            return words;
        }

        /// <summary>
        /// The instruction may arrive in pieces (a switch like \l splits it), so the link kind is
        /// kept in the state until the target arrives.
        /// </summary>
        private static StandardComplex processFieldInstruction(StandardComplex complex, string text)
        {
            foreach (string word in splitInstruction(text))
            {
                StandardState state = complex.getState();
                StandardContent content = complex.getContent();
                string upper = word.ToUpperInvariant();
                if (upper == "HYPERLINK")
                {
                    complex = complex.setState(state.setLinkType(LinkType.createWebLink())).setContent(content.setIgnoreFieldDefaultValue(false));
                }
                else if (upper == "PAGE" || upper == "NUMPAGES")
                {
                    // The result shows a page number (or count) from when the document was saved; the
                    // report shows the real one instead.
                    complex = RtfImportHelper.addParElem(complex, RtfParElemKind.createLocalExpr(upper == "PAGE" ? LocalExpr.createPageNr() : LocalExpr.createPagesCount()));
                    complex = complex.setContent(complex.getContent().setIgnoreFieldDefaultValue(true));
                }
                else if (word == "\\l" || word == "l" && !state.getLinkType().isNone())
                {
                    complex = complex.setState(state.setLinkType(LinkType.createAnchorLink()));
                }
                else if (word.StartsWith("\\"))
                {
                    // Other switches (\o tooltips, \t targets) do not change the target.
                }
                else if (!state.getLinkType().isNone() && !content.getIsLinkStarted())
                {
                    LinkDest dest = state.getLinkType().isAnchorLink() ? LinkDest.createAnchor(word) : LinkDest.createAddress(word);
                    complex = RtfImportHelper.addNewParElem(complex, RtfParElemKind.mkLinkStart(dest));
                    complex = complex.setContent(complex.getContent().setIsLinkStarted(true).setIgnoreFieldDefaultValue(false));
                    complex = complex.setState(complex.getState().setLinkType(LinkType.createNone()));
                }
            }
            return complex;
        }

        // ---- paragraphs and nesting

        private static int depth(NestingLevel level)
        {
            TableLevel tableOrNull = level.tryGetTableLevel();
            return tableOrNull == null ? 0 : tableOrNull.getLevelNum();
        }

        /// <summary>
        /// Opens or closes table levels until the current one is at the given depth. A level left
        /// with cells but no \row becomes a row of its own; loose content moves out as it is.
        /// </summary>
        private static StandardContent setDepth(StandardContent content, StandardState state, int target)
        {
            NestingLevel level = content.getCurLevel();
            while (depth(level) < target)
            {
                level = NestingLevel.create(RtfContentElems.EMPTY, TableLevel.create(depth(level) + 1, level, RtfCells.EMPTY));
            }
            while (depth(level) > target)
            {
                TableLevel table = level.tryGetTableLevel();
                NestingLevel parent = table.getParent();
                RtfCells cells = table.getCells();
                RtfContentElems loose = level.getCurContentElems();
                RtfContentElems parentElems = parent.getCurContentElems();
                if (cells.size() > 0)
                {
                    if (loose.size() > 0)
                    {
                        cells = cells.add(RtfCell.create(loose));
                    }
                    parentElems = parentElems.add(RtfContentElem.mkRow(state.getCurRowDef(), cells));
                }
                else
                {
                    for (int i = 0; i < loose.size(); i++)
                    {
                        parentElems = parentElems.add(loose.get(i));
                    }
                }
                level = parent.setCurContentElems(parentElems);
            }
            return content.setCurLevel(level);
        }

        private static RtfParStyles finalStyles(StandardState state)
        {
            RtfParStyles styles = state.getCurParStyles().setFont(state.getCurFont());
            long left = LengthHelper.calcLogPx(state.getLeftMargin());
            long first = LengthHelper.calcLogPx(state.getFirstIndent());
            RSTextIndent indent;
            Length marginLeft = state.getLeftMargin();
            if (first > 0)
            {
                indent = RSTextIndent.createFirstLine(state.getFirstIndent());
            }
            else if (first < 0)
            {
                // RTF hangs the first line left of the others; here the margin is where the first
                // line starts and the other lines hang further in.
                indent = RSTextIndent.createHanging(LengthHelper.createLogPx(-first));
                marginLeft = LengthHelper.createLogPx(System.Math.Max(0L, left + first));
            }
            else
            {
                indent = RSTextIndent.createNone();
            }
            styles = styles.setIndent(indent).setMargins(styles.getMargins().setLeft(marginLeft));
            long value = LengthHelper.calcLogPx(state.getLineSpacingValue());
            long single = LengthHelper.calcLogPx(TwipsHelper.twipsToLength(SINGLE_SPACING));
            RSLineSpacing spacing;
            if (value == 0)
            {
                spacing = RSLineSpacing.createMultiple(1.0);
            }
            else if (state.getLineSpacingMultiple())
            {
                spacing = RSLineSpacing.createMultiple((double) System.Math.Abs(value) / single);
            }
            else if (value > 0)
            {
                spacing = RSLineSpacing.createAtLeast(state.getLineSpacingValue());
            }
            else
            {
                spacing = RSLineSpacing.createAccurate(LengthHelper.createLogPx(-value));
            }
            return styles.setLineSpacing(spacing);
        }

        /// <summary>
        /// Closes the open paragraph into the current level (after moving to the paragraph's table
        /// depth). An empty paragraph is kept only when force is set (an explicit \par).
        /// </summary>
        public static StandardContent dumpParagraph(StandardContent content, StandardState state, bool force)
        {
            RtfParElems elems = content.getCurParElems();
            if (elems.size() == 0 && !force)
            {
                return content;
            }
            content = setDepth(content, state, state.getCurNesting());
            content = RtfImportHelper.addContentElem(content, RtfContentElem.mkPar(elems, finalStyles(state)));
            return content.setCurParElems(RtfParElems.EMPTY);
        }

        /// <summary>
        /// \cell: the open paragraph and what the cell collected become one cell of the row.
        /// </summary>
        private static StandardContent endCell(StandardContent content, StandardState state, int minDepth)
        {
            int target = System.Math.Max(minDepth, state.getCurNesting());
            content = dumpParagraph(content, state.setCurNesting(target), false);
            content = setDepth(content, state, target);
            NestingLevel level = content.getCurLevel();
            TableLevel table = level.tryGetTableLevel();
            RtfCell cell = RtfCell.create(level.getCurContentElems());
            level = NestingLevel.create(RtfContentElems.EMPTY, table.setCells(table.getCells().add(cell)));
            return content.setCurLevel(level);
        }

        /// <summary>
        /// \row: the collected cells become a row, with the current row definition, in the level
        /// around the table; further rows of the table collect at the same depth.
        /// </summary>
        private static StandardContent endRow(StandardContent content, StandardState state, int minDepth)
        {
            int target = System.Math.Max(minDepth, state.getCurNesting());
            content = dumpParagraph(content, state.setCurNesting(target), false);
            content = setDepth(content, state, target);
            NestingLevel level = content.getCurLevel();
            TableLevel table = level.tryGetTableLevel();
            RtfCells cells = table.getCells();
            if (level.getCurContentElems().size() > 0)
            {
                cells = cells.add(RtfCell.create(level.getCurContentElems()));
            }
            NestingLevel parent = table.getParent();
            parent = parent.setCurContentElems(parent.getCurContentElems().add(RtfContentElem.mkRow(state.getCurRowDef(), cells)));
            level = NestingLevel.create(RtfContentElems.EMPTY, table.setParent(parent).setCells(RtfCells.EMPTY));
            return content.setCurLevel(level);
        }

        /// <summary>
        /// End of the document or of a header/footer: the open paragraph is closed and all table
        /// levels are left.
        /// </summary>
        public static StandardContent processDestinationEnd(StandardContent content, StandardState state)
        {
            content = dumpParagraph(content, state, false);
            return setDepth(content, state, 0);
        }
    }
}
