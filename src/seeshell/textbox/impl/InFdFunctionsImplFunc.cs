/*
 * Builds input-field content and initial states. getContent accepts a caret or selection only when
 * its indices lie within the text, and otherwise falls back to a caret before index 0. The
 * column-based createInitState works out the pixel size from font metrics and starts with the
 * whole text selected. The text-based overload calls it with the text length as the column count,
 * then applies a preferred viewport width and an optional fixed width; with a fixed width,
 * DisplayHelperFunc.init recomputes the visible text.
 */
#pragma warning disable 108
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 439
#pragma warning disable 1634
using __noDynamicInvocation = biz.ritter.javapp.NoDynamicInvocationAttribute;
using __staticInitializer = biz.ritter.javapp.StaticInitializerAttribute;
using __implements = biz.ritter.javapp.ImplementsAttribute;
using __replacement = biz.ritter.javapp.ReplacementAttribute;
using __weakOuter = biz.ritter.javapp.WeakOuterAttribute;
using __shadow = biz.ritter.javapp.ShadowAttribute;
using __seefrom = biz.ritter.javapp.SeeFromAttribute;
namespace seeshell.textbox.impl {
    using TYPEOF = biz.ritter.javapp.Util;
    using System;
    using seeshell.intf;
    using seeshell.helpers;
    using seeshell.types;
    using seeshell.textbox.intf;
    using seeshell.textbox.intf.types;
    using ocean.common;
    
    
    [__implements(new Type[] {
        typeof(seeshell.textbox.intf.InFdFunctionsIntfFunc)})]
    public class InFdFunctionsImplFunc : seeshell.textbox.intf.InFdFunctionsIntfFunc {
        
        public virtual seeshell.textbox.intf.types.InputFieldContent getContent(String text, seeshell.textbox.intf.types.InFdSel sel) {
            if (sel.isBefore()) {
                int i = sel.asBefore();
                // A caret may sit anywhere from 0 to text.Length inclusive. For "abc", a caret
                // before 3 is kept, while a caret before 4 or before -1 falls through to the
                // fallback below.
                if (((i > -1) 
                            && (i <= text.Length))) {
                    return seeshell.textbox.intf.types.InputFieldContent.create(text, sel);
                }
            }
            else if (sel.isSelection()) {
                seeshell.textbox.intf.types.Selection s = sel.asSelection();
                // Both ends must lie between 0 and text.Length inclusive. Their order is not
                // checked, so a selection whose first end is greater than its last end is accepted
                // as given.
                if (((((s.getFirst() 
                                > -1) 
                            && (s.getFirst() 
                                < (text.Length + 1))) 
                            && (s.getLast() 
                                > -1)) 
                            && (s.getLast() 
                                < (text.Length + 1)))) {
                    return seeshell.textbox.intf.types.InputFieldContent.create(text, sel);
                }
            }
            else {
                throw ocean.common.Err.errM(sel);
            }
            // Reached only when the index check of a caret or selection fails, and then returns a
            // caret before index 0. Unknown kinds have already thrown.
            return seeshell.textbox.intf.types.InputFieldContent.create(text, seeshell.textbox.intf.types.InFdSel.createBefore(0));
        }
        
        public virtual seeshell.textbox.intf.types.InputFieldState createInitState(int columns, String text, bool password, bool preserveSelection, bool enabled, seeshell.textbox.intf.types.InFdLookSettings laf, seeshell.types.Point loc, seeshell.intf.FontMSFunc fonts, bool autoResizeToTextLength) {
            seeshell.types.SSFont font = laf.getFont();
            seeshell.intf.FontMSFunc.FontMFunc fontM = fonts.getFontMetrics(font.getFontName(), font.getBold(), font.getItalic());
            int effFontSize = seeshell.helpers.LengthHelperFunc.getScaledFontSize(font.getFontSize(), laf.getScreenResolution());
            float scaledCharWidth = ((float)(fontM.getWidth('m')));
            scaledCharWidth = seeshell.helpers.LengthHelperFunc.scaleCharWidth(effFontSize, scaledCharWidth);
            int w;
            // In auto-resize mode the width is the measured width of the text plus the same
            // 5-pixel inset on each side that DisplayHelperFunc and CursorParserHelperFunc use.
            if (autoResizeToTextLength) {
                w = (biz.ritter.javapp.Converter.toInt(seeshell.helpers.LengthHelperFunc.getTextWidth(text, font, fonts, laf.getScreenResolution())) + 5) + 5;
            }
            else {
                // Otherwise the width is the scaled font size times the width of 'm' times the
                // column count, integer-divided by 65536, plus 10. For example, 10 times 2000
                // times 20 is 400000, which gives 6, so the width is 16.
                w = ((((effFontSize * biz.ritter.javapp.Converter.toInt(fontM.getWidth('m'))) 
                            * columns) / 65536) + 5) + 5;
            }
            // The height is the scaled font size plus 9, for example 21 for a size of 12.
            int h = ((effFontSize) + 5) + 4;
            seeshell.types.Size size = seeshell.types.Size.create(w, h);
            // The content starts with the whole text selected, from 0 to text.Length. The
            // displayed text is the full text, masked when it is a password.
            seeshell.textbox.intf.types.InputFieldContent content = seeshell.textbox.intf.types.InputFieldContent.create(text, seeshell.textbox.intf.types.InFdSel.createSelection(seeshell.textbox.intf.types.Selection.create(0, text.Length)));
            String displayText = "";
            if (password) {
                for (int i = 0; (i < text.Length); i++) {
                    displayText = (displayText + "*");
                }
            }
            else {
                displayText = text;
            }
            // The same computed size value fills both Size arguments of the state.
            return seeshell.textbox.intf.types.InputFieldState.create(content, seeshell.textbox.intf.types.DisplayedText.create(displayText, 0), loc, size, size, autoResizeToTextLength, password, preserveSelection, enabled, false, false, laf);
        }
        
        public virtual seeshell.textbox.intf.types.InputFieldState createInitState(String text, bool password, bool preserveSelection, bool enabled, seeshell.textbox.intf.types.InFdLookSettings laf, seeshell.types.Point loc, seeshell.intf.FontMSFunc fonts, bool autoResizeToTextLength, int preferredViewportWidth, int width) {
            // Uses the text length as the column count, so in non-auto-resize mode the width
            // follows the initial text.
            seeshell.textbox.intf.types.InputFieldState newState = this.createInitState(((int)(text.Length)), text, password, preserveSelection, enabled, laf, loc, fonts, autoResizeToTextLength);
            newState = newState.setPreferredViewportSize(newState.getPreferredViewportSize().setW(preferredViewportWidth));
            // A positive width replaces the computed width. Zero or a negative width keeps the
            // size from the column-based overload.
            if (width > 0) {
                newState = newState.setSize(newState.getSize().setW(width));
                seeshell.textbox.intf.types.DisplayedText displayedText = seeshell.textbox.impl.DisplayHelperFunc.init(newState, fonts);
                // The state's displayed text is still the full text at this point, so a difference
                // means init had to cut it. The caret then becomes the selection from text.Length
                // to 0, whose last end, 0, is where getCursorIndex keeps the view.
                if (!displayedText.eq(newState.getDisplayText())) {
                    newState = newState.setContent(newState.getContent().setCaret(seeshell.textbox.intf.types.InFdSel.createSelection(seeshell.textbox.intf.types.Selection.create(((int)(text.Length)), 0))));
                }
                return newState.setDisplayText(displayedText);
            }
            else {
                return newState;
            }
        }
        
        // Returns the stored size without measuring the text again.
        public virtual seeshell.types.Size getSize(seeshell.textbox.intf.types.InputFieldState state) {
            return state.getSize();
        }
    }
}
