/*
 * Lays out one line of a paragraph. It walks the paragraph's elements from a start position, turns
 * each into measured tokens that carry bidi levels, and appends them while they fit in the
 * available width, recording where the next line should resume. Each static entry point builds a
 * private instance for a single pass: tryTokenizeLine runs in layout mode with bidi levels, while
 * getText passes a TextParElemProcessor so elements are only handed to it as text. The mutable
 * fields curTokens, curW, lineIsFull, next, allIsHidden and sel are updated as elements are
 * consumed, and lineIsFull stops every loop.
 */
using genrap.geom.common;
using genrap.geom.layout.types;
using genrap.geom.geom_doc;
using com.ms.vjsharp.lang;
using genrap.geom.data.types;
using ocean.common;
using genrap.geom.data.formating;
using genrap.geom.barcode;
using genrap.geom.intf.cache.layout.types;
using genrap.reportschema.document;
using genrap.geom.rdom.intf;
using genrap.geom.layout.bidi;
using genrap.reportschema;
using genrap.reportschema.@base;
using ParNode = genrap.geom.rdom.intf.RDOM.ParNode;
using ParElemNode = genrap.geom.rdom.intf.RDOM.ParElemNode;

namespace genrap.geom.layout.typeset {
    public class ParTokenizer {
        /// <summary>
        /// Marker glyphs. They are measured with the active font to size the synthetic tokens for
        /// empty content, paragraph end, a break element and a horizontal tab.
        /// </summary>
        private const string EMPTY_CONTENT_SIGN = "☼";
        private const string PAR_END_SIGN = "¶";
        private const string PAGE_BR_SIGN = "¬";
        private const string HTAB_SIGN = "»";
        /// <summary>
        /// Starts at the element index and character offset held in ptr. The result bundles the
        /// visually ordered tokens with the resume pointer, and tryGetResult may make it null.
        /// </summary>
        public static SingleParLine tryTokenizeLine(ParNode node, ParSelAccessor sel, LayDim dim, ParLinePtr ptr, LParLinePtr nextBreakOrNull, bool showHidden, BidiLevels levels, long lineIndent) {
            ParTokenizer tokenizer = new ParTokenizer(node, dim, sel, ptr, nextBreakOrNull, showHidden, null, levels, lineIndent);
            return tokenizer.tryDoProcess(ptr.getParPos(), getCharPos(ptr.getElemPos()));
        }
        /// <summary>
        /// Text-only pass over the whole paragraph from element 0, character 0, with no break limit
        /// and no bidi levels. The text processor collects what the element handlers feed it.
        /// </summary>
        public static TextWithParElemPtrs getText(ParNode node, ParSelAccessor sel, LayDim dim, bool showHidden) {
            ParLinePtr ptr = ParLinePtr.create(0, ParLineElemPtr.createText(0));
            return new ParTokenizer(node, dim, sel, ptr, null, showHidden, new TextParElemProcessor(), null, 0).doProcessOnlyText(ptr.getParPos(), getCharPos(ptr.getElemPos()));
        }
        /// <summary>
        /// Both Other and Text element pointers carry an int offset, which is used as the starting
        /// character offset. Any other pointer kind throws.
        /// </summary>
        private static int getCharPos(ParLineElemPtr elemPos) {
            int charPos;
            if (elemPos.isOther()) {
                charPos = elemPos.asOther();
            } else if (elemPos.isText()) {
                charPos = elemPos.asText();
            } else {
                throw GeomErr.err();
            }
            return charPos;
        }

        /// <summary>
        /// Supplies the line width W, the page height, text metrics and the default tab cell size
        /// used throughout.
        /// </summary>
        private readonly LayDim dim;
        /// <summary>
        /// Subtracted from tab-stop positions so that tabs are measured relative to where this line
        /// starts.
        /// </summary>
        private readonly long lineIndent;
        private readonly ParNode parNode;
        /// <summary>
        /// Taken from the paragraph's parent and passed on to the text tokenizer and to barcode
        /// regions.
        /// </summary>
        private readonly int contentPos;
        /// <summary>
        /// Tokens accepted so far, in logical order; BidiIntf.order reorders them only at the end.
        /// </summary>
        private TokensWithLevel curTokens;
        /// <summary>
        /// Narrowed with trimToPos as each element is processed, so its modifiers follow the
        /// current element.
        /// </summary>
        private ParSelAccessor sel;
        /// <summary>
        /// Resume pointer for the next line. It starts at the input position, so a pass that
        /// consumes nothing resumes at the same place.
        /// </summary>
        private LParLinePtr next;
        private readonly LParLinePtr nextBreakOrNull;
        /// <summary>
        /// Width consumed so far on this line, compared against dim.getW() by fitsInPage, images,
        /// barcodes and tabs.
        /// </summary>
        private long curW;
        /// <summary>
        /// Once set, the element and token loops stop and no paragraph-end token is appended.
        /// </summary>
        private bool lineIsFull;
        /// <summary>
        /// Stays true only while every token examined was hidden and ignored. tryGetResult uses it
        /// to tell an all-hidden line from one where nothing fit.
        /// </summary>
        private bool allIsHidden;
        private readonly bool showHidden;
        private readonly RSDirection parDir;
        /// <summary>
        /// Non-null selects text-only mode, in which each handler reports to the processor instead
        /// of building tokens.
        /// </summary>
        private readonly TextParElemProcessor textProcOrNull;
        /// <summary>
        /// Null in text-only mode; each layout path checks it with GeomErr.ensure before use.
        /// </summary>
        private readonly ActualBidiLevel actLevelOrNull;
        private ParTokenizer(ParNode node, LayDim dim, ParSelAccessor sel, ParLinePtr ptr, LParLinePtr nextBreakOrNull, bool showHidden, TextParElemProcessor textProcOrNull, BidiLevels levelsOrNull, long lineIndent) {
            this.parNode = node;
            this.dim = dim;
            this.lineIndent = lineIndent;
            this.contentPos = node.getParent().getContentPos();
            this.sel = sel;
            this.next = LParLinePtr.createPos(ptr);
            this.lineIsFull = false;
            this.curW = 0;
            this.allIsHidden = true;
            this.nextBreakOrNull = nextBreakOrNull;
            this.showHidden = showHidden;
            this.curTokens = new TokensWithLevel();
            this.parDir = node.getRS().getDirection();
            this.textProcOrNull = textProcOrNull;
            this.actLevelOrNull = (levelsOrNull == null) ? null : new ActualBidiLevel(levelsOrNull);
        }
        /// <summary>
        /// Handles three cases. An empty-content paragraph yields only the placeholder token, and a
        /// paragraph with no elements yields only a paragraph-end token; both set next to Last,
        /// meaning the paragraph is finished. Otherwise the elements are tokenized from pos and
        /// charPos.
        /// </summary>
        private SingleParLine tryDoProcess(int pos, int charPos) {
            ActualBidiLevel actLevel = this.actLevelOrNull;
            GeomErr.ensure(actLevel != null);
            if (parNode.isEmptyContentPar()) {
                curTokens = this.getEmptyContentTokens(actLevel.getLevelForParEnd());
                next = LParLinePtr.createLast();
            } else if (parNode.size() == 0) {
                curTokens = curTokens.add(this.mkParEndToken(actLevel.getLevelForParEnd()));
                next = LParLinePtr.createLast();
            } else {
                this.processPar(parNode, pos, charPos);
            }
            return tryGetResult(curTokens, next);
        }

        /// <summary>
        /// Empty paragraphs make no processor calls, so their result is whatever the processor
        /// holds without any elements.
        /// </summary>
        public virtual TextWithParElemPtrs doProcessOnlyText(int pos, int charPos) {
            if (parNode.isEmptyContentPar() || parNode.size() == 0) {
            } else {
                this.processPar(parNode, pos, charPos);
            }
            TextParElemProcessor proc = this.textProcOrNull;
            GeomErr.ensure(proc != null);
            return proc.getResult();
        }
        /// <summary>
        /// Returns null when no tokens were placed but at least one visible token was examined.
        /// When every token seen was hidden, a line is still returned, possibly with no tokens, so
        /// the caller can advance past the hidden run using next.
        /// </summary>
        private SingleParLine tryGetResult(TokensWithLevel dirTokens, LParLinePtr next) {
            Tokens tokens = BidiIntf.order(dirTokens, parDir);
            SingleParLine res;
            if ((tokens.size() == 0) && (!allIsHidden)) {
                res = null;
            } else {
                res = SingleParLine.create(ParLine.createLine(tokens), next);
            }
            return res;
        }
        /// <summary>
        /// The font comes from the paragraph font with the paragraph-end modifiers and selection
        /// values applied. The token is measured with the empty-content sign.
        /// </summary>
        private TokensWithLevel getEmptyContentTokens(int level) {
            RSFont realFont = parNode.modifyFont(dim.getTm(), parNode.getRS().getFont(), sel.getParEndModifiers(), sel.getSelValues());
            string defaultSign = EMPTY_CONTENT_SIGN;
            Token parEnd = Token.create(TokenPtrBuilder.mkEmptyContent(), null, null, this.getTextMeasure(defaultSign, realFont), realFont, true, WeightTextHelper.createChars(defaultSign), false);
            return new TokensWithLevel().add(TokenWithLevel.create(parEnd, level));
        }
        /// <summary>
        /// The incoming charPos applies only to the first element; every later element starts at
        /// character 0. In layout mode, reaching the end without filling the line appends a
        /// paragraph-end token and marks the paragraph finished. Text mode adds no end marker.
        /// </summary>
        private void processPar(ParNode par, int pos, int charPos) {
            for (int i = pos; (i < par.size()) && !lineIsFull; i++) {
                this.processParElem(par.getElem(i), i, charPos);
                charPos = 0;
            }
            if (this.textProcOrNull != null) {
            } else if (!lineIsFull) {
                ActualBidiLevel actLevel = this.actLevelOrNull;
                GeomErr.ensure(actLevel != null);
                curTokens = curTokens.add(this.mkParEndToken(actLevel.getLevelForParEnd()));
                next = LParLinePtr.createLast();
            }
        }
        /// <summary>
        /// A hidden token is ignored unless showHidden is set. A token is accepted while the line
        /// is not full if it fits, is whitespace, or is a newline; whitespace and newlines may
        /// therefore overflow the width. Both ignored and accepted tokens advance next past them. A
        /// rejected token marks the line full and leaves next pointing at it. Example: with W 100
        /// and curW 80, a 30-wide non-whitespace token is rejected and starts the next line.
        /// </summary>
        private void addToken(TokenWithLevel dirElem, ParLinePtr ptr) {
            Token elem = dirElem.getToken();
            bool ignore = elem.getIsHidden() && !showHidden;
            bool newline = isNewline(elem);
            bool addToken = !lineIsFull && (fitsInPage(elem.getMeasure().getWidth()) || elem.getWhitesp() || newline);
            if (ignore || addToken) {
                next = LParLinePtr.createPos(ptr);
                if (!ignore) {
                    allIsHidden = false;
                }
                // A newline is kept only as the first token of a line, where it becomes a space.
                // Otherwise it is dropped, although next still moves past it.
                if (!ignore && (!newline || curTokens.size() == 0)) {
                    if (newline) {
                        dirElem = this.replaceNewline(dirElem);
                    }
                    curTokens = curTokens.add(dirElem);
                    curW += elem.getMeasure().getWidth();
                    // Reaching the caller's precomputed break position ends the line even if more
                    // would fit, so a re-layout reproduces the same break.
                    if (this.nextBreakReached(ptr)) {
                        lineIsFull = true;
                    }
                }
            } else {
                allIsHidden = false;
                lineIsFull = true;
            }
        }
        /// <summary>
        /// Turns a newline token into a single space. The measure and base measure are both
        /// re-measured in the token's font, and the token is marked as whitespace.
        /// </summary>
        private TokenWithLevel replaceNewline(TokenWithLevel dirElem) {
            Token elem = dirElem.getToken();
            GeomErr.ensure(this.isNewline(elem));
            string str = " ";
            Measure width = this.getTextMeasure(str, elem.getFont());
            elem = elem.setMeasure(width);
            elem = elem.setBaseMeasure(width);
            WeightText text = elem.getText();
            text = text.setText(str);
            elem = elem.setText(text);
            elem = elem.setWhitesp(true);
            return dirElem.setToken(elem);
        }
        private bool isNewline(Token elem) {
            string str = elem.getText().getText();
            return StringImpl.equals(str, "\n");
        }
        /// <summary>
        /// Only a Pos break can end the line, and only at exactly the same pointer. A Last break or
        /// no break never ends it, and any other kind throws.
        /// </summary>
        private bool nextBreakReached(ParLinePtr ptr) {
            LParLinePtr nextBreak = this.nextBreakOrNull;
            bool res;
            if (nextBreak == null) {
                res = false;
            } else if (nextBreak.isPos()) {
                res = ptr.eq(nextBreak.asPos());
            } else if (nextBreak.isLast()) {
                res = false;
            } else {
                throw Err.errM(nextBreak);
            }
            return res;
        }

        /// <summary>
        /// The first token always fits, even when wider than the line, so an oversized token cannot
        /// produce endless empty lines. Example: W 100, curW 0, width 150 gives true.
        /// </summary>
        private bool fitsInPage(long width) {
            return (curW == 0) || (((dim.getW() - curW)) >= width);
        }

        /// <summary>
        /// The line is marked full when no text token was seen or when the last one handled did not
        /// end at lastChar, because the element was then not fully consumed. Example: lastChar 9
        /// with the last token ending at 5 marks the line full, and next points at character 6.
        /// </summary>
        private void addTokens(TokensWithLevel tokens, int parPos, int lastChar, bool parElemEnd, bool showParBrSym) {
            TokenTextPtr ptr = this.tryAddTokens(tokens, parPos, lastChar, parElemEnd, showParBrSym);
            if ((ptr == null) || (ptr.getCharEnd() != lastChar)) {
                lineIsFull = true;
            }
        }
        /// <summary>
        /// Any non-text token, including a paragraph-break-symbol token, yields a null pointer.
        /// That stops the loop and makes addTokens mark the line full. The resume pointer jumps to
        /// the next element only when this piece ends its element and the token reaches lastChar.
        /// </summary>
        private TokenTextPtr tryAddTokens(TokensWithLevel tokens, int parPos, int lastChar, bool parElemEnd, bool showParBrSym) {
            TokenTextPtr ptr = null;
            for (int i = 0; (i < tokens.size()) && !lineIsFull; i++) {
                TokenWithLevel token = tokens.get(i);
                if (showParBrSym) {
                    this.addIfParBrSym(token);
                }
                ptr = tryGetTextFromToken(token.getToken().getPtr());
                if (ptr == null) {
                    break;
                }
                ParLinePtr nextPos = this.nextPtr(parPos, (parElemEnd && (ptr.getCharEnd() == lastChar)), ptr.getCharEnd());
                this.addToken(token, nextPos);
            }
            return ptr;
        }
        /// <summary>
        /// Only paragraph-break-symbol tokens are appended here, directly, with no width check and
        /// no change to curW. Every other known pointer kind is left alone, and an unknown kind
        /// throws.
        /// </summary>
        private void addIfParBrSym(TokenWithLevel token) {
            TokenPtr ptr = token.getToken().getPtr();
            if (ptr.isParEnd()) {
            } else if (ptr.isParBrSym()) {
                curTokens = curTokens.add(token);
            } else if (ptr.isBr() || ptr.isHTab() || ptr.isPagebr() || ptr.isText() || ptr.isImage() || ptr.isEmptyContent() || ptr.isAnchor() || ptr.isBarcode()) {
            } else {
                throw GeomErr.err();
            }
        }

        /// <summary>
        /// Only text tokens carry a character range. Every other known kind yields null, and an
        /// unknown kind throws.
        /// </summary>
        private static TokenTextPtr tryGetTextFromToken(TokenPtr curT) {
            TokenTextPtr text;
            if (curT.isParEnd()) {
                text = null;
            } else if (curT.isBr() || curT.isHTab() || curT.isPagebr()) {
                text = null;
            } else if ((curT.isText())) {
                text = curT.asText();
            } else if ((curT.isImage()) || (curT.isEmptyContent()) || (curT.isParBrSym()) || (curT.isAnchor()) || (curT.isBarcode())) {
                text = null;
            } else {
                throw Err.errM(curT);
            }
            return text;
        }

        /// <summary>
        /// Only a Text element kind has a literal string. The other known kinds yield null, and an
        /// unknown kind throws.
        /// </summary>
        private static string tryGetTextFromPar(RSParElem par) {
            RSParElemKind kind = par.getKind();
            string res;
            if (kind.isText()) {
                res = kind.asText();
            } else if (kind.isExpr() || kind.isBr() || kind.isHTab() || (kind.isNbsp() || (kind.isImage() || kind.isAnchor() || kind.isBarcode()))) {
                res = null;
            } else {
                throw Err.errM(kind);
            }
            return res;
        }
        /// <summary>
        /// Measured in the paragraph-end font so that the end marker matches the adjacent text.
        /// </summary>
        private TokenWithLevel mkParEndToken(int level) {
            string defaultSign = PAR_END_SIGN;
            RSPar realPar = parNode.getRS();
            RSFont realFont = this.getParEndFont(realPar);
            Measure width = this.getTextMeasure(defaultSign, realFont);
            return TokenWithLevel.create(Token.create(TokenPtrBuilder.mkParEnd(), null, null, width, realFont, true, WeightTextHelper.createChars(defaultSign), false), level);
        }
        /// <summary>
        /// With no elements, the paragraph font is used with the default font name swapped in;
        /// otherwise the last element's font is used. The paragraph-end modifiers and selection
        /// values are then applied.
        /// </summary>
        private RSFont getParEndFont(RSPar par) {
            RSFont parElemFont;
            RSContentModifierArray modifiers = sel.getParEndModifiers();
            if (parNode.size() == 0) {
                string defaultFontName = DefaultsGeom.getDefaultRSFont().getFontName();
                parElemFont = par.getFont().setFontName(defaultFontName);
            } else {
                parElemFont = parNode.getElem(parNode.size() - 1).getRS().getFont();
            }
            return parNode.modifyFont(dim.getTm(), parElemFont, modifiers, sel.getSelValues());
        }
        /// <summary>
        /// The selection is trimmed before formatting so modifiers refer to this element. For a
        /// text node, the formatted pieces are processed in order and charPos advances by each
        /// piece's length. Example: pieces "ab" and "cde" from charPos 0 cover characters 0..1 and
        /// 2..4, and only the last piece is flagged as the element end.
        /// </summary>
        private void processParElem(ParElemNode node, int elemPos, int charPos) {
            sel = sel.trimToPos(elemPos);
            TextMetrics tm = dim.getTm();
            if (node.tryGetText() != null) {
                FormattedParElems parElems = node.getFormatedText(tm, sel, charPos);
                for (int i = 0; (i < parElems.size()) && !lineIsFull; i++) {
                    FormattedParElem elem = parElems.get(i);
                    string text = tryGetTextFromPar(elem.getElem());
                    Err.ensure(text != null);
                    this.processText(elem, text, elemPos, charPos, (charPos + StringImpl.length(text)) - 1, i == (parElems.size() - 1), StringImpl.length(text));
                    charPos += StringImpl.length(text);
                }
            } else {
                FormattedParElem elem = this.getFormatedOther(tm, node, sel);
                RSParElemKind elemKind = elem.getElem().getKind();
                // Literal text must arrive through tryGetText, so a Text kind reaching this branch
                // throws.
                if (elemKind.isText()) {
                    throw Err.err();
                } else if (elemKind.isExpr()) {
                    string text = node.tryGetVarText();
                    Formatting formatting = elemKind.asExpr().getFormatting();
                    Err.ensure(text != null);
                    this.processExpr(elem, text, elemPos, charPos, StringImpl.length(text), formatting);
                } else if (elemKind.isBr()) {
                    this.processBr(elem, elemPos);
                } else if ((elemKind.isImage())) {
                    this.processImage(elemKind.asImage(), elem.getElem().getFont(), elem.getIsHidden(), elemPos);
                } else if (elemKind.isHTab()) {
                    this.processHTab(elem, elemPos);
                } else if (elemKind.isNbsp()) {
                    GeomErr.err();
                } else if (elemKind.isAnchor()) {
                    this.processSpecialElem(elem, elemPos);
                } else if (elemKind.isBarcode()) {
                    DataStringWithSizeErrInfo ds = node.tryGetVarDataString();
                    Err.ensure(ds != null);
                    this.processBarcode(elemKind.asBarcode(), elem.getElem().getFont(), ds, elem.getIsHidden(), elemPos, dim.getTm());
                } else {
                    throw GeomErr.err();
                }
            }
        }

        private FormattedParElem getFormatedOther(TextMetrics tm, ParElemNode node, ParSelAccessor sel) {
            return node.getFormatedOther(tm, sel.getCurrentParElemModifiers(), sel.getSelValues());
        }

        /// <summary>
        /// A hidden expression is skipped whole, with next pointing at the following element. In
        /// layout mode an offset past the end resets to 0, and empty remaining text becomes one
        /// space so the expression still yields a token. Example: value "" gives lastChar -1,
        /// charPos 0 is past it and becomes 0, then realText is " " and lastChar is 0.
        /// </summary>
        private void processExpr(FormattedParElem fElem, string text, int elemPos, int charPos, int parElemTextLen, Formatting formatting) {
            if (!showHidden && fElem.getIsHidden()) {
                next = LParLinePtr.createPos(this.nextElemPar(elemPos));
            } else {
                TextParElemProcessor proc = this.textProcOrNull;
                if (proc != null) {
                    proc.processTextParElem(text);
                } else {
                    int lastChar = StringImpl.length(text) - 1;
                    if (charPos > lastChar) {
                        charPos = 0;
                    }
                    string realText = StringImpl.substring(text, charPos);
                    if (StringImpl.length(realText) == 0) {
                        realText = " ";
                        lastChar = 0;
                    }
                    ActualBidiLevel actLevel = this.actLevelOrNull;
                    GeomErr.ensure(actLevel != null);
                    bool avoidBreaking = this.avoidBreaking(formatting);
                    bool showParSym = this.showParSym(formatting);
                    string parSym = this.tryGetBreakSymbol(formatting);
                    // Breaks the text within the remaining width (W minus curW). The expression
                    // flag, break avoidance and break symbol are passed through, and the element
                    // is always treated as ending with this text.
                    TokensWithLevel tokens = TextTokenizer.breakText(realText, getRealFont(fElem), fElem, charPos, elemPos, contentPos, true, dim, (dim.getW() - curW), parElemTextLen, actLevel.getLevelsForParElem(elemPos), avoidBreaking, parSym);
                    this.addTokens(tokens, elemPos, lastChar, true, showParSym);
                }
            }
        }
        /// <summary>
        /// Number, price, percent and enum formats ask the text tokenizer not to break the value;
        /// plain and datetime formats may break. Unknown kinds throw.
        /// </summary>
        private bool avoidBreaking(Formatting formatting) {
            ExprFormatKind exprFormatKind = formatting.getFormat().getKind();
            bool res;
            if (exprFormatKind.isPlain()) {
                res = false;
            } else if (exprFormatKind.isDatetime()) {
                res = false;
            } else if (exprFormatKind.isNumber()) {
                res = true;
            } else if (exprFormatKind.isPrice()) {
                res = true;
            } else if (exprFormatKind.isPercent()) {
                res = true;
            } else if (exprFormatKind.isEnum()) {
                res = true;
            } else {
                throw GeomErr.err();
            }
            return res;
        }
        /// <summary>
        /// Any break symbol other than None, whether default or user-defined, turns on
        /// paragraph-break-symbol tokens in tryAddTokens.
        /// </summary>
        private bool showParSym(Formatting formatting) {
            BreakSymbolFormat exprBreakSym = formatting.getFormat().getBreakSymbol();
            bool res;
            if (exprBreakSym.isNone()) {
                res = false;
            } else if (exprBreakSym.isDefault()) {
                res = true;
            } else if (exprBreakSym.isDefine()) {
                res = true;
            } else {
                throw GeomErr.err();
            }
            return res;
        }
        /// <summary>
        /// None gives no symbol, Default gives "~", and Define gives the user-defined string.
        /// Unknown kinds throw.
        /// </summary>
        private string tryGetBreakSymbol(Formatting formatting) {
            BreakSymbolFormat exprBreakSym = formatting.getFormat().getBreakSymbol();
            string res;
            if (exprBreakSym.isNone()) {
                res = null;
            } else if (exprBreakSym.isDefault()) {
                res = "~";
            } else if (exprBreakSym.isDefine()) {
                res = exprBreakSym.asDefine();
            } else {
                throw GeomErr.err();
            }
            return res;
        }

        /// <summary>
        /// A hidden piece only moves next past its character range. In layout mode the piece is
        /// broken within the remaining width, with no break avoidance and no break symbol.
        /// </summary>
        private void processText(FormattedParElem elem, string text, int elemPos, int charPos, int lastChar, bool parElemEnd, int parElemTextLen) {
            if (!showHidden && elem.getIsHidden()) {
                next = LParLinePtr.createPos(this.nextPtr(elemPos, parElemEnd, lastChar));
            } else {
                TextParElemProcessor proc = this.textProcOrNull;
                if (proc != null) {
                    proc.processTextParElem(text);
                } else {
                    ActualBidiLevel actLevel = this.actLevelOrNull;
                    GeomErr.ensure(actLevel != null);
                    TokensWithLevel tokens = TextTokenizer.breakText(text, getRealFont(elem), elem, charPos, elemPos, contentPos, false, dim, (dim.getW() - curW), parElemTextLen, actLevel.getLevelsForParElem(elemPos), false, null);
                    this.addTokens(tokens, elemPos, lastChar, parElemEnd, false);
                }
            }
        }
        /// <summary>
        /// Example: parPos 2 with charEnd 4 resumes at element 2, character 5. If it is the element
        /// end, it resumes at element 3, character 0.
        /// </summary>
        private ParLinePtr nextPtr(int parPos, bool parElemEnd, int charEnd) {
            ParLinePtr pos;
            if (parElemEnd) {
                pos = this.nextElemPar(parPos);
            } else {
                ParLineElemPtr elemPtr = ParLineElemPtr.createText(charEnd + 1);
                pos = ParLinePtr.create(parPos, elemPtr);
            }
            return pos;
        }
        /// <summary>
        /// A break element always ends the line. It is appended directly without the width check or
        /// addToken's hidden handling, and next moves to the following element.
        /// </summary>
        private void processBr(FormattedParElem elemF, int parPos) {
            TextParElemProcessor proc = this.textProcOrNull;
            if (proc != null) {
                proc.processBrParElem();
            } else {
                string pagebreak = PAGE_BR_SIGN;
                Measure width = this.getTextMeasure(pagebreak, elemF.getElem().getFont());
                Token elem = Token.create(TokenPtrBuilder.mkBr(parPos), null, null, width, elemF.getElem().getFont(), true, WeightTextHelper.createChars(pagebreak), elemF.getIsHidden());
                ActualBidiLevel actLevel = this.actLevelOrNull;
                GeomErr.ensure(actLevel != null);
                curTokens = curTokens.add(TokenWithLevel.create(elem, actLevel.getLevelsForParElem(parPos).getFirstLevel()));
                next = LParLinePtr.createPos(this.nextElemPar(parPos));
                curW += elem.getMeasure().getWidth();
                lineIsFull = true;
            }
        }

        /// <summary>
        /// Image sizes are converted to logical pixels. If the image is wider than the remaining
        /// space on a line that already has content, the line ends and next points back at this
        /// element. Otherwise an oversized image is scaled down proportionally. Example: 400 wide
        /// and 200 high with 300 left gives 300 by 150.
        /// </summary>
        private void processImage(RSImage image, RSFont font, bool hidden, int elemPos) {
            TextParElemProcessor proc = this.textProcOrNull;
            if (proc != null) {
                proc.processImageParElem();
            } else {
                long realHsize = LengthHelper.calcLogPx(image.getVerticalSize());
                long realWsize = LengthHelper.calcLogPx(image.getHorizontalSize());
                long width = dim.getW() - curW;
                if (realWsize > width) {
                    if (curW > 0) {
                        lineIsFull = true;
                        next = LParLinePtr.createPos(ParLinePtr.create(elemPos, ParLineElemPtr.createOther(0)));
                        return;
                    }
                    realHsize = com.ms.vjsharp.util.Utilities.doubleToLong((double)realHsize * (double)width / realWsize);
                    realWsize = width;
                }
                // On an empty page the height is also capped at the page height. Example: height
                // 150 with H 100 scales a width of 300 to 200.
                if (dim.isEmptyPage()) {
                    long maxHeigth = dim.getH();
                    if (realHsize > maxHeigth) {
                        realWsize = com.ms.vjsharp.util.Utilities.doubleToLong((double)realWsize * (double)maxHeigth / realHsize);
                        realHsize = maxHeigth;
                    }
                }
                Measure measure = Measure.create(realHsize, realWsize, realHsize);
                Token elem = Token.create(TokenPtrBuilder.mkImage(elemPos, image.getHeigth(), image.getWidth(), image.getData()), null, null, measure, font, false, WeightTextHelper.createChars(""), hidden);
                ActualBidiLevel actLevel = this.actLevelOrNull;
                GeomErr.ensure(actLevel != null);
                this.addToken(TokenWithLevel.create(elem, actLevel.getLevelsForParElem(elemPos).getFirstLevel()), this.nextElemPar(elemPos));
            }

        }
        /// <summary>
        /// An anchor gets a zero-width token, measured with "." for its height, so it takes a
        /// position in the line without using width. Text mode reports it as an empty string.
        /// </summary>
        private void processSpecialElem(FormattedParElem elemF, int elemPos) {
            TextParElemProcessor proc = this.textProcOrNull;
            if (proc != null) {
                proc.processTextParElem("");
            } else {
                RSParElemKind kind = elemF.getElem().getKind();
                if (kind.isText() || kind.isExpr() || kind.isBr() || (kind.isHTab() || kind.isNbsp() || (kind.isImage() || kind.isBarcode()))) {
                    GeomErr.err();
                } else if (kind.isAnchor()) {
                    string defaultSign = ".";
                    Measure width = this.getTextMeasure(defaultSign, elemF.getElem().getFont());
                    width = width.setWidth(0);
                    Token elem = Token.create(TokenPtrBuilder.mkAnchor(elemPos), null, null, width, elemF.getElem().getFont(), false, WeightTextHelper.createChars(""), elemF.getIsHidden());
                    ActualBidiLevel actLevel = this.actLevelOrNull;
                    GeomErr.ensure(actLevel != null);
                    this.addToken(TokenWithLevel.create(elem, actLevel.getLevelsForParElem(elemPos).getFirstLevel()), this.nextElemPar(elemPos));
                } else {
                    throw GeomErr.err();
                }
            }
        }
        /// <summary>
        /// Resumes at character 0 of the element after curPos.
        /// </summary>
        private ParLinePtr nextElemPar(int curPos) {
            ParLineElemPtr elemPtr = ParLineElemPtr.createText(0);
            return ParLinePtr.create(curPos + 1, elemPtr);
        }
        private static RSFont getRealFont(FormattedParElem elem) {
            RSFont font = elem.getElem().getFont();
            return getRealFont(font);
        }
        /// <summary>
        /// Subscript and superscript fonts are shrunk to 70% of their logical-pixel size using
        /// integer division. Example: 20 becomes 14, and 15 becomes 10.
        /// </summary>
        private static RSFont getRealFont(RSFont font) {
            RSFont res;
            if (isSubSup(font.getSubSup())) {
                Length width = font.getFontSize();
                long logWith = LengthHelper.calcLogPx(width);
                logWith = (7 * logWith) / 10;
                width = LengthHelper.createLogPx(logWith);
                res = font.setFontSize(width);
            } else {
                res = font;
            }
            return res;
        }
        private static bool isSubSup(SubSup subscript) {
            bool res;
            if (subscript.isNone()) {
                res = false;
            } else if (subscript.isSub()) {
                res = true;
            } else if (subscript.isSup()) {
                res = true;
            } else {
                throw GeomErr.err();
            }
            return res;
        }
        /// <summary>
        /// The pointer records the tab sign's width in the default font. The token carries measures
        /// in both the element font and its sub/superscript-adjusted font.
        /// </summary>
        private Token mkHTabToken(FormattedParElem fElem, int parPos) {
            string htabSymbol = HTAB_SIGN;
            TokenPtr ptr = TokenPtrBuilder.mkHTab(parPos, this.getTextMeasure(htabSymbol, DefaultsGeom.getDefaultRSFont()).getWidth(), DefaultsGeom.getDefaultRSFont());
            RSFont font1 = fElem.getElem().getFont();
            RSFont font2 = getRealFont(font1);
            Measure measure2 = this.getTextMeasure(htabSymbol, font2);
            return Token.create(ptr, this.getTextMeasure(htabSymbol, font1), font1, measure2, font2, false, WeightTextHelper.createChars(htabSymbol), fElem.getIsHidden());
        }
        private Measure getTextMeasure(string text, RSFont font) {
            return dim.getTm().getTextMeasure(text, font);
        }
        /// <summary>
        /// The width of a placed tab is the gap from curW to the tab stop. Example: curW 50 and a
        /// stop at 80 give 30. A stop at or before 0 skips the tab. A stop past the line width ends
        /// the line and retries the tab on the next line.
        /// </summary>
        private void processHTab(FormattedParElem fElem, int elemPos) {
            TextParElemProcessor proc = this.textProcOrNull;
            if (proc != null) {
                proc.processHTabParElem();
            } else {
                Token elem = this.mkHTabToken(fElem, elemPos);
                long tabPos = this.getLParLinePtrTabPos(curW);
                long wide = dim.getW();
                if (tabPos <= 0) {
                    next = LParLinePtr.createPos(this.nextElemPar(elemPos));
                } else if (tabPos > wide) {
                    lineIsFull = true;
                    next = LParLinePtr.createPos(ParLinePtr.create(elemPos, ParLineElemPtr.createOther(0)));
                } else {
                    long width = tabPos - curW;
                    elem = elem.setMeasure(elem.getMeasure().setWidth(width));
                    ActualBidiLevel actLevel = this.actLevelOrNull;
                    GeomErr.ensure(actLevel != null);
                    this.addToken(TokenWithLevel.create(elem, actLevel.getLevelsForParElem(elemPos).getFirstLevel()), this.nextElemPar(elemPos));
                }
            }
        }
        /// <summary>
        /// Example: a stop at 120 with lineIndent 20 gives 100 relative to the line.
        /// </summary>
        private long calcEffectiveTabPos(RSHTabPos tabPos) {
            long res = LengthHelper.calcLogPx(tabPos.getPos()) - lineIndent;
            return res;
        }

        /**
        *Current pixel width could be a part of tab jump so the result is a new tab
        *position
        */
        private long getLParLinePtrTabPos(long currWidth) {
            RSHTabPosArray tabs = parNode.getRS().getHTabPos();
            RSHTabPos match = null;
            bool foundPos = false;
            long currTabPos = 0;
            for (int i = 0; i < tabs.size(); i++) {
                currTabPos = this.calcEffectiveTabPos(tabs.get(i));
                foundPos = !foundPos && (currTabPos > 0);
                if (currTabPos > currWidth) {
                    match = tabs.get(i);
                    break;
                }
            }
            if ((foundPos) && (currTabPos > dim.getW())) {
                match = null;
            }
            match = this.mkLParLinePtrTabPosFrom(currWidth + lineIndent, match);
            long res = this.calcEffectiveTabPos(match);
            return res;
        }
        /// <summary>
        /// Computes the next default-grid multiple strictly after currWidth. Example: cell 50 and
        /// currWidth 120 give 150, and currWidth 100 also gives 150. When the cell is wider than
        /// the line, the stop becomes currWidth plus W.
        /// </summary>
        private RSHTabPos mkLParLinePtrTabPosFrom(long currWidth, RSHTabPos resOrNull) {
            if (resOrNull == null) {
                long cellsize = LengthHelper.calcLogPx(dim.getDefTabSize());
                long pos;
                if (cellsize > dim.getW()) {
                    pos = currWidth + dim.getW();
                } else {
                    pos = ((currWidth / cellsize) + 1) * cellsize;
                }
                resOrNull = RSHTabPos.create(RSHPosType.createLeft(), LengthHelper.createLogPx(pos));
            }
            return resOrNull;
        }

        /// <summary>
        /// Works like processImage, but the barcode is first aligned to its dimension limits. If
        /// the size after scaling falls below the type's minimum width or height, the encoded text
        /// is replaced by the wrong-size info, and the resulting region carries that value.
        /// </summary>
        private void processBarcode(RSBarcode barcode, RSFont font, DataStringWithSizeErrInfo textOrNull, bool isHidden, int elemPos, TextMetrics tms) {
            TextParElemProcessor proc = this.textProcOrNull;
            if (proc != null) {
                proc.processImageParElem();
            } else if (textOrNull != null) {
                DataString text = textOrNull.getDs();
                barcode = BarcodeProcessor.alignToDimLimits(barcode);
                long realHsize = LengthHelper.calcLogPx(barcode.getHeight());
                long realWsize = LengthHelper.calcLogPx(barcode.getWidth());
                long width = dim.getW() - curW;
                if (realWsize > width) {
                    if (curW > 0) {
                        lineIsFull = true;
                        next = LParLinePtr.createPos(ParLinePtr.create(elemPos, ParLineElemPtr.createOther(0)));
                        return;
                    }
                    realHsize = com.ms.vjsharp.util.Utilities.doubleToLong((double)realHsize * (double)width / realWsize);
                    realWsize = width;
                }
                BarcodeDimLimits limits = BarcodeProcessor.getBarcodeDimLimits(barcode.getType());
                if (realWsize < LengthHelper.calcLogPx(limits.getWmin()) || realHsize < LengthHelper.calcLogPx(limits.getHmin())) {
                    text = DataString.create(textOrNull.getWrongSizeInfo(), DataStringKind.createInfo(Info.createOther()));
                }
                barcode = barcode.setWidth(LengthHelper.createLogPx(realWsize));
                barcode = barcode.setHeight(LengthHelper.createLogPx(realHsize));
                BarcodeRgn barcodeRgn = BarcodeProcessor.createBarcodeRgn(0, 0, realWsize, realHsize, contentPos, barcode, text, isHidden, tms, font.getBgColor());
                Measure measure = Measure.create(realHsize, realWsize, realHsize);
                Token elem = Token.create(TokenPtrBuilder.mkBarcode(elemPos, barcodeRgn), measure, font, measure, font, false, WeightTextHelper.createChars(text.getVal()), isHidden);
                ActualBidiLevel actLevel = this.actLevelOrNull;
                GeomErr.ensure(actLevel != null);
                this.addToken(TokenWithLevel.create(elem, actLevel.getLevelsForParElem(elemPos).getFirstLevel()), this.nextElemPar(elemPos));
            }
        }
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
