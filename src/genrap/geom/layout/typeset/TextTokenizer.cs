/*
 * Breaks the text of one paragraph element into measured tokens for line layout. breakText builds
 * a tokenizer and calls doBreakText, which moves the element's bidi levels so that they start at
 * charPos and then handles each same-level run in turn. TextTranslator splits each run into
 * weighted pieces, and each piece is cut at spaces and newlines, or kept whole when avoidBreaking
 * is set. divTokens then splits every word further into runs that share a font display code.
 * mkTokens places tokens while they fit in availableW, and sets lineIsFull once a word does not
 * fit or a newline is passed. If a break symbol is given, it may be appended as a final token.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.geom.common;
using genrap.geom.data.types;
using genrap.geom.geom_doc;
using genrap.geom.layout.bidi;
using genrap.geom.layout.translator;
using genrap.geom.layout.types;
using genrap.reportschema;
using genrap.reportschema.document;
using ocean.common;

namespace genrap.geom.layout.typeset
{
    public class TextTokenizer
    {
        /// <summary>
        /// Groups characters by the display code that FontSurrogate gives for the owner's metrics
        /// and font, so that StringDivider cuts a word wherever the display font would change.
        /// </summary>
        [JavaFlags(32)]
        [JavaInterfaces("1;genrap/geom/layout/typeset/StringDivider+HasProperty;")]
        [InnerAttribute]
        public class DisplayCodeProperty : StringDivider.HasProperty
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private TextTokenizer owner;

            /// <summary>
            /// Reads the owner's tm and font on every call, so each character is classified against
            /// the font this tokenizer was built with.
            /// </summary>
            public virtual int hasProperty(char ch)
            {
                int result = FontSurrogate.displayCode(this.owner.tm, this.owner.font, ch);
                return result;
            }

            public DisplayCodeProperty(TextTokenizer tokenizer)
            {
                this.owner = tokenizer;
                if (tokenizer == null)
                {
                    ObjectImpl.getClass(tokenizer);
                }
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Text metrics taken from the layout dimension, used for every measurement.
        /// </summary>
        private readonly TextMetrics tm;

        /// <summary>
        /// Character position where the next piece of text starts. It is added to token pointers
        /// and grows as each translated piece is processed.
        /// </summary>
        private int charPos;

        private readonly int parPos;

        private readonly int contentPos;

        private readonly bool isVar;

        private readonly RSFont baseFont;

        private readonly RSFont font;

        /// <summary>
        /// Full line width. A word that cannot fit even on an empty line is cut to this width.
        /// </summary>
        private readonly long maxW;

        private readonly bool isHidden;

        private readonly bool avoidBreaking;

        /// <summary>
        /// Tokens built so far, in order. This is the result that is returned.
        /// </summary>
        private TokensWithLevel par;

        /// <summary>
        /// True while nothing has been placed on the current line. It starts true only when
        /// availableW equals the full width maxW.
        /// </summary>
        private bool isFirstInLine;

        /// <summary>
        /// Width still free on the line. It shrinks by the width of each group of tokens that is
        /// placed.
        /// </summary>
        private long availableW;

        /// <summary>
        /// Once set, breakWeightTextWithWS stops consuming characters for the rest of this call.
        /// </summary>
        private bool lineIsFull;

        /// <summary>
        /// Bidi levels for the element. After transform they are relative to the text handed to
        /// doBreakText.
        /// </summary>
        private BidiLevelsForParElem levels;

        /// <summary>
        /// Level of the run being tokenized. It sets the character direction and is stored with
        /// every token.
        /// </summary>
        private int actLevel;

        /// <summary>
        /// The base font is taken from the element itself, and font is the real font to render
        /// with. mkToken measures each token in both.
        /// </summary>
        private TextTokenizer(RSParElem elem, RSFont font, int charPos, int parPos, int contentPos, bool isVar, LayDim env, long availableW, bool isHidden, BidiLevelsForParElem levels, bool avoidBreaking)
        {
            par = new TokensWithLevel();
            this.charPos = charPos;
            this.parPos = parPos;
            this.contentPos = contentPos;
            this.isVar = isVar;
            baseFont = elem.getFont();
            this.font = font;
            maxW = env.getW();
            tm = env.getTm();
            isFirstInLine = (availableW == maxW ? 1 : 0) != 0;
            lineIsFull = false;
            this.availableW = availableW;
            this.isHidden = isHidden;
            this.levels = levels;
            this.avoidBreaking = avoidBreaking;
        }

        /// <summary>
        /// Entry point. A fresh tokenizer is built for each call, so no state carries over from one
        /// element or line to the next.
        /// </summary>
        public static TokensWithLevel breakText(string text, RSFont realFont, FormattedParElem elemF, int charPos, int parPos, int contentPos, bool isVar, LayDim dim, long availableW, int parElemTextLen, BidiLevelsForParElem levels, bool avoidBreaking, string breakSymbolOrNull)
        {
            RSParElem elem = elemF.getElem();
            TextTokenizer textTokenizer = new TextTokenizer(elem, realFont, charPos, parPos, contentPos, isVar, dim, availableW, elemF.getIsHidden(), levels, avoidBreaking);
            return textTokenizer.doBreakText(text, parElemTextLen, breakSymbolOrNull);
        }

        /// <summary>
        /// Moves bidi level changes so they are relative to offset. The level in effect at offset
        /// becomes the first level, earlier changes are dropped, and later changes are shifted
        /// left, never below 0. Example: first level 0 with changes at 5 to level 1 and at 10 to
        /// level 2, with offset 7: the loop stops at i = 0, so the first level is 1 and the result
        /// has one change, at 3 to level 2.
        /// </summary>
        private static BidiLevelsForParElem transform(BidiLevelsForParElem levels, int offset)
        {
            NextLevelsForParElem nextLevelsForParElem = levels.getNextLevelsForParElem();
            int i;
            // Stops at the last change whose position is strictly less than offset; i stays -1 if
            // there is none.
            for (i = -1; i + 1 < nextLevelsForParElem.size(); i++)
            {
                if (offset <= TextTokenizer.getInt(nextLevelsForParElem.get(i + 1).getPos()))
                {
                    break;
                }
            }
            int firstLevel;
            if (i == -1)
            {
                firstLevel = levels.getFirstLevel();
            }
            else
            {
                firstLevel = nextLevelsForParElem.get(i).getLevel();
            }
            i++;
            NextLevelsForParElem nextLevelsForParElem2 = new NextLevelsForParElem();
            while (i < nextLevelsForParElem.size())
            {
                BidiLevelForParElem bidiLevelForParElem = nextLevelsForParElem.get(i);
                bidiLevelForParElem = bidiLevelForParElem.setPos(TextTokenizer.minus(bidiLevelForParElem.getPos(), offset));
                nextLevelsForParElem2 = nextLevelsForParElem2.add(bidiLevelForParElem);
                i++;
            }
            return BidiLevelsForParElem.create(firstLevel, nextLevelsForParElem2);
        }

        /// <summary>
        /// Subtracts offset from a text or other pointer, keeping its kind and stopping at 0. Any
        /// other kind of pointer raises an error.
        /// </summary>
        private static ParLineElemPtr minus(ParLineElemPtr pos, int offset)
        {
            ParLineElemPtr result;
            if (pos.isText())
            {
                result = ParLineElemPtr.createText(MathHelper.max(0, pos.asText() - offset));
            }
            else
            {
                if (pos.isOther())
                {
                    result = ParLineElemPtr.createOther(MathHelper.max(0, pos.asOther() - offset));
                }
                else
                {
                    throw Err.errM(pos);
                }
            }
            return result;
        }

        /// <summary>
        /// Handles one slice of text per bidi level: the first level covers the text from 0 up to
        /// the first change, and each change covers the text up to the next change or to the end.
        /// Because charPos has already been moved into the levels, positions here are relative to
        /// the passed text.
        /// </summary>
        private TokensWithLevel doBreakText(string text, int parElemTextLen, string breakSymbolOrNull)
        {
            TextTokenizer textTokenizer = this;
            this.levels = TextTokenizer.transform(this.levels, this.charPos);
            NextLevelsForParElem nextLevelsForParElem = this.levels.getNextLevelsForParElem();
            for (int i = -1; i < nextLevelsForParElem.size(); i++)
            {
                this.actLevel = ((i == -1) ? this.levels.getFirstLevel() : nextLevelsForParElem.get(i).getLevel());
                int start = (i == -1) ? 0 : TextTokenizer.getInt(nextLevelsForParElem.get(i).getPos());
                int num = (i == nextLevelsForParElem.size() - 1) ? StringImpl.length(text) : TextTokenizer.getInt(nextLevelsForParElem.get(i + 1).getPos());
                string text2 = StringImpl.substring(text, start, num);
                textTokenizer.breakText(text2, parElemTextLen);
            }
            // The break symbol is considered only after all runs have been tokenized, since
            // addWordBreak looks at the last token.
            string text3 = breakSymbolOrNull;
            if (text3 != null)
            {
                this.par = textTokenizer.addWordBreak(text3);
            }
            return this.par;
        }

        /// <summary>
        /// Returns the position of a text or other pointer regardless of its kind. Any other kind
        /// of pointer raises an error.
        /// </summary>
        private static int getInt(ParLineElemPtr pos)
        {
            int result;
            if (pos.isText())
            {
                result = pos.asText();
            }
            else
            {
                if (pos.isOther())
                {
                    result = pos.asOther();
                }
                else
                {
                    throw Err.errM(pos);
                }
            }
            return result;
        }

        /// <summary>
        /// The direction comes from actLevel, so doBreakText must set the level before it calls
        /// this. charPos advances by the full length of each translated piece, even if the line
        /// filled up partway through the piece.
        /// </summary>
        private void breakText(string text, int parElemTextLen)
        {
            TextTokenizer textTokenizer = this;
            RSDirection charsDir = BidiIntf.getCharsDir((sbyte)this.actLevel);
            WeightTextArray weightTextArray = TextTranslator.translate(text, this.tm.getFontMS().getFontMetrics(this.font.getFontName(), this.font.getBold(), this.font.getItalic()), charsDir);
            for (int i = 0; i < weightTextArray.size(); i++)
            {
                WeightText weightText = weightTextArray.get(i);
                textTokenizer.breakWeightText(weightText.getText(), parElemTextLen, weightText.getWeight());
                this.charPos += WeightTextHelper.getRSLength(weightText);
            }
        }

        /// <summary>
        /// With avoidBreaking, the whole piece is placed as one word, which is still split by
        /// display code but never at spaces.
        /// </summary>
        private void breakWeightText(string text, int parElemTextLen, int weight)
        {
            TextTokenizer textTokenizer = this;
            if (this.avoidBreaking)
            {
                textTokenizer.mkTokens(false, WeightText.create(text, weight), 0, parElemTextLen);
            }
            else
            {
                textTokenizer.breakWeightTextWithWS(text, parElemTextLen, weight);
            }
        }

        /// <summary>
        /// Walks the text and cuts it wherever the kind changes (space, newline, other), and always
        /// cuts after a newline. Each run is passed to mkTokens with its offset in the piece. Trace
        /// of "ab\r\ncd": "ab\r" is cut at the newline and, after cutCR, becomes "ab"; then "\n" is
        /// its own non-space token; then lineIsFull is set, so "cd" is left for a later line.
        /// </summary>
        private void breakWeightTextWithWS(string text, int parElemTextLen, int weight)
        {
            TextTokenizer textTokenizer = this;
            int num = 0;
            // Starting as space only sets the kind used for the first comparison. Since i > num is
            // false at i = 0, no empty leading run is emitted.
            TokenKind tokenKind = TokenKind.createSpace();
            for (int i = 0; i < StringImpl.length(text) && !this.lineIsFull; i++)
            {
                TokenKind tokenKind2 = TextTokenizer.figureKind(StringImpl.charAt(text, i));
                if (!tokenKind2.eq(tokenKind) || TextTokenizer.isNewline(tokenKind))
                {
                    if (i > num)
                    {
                        string text2 = StringImpl.substring(text, num, i);
                        text2 = TextTokenizer.cutCR(text2, TextTokenizer.isNewline(tokenKind2));
                        if (StringImpl.length(text2) > 0)
                        {
                            // The whitespace flag describes the run that has just ended, which is
                            // why it uses the previous kind.
                            textTokenizer.mkTokens(TextTokenizer.isSpace(tokenKind), WeightText.create(text2, weight), num, parElemTextLen);
                        }
                        num = i;
                    }
                }
                // Setting lineIsFull after a newline run has been emitted ends the loop, so the
                // text after the newline is not consumed.
                if (TextTokenizer.isNewline(tokenKind))
                {
                    this.lineIsFull = true;
                }
                tokenKind = tokenKind2;
            }
            // Emits the last run when the loop reached the end of the text. A trailing newline is
            // emitted here without setting lineIsFull.
            if (!this.lineIsFull && num < StringImpl.length(text))
            {
                string text3 = StringImpl.substring(text, num, StringImpl.length(text));
                textTokenizer.mkTokens(TextTokenizer.isSpace(tokenKind), WeightText.create(text3, weight), num, parElemTextLen);
            }
        }

        private static bool isNewline(TokenKind kind)
        {
            return kind.eq(TokenKind.createNewline());
        }

        private static bool isSpace(TokenKind kind)
        {
            return kind.eq(TokenKind.createSpace());
        }

        private static TokenKind figureKind(char c)
        {
            TokenKind result;
            if (c == ' ')
            {
                result = TokenKind.createSpace();
            }
            else
            {
                if (c == '\n')
                {
                    result = TokenKind.createNewline();
                }
                else
                {
                    result = TokenKind.createText();
                }
            }
            return result;
        }

        /// <summary>
        /// Removes one trailing carriage return when the next run is a newline, so "\r\n" does not
        /// leave a visible "\r" in the word.
        /// </summary>
        private static string cutCR(string word, bool nextIsNewline)
        {
            string result;
            if (nextIsNewline && StringImpl.charAt(word, StringImpl.length(word) - 1) == '\r')
            {
                result = StringImpl.substring(word, 0, StringImpl.length(word) - 1);
            }
            else
            {
                result = word;
            }
            return result;
        }

        /// <summary>
        /// Places the word if all of its display-code tokens fit. Otherwise the line is marked
        /// full; on an empty line the word is first cut to the full width so that something is
        /// always placed.
        /// </summary>
        private void mkTokens(bool ws, WeightText word, int pos, int parElemTextLen)
        {
            TextTokenizer textTokenizer = this;
            TokensWithLevel tokensWithLevel = textTokenizer.divTokens(ws, word, pos, parElemTextLen);
            if (textTokenizer.fitsInLine(tokensWithLevel, word))
            {
                for (int i = 0; i < tokensWithLevel.size(); i++)
                {
                    this.par = this.par.add(tokensWithLevel.get(i));
                }
                this.availableW -= TextTokenizer.width(tokensWithLevel);
                this.isFirstInLine = false;
            }
            else
            {
                if (this.isFirstInLine)
                {
                    // The cut keeps at least the undivided characters, so even a very narrow line
                    // holds some text and layout does not stall with zero progress.
                    int num = WeightTextHelper.getTextBreakIx(word, 0, this.font, this.maxW, this.tm);
                    num = MathHelper.max(num, WeightTextHelper.getUndividedCharsNumber(word));
                    tokensWithLevel = textTokenizer.divTokens(ws, WeightTextHelper.substring(word, 0, num), pos, parElemTextLen);
                    for (int i = 0; i < tokensWithLevel.size(); i++)
                    {
                        this.par = this.par.add(tokensWithLevel.get(i));
                    }
                }
                this.lineIsFull = true;
            }
        }

        /// <summary>
        /// Splits the word into runs of equal display code and makes one token for each run. num
        /// starts at charPos and grows by the length of each run, so each token's pointer is pos
        /// plus its own absolute start. The do-while reads the first character before it checks the
        /// length, so the word must not be empty.
        /// </summary>
        private TokensWithLevel divTokens(bool ws, WeightText word, int pos, int parElemTextLen)
        {
            TextTokenizer textTokenizer = this;
            TokensWithLevel tokensWithLevel = TokensWithLevel.EMPTY;
            int num = this.charPos;
            string text = word.getText();
            int num2 = 0;
            do
            {
                int num3 = num2;
                num2 = StringDivider.divide(text, num2, new TextTokenizer.DisplayCodeProperty(this));
                string text2 = StringImpl.substring(text, num3, num2);
                int displayCode = FontSurrogate.displayCode(this.tm, this.font, StringImpl.charAt(text, num3));
                tokensWithLevel = tokensWithLevel.add(textTokenizer.mkToken(displayCode, ws, word.setText(text2), pos, parElemTextLen, num));
                num += StringImpl.length(text2);
            }
            while (num2 < StringImpl.length(text));
            return tokensWithLevel;
        }

        /// <summary>
        /// A word of at most one displayed character on an empty line always fits, and a single
        /// whitespace token always fits so that spaces may overhang. Anything else must fit within
        /// availableW.
        /// </summary>
        private bool fitsInLine(TokensWithLevel ts, WeightText text)
        {
            bool result;
            if (this.isFirstInLine && WeightTextHelper.getDisplayedLength(text) <= 1)
            {
                result = true;
            }
            else
            {
                if (ts.size() == 1 && ts.get(0).getToken().getWhitesp())
                {
                    result = true;
                }
                else
                {
                    int num;
                    if (TextTokenizer.width(ts) > this.availableW)
                    {
                        num = 0;
                    }
                    else
                    {
                        num = 1;
                    }
                    result = (num != 0);
                }
            }
            return result;
        }

        private static long width(TokensWithLevel ts)
        {
            long num = 0L;
            for (int i = 0; i < ts.size(); i++)
            {
                num += ts.get(i).getToken().getMeasure().getWidth();
            }
            long result = num;
            return result;
        }

        /// <summary>
        /// Measures the text in the display font derived from the element's base font. It measures
        /// a second time in the real font only when the two display fonts differ. The pointer
        /// covers the range from pos + charPos to the last character inclusive, and the bidi level
        /// is kept on the wrapper.
        /// </summary>
        private TokenWithLevel mkToken(int displayCode, bool whitespace, WeightText text, int pos, int parElemTextLen, int charPos)
        {
            RSFont displayFont = FontSurrogate.getDisplayFont(this.font, displayCode);
            RSFont displayFont2 = FontSurrogate.getDisplayFont(this.baseFont, displayCode);
            Measure measure = WeightTextHelper.getTextMeasure(text, displayFont2, this.tm);
            Measure measure2 = measure;
            if (!displayFont.eq(displayFont2))
            {
                measure2 = WeightTextHelper.getTextMeasure(text, displayFont, this.tm);
            }
            Token token = Token.create(TokenPtrBuilder.mkText(this.parPos, pos + charPos, pos + charPos + WeightTextHelper.getRSLength(text) - 1, this.isVar, parElemTextLen, RSDirection.createLeftToRight()), measure, displayFont2, measure2, displayFont, whitespace, text, this.isHidden);
            return TokenWithLevel.create(token, this.actLevel);
        }

        /// <summary>
        /// Appends a break symbol only when the last token is non-whitespace text from a variable
        /// and ends before the element text does, meaning the text was cut. For every other known
        /// pointer kind, or an empty list, the tokens come back unchanged; an unknown kind raises
        /// an error.
        /// </summary>
        private TokensWithLevel addWordBreak(string breakSymbol)
        {
            TextTokenizer textTokenizer = this;
            TokensWithLevel result;
            if (this.par.size() > 0)
            {
                TokenWithLevel tokenWithLevel = this.par.get(this.par.size() - 1);
                TokenPtr ptr = tokenWithLevel.getToken().getPtr();
                if (ptr.isParEnd())
                {
                    result = this.par;
                    return result;
                }
                if (ptr.isBr())
                {
                    result = this.par;
                    return result;
                }
                if (ptr.isHTab())
                {
                    result = this.par;
                    return result;
                }
                if (ptr.isPagebr())
                {
                    result = this.par;
                    return result;
                }
                if (ptr.isText())
                {
                    if (!tokenWithLevel.getToken().getWhitesp())
                    {
                        TokenTextPtr tokenTextPtr = ptr.asText();
                        // getCharEnd is inclusive, so a value below parElemTextLen - 1 means
                        // characters of the element remain after this token.
                        if (tokenTextPtr.getIsVar() && tokenTextPtr.getCharEnd() < tokenTextPtr.getParElemTextLen() - 1)
                        {
                            result = this.par.add(textTokenizer.addBreakSymbol(tokenWithLevel, tokenTextPtr, breakSymbol));
                            return result;
                        }
                    }
                    result = this.par;
                    return result;
                }
                if (ptr.isImage())
                {
                    result = this.par;
                    return result;
                }
                if (ptr.isEmptyContent())
                {
                    result = this.par;
                    return result;
                }
                if (ptr.isParBrSym())
                {
                    result = this.par;
                    return result;
                }
                if (ptr.isAnchor())
                {
                    result = this.par;
                    return result;
                }
                if (ptr.isBarcode())
                {
                    result = this.par;
                    return result;
                }
                throw Err.errM(ptr);
            }
            result = this.par;
            return result;
        }

        /// <summary>
        /// Copies the last token but points it at a break-symbol pointer and gives it the symbol's
        /// text with weight 1. Its width becomes the symbol's displayed length, and it is marked as
        /// non-whitespace, so it keeps the fonts of the token it follows.
        /// </summary>
        private TokenWithLevel addBreakSymbol(TokenWithLevel tokenLevel, TokenTextPtr textPtr, string breakSymbol)
        {
            Token token = tokenLevel.getToken();
            token = token.setPtr(TokenPtr.createParBrSym());
            WeightText weightText = WeightText.create(breakSymbol, 1);
            token = token.setText(weightText);
            Measure measure = token.getMeasure();
            long displayedLength = WeightTextHelper.getDisplayedLength(weightText);
            token = token.setMeasure(measure.setWidth(displayedLength));
            token = token.setWhitesp(false);
            return tokenLevel.setToken(token);
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
