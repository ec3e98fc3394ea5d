using System;
using java.io;
using genrap.convertschema.rtf;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.rtfimporter.impl;
using genrap.rtfimporter.intf;
using genrap.rtfimporter.tokenizer;
using genrap.rtfimporter.tokenizer.types;
using genrap.rtfimporter.types;
using genrap.rtfimporter.utils;
using ocean.common;

namespace genrap.rtfimporter
{
    /// <summary>
    /// Holds only the image reader and the character decoder. Each public entry point builds its
    /// own instance, so one instance serves one conversion.
    /// </summary>
    public class RtfDocumentCreator
    {
        // RTF defaults of control words written without a parameter: a toggle alone switches it on
        // (\b is \b1), \fs is 24 half-points, \up and \dn are 6 half-points.
        private static readonly DefaultValues defValDict = DefaultValues.create()
            .put(DefaultValue.create("b", 1)).put(DefaultValue.create("i", 1)).put(DefaultValue.create("ul", 1))
            .put(DefaultValue.create("strike", 1)).put(DefaultValue.create("striked", 1)).put(DefaultValue.create("shad", 1))
            .put(DefaultValue.create("v", 1)).put(DefaultValue.create("caps", 1)).put(DefaultValue.create("scaps", 1))
            .put(DefaultValue.create("fs", 24)).put(DefaultValue.create("up", 6)).put(DefaultValue.create("dn", 6));

        /// <summary>
        /// Used only by dumpText when the current destination is a picture, to turn the collected
        /// picture text into an image.
        /// </summary>
        private readonly ImageReader imageReader;
        /// <summary>
        /// Used by checkTextConversion to turn a \'hh byte into a Unicode character under the
        /// current charset index.
        /// </summary>
        private readonly ExtendedCharDecoder charDecoder;

        private RtfDocumentCreator(ImageReader imageReader, ExtendedCharDecoder charDecoder)
        {
            this.imageReader = imageReader;
            this.charDecoder = charDecoder;
        }

        /// <summary>
        /// Reads from an in-memory reader. Returns null when the input does not begin with "{" or
        /// when the outermost group does not produce standard content; Err exceptions from the
        /// parse are not caught.
        /// </summary>
        public static RtfDocument tryConvertFromString(string rtfData, ImageReader imageReader, ExtendedCharDecoder charDecoder)
        {
            var rtfDocumentCreator = new RtfDocumentCreator(imageReader, charDecoder);
            return rtfDocumentCreator.tryConvertFromStream(new StringReader(rtfData));
        }

        /// <summary>
        /// Only FileNotFoundException is caught: it prints a stack trace and returns null. Parse
        /// errors still propagate to the caller.
        /// </summary>
        public static RtfDocument tryConvertFromFile(string fileName, ImageReader imageReader, ExtendedCharDecoder charDecoder)
        {
            try
            {
                var rtfDocumentCreator = new RtfDocumentCreator(imageReader, charDecoder);
                return rtfDocumentCreator.tryConvertFromStream(new FileReader(fileName));
            }
            catch (FileNotFoundException e)
            {
                e.printStackTrace();
                return null;
            }
        }

        /// <summary>
        /// Runs the whole conversion before closing the reader. If closing fails, the converted
        /// document is discarded and null is returned.
        /// </summary>
        private RtfDocument tryConvertFromStream(Reader reader)
        {
            // ByteReaderImpl pulls one character at a time from this buffered reader.
            var breader = new BufferedReader(reader);
            RtfDocument rtfDoc = tryConvert(new ByteReaderImpl(breader));
            try
            {
                // Closing the BufferedReader also closes the wrapped StringReader or FileReader.
                breader.close();
            }
            catch (IOException e)
            {
                e.printStackTrace();
                return null;
            }
            return rtfDoc;
        }

        /// <summary>
        /// Only input whose first token is "{" can produce a document. Every other first token
        /// returns null without reading further.
        /// </summary>
        private RtfDocument tryConvert(ByteReader br)
        {
            RTFTokenizer reader = RTFTokenizer.create(br);

            RtfToken tok = reader.peek();
            if (tok.isOpenGroup())
            {
                // The opening brace is consumed here because convert reads the body of a group up
                // to and including its matching "}".
                reader.next();
                // The outermost group is converted at brace level 0 with a fresh text conversion
                // state. Nested groups are then numbered 1, 2 and so on by processOpenGroup.
                GenericContent result = convert(reader, GenericComplex.createStandard(StandardDestinationProcessor.createDefaultComplex(0)),
                    createEmptyTextConversion(), 0);
                // The document is built from the page settings and the content elements left at
                // the current level once the outermost "}" is read.
                if (result.isStandard())
                {
                    StandardContent content = result.asStandard();
                    return RtfDocument.create(content.getPageSettings(), content.getCurLevel().getCurContentElems());
                }
                else if (result.isPicture())
                {
                    return null;
                }
                else if (result.isColorTable())
                {
                    return null;
                }
                else if (result.isFontTable())
                {
                    return null;
                }
                else if (result.isFontTable())
                {
                    return null;
                }
                else if (result.isAnchor())
                {
                    return null;
                }
                else if (result.isUnknown())
                {
                    return null;
                }
                else
                {
                    // Err.errM is thrown for a content variant that none of the checks above
                    // recognize.
                    throw Err.errM(result);
                }
            }
            else if (tok.isCloseGroup())
            {
                return null;
            }
            else if (tok.isCtrlWord())
            {
                return null;
            }
            else if (tok.isCtrlWordParam())
            {
                return null;
            }
            else if (tok.isText())
            {
                return null;
            }
            else if (tok.isEof())
            {
                return null;
            }
            else
            {
                throw Err.errM(tok);
            }
        }

        /*
         * Convert RTF in form of \{ ... \}, i.e. group (It can come from file, but typically from another group) 
         */
        private GenericContent convert(RTFTokenizer tok, GenericComplex complex, TextConversionState tcState, int braceLevel)
        {
            StringBufferWrapper accumText = new StringBufferWrapper();

            for (; ; )
            {
                // peek then next reads the current token and advances, so each loop pass handles
                // exactly one token.
                RtfToken token = tok.peek();
                tok.next();

                // The pending count is read before the token is classified, so every token kind
                // can use up one skipped unit.
                int toSkip = tcState.getIgnoreNextChars(); // skip this char (for"\uN?" construction - skip the number of characters equal to number of ? after \uN)

                // The nested group is converted recursively. Its TextConversionState changes are
                // lost when it returns, because only the complex comes back.
                if (token.isOpenGroup())
                {
                    complex = processOpenGroup(tok, complex, tcState, braceLevel, accumText);
                }
                else if (token.isCloseGroup())
                {
                    // Text is flushed before leaving so that it lands in this group's destination,
                    // not in the parent's.
                    complex = dumpText(complex, accumText);
                    break;
                }
                else if (token.isCtrlWord())
                {
                    if (toSkip > 0)
                    {
                        tcState = tcState.setIgnoreNextChars(toSkip - 1);
                    }
                    else
                    {
                        complex = dumpText(complex, accumText);
                        // A null parameter makes processControlWord use the defaults table, for
                        // example \b as 1 and \fs as 24.
                        complex = processControlWord(complex, token.asCtrlWord().getName(), null);
                    }
                }
                else if (token.isCtrlWordParam())
                {
                    CtrlWordProcessingResult res = processControlWordWithParamWithTC(complex, tcState, accumText, token.asCtrlWordParam(), toSkip);
                    tcState = res.getTcState();
                    complex = res.getComplex();
                }
                else if (token.isText())
                {
                    // Text honors any pending skip count before it is buffered.
                    tcState = processTextToken(accumText, toSkip, tcState, token.asText());
                }
                else if (token.isEof())
                {
                    // Reaching the end of input inside a group means the braces are unbalanced,
                    // which is treated as fatal.
                    throw Err.err("unexpected end of file");
                }
                else
                {
                    throw Err.errM(token);
                }
            }
            // endGroup closes any link or footnote that ends at this level, finishes header or
            // footer groups, and wraps the complex as content for the parent.
            return endGroup(complex, braceLevel);
        }

        /// <summary>
        /// When skipping, the word only lowers the pending count. Otherwise the charset is
        /// refreshed from the destination, and conversion words change the text state and append
        /// characters without flushing. Any other word flushes the buffered text first, so that the
        /// text takes the formatting that was in force before the word.
        /// </summary>
        private CtrlWordProcessingResult processControlWordWithParamWithTC(GenericComplex complex,
            TextConversionState tcState, StringBufferWrapper accumText, RtfControlWordParam ctrlWord, int toSkip)
        {
            if (toSkip > 0)
            {
                tcState = tcState.setIgnoreNextChars(toSkip - 1);
            }
            else
            {
                // The charset is refreshed just before a possible \'hh decode, so the byte is read
                // in the charset of the current font, or of the font-table entry being defined.
                tcState = updateTCState(complex, tcState);

                // Only the words listed in checkTextConversion report a change. All others fall
                // through to ordinary control-word processing.
                TextConversionManipResult tcManip = checkTextConversion(tcState, ctrlWord.getName(), ctrlWord.getParam(), accumText);
                if (tcManip.getChanged())
                {
                    tcState = tcManip.getState();
                    accumText.append(tcManip.getUnicodeChar());
                }
                else
                {
                    // The buffered text is flushed before the word changes formatting or
                    // destination state.
                    complex = dumpText(complex, accumText);
                    complex = processControlWord(complex, ctrlWord.getName(), ctrlWord.getParam());
                }
            }
            return CtrlWordProcessingResult.create(tcState, complex);
        }

        /// <summary>
        /// For standard text, the charset comes from the current font, and -1 leaves the previous
        /// charset in place. Inside the font table, the charset comes from the font-table state
        /// only when getNotDefCharset is true. Other destination kinds keep the state unchanged.
        /// </summary>
        private static TextConversionState updateTCState(GenericComplex complex, TextConversionState tcState)
        {
            if (complex.isStandard())
            {
                // Reading the current font here means that a \fN seen earlier in the same group
                // sets the charset for later \'hh bytes.
                int curCharset = complex.asStandard().getState().getCurFont().getCharsetIndex();
                if (curCharset != -1) tcState = tcState.setCharsetIndex(curCharset);
            }
            else if (complex.isPicture())
            {
                // OK NOTHING
            }
            else if (complex.isColorTable())
            {
                // OK NOTHING
            }
            else if (complex.isFontTable())
            {
                // set charset to the one defined in the font table
                if (complex.asFontTable().getState().getNotDefCharset())
                {
                    // Makes \'hh inside a font name decode with the charset being declared for
                    // that font.
                    int fontCharset = complex.asFontTable().getState().getCurCharsetIndex();
                    tcState = tcState.setCharsetIndex(fontCharset);
                }
            }
            else if (complex.isAnchor())
            {
                // OK NOTHING
            }
            else if (complex.isUnknown())
            {
                // OK NOTHING
            }
            else
            {
                throw Err.errM(complex);
            }
            return tcState;
        }

        /// <summary>
        /// Flushes the text, then converts the group that starts at the "{" just consumed, one
        /// brace level deeper.
        /// </summary>
        private GenericComplex processOpenGroup(RTFTokenizer tok, GenericComplex complex, TextConversionState tcState,
            int braceLevel, StringBufferWrapper accumText)
        {
            // Text written before "{" must reach the destination before the group changes its
            // state or content.
            complex = dumpText(complex, accumText);
            // The returned complex carries the parent's own state and the group's content (see
            // useContent).
            complex = processGroup(tok, complex, tcState, braceLevel + 1);
            return complex;
        }


        /// <summary>
        /// Drops at most the pending number of leading characters from this text token and carries
        /// any remainder to later tokens. For example, pending 1 with text "?abc" buffers "abc" and
        /// leaves 0 pending; pending 3 with text "ab" buffers nothing and leaves 1 pending.
        /// </summary>
        private TextConversionState processTextToken(StringBufferWrapper accumText, int toSkip, TextConversionState tcState1, string text)
        {
            int stateToSkip;

            if (toSkip > 0)
            {
                // The skip is capped at the token length, so that Substring never goes past the
                // end.
                stateToSkip = (toSkip <= text.Length) ? toSkip : text.Length;
                tcState1 = tcState1.setIgnoreNextChars(toSkip - stateToSkip);
            }
            else stateToSkip = 0;

            // Substring(stateToSkip) keeps the characters after the skipped ones.
            if (stateToSkip > 0)
                accumText.append(text.Substring(stateToSkip));
            else
                accumText.append(text);
            return tcState1;
        }

        /// <summary>
        /// For standard content, links and footnotes that end at this brace level are closed first.
        /// Then, if this is the group that opened the current header or footer, the destination is
        /// finished and its elements are moved into the header/footer slot. Other kinds only wrap
        /// their content, and unknown groups return empty unknown content.
        /// </summary>
        private GenericContent endGroup(GenericComplex complex, int braceLevel)
        {
            if (complex.isStandard())
            {
                StandardComplex stdComplex = complex.asStandard();

                // The close marks are added before any header/footer move, so that they become
                // part of the moved elements.
                stdComplex = checkLinkOrFootnoteEnd(braceLevel, stdComplex);

                // topBraceLevel is set by workWithHeader to the level of the header or footer
                // group. Only that group's own "}" triggers the move.
                if (braceLevel == stdComplex.getState().getTopBraceLevel())
                {
                    stdComplex = stdComplex.setContent(StandardDestinationProcessor.processDestinationEnd(stdComplex.getContent(), stdComplex.getState()));
                    // Moves the collected elements into the header or footer and clears them from
                    // the current level.
                    stdComplex = setHFContentElems(stdComplex);
                }

                // Only the content is returned. The state of this group (fonts, position, top
                // brace level) is dropped here.
                return GenericContent.createStandard(stdComplex.getContent());
            }
            else if (complex.isPicture())
            {
                return GenericContent.createPicture(complex.asPicture().getContent());
            }
            else if (complex.isColorTable())
            {
                return GenericContent.createColorTable(complex.asColorTable().getContent());

            }
            else if (complex.isFontTable())
            {
                return GenericContent.createFontTable(complex.asFontTable().getContent());
            }
            else if (complex.isAnchor())
            {
                return GenericContent.createAnchor(complex.asAnchor().getContent());
            }
            else if (complex.isUnknown())
            {
                // An unknown group yields no data, so useContent leaves the parent unchanged.
                return GenericContent.createUnknown();
            }
            else
            {
                throw Err.errM(complex);
            }
        }

        /// <summary>
        /// Both checks compare the closing group's level with a level stored when the construct
        /// began.
        /// </summary>
        private static StandardComplex checkLinkOrFootnoteEnd(int braceLevel, StandardComplex standardComplex)
        {
            // linkLevel is set by processFieldDest to the level of the group enclosing \fldinst.
            // For example, with "{\field" at level 1 and "{\*\fldinst" at level 2, linkLevel is 1,
            // and the link end is added when the \field group closes.
            if (standardComplex.getContent().getIsLinkStarted() && braceLevel == standardComplex.getContent().getLinkLevel())
            {
                standardComplex = standardComplex.setContent(standardComplex.getContent().setIsLinkStarted(false));
                standardComplex = RtfImportHelper.addParElem(standardComplex, RtfParElemKind.createLinkEnd());
            }
            // FootnoteTextEndLevel is the level of the \footnote group itself, so its "}" adds the
            // closing " ] " mark.
            if (standardComplex.getContent().getIsFootnoteText() && braceLevel == standardComplex.getContent().getFootnoteTextEndLevel())
            {
                standardComplex = standardComplex.setContent(standardComplex.getContent().setIsFootnoteText(false));
                standardComplex = addFootnoteMark(standardComplex, " ] ");
            }
            return standardComplex;
        }

        /// <summary>
        /// Reports whether the word was a character-conversion word, and returns the new state and
        /// any produced character. Words not listed here return unchanged and are left to
        /// processControlWord.
        /// </summary>
        private TextConversionManipResult checkTextConversion(TextConversionState tcState, string ctrlWord, int param, StringBufferWrapper accumText)
        {
            bool wasChanged;
            string unicodeChar = "";

            if (ctrlWord == "u")
            {
                unicodeChar = CharacterSetsHelper.getUnicodeChar(param);
                tcState = tcState.setIgnoreNextChars(tcState.getUc());
                wasChanged = true;
            }
            else if (ctrlWord == "uc")
            {
                wasChanged = true;
                tcState = tcState.setUc(param);
            }
            else if (ctrlWord == "ansi")
            {
                wasChanged = true;
                tcState = tcState.setCharsetIndex(3);
            }
            else if (ctrlWord == "pc")
            {
                wasChanged = true;
                tcState = tcState.setCharsetIndex(0);
            }
            else if (ctrlWord == "pca")
            {
                wasChanged = true;
                tcState = tcState.setCharsetIndex(1);
            }
            else if (ctrlWord == "mac")
            {
                wasChanged = true;
                tcState = tcState.setCharsetIndex(2);
            }
            else if (ctrlWord == "ansicpg")
            {
                wasChanged = true;
                // \ansicpg carries a code page number, which CharacterSetsHelper maps to one of
                // its charset indices.
                tcState = tcState.setCharsetIndex(CharacterSetsHelper.charsetCodePageToIndex(param));
            }
            else if (ctrlWord == "'")
            {
                wasChanged = true;
                // The byte parameter of \' is mapped to a Unicode code point using the current
                // charset index and the decoder, then turned into a string.
                int newChar = CharacterSetsHelper.AnsiToUnicode(tcState.getCharsetIndex(), param, charDecoder);
                unicodeChar = CharacterSetsHelper.getUnicodeChar(newChar);
            }
            else
            {
                wasChanged = false;
            }

            return TextConversionManipResult.create(wasChanged, tcState, unicodeChar);
        }


        /// <summary>
        /// Reads and discards the rest of the current group up to its matching "}". An unknown
        /// complex ignores text and control words, and nested groups inside it are skipped the same
        /// way. The content returned is not used.
        /// </summary>
        private void skipGroup(RTFTokenizer tok)
        {
            // A fresh conversion state is used, so nothing from the skipped group's surroundings
            // affects how far the skip reads.
            convert(tok, GenericComplex.createUnknown(), createEmptyTextConversion(), 0);
        }

        /// <summary>
        /// Builds a new conversion state for the outermost group and for skipped groups.
        /// </summary>
        private TextConversionState createEmptyTextConversion()
        {
            return TextConversionState.create(1, 0, 3);
        }


        /// <summary>
        /// A word written without a parameter takes its value from the defaults table, or 0 if the
        /// word is not listed there. For example, \b gives 1, \fs gives 24, and \par gives 0.
        /// Anchor and unknown destinations ignore control words.
        /// </summary>
        private GenericComplex processControlWord(GenericComplex complex, string name, int? paramOrNull)
        {
            int param;
            // Words written with an explicit parameter, such as \b0, keep it even when a default
            // exists.
            if (paramOrNull == null)
                param = getDefaultControlWordParam(name);
            else param = paramOrNull.Value;

            if (complex.isStandard())
            {
                complex = GenericComplex.createStandard(
                    StandardDestinationProcessor.processControlWord(complex.asStandard(), name, param));
            }
            else if (complex.isPicture())
            {
                complex = GenericComplex.createPicture(
                    PictureDestinationProcessor.processControlWord(complex.asPicture(), name, param));
            }
            else if (complex.isColorTable())
            {
                complex = GenericComplex.createColorTable(
                    ColorTableDestinationProcessor.processControlWord(complex.asColorTable(), name, param));
            }
            else if (complex.isFontTable())
            {
                var processControlWord = FontTableDestinationProcessor.processControlWord(complex.asFontTable(), name, param);
                complex = GenericComplex.createFontTable(processControlWord);
            }
            else if (complex.isAnchor())
            {
                // OK NOTHING
            }
            else if (complex.isUnknown())
            {
                // OK NOTHING
            }
            else
            {
                throw Err.errM(complex);
            }

            return complex;
        }

        /// <summary>
        /// Looks at the token after "{" without consuming it. A leading control word becomes
        /// destName, and "\*" followed by a control word marks the destination as optional. Groups
        /// with a name go through tryProcessDestination; other groups are converted with the parent
        /// complex. The destination word stays in the stream, so the nested convert reads it again
        /// as its first token.
        /// </summary>
        private GenericComplex processGroup(RTFTokenizer tok, GenericComplex complex, TextConversionState tcState, int newBraceLevel)
        {
            string destName = "";
            int destParam = 0;
            bool asterPresent = false;
            bool optional = false;

            // Only peeked: the group's tokens are consumed by convert or skipGroup.
            RtfToken tokAfter = tok.peek();

            if (tokAfter.isOpenGroup())
            {
            }
            else if (tokAfter.isCloseGroup())
            {
            }
            else if (tokAfter.isCtrlWord())
            {
                // asterPresent is set below for any leading control word, not only after "\*".
                destName = tokAfter.asCtrlWord().getName();
            }
            else if (tokAfter.isCtrlWordParam())
            {
                destName = tokAfter.asCtrlWordParam().getName();
                destParam = tokAfter.asCtrlWordParam().getParam();
            }
            else if (tokAfter.isText())
            {
            }
            else if (tokAfter.isEof())
            {
                // OK NOTHING
            }
            else
            {
                throw Err.errM(tokAfter);
            }

            // Groups that open with text, another group or "}" keep an empty name and are
            // converted as ordinary content.
            if (destName.Length > 0)
            {
                // For "{\*\name", the star is consumed and the real name is read from the next
                // token.
                if (destName == "*")
                {
                    // After "\*", the next control word stays unconsumed for the destination's own
                    // convert or skip.
                    tok.next();  // skip "*"
                    tokAfter = tok.peek();

                    if (tokAfter.isOpenGroup())
                    {
                    }
                    else if (tokAfter.isCloseGroup())
                    {
                    }
                    else if (tokAfter.isCtrlWord())
                    {
                        optional = true;
                        asterPresent = true;
                        destName = tokAfter.asCtrlWord().getName();
                    }
                    else if (tokAfter.isCtrlWordParam())
                    {
                        optional = true;
                        asterPresent = true;
                        destName = tokAfter.asCtrlWordParam().getName();
                        destParam = tokAfter.asCtrlWordParam().getParam();
                    }
                    else if (tokAfter.isText())
                    {
                    }
                    else if (tokAfter.isEof())
                    {
                        // OK NOTHING
                    }
                    else
                    {
                        throw Err.errM(tokAfter);
                    }
                }
                else
                {
                    // A named group without "\*" is not optional, so an unrecognized name is
                    // converted rather than skipped.
                    optional = false;
                    asterPresent = true;
                }
            }

            GenericContent contentOrNull = null;
            // If "\*" is followed by something other than a control word, destName stays "*" and
            // asterPresent stays false, so the group is converted as plain content.
            if (asterPresent)
            {
                contentOrNull = tryProcessDestination(tok, complex, tcState, newBraceLevel, destName, optional, contentOrNull, destParam);
            }
            else
            {
                // This branch covers groups without a control-word name, such as "{plain text}".
                contentOrNull = convert(tok, complex, tcState, newBraceLevel);
            }

            // A null result makes useContent skip the whole group.
            return useContent(tok, complex, contentOrNull);
        }

        /// <summary>
        /// Recognized names go to a dedicated handler. Each handler converts only when the parent
        /// is standard text and otherwise returns the null passed in, so the group is skipped.
        /// info, stylesheet, nonshppict and nonesttables are marked processed with no content and
        /// are always skipped. Unrecognized names may switch to a header or footer. They are then
        /// skipped when optional ("\*"), or converted with the possibly updated complex.
        /// </summary>
        private GenericContent tryProcessDestination(RTFTokenizer tok, GenericComplex complex, TextConversionState tcState, int newBraceLevel,
            string destName, bool optional, GenericContent contentOrNull, int destParam)
        {
            bool wasProcessed = false;

            // A picture is read into a fresh picture complex. useContent then adds the decoded
            // image to the parent's paragraph.
            if (destName == "pict")
            {
                contentOrNull = tryWorkWithPicture(tok, contentOrNull, complex, newBraceLevel, tcState);
                wasProcessed = true;
            }
            else if (destName == "nesttableprops" || destName == "shppict")
            {
                // These are converted with the parent complex, so a \pict inside shppict still
                // reaches the picture path.
                contentOrNull = tryWorkWithMainImageOrNestedProps(tok, contentOrNull, complex, newBraceLevel, tcState);
                wasProcessed = true;
            }
            else if (destName == "fonttbl")
            {
                contentOrNull = tryWorkWithFontTable(tok, contentOrNull, complex, newBraceLevel, tcState);
                wasProcessed = true;
            }
            else if (destName == "bkmkstart")
            {
                contentOrNull = tryWorkWithAnchorStart(tok, contentOrNull, complex, newBraceLevel, tcState);
                wasProcessed = true;
            }
            else if (destName == "info")
            {
                // Document information is dropped, because the null content makes useContent skip
                // the group.
                wasProcessed = true;
            }
            else if (destName == "colortbl")
            {
                contentOrNull = tryWorkWithColorTable(tok, contentOrNull, complex, newBraceLevel, tcState);
                wasProcessed = true;
            }
            else if (destName == "stylesheet")
            {
                wasProcessed = true;
            }
            else if (destName == "cs")
            {
                contentOrNull = tryWorkWithCharacterStyle(tok, contentOrNull, complex, newBraceLevel, tcState);
                wasProcessed = true;
            }
            else if (destName == "nonshppict")
            {
                wasProcessed = true;
            }
            else if (destName == "nonesttables")
            {
                wasProcessed = true;
            }
            else if (destName == "footnote")
            {
                contentOrNull = tryWorkWithFootnote(tok, contentOrNull, complex, newBraceLevel, tcState);
                wasProcessed = true;
            }
            else if (destName == "fldrslt")
            {
                contentOrNull = tryWorkWithFieldDefValue(tok, contentOrNull, complex, newBraceLevel, tcState);
                wasProcessed = true;
            }
            else if (destName == "fldinst")
            {
                contentOrNull = tryWorkWithFieldDest(tok, contentOrNull, complex, newBraceLevel, tcState);
                wasProcessed = true;
            }
            else
            {
                // Any other name is checked as a header or footer. For example, "{\b bold}" maps
                // to document position and leaves the complex unchanged. The changed complex
                // exists only inside this call, so the parent's state is left as it was.
                complex = attemptWorkWithHeader(complex, newBraceLevel, destName);
            }

            // Unrecognized optional destinations keep null content and are skipped. Non-optional
            // ones are converted in the normal way.
            if (!wasProcessed)
            {
                if (optional)
                {
                    wasProcessed = true;
                }
                else
                {
                    contentOrNull = convert(tok, complex, tcState, newBraceLevel);
                }
            }

            return contentOrNull;
        }

        /// <summary>
        /// Header and footer switching applies only to standard text, outside any table, and only
        /// while the current level has no elements yet. Otherwise the group's content is read into
        /// the body. This keeps the moved elements limited to the header's own content.
        /// </summary>
        private GenericComplex attemptWorkWithHeader(GenericComplex complex, int newBraceLevel, string destName)
        {
            if (complex.isStandard())
            {
                StandardComplex stdComplex = complex.asStandard();

                var curLevel = stdComplex.getContent().getCurLevel();
                // setHFContentElems moves every element of the current level, so any element
                // already present would also be moved.
                if (curLevel.tryGetTableLevel() == null && curLevel.getCurContentElems().size() == 0)
                {
                    complex = workWithHeader(complex, destName, newBraceLevel);
                }
            }
            else if (complex.isPicture())
            {
                // OK NOTHING
            }
            else if (complex.isColorTable())
            {
                // OK NOTHING
            }
            else if (complex.isFontTable())
            {
                // OK NOTHING
            }
            else if (complex.isAnchor())
            {
                // OK NOTHING
            }
            else if (complex.isUnknown())
            {
                // OK NOTHING
            }
            else
            {
                throw Err.errM(complex);
            }
            return complex;
        }

        /// <summary>
        /// For a header or footer name, records the group's level as topBraceLevel, makes sure the
        /// slot exists, and sets the position. For example, "{\headerf ...}" at level 2 stores its
        /// elements in the first-page header when the level-2 "}" arrives.
        /// </summary>
        private GenericComplex workWithHeader(GenericComplex complex, string destName, int braceLevel)
        {
            StandardComplex stdComplex = tryAsStandard(complex);

            if (stdComplex != null)
            {
                var actHeader = findPos(destName);

                // Names that map to document position leave the complex untouched.
                if (checkDocument(actHeader))
                {
                    return complex;
                }
                else
                {
                    // topBraceLevel is what endGroup compares against to decide when the header or
                    // footer ends.
                    stdComplex = stdComplex.setState(stdComplex.getState().setTopBraceLevel(braceLevel));
                    // The slot is created before the position is set, so that setHFContentElems
                    // finds it at the group's end.
                    stdComplex = updateHeader(actHeader, stdComplex);
                    StandardState state = stdComplex.getState().setPos(actHeader);
                    complex = GenericComplex.createStandard(stdComplex.setState(state));
                }
            }
            return complex;
        }

        /// <summary>
        /// Creates an empty first, left or right header/footer pair when none exists yet, and keeps
        /// an existing pair unchanged. The plain header and footer need no slot here, because
        /// setHFContentElems reads the normal pair through getNormalHF.
        /// </summary>
        private static StandardComplex updateHeader(ActPosition header, StandardComplex complex)
        {
            // A header and its matching footer share one pair, so whichever of them comes first
            // creates it.
            var emptyHf = RtfHeaderFooter.create(RtfContentElems.EMPTY, RtfContentElems.EMPTY);
            if (header.isDocument())
            {
            }
            else if (header.isHeader())
            {
            }
            else if (header.isHeaderf())
            {
                if (StdComplexHelper.tryGetFirstHF(complex) == null)
                {
                    RtfHeaderFooter hf = emptyHf;
                    complex = StdComplexHelper.setFirstHF(complex, hf);
                }
            }
            else if (header.isHeaderl())
            {
                if (StdComplexHelper.tryGetLeftHF(complex) == null)
                {
                    RtfHeaderFooter hf = emptyHf;
                    complex = StdComplexHelper.setLeftHF(complex, hf);
                }
            }
            else if (header.isHeaderr())
            {
                if (StdComplexHelper.tryGetRightHF(complex) == null)
                {
                    RtfHeaderFooter hf = emptyHf;
                    complex = StdComplexHelper.setRightHF(complex, hf);
                }
            }
            else if (header.isFooter())
            {
            }
            else if (header.isFooterf())
            {
                if (StdComplexHelper.tryGetFirstHF(complex) == null)
                {
                    RtfHeaderFooter hf = emptyHf;
                    complex = StdComplexHelper.setFirstHF(complex, hf);
                }
            }
            else if (header.isFooterl())
            {
                if (StdComplexHelper.tryGetLeftHF(complex) == null)
                {
                    RtfHeaderFooter hf = emptyHf;
                    complex = StdComplexHelper.setLeftHF(complex, hf);
                }
            }
            else if (header.isFooterr())
            {
                if (StdComplexHelper.tryGetRightHF(complex) == null)
                {
                    RtfHeaderFooter hf = emptyHf;
                    complex = StdComplexHelper.setRightHF(complex, hf);
                }
            }
            else
            {
                throw Err.errM(header);
            }
            return complex;
        }

        /// <summary>
        /// Maps the eight header and footer destination names to positions.
        /// </summary>
        private static ActPosition findPos(string destName)
        {
            ActPosition actHeader;

            if (destName == "header")
            {
                actHeader = ActPosition.createHeader();
            }
            else if (destName == "headerf")
            {
                actHeader = ActPosition.createHeaderf();
            }
            else if (destName == "headerl")
            {
                actHeader = ActPosition.createHeaderl();
            }
            else if (destName == "headerr")
            {
                actHeader = ActPosition.createHeaderr();
            }
            else if (destName == "footer")
            {
                actHeader = ActPosition.createFooter();
            }
            else if (destName == "footerf")
            {
                actHeader = ActPosition.createFooterf();
            }
            else if (destName == "footerl")
            {
                actHeader = ActPosition.createFooterl();
            }
            else if (destName == "footerr")
            {
                actHeader = ActPosition.createFooterr();
            }
            else
            {
                // Every other name, including ordinary formatting words, maps to document
                // position.
                actHeader = ActPosition.createDocument();
            }
            return actHeader;
        }

        /// <summary>
        /// True only for document position, false for the eight header and footer positions; any
        /// other position throws.
        /// </summary>
        private static bool checkDocument(ActPosition header)
        {
            if (header.isDocument())
            {
                return true;
            }
            else if (header.isHeader() || header.isHeaderf() || header.isHeaderl() || header.isHeaderr() || header.isFooter() ||
                     header.isFooterf() || header.isFooterl() || header.isFooterr())
            {
                return false;
            }
            else
            {
                throw Err.errM(header);
            }
        }

        /// <summary>
        /// The parent's content is not passed in. The picture group starts from a default picture
        /// complex, and useContent adds the resulting image at the parent's current font. A picture
        /// met outside standard text is skipped.
        /// </summary>
        private GenericContent tryWorkWithPicture(RTFTokenizer tok, GenericContent contentOrNull, GenericComplex complex, int newBraceLevel,
            TextConversionState tcState)
        {
            StandardComplex stdComplex = tryAsStandard(complex);

            if (stdComplex != null)
            {
                GenericContent processed = convert(tok, GenericComplex.createPicture(PictureDestinationProcessor.createDefaultComplex()),
                    tcState, newBraceLevel);
                return processed;
            }
            return contentOrNull;
        }


        /// <summary>
        /// Outside standard text the null content makes the group skip.
        /// </summary>
        private GenericContent tryWorkWithMainImageOrNestedProps(RTFTokenizer tok, GenericContent contentOrNull, GenericComplex complex,
            int newBraceLevel, TextConversionState tcState)
        {
            StandardComplex stdComplex = tryAsStandard(complex);

            if (stdComplex != null)
            {
                // Reading with the parent complex means that the group's text and elements join
                // the surrounding content.
                return contentOrNull = convert(tok, complex, tcState, newBraceLevel);

            }
            return contentOrNull;
        }

        /// <summary>
        /// Builds the font table from a default font-table complex seeded with the current
        /// conversion state. useContent then stores the resulting fonts on the standard content.
        /// </summary>
        private GenericContent tryWorkWithFontTable(RTFTokenizer tok, GenericContent contentOrNull, GenericComplex complex, int newBraceLevel,
            TextConversionState tcState)
        {
            StandardComplex stdComplex = tryAsStandard(complex);

            if (stdComplex != null)
            {
                // Each "{\fN ...}" entry inside is converted as a nested group of this font-table
                // complex, and useContent copies its fonts back into the table.
                GenericContent newContentOrNull = convert(tok, GenericComplex.createFontTable(FontTableDestinationProcessor.createDefaultComplex(tcState)),
                        tcState, newBraceLevel);
                return newContentOrNull;
            }
            return contentOrNull;
        }

        /// <summary>
        /// Collects the bookmark name as anchor text. useContent then adds an anchor element only
        /// when that label is not empty.
        /// </summary>
        private GenericContent tryWorkWithAnchorStart(RTFTokenizer tok, GenericContent contentOrNull, GenericComplex complex, int newBraceLevel,
            TextConversionState tcState)
        {
            StandardComplex stdComplex = tryAsStandard(complex);

            if (stdComplex != null)
            {
                GenericContent newContentOrNull = convert(tok, GenericComplex.createAnchor(AnchorDestinationProcessor.createDefaultComplex()),
                    tcState, newBraceLevel);
                return newContentOrNull;
            }
            return contentOrNull;
        }

        /// <summary>
        /// Builds the color list from a default color-table complex, and useContent stores it on
        /// the standard content.
        /// </summary>
        private GenericContent tryWorkWithColorTable(RTFTokenizer tok, GenericContent contentOrNull, GenericComplex complex, int newBraceLevel,
            TextConversionState tcState)
        {
            StandardComplex stdComplex = tryAsStandard(complex);

            if (stdComplex != null)
            {
                GenericContent newContentOrNull = convert(tok, GenericComplex.createColorTable(ColorTableDestinationProcessor.createDefaultComplex()),
                    tcState, newBraceLevel);
                return newContentOrNull;
            }
            return contentOrNull;
        }

        /// <summary>
        /// Character-style groups are read as ordinary standard content with the parent complex.
        /// </summary>
        private GenericContent tryWorkWithCharacterStyle(RTFTokenizer tok, GenericContent contentOrNull, GenericComplex complex, int newBraceLevel,
            TextConversionState tcState)
        {
            StandardComplex stdComplex = tryAsStandard(complex);

            if (stdComplex != null)
            {
                return convert(tok, GenericComplex.createStandard(stdComplex), tcState, newBraceLevel);
            }
            return contentOrNull;
        }

        /// <summary>
        /// Adds an opening " [ " mark and records this group's level. The footnote text then stays
        /// inline and is closed with " ] " when this group ends; for example, "{\footnote note}"
        /// becomes " [ note ] ".
        /// </summary>
        private GenericContent tryWorkWithFootnote(RTFTokenizer tok, GenericContent contentOrNull, GenericComplex complex, int newBraceLevel,
            TextConversionState tcState)
        {
            StandardComplex stdComplex = tryAsStandard(complex);

            if (stdComplex != null)
            {
                GenericContent newContentOrNull = convert(tok, GenericComplex.createStandard(processFootnote(stdComplex, newBraceLevel)),
                        tcState, newBraceLevel);
                return newContentOrNull;
            }
            return contentOrNull;
        }

        /// <summary>
        /// The field result is read as normal content unless getIgnoreFieldDefaultValue is set. In
        /// that case the null result makes the group skip.
        /// </summary>
        private GenericContent tryWorkWithFieldDefValue(RTFTokenizer tok, GenericContent contentOrNull, GenericComplex complex, int newBraceLevel,
            TextConversionState tcState)
        {
            StandardComplex stdComplex = tryAsStandard(complex);

            // A non-standard parent gives null as well, so the group is skipped.
            if (stdComplex != null && !stdComplex.getContent().getIgnoreFieldDefaultValue())
            {
                return convert(tok, GenericComplex.createStandard(stdComplex), tcState, newBraceLevel);
            }
            return contentOrNull;
        }

        /// <summary>
        /// Sets the field-processing flag and the link level before the instruction text is read.
        /// The flag lives in state, so it ends with this group.
        /// </summary>
        private GenericContent tryWorkWithFieldDest(RTFTokenizer tok, GenericContent contentOrNull, GenericComplex complex, int newBraceLevel,
            TextConversionState tcState)
        {
            StandardComplex stdComplex = tryAsStandard(complex);

            if (stdComplex != null)
            {
                // The flag applies only inside the \fldinst group, because useContent keeps the
                // parent's state afterwards.
                return convert(tok, processFieldDest(stdComplex, newBraceLevel), tcState, newBraceLevel);
            }
            return contentOrNull;
        }

        /// <summary>
        /// Callers use a null result to skip destinations that are valid only in standard text.
        /// </summary>
        private static StandardComplex tryAsStandard(GenericComplex complex)
        {
            if (complex.isStandard())
            {
                return complex.asStandard();
            }
            else if (complex.isPicture() || complex.isColorTable() || complex.isFontTable() || complex.isAnchor()
                || complex.isUnknown())
            {
                return null;	// ALSO FOR FONT TABLE=> ONLY VALID FOR MAIN
            }
            else
            {
                throw Err.errM(complex);
            }
        }

        /// <summary>
        /// Appends the " [ " mark, turns on footnote mode, and records the footnote group's level,
        /// so that checkLinkOrFootnoteEnd closes it at the matching "}".
        /// </summary>
        private static StandardComplex processFootnote(StandardComplex complex, int newBraceLevel)
        {
            string mark = " [ ";
            complex = addFootnoteMark(complex, mark);
            StandardContent content = complex.getContent().setIsFootnoteText(true);
            // Storing newBraceLevel ties the close to this group's own "}", whatever nesting the
            // footnote text contains.
            content = content.setFootnoteTextEndLevel(newBraceLevel);
            return complex.setContent(content);
        }

        /// <summary>
        /// Appends the mark as a text paragraph element in a default font looked up by name, and
        /// also sets that font on the complex through StdComplexHelper.setFont.
        /// </summary>
        private static StandardComplex addFootnoteMark(StandardComplex complex, string mark)
        {
            // The font is looked up again on every call, for both the opening and the closing
            // mark.
            RtfFont df = RtfFontHelper.getDefaultFontByFontName("Times New Roman");
            RtfParElem pc = RtfParElem.create(df, RtfParElemKind.createText(mark));

            complex = StdComplexHelper.setFont(complex, df);
            complex = StdComplexHelper.setParElems(complex, StdComplexHelper.getParElems(complex).add(pc));

            return complex;
        }


        /// <summary>
        /// Sets the field-processing flag on the state. Unless a link has already started, it also
        /// records the enclosing field group's level (newBraceLevel - 1) as the link level, so the
        /// link closes when that group ends.
        /// </summary>
        private static GenericComplex processFieldDest(StandardComplex stdComplex, int newBraceLevel)
        {
            stdComplex = stdComplex.setState(stdComplex.getState().setFieldProcess(true));	// parsing field dest -> set true
            // An open link keeps its original level, so a nested field cannot move its end.
            if (!stdComplex.getContent().getIsLinkStarted())
                stdComplex = stdComplex.setContent(stdComplex.getContent().setLinkLevel(newBraceLevel - 1));
            return GenericComplex.createStandard(stdComplex);
        }

        /// <summary>
        /// Null content means the group was not handled, so the rest of it is skipped. Otherwise
        /// the parent keeps its own state and takes in what the group produced: standard content
        /// replaces the parent's content, and images, colors, fonts and anchors are added or
        /// stored. A font-table parent copies the fonts of each nested entry group. Other parents
        /// ignore nested content.
        /// </summary>
        private GenericComplex useContent(RTFTokenizer tok, GenericComplex complex, GenericContent contentOrNull)
        {
            if (contentOrNull == null)
            {
                // Nothing inside the group has been consumed except perhaps "*", so skipGroup
                // reads it up to its "}".
                skipGroup(tok);
            }
            else if (complex.isStandard())
            {
                StandardComplex stdComplex = complex.asStandard();

                if (contentOrNull.isStandard())
                {
                    // Only the content is taken from the group, and the parent's state is kept, so
                    // formatting set inside the group ends with it.
                    StandardComplex result = stdComplex.setContent(contentOrNull.asStandard());
                    complex = GenericComplex.createStandard(result);
                }
                else if (contentOrNull.isPicture())
                {
                    // tryGetPic is null when no image was read. The picture then adds nothing.
                    RSImage rsImage = contentOrNull.asPicture().tryGetPic();
                    if (rsImage != null)
                    {
                        StandardContent content = stdComplex.getContent();
                        StandardState state = stdComplex.getState();
                        // The image is placed as a paragraph element in the parent's current font.
                        var parElem = RtfParElem.create(state.getCurFont(), RtfParElemKind.createImage(rsImage));
                        complex =
                            GenericComplex.createStandard(stdComplex.setContent(StandardDestinationProcessor.addParElem(content, state, parElem)));
                    }
                }
                else if (contentOrNull.isColorTable())
                {
                    complex = GenericComplex.createStandard(stdComplex.setContent(stdComplex.getContent().setColorTable(contentOrNull.asColorTable().getColors())));
                }
                else if (contentOrNull.isFontTable())
                {
                    // A later \fonttbl group replaces the stored fonts.
                    var fonts = contentOrNull.asFontTable().getFonts();
                    complex = GenericComplex.createStandard(stdComplex.setContent(stdComplex.getContent().setFontTable(fonts)));
                }
                else if (contentOrNull.isAnchor())
                {
                    // processAnchor adds an anchor element only for a non-empty label.
                    complex = processAnchor(stdComplex, complex, contentOrNull.asAnchor().getAnchorLabel());
                }
                else if (contentOrNull.isUnknown())
                {
                    // OK NOTHING
                }
                else
                {
                    throw Err.errM(contentOrNull);
                }
            }
            else if (complex.isPicture())
            {
                // OK NOTHING
            }
            else if (complex.isColorTable())
            {
                // OK NOTHING
            }
            else if (complex.isFontTable())
            {
                // The font table's content is rebuilt from each nested entry group ("{\fN ...}").
                FontComplex fontComplex = complex.asFontTable();

                if (contentOrNull.isFontTable())
                {

                    // The fonts list returned by the nested entry group replaces the table's list.
                    complex = GenericComplex.createFontTable(fontComplex.setContent(fontComplex.getContent().setFonts(contentOrNull.asFontTable().getFonts())));
                }
                else if (contentOrNull.isColorTable())
                {
                    // OK NOTHING
                }
                else if (contentOrNull.isAnchor())
                {
                    // OK NOTHING
                }
                else if (contentOrNull.isPicture())
                {
                    // OK NOTHING
                }
                else if (contentOrNull.isStandard())
                {
                    // OK NOTHING
                }
                else if (contentOrNull.isUnknown())
                {
                    // OK NOTHING
                }
                else
                {
                    throw Err.errM(contentOrNull);
                }
            }
            else if (complex.isAnchor())
            {
                // OK NOTHING
            }
            else if (complex.isUnknown())
            {
                // OK NOTHING
            }
            else
            {
                throw Err.errM(complex);
            }
            return complex;
        }


        /// <summary>
        /// Runs when a header or footer group ends. It stores the current level's elements in the
        /// slot for the current position, then clears those elements. For first, left or right
        /// positions without a slot, nothing is stored, but the elements are still cleared.
        /// </summary>
        private StandardComplex setHFContentElems(StandardComplex stdComplex)
        {
            ActPosition position = stdComplex.getState().getPos();
            RtfContentElems content = stdComplex.getContent().getCurLevel().getCurContentElems();

            if (position.isDocument())
            {
                // At document position the content stays in place and is not cleared.
                return stdComplex;
            }
            else if (position.isHeader())
            {
                // The plain header and footer use the normal pair, which is read without a null
                // check.
                RtfHeaderFooter hf = StdComplexHelper.getNormalHF(stdComplex).setHeader(content);
                stdComplex = StdComplexHelper.setNormalHF(stdComplex, hf);
            }
            else if (position.isHeaderf())
            {
                // The slot normally exists, because workWithHeader called updateHeader when the
                // group opened.
                RtfHeaderFooter hfOrNull = StdComplexHelper.tryGetFirstHF(stdComplex);
                if (hfOrNull != null)
                {
                    RtfHeaderFooter hf = hfOrNull.setHeader(content);
                    stdComplex = StdComplexHelper.setFirstHF(stdComplex, hf);
                }
            }
            else if (position.isHeaderl())
            {
                RtfHeaderFooter hfOrNull = StdComplexHelper.tryGetLeftHF(stdComplex);
                if (hfOrNull != null)
                {
                    RtfHeaderFooter hf = hfOrNull.setHeader(content);
                    stdComplex = StdComplexHelper.setLeftHF(stdComplex, hf);
                }
            }
            else if (position.isHeaderr())
            {
                RtfHeaderFooter hfOrNull = StdComplexHelper.tryGetRightHF(stdComplex);
                if (hfOrNull != null)
                {
                    RtfHeaderFooter hf = hfOrNull.setHeader(content);
                    stdComplex = StdComplexHelper.setRightHF(stdComplex, hf);
                }
            }
            else if (position.isFooter())
            {
                RtfHeaderFooter hf = StdComplexHelper.getNormalHF(stdComplex).setFooter(content);
                stdComplex = StdComplexHelper.setNormalHF(stdComplex, hf);
            }
            else if (position.isFooterf())
            {
                RtfHeaderFooter hfOrNull = StdComplexHelper.tryGetFirstHF(stdComplex);
                if (hfOrNull != null)
                {
                    RtfHeaderFooter hf = hfOrNull.setFooter(content);
                    stdComplex = StdComplexHelper.setFirstHF(stdComplex, hf);
                }
            }
            else if (position.isFooterl())
            {
                RtfHeaderFooter hfOrNull = StdComplexHelper.tryGetLeftHF(stdComplex);
                if (hfOrNull != null)
                {
                    RtfHeaderFooter hf = hfOrNull.setFooter(content);
                    stdComplex = StdComplexHelper.setLeftHF(stdComplex, hf);
                }
            }
            else if (position.isFooterr())
            {
                RtfHeaderFooter hfOrNull = StdComplexHelper.tryGetRightHF(stdComplex);
                if (hfOrNull != null)
                {
                    RtfHeaderFooter hf = hfOrNull.setFooter(content);
                    stdComplex = StdComplexHelper.setRightHF(stdComplex, hf);
                }
            }
            else
            {
                throw Err.errM(position);
            }
            // Clearing keeps the header or footer elements out of the body when the parent takes
            // this content through useContent.
            stdComplex = stdComplex.setContent(stdComplex.getContent().setCurLevel(
                    stdComplex.getContent().getCurLevel().setCurContentElems(RtfContentElems.EMPTY)));
            return stdComplex;
        }

        /// <summary>
        /// Adds a new anchor paragraph element for a non-empty label; an empty label leaves the
        /// complex unchanged.
        /// </summary>
        private GenericComplex processAnchor(StandardComplex standardComplex, GenericComplex complex, string anchor)
        {
            if (anchor.Length > 0)
            {
                complex = GenericComplex.createStandard(RtfImportHelper.addNewParElem(standardComplex, RtfParElemKind.createAnchor(RSAnchorData.create(anchor))));
            }
            return complex;
        }

        /// <summary>
        /// Hands the buffered text to the current destination's processor and empties the buffer.
        /// An empty buffer changes nothing, and an unknown destination discards the text.
        /// </summary>
        private GenericComplex dumpText(GenericComplex complex, StringBufferWrapper textBuf)
        {
            string text = textBuf.getString();

            if (text.Length == 0)
            {
                // OK NOTHING
            }
            else
            {
                // The buffer is cleared before dispatch, so the same text is never handed over
                // twice.
                textBuf.clear();

                if (complex.isStandard())
                {
                    var stdComplex = complex.asStandard();
                    complex = GenericComplex.createStandard(StandardDestinationProcessor.dumpText(stdComplex, text));
                }
                else if (complex.isPicture())
                {
                    complex = GenericComplex.createPicture(PictureDestinationProcessor.dumpText(complex.asPicture(), text, imageReader));
                }
                else if (complex.isColorTable())
                {
                    complex = GenericComplex.createColorTable(ColorTableDestinationProcessor.dumpText(complex.asColorTable(), text));
                }
                else if (complex.isFontTable())
                {
                    complex = GenericComplex.createFontTable(FontTableDestinationProcessor.dumpText(complex.asFontTable(), text));
                }
                else if (complex.isAnchor())
                {
                    complex = GenericComplex.createAnchor(AnchorDestinationProcessor.dumpText(complex.asAnchor(), text));
                }
                else if (complex.isUnknown())
                {
                    // OK NOTHING
                }
                else
                {
                    throw Err.errM(complex);
                }
            }
            return complex;
        }

        /// <summary>
        /// Looks the word up in the defaults table; words not listed get 0.
        /// </summary>
        private int getDefaultControlWordParam(string controlWord)
        {
            DefaultValue defVal = defValDict.tryGet(controlWord);
            int defaultValue;
            if (defVal == null)
                defaultValue = 0;
            else defaultValue = defVal.getValue();
            return defaultValue;
        }

        /// <summary>
        /// Adapts the buffered reader to the tokenizer's ByteReader. Each get returns the next
        /// character code from BufferedReader.read, or -1 at the end of input.
        /// </summary>
        public class ByteReaderImpl : ByteReader
        {
            private readonly BufferedReader breader;

            public ByteReaderImpl(BufferedReader breader)
            {
                this.breader = breader;
            }

            /// <summary>
            /// Reads one character per call, so the tokenizer sees the input in order with no
            /// lookahead of its own.
            /// </summary>
            public virtual int get()
            {
                return breader.read();
            }
        }
    }
}
