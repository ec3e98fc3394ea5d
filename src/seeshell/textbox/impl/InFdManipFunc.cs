/*
 * Implements the editing rules of a single-line input field as pure functions that take an
 * InputFieldState and return a new one. A caret is an InFdSel holding either a position before a
 * character or a Selection whose first end is the anchor and last end the moving end. Edits cut
 * and insert text around that caret and then recompute the displayed text through
 * DisplayHelperFunc, masking it with asterisks for password fields. Caret moves pick one of four
 * helpers by whether the field now holds a caret or a selection and whether the move selects.
 * Content and viewport changes also resize the field's width from the measured text width.
 */
using System;
using seeshell.textbox.intf.types;
using seeshell.intf;
using seeshell.helpers;
using ocean.common;
namespace seeshell.textbox.impl
{
    public class InFdManipFunc
    {

    private readonly FontMSFunc fonts;

    private InFdManipFunc(FontMSFunc fonts) {
        this.fonts = fonts;
    }

    public static InFdManipFunc create(FontMSFunc fonts) {
        InFdManipFunc self = new InFdManipFunc(fonts);

        return self;
    }

    /// <summary>
    /// Removes the text between the two selection ends in either order; e.g. "abcdef" with
    /// Selection(4, 1) gives "aef". Out-of-range ends return the string unchanged, which is how
    /// backspace at 0 (ends -1, 0) and delete at the end (ends len, len+1) become no-ops.
    /// </summary>
    private String cutSelectedText(String oldString,  Selection sel) {
        InFdManipFunc  self = this;

        int min = self.min(sel.getFirst(), sel.getLast());
        int max = self.max(sel.getFirst(), sel.getLast());

        String sTemp;
        if (min > -1 && min < oldString.Length  && max > -1 && max <= oldString.Length) {
            sTemp = oldString.Substring(0, min) + oldString.Substring(max);
        }
        else {
            sTemp = oldString;
        }
        return sTemp;
    }

    /// <summary>
    /// With a caret, text goes in at the caret and the caret moves past it: "abc", caret 1, insert
    /// "XY" gives "aXYbc" with caret 3. With a selection, the selected range is replaced: "abcdef",
    /// Selection(4, 1), insert "Z" gives "aZef" with caret 2.
    /// </summary>
    public virtual InputFieldState insertText(InputFieldState state, String text) {
        InFdManipFunc  self = this;

        InputFieldContent  currCnt = state.getContent();
        String  oldString = currCnt.getText();
        string newString = oldString;

        InFdSel oldSel = currCnt.getCaret();
        InFdSel newSel = oldSel;

        int index;
        if (oldSel.isBefore()) {
            index = oldSel.asBefore();
            newString = oldString.Substring(0, index) + text + oldString.Substring(index);
            // Inserting "" leaves the string equal, so the caret is kept as it was.
            if (!string.Equals(newString, oldString) ) {
                newSel = InFdSel.createBefore(index + text.Length);
            }
        }
        else if (oldSel.isSelection()) {
            Selection sel = oldSel.asSelection();

            newString = self.cutSelectedText(oldString, sel);

            int min = self.min(sel.getFirst(), sel.getLast());

            newString = newString.Substring(0, min) + text + newString.Substring(min);

            newSel = InFdSel.createBefore(min + text.Length);
        }
        else {
            throw Err.errM(oldSel);
        }

        InputFieldContent  newCnt = InputFieldContent.create(newString, newSel);

        InputFieldState  newState = self.changeDisplayText(state, newCnt);

        return newState;
    }

    /// <summary>
    /// A selection is deleted whatever deleteBefore says, and the caret lands at its lower end;
    /// with a caret, one character before or after is cut.
    /// </summary>
    public virtual InputFieldState deleteText(InputFieldState state, bool deleteBefore) {
        InFdManipFunc  self = this;
        InputFieldContent  currCnt = state.getContent();
        string  oldString = currCnt.getText();
        string  newString = oldString;

        InFdSel  oldSel = currCnt.getCaret();
        InFdSel nowySel = oldSel;

        int index;
        if (oldSel.isBefore()) {
            index = oldSel.asBefore();
            if (deleteBefore) {
                newString = self.cutSelectedText(oldString,  Selection.create(index - 1, index));
                // At index 0 nothing was cut, so the caret stays at 0 and never goes negative.
                if (index > 0) {
                    nowySel = InFdSel.createBefore(index - 1);
                }
            }
            else {
                // Forward delete leaves the caret index as it is, since the following text shifts
                // into place.
                newString = self.cutSelectedText(oldString,  Selection.create(index, index + 1));
            }
        }
        else if (oldSel.isSelection()) {
            Selection  sel = oldSel.asSelection();
            newString = self.cutSelectedText(oldString, sel);
            nowySel = InFdSel.createBefore(self.min(sel.getFirst(), sel.getLast()));
        }
        else {
            throw Err.errM(oldSel);
        }

        InputFieldContent  newCnt = InputFieldContent.create(newString, nowySel);

        InputFieldState  newState = self.changeDisplayText(state, newCnt);

        return newState;
    }

    /// <summary>
    /// DisplayHelperFunc.cutText picks the displayed part from the old state and new content; for
    /// passwords that part is swapped for the same number of asterisks, while the stored content
    /// keeps the real text.
    /// </summary>
    private InputFieldState changeDisplayText(InputFieldState state, InputFieldContent newContent) {

        DisplayedText  dText = DisplayHelperFunc.cutText(state, newContent, fonts);

        string  sText = dText.getText();
        string secretText = "";
        if (state.getIsPassword()) {
            for (int i = 0; i < (sText.Length); i++) {
                secretText = secretText + "*";
            }
        }
        else {
            secretText = sText;
        }

        InputFieldState newState = state.setContent(newContent).setDisplayText(dText.setText(secretText));

        return newState;
    }

    /// <summary>
    /// Moves a plain caret without selecting. A relative Index adds to the old position, e.g. old 3
    /// with relative -2 gives 1. Left stops at 0 and Right stops at the text length.
    /// </summary>
    private InFdSel setCaretBefore(String text, MoveDirection  moveType, int oldIndex) {
        InFdManipFunc  self = this;
        InFdSel sel;
        if (moveType.isIndex()) {
            IDX  idx = moveType.asIndex();
            int index;
            if (!idx.getRelative()) {
                index = idx.getIndex();
            }
            else {
                index = oldIndex + idx.getIndex();
            }
            sel = InFdSel.createBefore(index);

        }
        else if (moveType.isHome()) {
            sel = InFdSel.createBefore(0);
        }
        else if (moveType.isEnd()) {
            sel = InFdSel.createBefore(text.Length);

        }
        else if (moveType.isLeft()) {
            if (oldIndex > 0) {
                sel = InFdSel.createBefore(oldIndex - 1);

            }
            else {
                sel = InFdSel.createBefore(oldIndex);
            }
        }
        else if (moveType.isRight()) {
            if (oldIndex < text.Length) {
                sel = InFdSel.createBefore(oldIndex + 1);

            }
            else {
                sel = InFdSel.createBefore(oldIndex);
            }
        }
        else if (moveType.isNextWord()) {
            int newPos = self.getCaretIdxFromGoToWord(text, oldIndex, false, true);

            sel = InFdSel.createBefore(newPos);
        }
        else if (moveType.isPrevWord()) {
            int newPos=self.getCaretIdxFromGoToWord(text, oldIndex, true, false);

            sel = InFdSel.createBefore(newPos);
        }
        else {
            throw Err.errM(moveType);
        }
        return sel;
    }

    /// <summary>
    /// Starts a selection anchored at the old caret, e.g. old 3 with Left gives Selection(3, 2). If
    /// Left or Right cannot move, and for word moves, the result stays a plain caret at the old
    /// index.
    /// </summary>
    private InFdSel setCaretBeforeToSel(String text, MoveDirection  moveType, int oldIndex) {
        InFdSel sel;
        if (moveType.isIndex()) {
            IDX idx = moveType.asIndex();
            int index;
            if (!idx.getRelative()) {
                index = idx.getIndex();
            }
            else {
                index = oldIndex + idx.getIndex();
            }

            sel = InFdSel.createSelection( Selection.create(oldIndex, index));
        }
        else if (moveType.isHome()) {
            sel = InFdSel.createSelection( Selection.create(oldIndex, 0));
        }
        else if (moveType.isEnd()) {
            sel = InFdSel.createSelection( Selection.create(oldIndex, text.Length));
        }
        else if (moveType.isLeft()) {
            if (oldIndex > 0) {
                sel = InFdSel.createSelection( Selection.create(oldIndex, oldIndex - 1));
            }
            else {
                sel = InFdSel.createBefore(oldIndex);
            }
        }
        else if (moveType.isRight()) {
            if (oldIndex < text.Length) {
                sel = InFdSel.createSelection( Selection.create(oldIndex, oldIndex + 1));

            }
            else {
                sel = InFdSel.createBefore(oldIndex);
            }
        }
        else if (moveType.isPrevWord() || moveType.isNextWord()) {
            sel = InFdSel.createBefore(oldIndex);
        }
        else {
            throw Err.errM(moveType);
        }

        return sel;
    }

    /// <summary>
    /// Collapses a selection to a caret. Left and Right land on its lower and upper ends instead of
    /// stepping; relative Index and word moves count from the moving end, oldLast.
    /// </summary>
    private InFdSel setSelToCaretBefore(String text, MoveDirection  moveType, int oldFirst, int oldLast) {
        InFdManipFunc  self = this;
        InFdSel sel;
        if (moveType.isIndex()) {
            IDX idx = moveType.asIndex();

            int index;
            if (!idx.getRelative()) {
                index = idx.getIndex();
            }
            else {
                index = oldLast + idx.getIndex();
            }

            sel = InFdSel.createBefore(index);
        }
        else if (moveType.isHome()) {
            sel = InFdSel.createBefore(0);
        }
        else if (moveType.isEnd()) {
            sel = InFdSel.createBefore(text.Length);

        }
        else if (moveType.isLeft()) {
            sel = InFdSel.createBefore(self.min(oldFirst, oldLast));
        }
        else if (moveType.isRight()) {
            sel = InFdSel.createBefore(self.max(oldFirst, oldLast));
        }
        else if (moveType.isNextWord()) {
            int newPos = self.getCaretIdxFromGoToWord(text, oldLast, false, true);

            sel = InFdSel.createBefore(newPos);
        }
        else if (moveType.isPrevWord()) {
            int newPos = self.getCaretIdxFromGoToWord(text, oldLast, true, false);

            sel = InFdSel.createBefore(newPos);
        }
        else {
            throw Err.errM(moveType);
        }
        return sel;
    }

    /// <summary>
    /// Extends a selection by moving only its last end while the anchor, oldFirst, stays. Left and
    /// Right clamp at 0 and the text length, and word moves leave the selection unchanged.
    /// </summary>
    private InFdSel setSelToSel(String text, MoveDirection  moveType, int oldFirst, int oldLast) {
        InFdSel sel;
        if (moveType.isIndex()) {
            IDX idx = moveType.asIndex();

            int index;
            if (!idx.getRelative()) {
                index = idx.getIndex();
            }
            else {
                index = oldLast + idx.getIndex();
            }

            sel = InFdSel.createSelection( Selection.create(oldFirst, index));
        }
        else if (moveType.isHome()) {
            sel = InFdSel.createSelection( Selection.create(oldFirst, 0));
        }
        else if (moveType.isEnd()) {
            sel = InFdSel.createSelection( Selection.create(oldFirst, text.Length));

        }
        else if (moveType.isLeft()) {
            if (oldLast > 0) {
                sel = InFdSel.createSelection( Selection.create(oldFirst, oldLast - 1));

            }
            else {
                sel = InFdSel.createSelection( Selection.create(oldFirst, oldLast));
            }
        }
        else if (moveType.isRight()) {
            if (oldLast < text.Length) {
                sel = InFdSel.createSelection( Selection.create(oldFirst, oldLast + 1));

            }
            else {
                sel = InFdSel.createSelection( Selection.create(oldFirst, oldLast));
            }
        }
        else if (moveType.isNextWord() || moveType.isPrevWord()) {
            sel = InFdSel.createSelection( Selection.create(oldFirst, oldLast));
        }
        else {
            throw Err.errM(moveType);
        }
        return sel;
    }

    /// <summary>
    /// Only the caret changes; the text is reused, and the displayed text is not recomputed here.
    /// </summary>
    public virtual InputFieldState changeCaret(InputFieldState state, bool select,  MoveDirection moveType) {
        InFdManipFunc  self = this;
        InputFieldContent  currCnt = state.getContent();
        string  oldString = currCnt.getText();

        InFdSel  oldSel = currCnt.getCaret();

        InFdSel newSel = oldSel;

        int index;
        if (oldSel.isBefore()) {
            index = oldSel.asBefore();
            if (!select) {
                newSel = self.setCaretBefore(oldString, moveType, index);
            }
            else {
                newSel = self.setCaretBeforeToSel(oldString, moveType, index);
            }
        }
        else if (oldSel.isSelection()) {
            Selection sel = oldSel.asSelection();
            int first = sel.getFirst();
            int last = sel.getLast();
            if (!select) {
                newSel = self.setSelToCaretBefore(oldString, moveType, first, last);
            }
            else {
                newSel = self.setSelToSel(oldString, moveType, first, last);
            }
        }
        else {
            throw Err.errM(oldSel);
        }

        InputFieldContent  newCnt = InputFieldContent.create(oldString, newSel);

        InputFieldState  nowyStan = state.setContent(newCnt);

        return nowyStan;
    }

    /// <summary>
    /// Scans from the caret for the next word boundary, tested with Java's identifier-part check.
    /// Backward, the character just before the caret is never a stop, so "foo bar" from 7 returns
    /// 4. Forward, a whitespace character at the caret is skipped, so from 3 the scan runs to the
    /// end and returns 7. From 0 it returns 4, and in "a.b" from 1 it returns 2. A scan reaching
    /// the start or end returns 0 or the length.
    /// </summary>
    private int getCaretIdxFromGoToWord(String text, int oldIdx, bool prev, bool next) {
        bool flagPrev = false;
        if (prev) {
            for (int i = oldIdx - 1; i > -1; i += -1) {
                if (i > -1 && i < text.Length) {
                    char  chr = text[i];
                    if (!java.lang.Character.isJavaIdentifierPart(chr)) {
                        if (flagPrev) {
                            return i + 1;

                        }
                    }
                    flagPrev = true;
                }
                if (i == 0) {
                    return i;
                }
            }
        }
        else if (next) {
            for (int i = oldIdx; i < text.Length + 1; i++) {
                if (i > -1 && i < text.Length) {
                    char chr = text[i];
                    if (!java.lang.Character.isJavaIdentifierPart(chr))
                    {
                        if (flagPrev || !java.lang.Character.isWhitespace(chr))
                        {
                            return i + 1;
                        }
                    }
                    flagPrev = true;
                }
                if (i == text.Length)
                {
                    return i;
                }
            }
        }
        // Reached when no scan ran, e.g. going back from index 0 or forward from beyond the text.
        return oldIdx;
    }

    /// <summary>
    /// Selects the identifier run around a clicked character: in "foo.bar", clicking 5 selects (4,
    /// 7). Password fields select all the text, so the word boundaries cannot be probed.
    /// </summary>
    public virtual InputFieldState wordSelection(InputFieldState state, int selectedChar) {

        InputFieldContent  currCnt = state.getContent();
        string  oldString = currCnt.getText();

        // A click at or past the end changes nothing.
        if (selectedChar >= oldString.Length) {
            return state;
        }

        InFdSel  oldSel = currCnt.getCaret();
        InFdSel newSel = oldSel;
        int first = -1;
        int last = -1;
        if (state.getIsPassword()) {
            first = 0;
            last = oldString.Length;
        }
        else if (selectedChar > -1 && selectedChar < oldString.Length && java.lang.Character.isJavaIdentifierPart(oldString[selectedChar])) {


            for (int idx = selectedChar; idx >= 0; idx += -1) {
                char chr = oldString[idx];
                if (!java.lang.Character.isJavaIdentifierPart(chr)) {
                    first = idx + 1;
                    break;
                }
            }
            if (first == -1) {
                first = 0;
            }

            for (int idx = selectedChar; idx < oldString.Length; idx++) {
                char chr = oldString[idx];
                if (!java.lang.Character.isJavaIdentifierPart(chr)) {
                    last = idx;
                    break;
                }
            }

            if (last == -1) {
                last = oldString.Length;
            }
        }


        if (first > -1 && last > -1) {
            newSel = InFdSel.createSelection( Selection.create(first, last));
        }
        else if (selectedChar > -1 && selectedChar <= oldString.Length) {
            newSel = InFdSel.createBefore(selectedChar);
        }
        else {
            newSel = oldSel;
        }

        InputFieldContent  newCnt = InputFieldContent.create(oldString, newSel);

        InputFieldState  newState = state.setContent(newCnt);

        return newState;
    }

    public virtual InputFieldState enable(InputFieldState state, bool enable) {
        InputFieldState  newState = state.setEnabled(enable);
        return newState;
    }

    public virtual InputFieldState focus(InputFieldState state, bool hasFocus) {
        // Losing focus also clears the drag flag, so a drag cannot continue after focus returns.
        if (!hasFocus) {
            state = state.setDragStart(false);
        }

        InputFieldState  newState = state.setHasFocus(hasFocus);

        return newState;
    }

    /// <summary>
    /// With auto-resize on, the width becomes the measured text width plus 5 on each side, capped
    /// at the preferred viewport width: an 80 px text gives 90, or 60 if the viewport prefers 60.
    /// </summary>
    public virtual InputFieldState setContent(InputFieldState state, InputFieldContent content) {
        string  sText = content.getText();
        InputFieldState tmpState = state;
        if (state.getAutoResizeToTextLength()) {

            int textLength = (int)LengthHelperFunc.getTextWidth(sText, state.getLookSettings().getFont(), fonts, state.getLookSettings().getScreenResolution());
            int newWidth = textLength + 5 + 5;

            if (newWidth != state.getSize().getW()) {

                if (newWidth <= state.getPreferredViewportSize().getW()) {
                    tmpState = state.setSize(state.getSize().setW(newWidth));
                }
                else {
                    tmpState = state.setSize(state.getSize().setW(state.getPreferredViewportSize().getW()));
                }
            }
        }

        InputFieldState newState = tmpState;
        if (state.getIsPassword()) {

            string secretText = "";
            for (int i = 0; i < (sText.Length); i++) {
                  secretText = secretText + "*";
            }
            // The masked copy is cut against the possibly resized state, so the visible asterisks
            // fit the new width.
            DisplayedText dText = DisplayHelperFunc.cutText(newState, content.setText(secretText), fonts);

            newState = newState.setDisplayText(dText.setText(dText.getText()));
        }
        else {
            DisplayedText dText = DisplayHelperFunc.cutText(newState, content, fonts);
            newState = newState.setDisplayText(dText);
        }

        // The real, unmasked content is stored last, after the display text was derived from it.
        InputFieldState newState2 = newState.setContent(content);

        return newState2;
    }

    private int min(int a, int b) {
        int result;
        if (a > b) {
            result = b;
        }
        else {
            result = a;
        }
        return result;
    }

    private int max(int a, int b) {
        int result;
        if (a > b) {
            result = a;
        }
        else {
            result = b;
        }
        return result;
    }

    /// <summary>
    /// The field takes its width from the argument and its height from the preferred viewport
    /// height, not from the given size.
    /// </summary>
    public virtual InputFieldState setSize(InputFieldState state, seeshell.types.Size size) {

        InputFieldState  newState = state.setSize(seeshell.types.Size.create(
                size.getW(), state.getPreferredViewportSize().getH()));

        return newState;
    }

    /// <summary>
    /// Applies location and preferred width from the viewport, then sets the field width to text
    /// width plus 10 without the viewport cap used in setContent. The display text is rebuilt by
    /// DisplayHelperFunc.init rather than cutText.
    /// </summary>
    public virtual InputFieldState setViewPort(InputFieldState newState, InFdViewPort port) {
        int newWidth = port.getWidth();
        newState = newState.setLocation(port.getLoc());

        //set viewport
        seeshell.types.Size sz = newState.getPreferredViewportSize();
        newState = newState.setPreferredViewportSize(sz.setW(newWidth));

        //set size
        string sText = newState.getContent().getText();
        int textLength = (int)LengthHelperFunc.getTextWidth(sText, newState.getLookSettings().getFont(), fonts, newState.getLookSettings().getScreenResolution());
        int newWidth2 = textLength + 5 + 5;

        newState = newState.setSize(newState.getSize().setW(newWidth2));


        //set DisplayText
        DisplayedText dText = DisplayHelperFunc.init(newState, fonts);
        InputFieldState  newState2= newState.setDisplayText(dText);

        return newState2;
    }

    /// <summary>
    /// Returns only the new content, not a state, so it carries no updated display text. A plain
    /// caret returns the content unchanged; a selection is removed and the caret is set at its
    /// lower end.
    /// </summary>
    public virtual InputFieldContent cut(InputFieldState state) {
        InFdManipFunc  self = this;
        InFdSel  sel = state.getContent().getCaret();

        InputFieldContent newCont = state.getContent();

        String  oldString = newCont.getText();

        InputFieldContent newContent2;
        if (sel.isBefore()) {
            newContent2 = state.getContent();
        }
        else if (sel.isSelection()) {
            Selection selection = sel.asSelection();
            int first = selection.getFirst();
            int last = selection.getLast();

            int min =self.min(first, last);
            InFdSel  nwySel = InFdSel.createBefore(min);

            String  seln = self.cutSelectedText(oldString, sel.asSelection());

            newCont = newCont.setCaret(nwySel);

            newContent2 = newCont.setText(seln);
        }
        else {
            throw Err.errM(newCont);
        }

        return newContent2;
    }

    /// <summary>
    /// Returns the text between the selection ends in either order, e.g. "hello" with Selection(4,
    /// 1) gives "ell". It returns "" for a plain caret or for ends outside the text.
    /// </summary>
    public virtual string getSelText(InputFieldState state) {
        InFdManipFunc  self = this;

        InFdSel sel = state.getContent().getCaret();
        string text = state.getContent().getText();

        string ret;
        if (sel.isBefore()) {
            ret = "";
        }
        else if (sel.isSelection()) {
            Selection selection = sel.asSelection();

            int min = self.min(selection.getFirst(), selection.getLast());
            int max = self.max(selection.getFirst(), selection.getLast());

            if (min > -1 && min < text.Length && max > -1 && max <= text.Length) {
                ret = text.Substring(min, max - min);
            }
            else {
                ret = "";
            }
        }
        else {
            throw Err.errM(sel);
        }
        return ret;
    }

    }
}
