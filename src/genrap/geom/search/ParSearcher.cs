/*
 * Searches one paragraph for a string. The paragraph's elements are first flattened into a list of
 * entries. ParSearcher walks the paragraph once in its constructor and feeds each element to a
 * TextElemsBuilder. The builder splits text into whitespace-separated words with begin and end
 * carets, and collapses repeated whitespace or breaks into single entries. TextElemsSearcher turns
 * the entries into a TextWithMarkers, picks a start index from where the current caret lies,
 * searches forward or backward, and maps a match back to a caret range.
 */
using System;
using com.ms.vjsharp.lang;
using ocean.common;
using genrap.geom.common;
using genrap.geom.rdom.intf;
using RDOM = genrap.geom.rdom.intf.RDOM;
using genrap.geom.search.types;
using genrap.reportschema.selAndPtrs;
using genrap.reportschema.document;
using genrap.geom.intf.types;

namespace genrap.geom.search
{

    public class ParSearcher
    {
        private readonly TextElemsBuilder builder;

        /// <summary>
        /// builder must be set before getWords runs, because getWords appends through it.
        /// </summary>
        private ParSearcher(RDOM.ParNode node)
        {
            this.builder = new TextElemsBuilder();
            this.words = getWords(node);
        }

        public static SearchResult find(RDOM.ParNode node, bool fwd, bool caseSens, ParCaretKind caretKind, CaretRangePos caretCmp, String text)
        {
            ParSearcher searcher = new ParSearcher(node);
            return searcher.find(fwd, caseSens, caretKind, caretCmp, text);
        }

        private SearchResult find(bool fwd, bool caseSens, ParCaretKind caretKind, CaretRangePos caretCmp, String text)
        {
            return TextElemsSearcher.find(caretKind, caretCmp, fwd, caseSens, this.words, text);
        }

        /// <summary>
        /// Text and expression text become words, with expression words flagged. Br and Anchor
        /// elements become a break, and HTab, Image, Nbsp and Barcode elements become whitespace. A
        /// null text adds nothing, and an unknown kind throws.
        /// </summary>
        private void getWords(RDOM.ParElemNode penode)
        {
            RSParElemKind kind = penode.getRS().getKind();
            if (kind.isText())
            {
                string text = penode.tryGetText();
                if (text != null)
                {
                    builder.addText(text, penode, false);
                }
            }
            else if (kind.isExpr())
            {
                string text = penode.tryGetVarText();
                if (text != null)
                {
                    builder.addText(text, penode, true);
                }
            }
            else if (kind.isBr() || kind.isAnchor())
            {
                builder.addBreak();
            }
            else if (kind.isHTab() || kind.isImage() || kind.isNbsp() || kind.isBarcode())
            {
                builder.addWhitespace();
            }
            else
            {
                throw Err.errM(kind);
            }
        }

        private readonly TextElemEntries words;

        private TextElemEntries getWords(RDOM.ParNode pnode)
        {
            for (int pos = 0; pos < pnode.size(); ++pos)
            {
                getWords(pnode.getElem(pos));
            }
            // A closing break follows the last word; if the paragraph already ended in a break,
            // addBreak's collapse keeps only one.
            builder.addBreak();
            return builder.getElems();
        }
    }

    /// <summary>
    /// wasWS and wasBreak record the kind of the last entry, so that runs of whitespace or breaks
    /// collapse into one entry; addWord clears both.
    /// </summary>
    public class TextElemsBuilder
    {
        private TextElemEntries elems;
        private bool wasWS;
        private bool wasBreak;

        public TextElemsBuilder() 
        {
            elems = TextElemEntries.EMPTY;
            wasWS = false;
            wasBreak = false;
        }

        public virtual TextElemEntries getElems()
        {
            return elems;
        }

        /// <summary>
        /// Returns the first non-whitespace index, or textLen; the whole run yields one whitespace
        /// entry.
        /// </summary>
        private int processWS(string text, int textLen, int startPos)
        {
            int pos = startPos;
            for (; pos < textLen && StringHelper.isWhitespace(StringImpl.charAt(text, pos)); ++pos) {
                addWhitespace();
            }
            return pos;
        }

        /// <summary>
        /// Consumes one word from startPos and returns the index just after it.
        /// </summary>
        private int processNonWS(string text, int textLen, int startPos, RDOM.ParElemNode penode, bool isExpr)
        {
            int pos = startPos;
            if (pos >= textLen)
            {
                return pos;
            }
                
            RSCaret caretBeg = null;
            // Every word of an expression begins at the same left-side Other caret on the element;
            // text words begin at their first char.
            if (isExpr) { 
                caretBeg = ParCaretHelper.mkCaret(
                    penode.getParent(), CaretBuilder.mkParOther(penode.getParPos(), true));
            } else {
                caretBeg = ParCaretHelper.mkTextCaret(penode, pos);
            }
                
            for (; pos < textLen && !StringHelper.isWhitespace(StringImpl.charAt(text, pos)); ++pos) { }
            string text2 = StringImpl.substring(text, startPos, pos);

            RSCaret caretEnd = null;
            // Expression words, and words reaching the end of the text, end at the next caret
            // position after the element. Other words end at a text caret on the following
            // whitespace.
            if (isExpr || pos >= textLen) {
                caretEnd = ParCaretHelper.findCaretAftParElemNode(penode);
            } else {
                caretEnd = ParCaretHelper.mkTextCaret(penode, pos);
            }
            addWord(caretBeg, caretEnd, text2, isExpr, penode, startPos);

            return pos;
        }

        /// <summary>
        /// Example: for "ab  cd" (length 6), processWS returns 0 and processNonWS adds "ab" (chars
        /// 0 to 2), returning 2. processWS then adds one whitespace entry and returns 4, and
        /// processNonWS adds "cd", returning 6, which ends the loop.
        /// </summary>
        public virtual void addText(string text, RDOM.ParElemNode penode, bool isExpr)
        {
            if (StringImpl.length(text) == 0)
            {
                return;
            }
            for (int pos = StringImpl.length(text), next = 0;
                 next < pos;
                 next = processWS(text, pos, next), next = processNonWS(text, pos, next, penode, isExpr)) { }
        }

        /// <summary>
        /// charPos is the word's start index within the element's text, or within the variable text
        /// for expressions.
        /// </summary>
        public virtual void addWord(RSCaret caretBeg, RSCaret caretEnd, String word, bool isExpr, RDOM.ParElemNode penode, int charPos)
        {
            TextContentElem content = TextContentElem.createTextWithCaretPos(
                TextWithCaretPos.create(CaretPos.create(caretBeg, caretEnd), word, isExpr));
            TextElemEntry entry = TextElemEntry.create(content, mkParElemNode(penode), charPos);
            elems = elems.add(entry);
            wasBreak = false;
            wasWS = false;
        }

        /// <summary>
        /// Break and whitespace entries carry no element and char position -1. A break clears
        /// wasWS, so the next whitespace is stored again.
        /// </summary>
        public virtual void addBreak()
        {
            if (!wasBreak)
            {
                TextContentElem content = TextContentElem.createBreak();
                TextElemEntry entry = TextElemEntry.create(content, null, -1);
                elems = elems.add(entry);
            }
            wasBreak = true;
            wasWS = false;
        }

        public virtual void addWhitespace()
        {
            if (!wasWS)
            {
                TextContentElem content = TextContentElem.createWhiteSpace();
                TextElemEntry entry = TextElemEntry.create(content, null, -1);
                elems = elems.add(entry);
            }
            wasBreak = false;
            wasWS = true;
        }

        /// <summary>
        /// Rebuilds the element's position as a ParElemNodeS chain from the element index, the
        /// paragraph's content index and the content pointer, three parents up.
        /// </summary>
        private ParElemNodeS mkParElemNode(RDOM.ParElemNode penode)
        {
            int parPos = penode.getParPos();
            int contPos = penode.getParent().getParent().getContentPos();
            RSReportContPtr ptr = penode.getParent().getParent().getParent().getPtr();
            return ParElemNodeS.create(
                parPos,
                ParNodeS.create(
                    ContentElemNodeS.create(
                        ContentNodeS.create(ptr),
                        contPos)));
        }
    }

    /// <summary>
    /// Direction, case flag and entries are fixed at construction and used by one find call.
    /// </summary>
    public class TextElemsSearcher
    {
        private static readonly SearchResult NOT_FOUND = SearchResult.createNotFound();

        private readonly ParCaretKind    caretKind;
        private readonly CaretRangePos   caretCmp;
        private readonly bool                fwd;
        private readonly TextElemEntries elems;
        private readonly bool                caseSens;

        private TextElemsSearcher(ParCaretKind caretKind, CaretRangePos caretCmp, bool fwd, bool caseSens, TextElemEntries elems)
        {
            this.caretKind = caretKind;
            this.caretCmp = caretCmp;
            this.fwd = fwd;
            this.elems = elems;
            this.caseSens = caseSens;
        }

        public static SearchResult find(ParCaretKind caretKind, CaretRangePos caretCmp, bool fwd, bool caseSens, TextElemEntries elems, String text)
        {
            TextElemsSearcher searcher = new TextElemsSearcher(caretKind, caretCmp, fwd, caseSens, elems);
            return searcher.find(text);
        }

        /// <summary>
        /// Paragraph end and non-paragraph carets start at 0 going forward and at the full length
        /// going backward; text and Other carets are located by TextWithMarkers.
        /// </summary>
        private int findPosIx(TextWithMarkers markText, int markTextLen)
        {
            ParCaretKind kind = this.caretKind;
            if (kind.isParEnd())
            {
                return (fwd ? 0 : markTextLen);
            }
            if (kind.isTextElem())
            {
                TextElem elem = kind.asTextElem();
                return markText.findPosIxForText(elem.getParPos(), elem.getCharPos());
            }
            if (kind.isOther())
            {
                return markText.findPosIxForOther(kind.asOther());
            }
            if (kind.isNotParCaret())
            {
                return (fwd ? 0 : markTextLen);
            }
            throw Err.errM(this.caretKind);
        }

        /// <summary>
        /// A backward search starts one index before charPosIx; at 0 it is skipped and reports not
        /// found. A match that tryFindCaretPos cannot map to carets is also not found.
        /// </summary>
        private SearchResult find(TextWithMarkers markText, String text, int charPosIx)
        {
            int textPosIx = -1;

            string markTextText = markText.text;
            if (!this.caseSens)
            {
                markTextText = StringHelper.toLowerCase(markTextText);
            }
            if (fwd)
            {
                textPosIx = StringHelper.indexOf(text, charPosIx, markTextText);
            }
            else if (charPosIx > 0)
            {
                textPosIx = StringHelper.lastIndexOf(text, charPosIx - 1, markTextText);
            }
            if (textPosIx == -1)
            {
                return NOT_FOUND;
            }
            CaretPos range = markText.tryFindCaretPos(textPosIx, textPosIx + StringImpl.length(text));
            if (range == null)
            {
                return NOT_FOUND;
            }
            return SearchResult.createFound(range);
        }

        /// <summary>
        /// Empty entries or empty search text give not found. Otherwise the start index comes from
        /// caretCmp: 0 before the paragraph, the text length after it, and findPosIx inside it.
        /// </summary>
        private SearchResult find(String text)
        {
            if (this.elems.size() == 0)
            {
                return NOT_FOUND;
            }
            if (StringImpl.length(text) == 0)
            {
                return NOT_FOUND;
            }
            TextWithMarkers markText = new TextWithMarkers(fwd, this.elems);
            int textLen = StringImpl.length(markText.text);
            int charPosIx = -1;
            CaretRangePos cmp = this.caretCmp;
            if (cmp.isBefore())
            {
                charPosIx = 0;
            }
            else if (cmp.isInside())
            {
                charPosIx = findPosIx(markText, textLen);
            }
            else if (cmp.isAfter())
            {
                charPosIx = textLen;
            }
            else
            {
                throw Err.errM(cmp);
            }
            return find(markText, text, charPosIx);
        }
    }
}
