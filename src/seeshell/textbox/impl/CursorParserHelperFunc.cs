/*
 * Converts between character indices and x-coordinates in an input field's displayed text, using a
 * fixed 5-pixel left inset. parseMousePosition measures one character at a time with
 * LengthHelperFunc.getTextWidth to find the character boundary nearest a click. getCursorXCoord
 * measures the whole prefix up to an index. Both work on the displayed (possibly masked or cut)
 * text, not on the content text.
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
    
    
    public class CursorParserHelperFunc {
        
        public static int parseMousePosition(seeshell.textbox.intf.types.InputFieldState state, seeshell.types.Point pos, seeshell.intf.FontMSFunc fonts) {
            string text = state.getDisplayText().getText();
            seeshell.types.SSFont font = state.getLookSettings().getFont();
            // The click is made relative to the field's left edge, so the 5-pixel inset below is
            // measured inside the field.
            int clickX = (pos.getX() - state.getLocation().getX());
            float maxX = 5;
            // A click inside the left inset always places the cursor before the first character.
            if ((clickX <= maxX)) {
                return 0;
            }
            for (int i = 0; (i < text.Length); i++) {
                char c = text[i];
                char[] cArray = new char[] {
                        c};
                float width = seeshell.helpers.LengthHelperFunc.getTextWidth(new String(cArray), font, fonts, state.getLookSettings().getScreenResolution());
                // Picks the nearest boundary by testing each character's midpoint. For example,
                // with 8-pixel characters the first spans 5 to 13, so a click at 8 gives index 0.
                // A click at 10 moves on, and with the next midpoint at 17 it returns index 1.
                if ((clickX < (maxX + (width / 2f)))) {
                    return i;
                }
                maxX = (maxX + width);
            }
            // A click to the right of every character's midpoint puts the cursor after the last
            // character.
            return text.Length;
        }
        
        public static float getCursorXCoord(seeshell.textbox.intf.types.InputFieldState state, int index, seeshell.intf.FontMSFunc fonts) {
            seeshell.types.SSFont font = state.getLookSettings().getFont();
            float totalWidth = 0f;
            String displayText = state.getDisplayText().getText();
            // The index must lie between 0 and the length of the displayed text, or Substring
            // throws. The x-coordinate is the prefix width plus the same 5-pixel inset that
            // parseMousePosition uses.
            totalWidth = seeshell.helpers.LengthHelperFunc.getTextWidth(displayText.Substring(0, index), font, fonts, state.getLookSettings().getScreenResolution());
            float cursorStartX = (totalWidth + 5f);
            return cursorStartX;
        }
    }
}
