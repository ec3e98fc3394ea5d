/*
 * Declares the factory through which UI components, dialogs and frames are built. Most creators
 * take a Model to read state from, an ArgProc to push user changes back, an enabled Model and a
 * focus-transfer Proc. The returned CompHandle, or a richer handle such as TextBoxHandle,
 * DialogHandle or a split handle, is how callers place and then drive the component. Widgets with
 * complex interaction, such as trees and rulers, report user actions through the MM interface
 * passed in: SingleTreeMM, MultiTreeMM, TreeMM or RulerMM.
 */
namespace genrap.ui.compLib.@base {
    using genrap.ui.compLib.@base.comps.colorChooser.intf;
    using genrap.ui.compLib.types;
    using genrap.ui.framework;
    using genrap.ui.framework.types;
    using genrap.ui.lang;
    using ocean.common;
    using ocean.models;

    public interface CompsFactory {
        /// <summary>Creates a frame handle.</summary>
        FrameHandle createFrame(FrameMM mm, Model titleM);

        ToolbarHandle createToolbar();

        /// <summary>
        /// Builds a color selector. The selected and user color models supply its state, a choice
        /// is reported through setter, and comboWidth fixes the combo width.
        /// </summary>
        CompHandle createColorSel(ParentComp pc, Model selected, Model userColors, ArgProc setter, Model enabled,
            RGBColorOption defaultColor, RGBColors baseColors, Proc focusTransfer, Model colorOpt,
            Dictionary dictionary, int comboWidth);

        /// <summary>
        /// Toolbar variant of createColorSel: it replaces comboWidth with an ImageOption and a
        /// tooltip text model, and keeps the other parameters.
        /// </summary>
        CompHandle createToolbarColorSel(ParentComp pc, Model selected, Model userColors, ArgProc setter, Model enabled,
            RGBColorOption defaultColor, RGBColors baseColors, Proc focusTransfer, Model colorOpt,
            Dictionary dictionary, ImageOption type, Model tooltipText);

        CompHandle createComboPenSel(Model selected, ArgProc setter, Model enabled, Proc focusTransfer);

        CompHandle createListPenSel(Model selected, ArgProc setter, Model enabled, Proc focusTransfer);

        /// <summary>
        /// Shortest overload: a ListAction plus focus transfer, with no text parser or
        /// autocompletion settings.
        /// </summary>
        CompHandle createComboBox(ListAction action, Proc focusTransfer);
        /// <summary>
        /// The parser is a TextInputParser, whose tryGetParserResult turns typed text into an
        /// object that can be added to the list. The two flags control autocompletion and whether
        /// only Enter accepts input.
        /// </summary>
        CompHandle createComboBox(ListAction action, Proc focusTransfer, TextInputParser parser, bool autocompletion, bool onlyEnterAccept);

        CompHandle createComboBox(ListAction action, Proc focusTransfer, CharGraphicUnit width);

        /// <summary>
        /// Mirrors the createComboBox overloads with a width in CharGraphicUnit, and builds the
        /// NewComboBox component instead.
        /// </summary>
        CompHandle createNewComboBox(ListAction action, Proc focusTransfer, CharGraphicUnit width);
        CompHandle createNewComboBox(ListAction action, Proc focusTransfer, CharGraphicUnit width, TextInputParser parser, bool autocompletion, bool onlyEnterAccept);

        CompHandle createToolbarButton(Action action, Proc focusTransfer);

        /// <summary>Creates toolbar button displaying an icon with respect to the state of given Action objects. In this
        /// method (unlike the other createToolbarButton toolbar button has width preferred by label of corrensponding action.</summary>
        CompHandle createTextToolbarButton(Action action, Proc focusTransfer);

        CompHandle createToolbarCombo(Model selected, ArgProc selectedSetter, Menu values, Proc focusTransfer, bool isToolbarComp);

        CompHandle createButton(Action action, Proc focusTransfer);

        CompHandle createRadioButton(Action action, Proc focusTransfer);

        CompHandle createCheckBox(Action action, Proc focusTransfer);

        CompHandle createTextLabel(Model text);

        CompHandle createTextLabelWithHyperLink(Model text, Model link);

        CompHandle createTextLabel(Model text, CharGraphicUnit width);

        /// <summary>
        /// Rich label: font size, color models and bold flag are given explicitly, and multiLine
        /// chooses between one line and several lines.
        /// </summary>
        CompHandle createRichTextLabel(int fontSize, Model fgColor, Model bgColor, bool bold, Model text, CharGraphicUnit widthOrNull, bool multiLine);
        CompHandle createRichTextLabelWithHyperLink(int fontSize, Model fgColor, Model bgColor, bool bold, Model text, Model link, CharGraphicUnit width, bool multiLine);

        CompHandle createPasswordBox(RowGraphicUnit rows, CharGraphicUnit prefColumns, Model text, ArgProc setter, Model enabled);

        CompHandle createTextBox(RowGraphicUnit rows, CharGraphicUnit prefColumns, Model text, ArgProc setter, Model enabled);

        CompHandle createTextBox(RowGraphicUnit rows, CharGraphicUnit prefColumns, Model text, ArgProc setter, Model enabled, Proc enterKeyAction, Proc escKeyTransfer, Proc focusTransfer);

        /// <summary>
        /// Returns a TextBoxHandle rather than a CompHandle, so callers can insert at the cursor,
        /// move the cursor or select all. Compared with createRichTextBox, it adds lineWrap and a
        /// caret callback.
        /// </summary>
        TextBoxHandle createFormattedRichTextBox(RowGraphicUnit rows, CharGraphicUnit prefColumns, Model text, ArgProc setter, Model enabled, Proc keyActionOrNull, bool preserveSelection, bool lineWrap, Proc caretActionOrNull);

        TextBoxHandle createRichTextBox(RowGraphicUnit rows, CharGraphicUnit prefColumns, Model text, ArgProc setter,
            Model enabled, Proc keyActionOrNull, bool preserveSelection);

        TextBoxHandle createRichTextBox(RowGraphicUnit rows, CharGraphicUnit prefColumns, Model text, ArgProc setter,
              Model enabled, Proc keyActionOrNull, bool preserveSelection, Model editable, bool lineWrap);

        /// <summary>
        /// Single list driven by a ListAction; the menu parameter is named as optional.
        /// </summary>
        CompHandle createList(RowGraphicUnit prefRows, CharGraphicUnit prefWidth, ListAction action, Menu menuOrNull);

        /// <summary>
        /// Multi-selection and range-selection lists read content from listContentM and report
        /// extension commands through ListExtCmd.MMIntf, not through a ListAction.
        /// </summary>
        CompHandle createMultiSelectionList(RowGraphicUnit prefRows, CharGraphicUnit prefWidth, Model listContentM, Menu menuOrNull, ListExtCmd.MMIntf ext);

        CompHandle createRangeSelectionList(RowGraphicUnit prefRows, CharGraphicUnit prefWidth, Model listContentM, Menu menuOrNull, ListExtCmd.MMIntf ext);

        CompHandle createNewList(RowGraphicUnit prefRows, CharGraphicUnit prefWidth, ListAction action, Menu menuOrNull);

        /// <summary>
        /// Tree creators differ only in their MM: SingleTreeMM for one selection, MultiTreeMM for
        /// several selections, and TreeMM for custom single, additional and range selection.
        /// </summary>
        CompHandle createSingleTree(Dim prefSize, Model m, SingleTreeMM mm, Model menuOrNull);

        CompHandle createMultiTree(Dim prefSize, Model m, MultiTreeMM mm, Model menuOrNull);

        CompHandle createCustomTree(Dim prefSize, Model m, TreeMM mm, Model menuOrNull);

        /// <summary>Creates a scroll in e.g. scroll panel.</summary>
        CompHandle createScroll(Orientation o, Model m, ArgProc setter);

        /// <summary>
        /// Ruler edits to margins and tab positions flow back through RulerMM as integer values.
        /// </summary>
        CompHandle createRuler(Orientation o, Model m, RulerMM mm);

        FileDialogResult showChooseFolderDialog(ParentComp pc, FSPath path, Dictionary dictionary);

        FileDialogResult showOpenFileDialog(ParentComp pc, FSPath path, ExtensionFilter extFilter,
            Dictionary dictionary);

        /// <summary>
        /// The save dialog also receives an optional extension and a QuestionMsgBox, whose
        /// tryShowQuestion yields true, false, or null for cancel.
        /// </summary>
        FileDialogResult showSaveFileDialog(ParentComp pc, FSPath path, ExtensionFilter extFilter,
            Dictionary dictionary, string extOrNull, QuestionMsgBox msgbox);

        DialogHandle createDialog(Model titleM);

        /// <summary>
        /// Resizable dialog: it starts from the preferred Dim and reports resizing through the
        /// resize ArgProc.
        /// </summary>
        DialogHandle createResizableDialog(Model titleM, ArgProc resize, Dim preferred);

        DialogHandle createFrameDialog(Model titleM);

        CompHandle createTabControl(Tab[] tabs, ArgProc selectedTab, TabAlignment alignment);
        /// <summary>
        /// Overload that also states the initially selected tab index; changes of tab go to
        /// selectedTab.
        /// </summary>
        CompHandle createTabControl(Tab[] tabs, ArgProc selectedTab, TabAlignment alignment, int selectedIndex);

        /// <summary>
        /// Split panels are created with an int offset and ratio; their handles add panes that each
        /// return a Disposable.
        /// </summary>
        VSplitHandle createVSplitPanel(int offset, int ratio);

        HSplitHandle createHSplitPanel(int offset, int ratio);

        /// <summary>Creates scrollable panel with view dimensions being not more then given.
        /// and maximal size equal to those of the view. </summary>
        CompHandle createScrollPanel(CompHandle view, int maxW, int maxH);

        /// <summary>Creates scrollable panel with view dimensions being not more then given.
        /// Param resizable specifies whether the resulting panel size can be smaller than view size.</summary>
        CompHandle createScrollPanel(CompHandle view, int maxW, int maxH, bool resizable);

        CompHandle createImage(int imageIndex);

        CompHandle createDivider(Model text);

        /// <summary>
        /// Returns the RGBColorOption chosen in the more-colors dialog.
        /// </summary>
        RGBColorOption showMoreColorsDialog(ParentComp parentComp, string title, string text, Dictionary dictionary);
    }
}
