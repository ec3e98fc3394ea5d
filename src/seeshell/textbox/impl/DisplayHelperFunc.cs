/*
 * Chooses the part of an input field's text that fits its inner width, which is the field width
 * minus 5 pixels on each side, while keeping the caret in view. cutText moves the visible window
 * on from the previous start index: first forward to keep the caret visible, then backward to fill
 * any spare space on the left. init builds the first view, masking passwords with asterisks.
 * getCursorIndex turns an InFdSel into the caret index that cutText follows.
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
    
    
    public class DisplayHelperFunc {
        
        public static seeshell.textbox.intf.types.DisplayedText cutText(seeshell.textbox.intf.types.InputFieldState state, seeshell.textbox.intf.types.InputFieldContent content, seeshell.intf.FontMSFunc fonts) {
            int currentCursorIndex = getCursorIndex(content.getCaret());
            String text = content.getText();
            int start = state.getDisplayText().getStartIndex();
            double width = ((double)((state.getSize().getW() - 5) 
                        - 5));
            seeshell.types.SSFont font = state.getLookSettings().getFont();
            // If the caret has moved left of the window, the window now starts at the caret.
            if ((start > currentCursorIndex)) {
                start = currentCursorIndex;
            }
            // Forward pass. Whenever text from start to i is too wide, start moves right one step
            // until i passes the caret. For example, with equal-width characters, 10 fitting,
            // start 0 and caret 15, start moves to 5 and the method returns characters 5 to 14
            // with start 5.
            for (int i = start; (i < (text.Length + 1)); i++) {
                String substring = text.Substring(start, (0 + (i - start)));
                float toTextWidth = seeshell.helpers.LengthHelperFunc.getTextWidth(substring, font, fonts, state.getLookSettings().getScreenResolution());
                if ((toTextWidth > width)) {
                    if ((i > currentCursorIndex)) {
                        return seeshell.textbox.intf.types.DisplayedText.create(text.Substring(start, (0 + ((i - 1) 
                                            - start))), start);
                    }
                    else {
                        start = (start + 1);
                    }
                }
            }
            // Reached only when the tail from start fits. This pass moves start left while the
            // wider tail still fits, and returns from i plus 1 once adding character i would
            // overflow.
            if ((start > 0)) {
                for (int i = start; (i > -1); i += -1) {
                    String substring = text.Substring(i);
                    double textWidth = seeshell.helpers.LengthHelperFunc.getTextWidth(substring, font, fonts, state.getLookSettings().getScreenResolution());
                    if ((textWidth > width)) {
                        if (((i >= 0) 
                                    && (i < text.Length))) {
                            return seeshell.textbox.intf.types.DisplayedText.create(text.Substring((i + 1)), (i + 1));
                        }
                    }
                    else {
                        start = (start - 1);
                    }
                }
            }
            // If every step left still fits, start ends at -1, which means the whole text fits;
            // this guard then shows it from index 0.
            return ((start > -1) ? seeshell.textbox.intf.types.DisplayedText.create(text.Substring(start), start) : seeshell.textbox.intf.types.DisplayedText.create(text, 0));
        }
        
        /// <summary>
        /// A plain caret gives its position. A selection gives its last end, so the visible window
        /// follows that end. Any other kind throws.
        /// </summary>
        public static int getCursorIndex(seeshell.textbox.intf.types.InFdSel sel) {
            int index = 0;
            if (sel.isBefore()) {
                index = sel.asBefore();
            }
            else if (sel.isSelection()) {
                seeshell.textbox.intf.types.Selection s = sel.asSelection();
                index = s.getLast();
            }
            else {
                throw ocean.common.Err.errM(sel);
            }
            return index;
        }
        
        /// <summary>
        /// Masks a password with one asterisk per character, then finds the longest prefix that
        /// fits from index 0. The i minus 1 &gt; 0 test means that a prefix of at least one
        /// character is returned once two characters overflow, even if one alone is already too
        /// wide.
        /// </summary>
        public static seeshell.textbox.intf.types.DisplayedText init(seeshell.textbox.intf.types.InputFieldState state, seeshell.intf.FontMSFunc fonts) {
            String text = state.getContent().getText();
            String startText = text;
            if (state.getIsPassword()) {
                startText = "";
                for (int i = 0; (i < text.Length); i++) {
                    startText = (startText + "*");
                }
            }
            else {
                startText = text;
            }
            seeshell.types.SSFont font = state.getLookSettings().getFont();
            double width = ((double)((state.getSize().getW() - 5) 
                        - 5));
            for (int i = 0; (i < (startText.Length + 1)); i++) {
                String substring = startText.Substring(0, i);
                float toTextWidth = seeshell.helpers.LengthHelperFunc.getTextWidth(substring, font, fonts, state.getLookSettings().getScreenResolution());
                if ((toTextWidth > width)) {
                    if ((i - 1) > 0) {
                        return seeshell.textbox.intf.types.DisplayedText.create(startText.Substring(0, (0 + ((i - 1) 
                                            - 0))), 0);
                    }
                }
            }
            // The whole (masked) text fits, so the existing displayed-text value is reused with
            // its text replaced and its start reset to 0.
            return state.getDisplayText().setText(startText).setStartIndex(0);
        }
    }
}
