/*
 * Translates RTF control words into formatting changes on a StandardComplex, which is the parse
 * state threaded through the importer. addCallbacks fills a StrToStdCtrlWordCallbackMap with one
 * handler per control-word key. Each handler receives the current complex and the word's integer
 * parameter and returns the complex to use afterwards. A handler changes one of six places: the
 * current RtfFont, the paragraph styles, the paragraph margins, the StandardState fields, the list
 * of paragraph elements, or the document content. Each step reads through getters and takes the
 * value returned by a setter, and every helper in this class returns that final value.
 */
using genrap.rtfimporter.types;
using genrap.rtfimporter.utils;
using genrap.reportschema.@base;
using genrap.convertschema.rtf;
using genrap.reportschema.document;

using System;
using BackgroundStyle = genrap.convertschema.rtf.BackgroundStyle;

namespace genrap.rtfimporter.impl
{
/// <summary>
/// Stateless holder of the callback registrations and their handlers; every member is static except
/// the nested adapter.
/// </summary>
public class ParagraphFormatting

{
    /// <summary>
    /// Adapts a lambda or method group to the StandardControlWordCallback interface, so each
    /// control word can be registered inline without its own class.
    /// </summary>
    private class ControlWordCallback : StandardControlWordCallback
    {
        /// <summary>
        /// The handler to run; it takes the complex and the control word's parameter and returns
        /// the complex that replaces it.
        /// </summary>
        private readonly Func<StandardComplex, int, StandardComplex> action;

        public ControlWordCallback(Func<StandardComplex, int, StandardComplex> action)
        {
            this.action = action;
        }

        /// <summary>
        /// Pure pass-through: whatever the handler returns becomes the caller's new complex, so a
        /// handler must return its updated value and not the input it was given.
        /// </summary>
        public StandardComplex process(StandardComplex complex, int param)
        {
            return action(complex, param);
        }
    }

    /// <summary>
    /// Registers every handler this class knows, plus those of BorderFormatting. Within this class
    /// no key is registered twice, so these calls do not overwrite each other.
    /// </summary>
    public static void addCallbacks(StrToStdCtrlWordCallbackMap callbacks)
    {
        addPlainStyle(callbacks);
        addParagraphStart(callbacks);
        addFontStyles(callbacks);
        addBasicStyles(callbacks);
        addStrikeStyles(callbacks);
        addUnderlineStyles(callbacks);
        addAdvancedStyles(callbacks);
        addPageBreakAndNonBreakingEnterAndSpace(callbacks);
        addSimulatedStyles(callbacks);
        addParTabArray(callbacks);
        addParMargins(callbacks);
        addBorderPositionCallbacks(callbacks);
        // The border side keys are registered just before this call; they only record the border
        // owner and side in state, and the registrations added here come from another class.
        BorderFormatting.addCallbacks(callbacks);
        addParAlign(callbacks);
        addParLineSpacing(callbacks);
        addParIndent(callbacks);
        addTextDirection(callbacks);
        addPageNumber(callbacks);
        addAnchorLink(callbacks);
        addLongDash(callbacks);
    }

    private static void addLongDash(StrToStdCtrlWordCallbackMap callbacks)
    {
        // The parameter is ignored; every occurrence appends one text element with the current
        // font.
        callbacks.add("endash", new ControlWordCallback((c, param) => setLongDash(c)));
    }

    private static void addAnchorLink(StrToStdCtrlWordCallbackMap callbacks)
    {
        // The key is the literal string "\l", including the backslash. The handler only switches
        // the state's link type and adds no element.
        callbacks.add("\\l", new ControlWordCallback((c, param) => setAnchorLink(c)));
    }

    private static void addPageNumber(StrToStdCtrlWordCallbackMap callbacks)
    {
        // Inserts a page-number expression element; the parameter is ignored.
        callbacks.add("chpgn", new ControlWordCallback((c, param) => setPageNumber(c)));
    }

    private static void addTextDirection(StrToStdCtrlWordCallbackMap callbacks)
    {
        // Both direction words replace only the direction in the paragraph styles; the last one
        // seen wins.
        callbacks.add("rtlpar", new ControlWordCallback((c, param) => processRtlTextDirection(c)));
        callbacks.add("ltrpar", new ControlWordCallback((c, param) => processLtrTextDirection(c)));
    }

    private static void addParTabArray(StrToStdCtrlWordCallbackMap callbacks)
    {
        // Uses the method group directly because the parameter is the tab position in twips, for
        // example tx720 then tx1440 gives two left tab stops.
        callbacks.add("tx", new ControlWordCallback(processTabPosition));
        // Adds a horizontal tab element to the text, unlike tx, which defines a tab stop.
        callbacks.add("tab", new ControlWordCallback((c, param) => processTab(c)));
    }

    private static void addParLineSpacing(StrToStdCtrlWordCallbackMap callbacks)
    {
        // sl stores the raw spacing length and slmult stores whether that length is a multiple;
        // the two are kept as separate state fields and combined later by whatever reads the
        // state.
        callbacks.add("sl", new ControlWordCallback(processLineSpace));
        callbacks.add("slmult", new ControlWordCallback(processLineSpacingMultiple));
    }

    private static void addParIndent(StrToStdCtrlWordCallbackMap callbacks)
    {
        // First-line indent goes into StandardState, not the paragraph margins, and is reset to
        // zero by pard.
        callbacks.add("fi", new ControlWordCallback(processFirstLineIndent));
    }

    private static void addParMargins(StrToStdCtrlWordCallbackMap callbacks)
    {
        // li writes the left margin into StandardState, while ri, sb and sa write into the
        // paragraph margins object, so left margin and the other three sides are stored in
        // different places.
        callbacks.add("li", new ControlWordCallback(processMarginLeft));
        callbacks.add("ri", new ControlWordCallback(processMarginRight));
        callbacks.add("sb", new ControlWordCallback(processMarginTop));
        callbacks.add("sa", new ControlWordCallback(processMarginBottom));
    }

    private static void addParAlign(StrToStdCtrlWordCallbackMap callbacks)
    {
        // Each alignment word ignores its parameter and replaces the alignment outright; there is
        // no toggle or stacking.
        callbacks.add("qr", new ControlWordCallback((c, param) => processRightAlignment(c)));
        callbacks.add("ql", new ControlWordCallback((c, param) => processLeftAlignment(c)));
        callbacks.add("qc", new ControlWordCallback((c, param) => processCenterAlignment(c)));
        callbacks.add("qj", new ControlWordCallback((c, param) => processJustifyAlignment(c)));
    }

    private static void addBorderPositionCallbacks(StrToStdCtrlWordCallbackMap callbacks)
    {
        // Each side word first marks the paragraph as the border owner and then records which side
        // is current; brdrbtw records the between side.
        callbacks.add("brdrt", new ControlWordCallback(
            (c, param) =>
            {
                // The owner is set on the complex before the side is read and set, so the second
                // getState call sees the owner change; if both setters were chained on the first
                // state, that ordering would be lost.
                c = c.setState
                    (
                        c.getState().setCurBorderOwner(BorderOwner.createPar())
                    );
                return c.setState(c.getState().setCurDefinedBorder(DefinedBorder.createTop()));
            }));
        callbacks.add("brdrb", new ControlWordCallback(
            (c, param) =>
            {
                c = c.setState
                    (
                        c.getState().setCurBorderOwner(BorderOwner.createPar())
                    );
                return c.setState(c.getState().setCurDefinedBorder(DefinedBorder.createBottom()));
            }));
        callbacks.add("brdrl", new ControlWordCallback(
            (c, param) =>
            {
                c = c.setState
                    (
                        c.getState().setCurBorderOwner(BorderOwner.createPar())
                    );

                return c.setState(c.getState().setCurDefinedBorder(DefinedBorder.createLeft()));
            }));
        callbacks.add("brdrr", new ControlWordCallback(
            (c, param) =>
            {
                c = c.setState
                    (
                        c.getState().setCurBorderOwner(BorderOwner.createPar())
                    );

                return c.setState(c.getState().setCurDefinedBorder(DefinedBorder.createRight()));
            }));
        callbacks.add("brdrbtw", new ControlWordCallback(
            (c, param) =>
            {
                c = c.setState
                    (
                        c.getState().setCurBorderOwner(BorderOwner.createPar())
                    );

                return c.setState(c.getState().setCurDefinedBorder(DefinedBorder.createBetween()));
            }));
    }

    private static void addSimulatedStyles(StrToStdCtrlWordCallbackMap callbacks)
    {
        // Hidden text is turned on only when the parameter equals exactly 1; any other value,
        // including 0, turns it off.
        callbacks.add("v", new ControlWordCallback(
            (c, param) => setVisible(c, param)));
        // embo and impr only ever switch their flag on; no registered word here switches either
        // one back off.
        callbacks.add("embo", new ControlWordCallback(
            (c, param) => setEmboss(c)));
        callbacks.add("impr", new ControlWordCallback(
            (c, param) => setEngrave(c)));
        // scaps and caps share one handler, so both produce the same uppercase flag: true only for
        // parameter 1, false otherwise.
        callbacks.add("scaps", new ControlWordCallback(
            (c, param) => setUpperCase(c, param)));
        callbacks.add("caps", new ControlWordCallback(
            (c, param) => setUpperCase(c, param)));
    }

    private static void addPageBreakAndNonBreakingEnterAndSpace(StrToStdCtrlWordCallbackMap callbacks)
    {
        // A page break is appended to the document content, not to the paragraph elements, so it
        // sits between paragraphs rather than inside the running text.
        callbacks.add("page", new ControlWordCallback((c, param) => setPageBreak(c)));
        // line adds a line-break element inside the current paragraph, carrying the current font.
        callbacks.add("line", new ControlWordCallback(
            (c, param) => setNonBreakingEnter(c)));
        // Adds a non-breaking space element with the current font; the parameter is ignored.
        callbacks.add("~", new ControlWordCallback((c, param) => setNonBreakingSpace(c)));
    }

    private static void addAdvancedStyles(StrToStdCtrlWordCallbackMap callbacks)
    {
        // nosupersub, sub and super ignore the parameter and set the position directly.
        callbacks.add(
            "nosupersub",
            new ControlWordCallback((c, param) => setSubSup(c, SubSup.createNone()))
        );
        callbacks.add("sub", new ControlWordCallback((c, param) => setSubSup(c, SubSup.createSub())));
        // dn and up treat the parameter as an amount: dn0 or a negative value clears the position,
        // and dn6 gives subscript. The offset size itself is not stored.
        callbacks.add("dn", new ControlWordCallback((c, param) =>
                setSubSup(c, param <= 0 ? SubSup.createNone() : SubSup.createSub())));
        callbacks.add("super", new ControlWordCallback((c, param) => setSubSup(c, SubSup.createSup())));
        callbacks.add("up", new ControlWordCallback((c, param) =>
                setSubSup(c, param <= 0 ? SubSup.createNone() : SubSup.createSup())));
        // expnd takes its parameter in quarter points and expndtw takes it in twips; both end up
        // as a density length in points.
        callbacks.add("expnd", new ControlWordCallback((c, param) => setDensityPoints(c, param)));
        callbacks.add("expndtw", new ControlWordCallback((c, param) => setDensityTwips(c, param)));
        // Shadow is on only when the parameter is exactly 1; shad0 and any other value give no
        // shadow.
        callbacks.add(
            "shad",
            new ControlWordCallback((c, param) => setShadow(c, param != 1 ? Shade.createNone() : Shade.createSome()))
        );
    }

    private static void addFontStyles(StrToStdCtrlWordCallbackMap callbacks)
    {
        // Font size parameter is in half points, so fs24 becomes 12 pt; the division is done in
        // floating point, so fs21 gives 10.5 pt.
        callbacks.add("fs", new ControlWordCallback((c, param) => setFontSize(c, param)));
        // f and af share one handler that resolves the id against the document's font table.
        callbacks.add("f", new ControlWordCallback((c, param) => setFontName(c, param)));
        callbacks.add("af", new ControlWordCallback((c, param) => setFontName(c, param)));
        // chcbpat and cb share a handler in which parameter 0 means transparent rather than color
        // table entry 0.
        callbacks.add("chcbpat", new ControlWordCallback((c, param) =>
                setFontBackgroundColor(c, param)));
        callbacks.add("cb", new ControlWordCallback((c, param) => setFontBackgroundColor(c, param)));
        // cf sets the text color and also clears the default-color flag.
        callbacks.add("cf", new ControlWordCallback((c, param) => setFontColor(c, param)));
        // cbpat colors the paragraph background through the paragraph styles, not the font.
        callbacks.add("cbpat", new ControlWordCallback((c, param) =>
                setParagraphColor(c, param)));
    }

    private static void addPlainStyle(StrToStdCtrlWordCallbackMap callbacks)
    {
        // plain resets the font to a fixed default; paragraph properties are left alone.
        callbacks.add("plain", new ControlWordCallback((c, param) => setTextClear(c)));
    }

    private static void addParagraphStart(StrToStdCtrlWordCallbackMap callbacks)
    {
        // pard resets paragraph-level state but not the current font.
        callbacks.add("pard", new ControlWordCallback((c, param) => setParagraphClear(c)));
    }

    private static void addUnderlineStyles(StrToStdCtrlWordCallbackMap callbacks)
    {
        // Every underline variant maps onto one of five Underline kinds; only ul looks at its
        // parameter.
        addSingleUnderlineStyles(callbacks);
        addDoubleUnderlineStyles(callbacks);
        addDashedUnderlineStyles(callbacks);
        addStrongUnderlineStyles(callbacks);
        addDottedUnderlineStyles(callbacks);
    }

    private static void addStrikeStyles(StrToStdCtrlWordCallbackMap callbacks)
    {
        // strike and striked switch on only for parameter exactly 1; otherwise they set no strike,
        // even though they would set different kinds when on.
        callbacks.add(
            "strike",
            new ControlWordCallback((c, param) => setStrike(c, param != 1 ? Strike.createNone() : Strike.createSingle()))
        );
        callbacks.add(
            "striked",
            new ControlWordCallback((c, param) => setStrike(c, param != 1 ? Strike.createNone() : Strike.createDouble()))
        );
    }

    private static void addBasicStyles(StrToStdCtrlWordCallbackMap callbacks)
    {
        // b and i treat any nonzero parameter as on, so b0 turns bold off and b1 or b5 turn it on.
        callbacks.add("b", new ControlWordCallback((c, param) => setBold(c, param)));
        callbacks.add("i", new ControlWordCallback((c, param) => setItalic(c, param)));
    }

    /// <summary>
    /// ”становить default значений дл€ Paragraph properties.
    /// </summary>
    /// <param name="complex"> Paragraph. </param>
    /// <returns> Paragraph с default значени€ми Paragraph properties. </returns>
    private static StandardComplex setParagraphClear(StandardComplex complex)
    {
        // Resets nesting to 0 and replaces the whole paragraph style object with defaults, which
        // also drops any tab stops added by tx, text direction and background color. It then
        // zeroes first indent and left margin, restores default line spacing as a multiple, and
        // sets tab index 0. Right, top and bottom margins and alignment are not set here.
        complex = complex.setState(complex.getState().setCurNesting(0));
        // ParStyles
        complex = StdComplexHelper.setParStyles(complex, StandardDestinationProcessor.getDefaultParagraphStyles());
        complex = complex.setState(complex.getState().setFirstIndent(LengthHelper.createZero()));
        complex = complex.setState(complex.getState().setLeftMargin(LengthHelper.createZero()));
        // The default spacing constant is in twips and goes through the same conversion as an
        // explicit sl value, so reset and sl yield lengths in the same unit.
        complex = complex.setState(complex.getState().setLineSpacingValue(TwipsHelper.twipsToLength(TwipsHelper.DEFAULT_LINES_SPACE)));
        complex = complex.setState(complex.getState().setLineSpacingMultiple(true));
        // TabArray
        complex = complex.setState(complex.getState().setTabIndex(0));
        return complex;
    }

    /// <summary>
    /// Устанавливает шрифт по умолчанию (Times New Roman).
    /// </summary>
    /// <param name="complex"> Paragraph. </param>
    /// <returns> Paragraph с default значени€ми fonts. </returns>
    private static StandardComplex setTextClear(StandardComplex complex)
    {
        // Builds a fresh font from the name instead of modifying getFont, so earlier bold, italic,
        // size, color and other font settings are not carried over unless the default font has
        // them.
        RtfFont font = RtfFontHelper.getDefaultFontByFontName("Times New Roman");
        complex = StdComplexHelper.setFont(complex, font);
        return complex;
    }

    /// <summary>
    /// “ип зачеркнутого текста устанавливаетс€ параметром strike.
    /// </summary>
    /// <param name="complex"> Paragraph. </param>
    /// <param name="strike"> “ип зачеркнутого текста. </param>
    /// <returns> Paragraph. </returns>
    private static StandardComplex setStrike(StandardComplex complex, Strike strike)
    {
        // Only the strike kind changes; every other font property is taken from the current font.
        RtfFont font = StdComplexHelper.getFont(complex).setStrike(strike);
        complex = StdComplexHelper.setFont(complex, font);
        return complex;
    }
    
    /// <summary>
    /// —тиль&quot; (Paragraph properties) выставл€ет размер шрифта &quot;font size&quot; равным param
    /// </summary>
    /// <param name="complex">Paragraph</param>
    /// <param name="param">Размер шрифта в половинах пункта</param>
    /// <returns>Paragraph</returns>
    private static StandardComplex setFontSize(StandardComplex complex, int param)
    {
        // Example: param 24 gives 24 / 2.0 = 12.0 pt. A negative param would give a negative size,
        // since the value is not checked.
        RtfFont font = StdComplexHelper.getFont(complex).setFontSize(LengthHelper.createPt(param / 2.0));
        complex = StdComplexHelper.setFont(complex, font);
        return complex;
    }

    /// <summary>
    /// ”станавливает в &quot;Paragraph properties&quot; id шрифта равным param.  
    /// </summary>
    /// <param name="complex"> Paragraph. </param>
    /// <param name="param"> Id шрифта. </param>
    /// <returns> Paragraph. </returns>
    private static StandardComplex setFontName(StandardComplex complex, int param)
    {
        // The name and the charset index are looked up separately in the same font table with the
        // same id, so both come from one table entry.
        string fontName = RtfFontHelper.getFontNameById(complex.getContent().tryGetFontTable(), param);
        RtfFont font = StdComplexHelper.getFont(complex).setFontName(fontName);
        // The charset index is stored on the font alongside the name, so the text that follows is
        // decoded with the charset of the chosen font.
        int charsetIndex = RtfFontHelper.getFontCharsetIndex(complex.getContent().tryGetFontTable(), param);
        font = font.setCharsetIndex(charsetIndex);

        complex = StdComplexHelper.setFont(complex, font);
        return complex;
    }

    /// <summary>
    /// ”станавливает наклон шрифта выравнивание равным param.
    /// </summary>
    /// <param name="complex"> Paragraph. </param>
    /// <param name="param"> ѕаказывает, имеет ли значение наклонный шрифт, когда param не равен нулю. </param>
    /// <returns> Paragraph. </returns>
    private static StandardComplex setItalic(StandardComplex complex, int param)
    {
        // Any nonzero parameter, including negative values, counts as italic.
        bool italic = param != 0;
        RtfFont font = StdComplexHelper.getFont(complex).setItalic(italic);
        complex = StdComplexHelper.setFont(complex, font);
        return complex;
    }

    private static void addSingleUnderlineStyles(StrToStdCtrlWordCallbackMap callbacks)
    {
        // ul1 gives a single underline and any other value removes it; for example, ul0 turns it
        // off.
        callbacks.add(
            "ul",
            new ControlWordCallback((c, param) => setUnderline(c, param != 1 ? Underline.createNone() : Underline.createSingle()))
        );
        // ulwave ignores its parameter and is mapped to single underline.
        callbacks.add("ulwave", new ControlWordCallback((c, param) => setUnderline(c, Underline.createSingle())));
    }

    private static void addDoubleUnderlineStyles(StrToStdCtrlWordCallbackMap callbacks)
    {
        // Both double variants ignore the parameter.
        callbacks.add("uldb", new ControlWordCallback((c, param) => setUnderline(c, Underline.createDouble())));
        callbacks.add("ululdbwave", new ControlWordCallback((c, param) => setUnderline(c, Underline.createDouble())));
    }

    private static void addDashedUnderlineStyles(StrToStdCtrlWordCallbackMap callbacks)
    {
        // All six dashed variants map to the same Underline kind and ignore the parameter.
        callbacks.add("uldash", new ControlWordCallback((c, param) => setUnderline(c, Underline.createDashed())));
        callbacks.add("ulthdashd", new ControlWordCallback((c, param) => setUnderline(c, Underline.createDashed())));
        callbacks.add("uldashdd", new ControlWordCallback((c, param) => setUnderline(c, Underline.createDashed())));
        callbacks.add("ulldash", new ControlWordCallback((c, param) => setUnderline(c, Underline.createDashed())));
        callbacks.add("ulthdash", new ControlWordCallback((c, param) => setUnderline(c, Underline.createDashed())));
        callbacks.add("uldashd", new ControlWordCallback((c, param) => setUnderline(c, Underline.createDashed())));
    }

    private static void addStrongUnderlineStyles(StrToStdCtrlWordCallbackMap callbacks)
    {
        // Both thick variants map to the strong kind and ignore the parameter.
        callbacks.add("ulth", new ControlWordCallback((c, param) => setUnderline(c, Underline.createStrong())));
        callbacks.add("ulhwave", new ControlWordCallback((c, param) => setUnderline(c, Underline.createStrong())));
    }

    private static void addDottedUnderlineStyles(StrToStdCtrlWordCallbackMap callbacks)
    {
        // Both dotted variants map to the dotted kind and ignore the parameter.
        callbacks.add("uld", new ControlWordCallback((c, param) => setUnderline(c, Underline.createDotted())));
        callbacks.add("ulthd", new ControlWordCallback((c, param) => setUnderline(c, Underline.createDotted())));
    }

    /// <summary>
    /// ”станавливает подчеркивание шрифта равным underline.
    /// </summary>
    /// <param name="complex"> Paragraph. </param>
    /// <param name="underline"> –ежим подчеркивани€. </param>
    /// <returns> Paragraph. </returns>
    private static StandardComplex setUnderline(StandardComplex complex, Underline underline)
    {
        // Replaces only the underline kind on the current font; no underline word here turns it
        // off except ul with a parameter other than 1.
        RtfFont font = StdComplexHelper.getFont(complex).setUnderline(underline);
        complex = StdComplexHelper.setFont(complex, font);
        return complex;
    }

    /// <summary>
    /// ”станавливает жирность шрифта равным param.  
    /// </summary>
    /// <param name="complex"> Paragraph. </param>
    /// <param name="param"> ѕаказывает, имеет ли значение жирный шрифт, когда param не равен 0. </param>
    /// <returns> Paragraph. </returns>
    private static StandardComplex setBold(StandardComplex complex, int param)
    {
        // Same rule as italic: 0 means off, and any other value means on.
        bool bold = param != 0;
        RtfFont font = StdComplexHelper.getFont(complex).setBold(bold);
        complex = StdComplexHelper.setFont(complex, font);
        return complex;
    }

    /// <summary>
    /// ”станавливает кодирование цвета фона Pargraph равным парметру param.
    /// </summary>
    /// <param name="complex"> Paragraph. </param>
    /// <param name="param"> ¬новь созданное кодирование цвета фона. </param>
    /// <returns> Paragraph. </returns>
    private static StandardComplex setParagraphColor(StandardComplex complex, int param)
    {
        // The color comes from the document's color table by index and is wrapped in a new
        // BackgroundStyle, which replaces any earlier paragraph background.
        Color color = RtfColorHelper.getColorById(complex.getContent().tryGetColorTable(), param);
        RtfParStyles parStyles = StdComplexHelper.getParStyles(complex).setBackgroundStyle(BackgroundStyle.create(color));
        complex = StdComplexHelper.setParStyles(complex, parStyles);
        return complex;
    }

    /// <summary>
    /// ”станавливает кодирование цвета шрифта Pargraph равным парметру param.
    /// </summary>
    /// <param name="complex"> Paragraph. </param>
    /// <param name="param"> ¬новь созданное кодирование цвета шрифта. </param>
    /// <returns> Paragraph. </returns>
    private static StandardComplex setFontColor(StandardComplex complex, int param)
    {
        // Marks the color as explicitly set, so later code can tell it apart from an inherited
        // default even when the table entry matches the default.
        Color color = RtfColorHelper.getColorById(complex.getContent().tryGetColorTable(), param);
        RtfFont font = StdComplexHelper.getFont(complex).setColor(color).setColorIsDefault(false);
        complex = StdComplexHelper.setFont(complex, font);
        return complex;
    }

    /// <summary>
    /// ”станавливает кодирование цвета фона шрифта Pargraph равным парметру param.
    /// </summary>
    /// <param name="complex"> Paragraph. </param>
    /// <param name="param"> ¬новь созданное кодирование цвета фона шрифта. </param>
    /// <returns> Paragraph. </returns>
    private static StandardComplex setFontBackgroundColor(StandardComplex complex, int param)
    {
        // Example: cb0 gives a transparent background without looking at the color table, while
        // cb3 looks up entry 3.
        Color color = param == 0 ? Color.createTransparent() : RtfColorHelper.getColorById(complex.getContent().tryGetColorTable(), param);
        RtfFont font = StdComplexHelper.getFont(complex).setBgColor(color);
        complex = StdComplexHelper.setFont(complex, font);
        return complex;
    }

    /// <summary>
    /// Устанавливает &quot;expand шрифта&quot;(пт) равным измененному параметру param(имеет ед.измерения твипы).
    /// </summary>
    /// <param name="complex"> Paragraph. </param>
    /// <param name="param"> Ўирина дополнительных пробелов, используемых при расширении текста в Pargraph. </param>
    /// <returns> Paragraph. </returns>
    private static StandardComplex setDensityTwips(StandardComplex complex, int param)
    {
        // Negative twips are clamped to 0 pt, so a condensed spacing such as expndtw-20 has no
        // effect. Example: expndtw20 goes through twipsToPoints.
        Length density = param >= 0 ? TwipsHelper.twipsToPoints(param) : LengthHelper.createPt(0);
        RtfFont font = StdComplexHelper.getFont(complex).setDensity(density);
        complex = StdComplexHelper.setFont(complex, font);
        return complex;
    }

    /// <summary>
    /// ”станавливает &quot;expand  шрифта&quot;(пт) равным измененному параметру param(имеет ед.измерени€ пункт).     
    /// </summary>
    /// <param name="complex"> Paragraph. </param>
    /// <param name="param"> Ўирина дополнительных пробелов используемых при расширении текста в Pargraph. </param>
    /// <returns> Paragraph. </returns>
    private static StandardComplex setDensityPoints(StandardComplex complex, int param)
    {
        // Same clamping as the twips version, but the conversion goes through quarterPtToPt,
        // because expnd's parameter is in quarter points.
        Length density = param >= 0 ? TwipsHelper.quarterPtToPt(param) : LengthHelper.createPt(0);
        RtfFont font = StdComplexHelper.getFont(complex).setDensity(density);
        complex = StdComplexHelper.setFont(complex, font);
        return complex;
    }

    /// <summary>
    /// ”станавливает: тень шрифта равной shade.
    /// </summary>
    /// <param name="complex"> Paragraph. </param>
    /// <param name="shade"> ѕараметр, описывающий присота-тень. </param>
    /// <returns> Paragraph. </returns>
    private static StandardComplex setShadow(StandardComplex complex, Shade shade)
    {
        // The shade value is chosen by the shad registration; this method only stores it on the
        // font.
        RtfFont font = StdComplexHelper.getFont(complex).setShade(shade);
        complex = StdComplexHelper.setFont(complex, font);
        return complex;
    }

    /// <summary>
    /// ѕереносит на следующую страницу.
    /// </summary>
    /// <param name="complex"> Paragraph. </param>    
    /// <returns> Paragraph. </returns>
    private static StandardComplex setPageBreak(StandardComplex complex)
    {
        // Adds the page-break element to the content returned by getContent and replaces the
        // content, so the current paragraph elements are not touched.
        StandardContent content = RtfImportHelper.addContentElem(complex.getContent(), RtfContentElem.createPageBr());
        complex = complex.setContent(content);
        return complex;
    }

    /// <summary>
    /// ¬ыставл€ет обычный знак выравнивани€ с новой строкой.
    /// </summary>
    /// <param name="complex"> Paragraph. </param>    
    /// <returns> Paragraph. </returns>
    private static StandardComplex setNonBreakingEnter(StandardComplex complex)
    {
        // The break element captures the font that is current at the moment the break is added.
        RtfParElem elem = RtfParElem.create(StdComplexHelper.getFont(complex), RtfParElemKind.createBr());
        RtfParElems elems = StdComplexHelper.getParElems(complex).add(elem);
        complex = StdComplexHelper.setParElems(complex, elems);
        return complex;
    }

    /// <summary>
    /// Выставляет тире в тексте.
    /// </summary>
    /// <param name="complex"> Paragraph. </param>
    /// <returns> Paragraph. </returns>
    private static StandardComplex setLongDash(StandardComplex complex)
    {
        // A single-character string is added as an ordinary text element with the current font, so
        // it merges into text output like any other run.
        string dash = "-";
        RtfParElem elem = RtfParElem.create(StdComplexHelper.getFont(complex), RtfParElemKind.createText(dash));
        RtfParElems elems = StdComplexHelper.getParElems(complex).add(elem);
        complex = StdComplexHelper.setParElems(complex, elems);
        return complex;
    }

    /// <summary>
    /// ¬ыставл€ет запрещенный пробел в тексте.
    /// </summary>
    /// <param name="complex"> Paragraph. </param>    
    /// <returns> Paragraph. </returns>
    private static StandardComplex setNonBreakingSpace(StandardComplex complex)
    {
        // The element kind is Nbsp instead of a space character, so the non-breaking meaning
        // survives into later processing.
        RtfParElem elem = RtfParElem.create(StdComplexHelper.getFont(complex), RtfParElemKind.createNbsp());
        RtfParElems elems = StdComplexHelper.getParElems(complex).add(elem);
        complex = StdComplexHelper.setParElems(complex, elems);
        return complex;
    }

    /// <summary>
    /// Выставляет шрифт скрытым.
    /// </summary>
    /// <param name="complex"> Paragraph. </param>    
    /// <param name="param"> Скрыт ли текст (1 - скрытый). </param>
    /// <returns> Paragraph. </returns>
    private static StandardComplex setVisible(StandardComplex complex, int param)
    {
        // Unlike bold and italic, the test is equality with 1, so v2 means visible.
        bool hidden = param == 1;
        RtfFont font = StdComplexHelper.getFont(complex).setHidden(hidden);
        complex = StdComplexHelper.setFont(complex, font);
        return complex;
    }

    /// <summary>
    /// ¬ыставл€ет выравнивание текста по стилю &quot;embossed&quot;.
    /// </summary>
    /// <param name="complex"> Paragraph. </param>    
    /// <returns> Paragraph. </returns>
    private static StandardComplex setEmboss(StandardComplex complex)
    {
        // Sets the flag to true regardless of its previous value.
        RtfFont font = StdComplexHelper.getFont(complex).setEmboss(true);
        complex = StdComplexHelper.setFont(complex, font);
        return complex;
    }

    /// <summary>
    /// ¬ыставл€ет выравнивание текста по стилю &quot;engrave&quot;.
    /// </summary>
    /// <param name="complex"> Paragraph. </param>    
    /// <returns> Paragraph. </returns>
    private static StandardComplex setEngrave(StandardComplex complex)
    {
        // Sets the flag to true regardless of its previous value.
        RtfFont font = StdComplexHelper.getFont(complex).setEngrave(true);
        complex = StdComplexHelper.setFont(complex, font);
        return complex;
    }

    /// <summary>
    /// ¬ыставл€ет выравнивание текста по стилю &quot;caps&quot;.
    /// </summary>
    /// <param name="complex"> Paragraph. </param> 
    /// <param name="param"> Внутр. кодирование. </param>        
    /// <returns> Paragraph. </returns>
    private static StandardComplex setUpperCase(StandardComplex complex, int param)
    {
        // Parameter 0, and any value other than 1, clears uppercase.
        bool upper = param == 1;
        RtfFont font = StdComplexHelper.getFont(complex).setUppercase(upper);
        complex = StdComplexHelper.setFont(complex, font);
        return complex;
    }

    /// <summary>
    /// ”станавливает выравнивание текста по нижним&quot;subusper&quot; верхним границам &quot;thrsrea&quot; части строки.
    /// </summary>
    /// <param name="complex"> Paragraph. </param>    
    /// <param name="subsup"> “ип выравнивани€. </param>
    /// <returns> Paragraph. </returns>
    private static StandardComplex setSubSup(StandardComplex complex, SubSup subsup)
    {
        // Stores the sub or super position on the font; the choice between none, sub and sup is
        // made in the registrations.
        RtfFont font = StdComplexHelper.getFont(complex).setSubSup(subsup);
        complex = StdComplexHelper.setFont(complex, font);
        return complex;
    }

    /// <summary>
    /// ¬ыставл€ет ссылку на элемент с помощью параметра \l.
    /// </summary>
    /// <param name="complex"> Paragraph. </param>    
    /// <returns> Paragraph. </returns>
    private static StandardComplex setAnchorLink(StandardComplex complex)
    {
        // Only the link type in the state changes; no element is added, so the effect depends on
        // whatever later reads this state.
        StandardState state = complex.getState().setLinkType(LinkType.createAnchorLink());
        complex = complex.setState(state);
        return complex;
    }

    private static StandardComplex processLeftAlignment(StandardComplex complex)
    {
        // Each alignment helper replaces the alignment through StdComplexHelper; the last
        // alignment word before the text wins.
        complex = StdComplexHelper.setAlign(complex, RSTextAlign.createLeft());
        return complex;
    }

    private static StandardComplex processRightAlignment(StandardComplex complex)
    {
        complex = StdComplexHelper.setAlign(complex, RSTextAlign.createRight());
        return complex;
    }

    private static StandardComplex processCenterAlignment(StandardComplex complex)
    {
        complex = StdComplexHelper.setAlign(complex, RSTextAlign.createCenter());
        return complex;
    }

    private static StandardComplex processJustifyAlignment(StandardComplex complex)
    {
        complex = StdComplexHelper.setAlign(complex, RSTextAlign.createJustify());
        return complex;
    }

    private static StandardComplex processMarginLeft(StandardComplex complex, int param)
    {
        // Left margin is kept in state, next to first indent, and pard resets it; the other three
        // margins below go into the paragraph margins object.
        StandardState state = complex.getState().setLeftMargin(TwipsHelper.twipsToLength(param));
        return complex.setState(state);
    }

    private static StandardComplex processMarginRight(StandardComplex complex, int param)
    {
        // Right, top and bottom margins each modify only their own side of the current margins, so
        // ri, sb and sa can appear in any order.
        RSMargin margin = StdComplexHelper.getParMargins(complex).setRight(TwipsHelper.twipsToLength(param));
        complex = StdComplexHelper.setParMargins(complex, margin);
        return complex;
    }

    private static StandardComplex processMarginTop(StandardComplex complex, int param)
    {
        // Space before the paragraph, converted from twips the same way as the other margins.
        RSMargin margin = StdComplexHelper.getParMargins(complex).setTop(TwipsHelper.twipsToLength(param));
        complex = StdComplexHelper.setParMargins(complex, margin);
        return complex;
    }

    private static StandardComplex processMarginBottom(StandardComplex complex, int param)
    {
        // Space after the paragraph, converted from twips.
        RSMargin margin = StdComplexHelper.getParMargins(complex).setBottom(TwipsHelper.twipsToLength(param));
        complex = StdComplexHelper.setParMargins(complex, margin);
        return complex;
    }

    private static StandardComplex processFirstLineIndent(StandardComplex complex, int param)
    {
        // The value is not checked, so a negative parameter such as fi-360 gives a hanging indent.
        StandardState state = complex.getState().setFirstIndent(TwipsHelper.twipsToLength(param));
        return complex.setState(state);
    }

    private static StandardComplex processLineSpace(StandardComplex complex, int param)
    {
        // Stores the converted length as is; whether it is read as an exact length or as a
        // multiple depends on the flag that slmult sets.
        StandardState state = complex.getState().setLineSpacingValue(TwipsHelper.twipsToLength(param));
        return complex.setState(state);
    }

    private static StandardComplex processLineSpacingMultiple(StandardComplex complex, int param)
    {
        // slmult0 marks the spacing as not a multiple; any nonzero value marks it as a multiple.
        bool multiple = param != 0;
        StandardState state = complex.getState().setLineSpacingMultiple(multiple);
        return complex.setState(state);
    }

    private static StandardComplex processTabPosition(StandardComplex complex, int param)
    {
        // Reads the existing tab array and appends a new stop, so tab stops accumulate across tx
        // words until pard replaces the paragraph styles.
        RSHTabPosArray array = StdComplexHelper.getParStyles(complex).getHTabPos();
        // Every stop is created as left-aligned at the twips position given by the parameter; no
        // other stop type is produced here.
        RSHTabPos pos = RSHTabPos.create(RSHPosType.createLeft(), TwipsHelper.twipsToLength(param));
        RtfParStyles styles = StdComplexHelper.getParStyles(complex).setHTabPos(array.add(pos));
        return StdComplexHelper.setParStyles(complex, styles);
    }

    private static StandardComplex processTab(StandardComplex complex)
    {
        // Adds a tab element with the current font, so its width takes the paragraph's tab stops
        // into account wherever these elements are laid out.
        RtfParElem elem = RtfParElem.create(StdComplexHelper.getFont(complex), RtfParElemKind.createHTab());
        RtfParElems elems = StdComplexHelper.getParElems(complex).add(elem);
        return StdComplexHelper.setParElems(complex, elems);
    }

    private static StandardComplex processRtlTextDirection(StandardComplex complex)
    {
        // Replaces only the direction in the current paragraph styles; other style fields are
        // kept.
        RtfParStyles parStyles = StdComplexHelper.getParStyles(complex).setDirection(RSDirection.createRightToLeft());
        return StdComplexHelper.setParStyles(complex, parStyles);
    }

    private static StandardComplex processLtrTextDirection(StandardComplex complex)
    {
        // Same as the right-to-left handler, but sets left-to-right.
        RtfParStyles parStyles = StdComplexHelper.getParStyles(complex).setDirection(RSDirection.createLeftToRight());
        return StdComplexHelper.setParStyles(complex, parStyles);
    }

    private static StandardComplex setPageNumber(StandardComplex complex)
    {
        // Delegates to RtfImportHelper.addParElem with a page-number local expression, unlike the
        // other element adders here, which build the element from the current font.
        return RtfImportHelper.addParElem(complex, RtfParElemKind.createLocalExpr(LocalExpr.createPageNr()));
    }
}
}
