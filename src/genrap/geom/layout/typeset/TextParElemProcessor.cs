/*
 * Builds one flat string from a sequence of paragraph elements and records where each element
 * starts in it. Each process call appends its text to text, adds the previous length to
 * parElemPtrs as that element's start offset, and then grows length. Breaks become U+2028, and
 * images and horizontal tabs each become a single tab character, so every non-text element takes
 * exactly one character. getResult closes the paragraph with a final break-line element and
 * packages the text together with the offsets.
 */
using System;
using System.Text;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.geom.layout.bidi;
using genrap.geom.layout.types;
using ocean.common;

namespace genrap.geom.layout.typeset
{
    public class TextParElemProcessor
    {
        private const char BREAK_LINE = '\u2028';

        private const string TAB = "\t";

        private const string IMAGE = "\t";

        /// <summary>
        /// Holds the text of every element processed so far, in processing order.
        /// </summary>
        private java.lang.StringBuffer text;

        /// <summary>
        /// Running count of characters in text, used as the start offset of the next element.
        /// </summary>
        private int length;

        /// <summary>
        /// Start offset of each element in text, in the order the elements were processed.
        /// </summary>
        private IntArray parElemPtrs;

        /// <summary>
        /// Records the start offset before appending, so each entry in parElemPtrs points at that
        /// element's first character. Paragraph separators are converted first, so length counts
        /// the converted text.
        /// </summary>
        public virtual void processTextParElem(string @string)
        {
            parElemPtrs = parElemPtrs.add(length);
            @string = this.convertNewParSignsToBreakLines(@string);
            text = text.append(@string);
            length += StringImpl.length(@string);
        }

        /// <summary>
        /// Replaces every character of bidi type B (paragraph separator) with U+2028, which keeps a
        /// line break without starting a new paragraph. The result has the same length as the
        /// input, so the recorded offsets stay valid.
        /// </summary>
        private string convertNewParSignsToBreakLines(string @string)
        {
            StringBuilder stringBuffer = new StringBuilder();
            int num = StringImpl.length(@string);
            for (int i = 0; i < num; i++)
            {
                char c = StringImpl.charAt(@string, i);
                if (BidiIntf.getUnicodeBidiType(c) == BidiIntf.getBType())
                {
                    c = BREAK_LINE;
                }
                stringBuffer = stringBuffer.Append(c);
            }
            return stringBuffer.ToString();
        }

        public virtual void processBrParElem()
        {
            // A line break counts as a one-character element holding U+2028.
            this.processTextParElem(String.Empty + BREAK_LINE);
        }

        public virtual void processImageParElem()
        {
            // An image takes one tab character as a placeholder, so it has the same length as a
            // horizontal tab.
            this.processTextParElem("\t");
        }

        public virtual void processHTabParElem()
        {
            this.processTextParElem("\t");
        }

        /// <summary>
        /// Ends the paragraph with a break-line element, which also adds one more offset entry.
        /// </summary>
        private void processParEnd()
        {
            this.processTextParElem(String.Empty + BREAK_LINE);
        }

        /// <summary>
        /// Each call appends another closing break-line element before the text and offsets are
        /// packaged.
        /// </summary>
        public virtual TextWithParElemPtrs getResult()
        {
            this.processParEnd();
            return TextWithParElemPtrs.create(text.ToString(), parElemPtrs);
        }

        public TextParElemProcessor()
        {
            text = new java.lang.StringBuffer();
            length = 0;
            parElemPtrs = new IntArray();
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
