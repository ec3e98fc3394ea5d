/*
 * Implements CompsFactory for Windows Forms by forwarding most public calls to a static create or
 * show method of the matching component wrapper. It adds the shared resources the factory was
 * built with: an image set, the index of the main application icon, the index of the scroll icon
 * and font metrics. Instances come only from createCompsFactory, and the four fields never change
 * after construction. Where a caller supplies an image option, it is resolved against the image
 * set into a System.Drawing.Image before the wrapper is built, and options that are not images
 * raise an error. Overloads mostly differ in the defaults they fill in for the wrapper's fuller
 * create call.
 */
#region Importy
using System.Drawing;
using genrap.logic.intf;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.dotnet.comps;
using genrap.ui.compLib.dotnet.resources;
using genrap.ui.compLib.dotnet.seeshell.wrappers;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using ocean.common;
using ocean.models;
using Ruler = genrap.ui.compLib.dotnet.comps.Ruler;
#endregion

namespace genrap.ui.compLib.dotnet.intf
{
	public class WinFormsCompsFactory : CompsFactory
	{
		/// <summary>
		/// Source of the images and icons handed to the wrappers and resolved by
		/// FrameworkGetter.getNativeImage.
		/// </summary>
		readonly ImageSet imageSet;
		/// <summary>
		/// Index into imageSet of the application icon. Frames and frame dialogs get the index
		/// itself, while plain dialogs get the Icon looked up by getElmeVioIcon.
		/// </summary>
		readonly int appMainIcon;
		/// <summary>
		/// Index forwarded unchanged to the pen list, list and tree wrappers.
		/// </summary>
		readonly int scrollIcon;
		/// <summary>
		/// Font metrics shared by the color combos, pen lists, lists and trees.
		/// </summary>
		readonly FontMS fontMS;
		WinFormsCompsFactory(ImageSet imageSet, int appMainIcon, FontMS fms, int scrollIcon)
		{
			this.imageSet = imageSet;
			this.appMainIcon = appMainIcon;
			this.scrollIcon = scrollIcon;
			this.fontMS = fms;
		}

		System.Drawing.Image getNativeImage(genrap.ui.framework.types.Image image)
		{
			return FrameworkGetter.getNativeImage(imageSet, image);
		}

		/// <summary>
		/// The only way to get an instance, because the constructor is private. The result is
		/// returned typed as the CompsFactory interface.
		/// </summary>
		public static CompsFactory createCompsFactory(ImageSet imageSet, int appMainIcon, FontMS fms, int scrollIcon)
		{
			return new WinFormsCompsFactory(imageSet, appMainIcon, fms, scrollIcon);
		}

		public FrameHandle createFrame(FrameMM mm, Model titleM)
		{
			return Frame.create(mm, imageSet, titleM, appMainIcon);
		}

		public ToolbarHandle createToolbar()
		{
			return Toolbar.create(imageSet.getImage(61));
		}

		public CompHandle createColorSel(ParentComp pc, Model selected, Model userColors, ArgProc setter, 
			Model enabled, RGBColorOption defaultColor, RGBColors baseColors,	Proc focusTransfer,
			Model colorOpt, Dictionary dictionary, int comboWidth)
		{
			// Regular color selector: the caller chooses the combo width, the flag is false, and
			// no image or tooltip is attached.
			return ColorCombo.createColorCombo(selected, userColors, enabled, pc, setter, focusTransfer, defaultColor, baseColors, fontMS, colorOpt, dictionary, comboWidth, false, null, null);
		}
		public CompHandle createToolbarColorSel(ParentComp pc, Model selected, Model userColors, ArgProc setter, 
			Model enabled, RGBColorOption defaultColor, RGBColors baseColors,	Proc focusTransfer,
			Model colorOpt, Dictionary dictionary, ImageOption imageOpt, Model tooltipText)
		{
			System.Drawing.Image image = null;
			// A toolbar color selector must have an image. An image option becomes a native image,
			// a none option fails with a bare error, and any other kind fails with an error that
			// carries the option.
			if (imageOpt.isImage())
			{
				image = FrameworkGetter.getNativeImage(imageSet, imageOpt.asImage());
			}
			else if (imageOpt.isNone())
			{
				throw Err.err();
			}
			else
			{
				throw Err.errM(imageOpt);
			}
			// Unlike createColorSel, the combo width is fixed at 32, the flag is true, and the
			// image and tooltip are passed on.
			return ColorCombo.createColorCombo(selected, userColors, enabled, pc, setter, focusTransfer, defaultColor, baseColors, fontMS, colorOpt, dictionary, 32, true, image, tooltipText);
		}
		public CompHandle createComboPenSel(Model selected, ArgProc setter, Model enabled, Proc focusTransfer)
		{
			return PenSel.createCombo(selected, setter, enabled, focusTransfer, imageSet);
		}
		public CompHandle createListPenSel(Model selected, ArgProc setter, Model enabled, Proc focusTransfer)
		{
			// The list pen selector also needs the font metrics and scroll icon index, which the
			// combo variant does not take.
			return PenSel.createList(selected, setter, enabled, focusTransfer, fontMS, scrollIcon, imageSet);
		}
		public CompHandle createComboBox(ListAction action, Proc focusTransfer)
		{
			return ComboBox.create(action, focusTransfer);
		}
		public CompHandle createComboBox(ListAction action, Proc focusTransfer, TextInputParser parser, bool autocompletion, bool onlyEnterAccept)
		{
			return ComboBox.create(action, focusTransfer, parser, autocompletion, onlyEnterAccept);
		}
		public CompHandle createComboBox(ListAction action, Proc focusTransfer, CharGraphicUnit width)
		{
			return ComboBox.create(action, focusTransfer, width);
		}
		public CompHandle createNewComboBox(ListAction action, Proc focusTransfer, CharGraphicUnit width)
		{
			return NewComboBox.create(action, focusTransfer, width);
		}
		public CompHandle createNewComboBox(ListAction action, Proc focusTransfer, CharGraphicUnit width, TextInputParser parser, bool autocompletion, bool onlyEnterAccept)
		{
			return NewComboBox.create(action, focusTransfer, width, parser, autocompletion, onlyEnterAccept);
		}
		public CompHandle createToolbarButton(Action action, Proc focusTransfer)
		{
			// The image is mandatory: a none image fails with a message, and any other non-image
			// kind fails with a bare error.
			if (action.image.isImage())
			{
				System.Drawing.Image image = FrameworkGetter.getNativeImage(imageSet, action.image.asImage());
				return ToolbarButton.create(false, image, action, focusTransfer);
			}
			else if (action.image.isNone())
			{
				throw Err.err("toolbar button need image");
			}
			else
			{
				throw Err.err();
			}
		}
		public CompHandle createTextToolbarButton(Action action, Proc focusTransfer)
		{
			if (action.image.isImage())
			{
				System.Drawing.Image image = FrameworkGetter.getNativeImage(imageSet, action.image.asImage());
				// Same as createToolbarButton except that the first argument to
				// ToolbarButton.create is true instead of false.
				return ToolbarButton.create(true, image, action, focusTransfer);
			}
			else if (action.image.isNone())
			{
				throw Err.err("text toolbar button need image");
			}
			else
			{
				throw Err.err();
			}
		}
		public CompHandle createButton(Action action, Proc focusTransfer)
		{
			return Button.create(action, focusTransfer);
		}
		public CompHandle createCheckBox(Action action, Proc focusTransfer)
		{
			return CheckBox.create(action, focusTransfer);
		}
		public CompHandle createRadioButton(Action action, Proc focusTransfer)
		{
			return RadioButton.create(action, focusTransfer);
		}

		public CompHandle createTextLabel(Model text)
		{
			return Label.create(text);
		}
		public CompHandle createTextLabel(Model text, CharGraphicUnit width)
		{
			return Label.create(text, width);
		}
		
		public CompHandle createTextLabelWithHyperLink(Model text, Model link)
		{
			return LinkLabel.create(text, link);
		}
		
		public CompHandle createRichResizableTextLabel(int fontSize, Model fgColor, Model bgColor, bool bold, Model text, bool multi)
		{
			return Label.create(fontSize, fgColor, bgColor, bold, text, null, multi);
		}
		
		public CompHandle createRichTextLabel(int fontSize, Model fgColor, Model bgColor, bool bold, Model text,	CharGraphicUnit width, bool multi)
		{
			return Label.create(fontSize, fgColor, bgColor, bold, text, width, multi);
		}
		
		public CompHandle createRichTextLabelWithHyperLink(int fontSize, Model fgColor, Model bgColor, bool bold, Model text,	Model link, CharGraphicUnit width, bool multi)
		{
			return LinkLabel.create(fontSize, fgColor, bgColor, bold, text, link, width, multi);
		}
		
		public CompHandle createPasswordBox(RowGraphicUnit rows, CharGraphicUnit prefColumns, Model text, 
			ArgProc setter, Model enabled)
		{
			// Password and plain text boxes share TextBox.create, with null as the sixth argument.
			// Only the final flag differs: true here, false in createTextBox.
			return TextBox.create(rows, prefColumns, text, setter, enabled, null, true);
		}
		public CompHandle createTextBox(RowGraphicUnit rows, CharGraphicUnit prefColumns, Model text, 
			ArgProc setter, Model enabled)
		{
			return TextBox.create(rows, prefColumns, text, setter, enabled, null, false);
		}
		public CompHandle createTextBox(RowGraphicUnit rows, CharGraphicUnit prefColumns, Model text, 
			ArgProc setter, Model enabled, Proc enterKeyAction, Proc escKeyAction, Proc focusTransfer)
		{
			// This overload uses the longer TextBox.create, which also takes Enter and Esc actions
			// and a focus transfer.
			return TextBox.create(rows, prefColumns, text, setter, enabled, enterKeyAction, escKeyAction, false, focusTransfer);
		}

		public TextBoxHandle createFormattedRichTextBox(RowGraphicUnit rows, CharGraphicUnit prefColumns, Model text,
													  ArgProc setter, Model enabled, Proc keyActionOrNull, bool preserveSelection, bool lineWrap,
													  Proc caretActionOrNull)
		{
			return FormattedTextBox.createRich(rows, prefColumns, text, setter, enabled, null, keyActionOrNull, preserveSelection, lineWrap, caretActionOrNull);
		}
		public TextBoxHandle createRichTextBox(RowGraphicUnit rows, CharGraphicUnit prefColumns, Model text, 
			ArgProc setter, Model enabled, Proc keyActionOrNull, bool preserveSelection)
		{
			// Short overload: the editable model is a constant TRUE and lineWrap is false. This
			// gives the same call as the longer overload with those two values.
			return TextBox.createRich(rows, prefColumns, text, setter, enabled, null, keyActionOrNull, preserveSelection, new ConstModel(java.lang.Boolean.TRUE), false);
		}
		public TextBoxHandle createRichTextBox(RowGraphicUnit rows, CharGraphicUnit prefColumns, Model text, 
			   ArgProc setter, Model enabled, Proc keyActionOrNull, bool preserveSelection, Model editableM, bool lineWrap)
		{
			return TextBox.createRich(rows, prefColumns, text, setter, enabled, null, keyActionOrNull, preserveSelection, editableM, lineWrap);
		}
		
		public CompHandle createList(RowGraphicUnit prefRows, CharGraphicUnit prefWidth, ListAction action, Menu menu)
		{
			// Single-selection list driven by action, so no content model and no extension are
			// passed.
			return seeshell.wrappers.List.createList(prefRows, prefWidth, action, null, menu, fontMS, scrollIcon, imageSet, null, null, global::seeshell.types.SelectionKind.createSingle());
		}
		public CompHandle createNewList(RowGraphicUnit prefRows, CharGraphicUnit prefWidth, ListAction action, Menu menu)
		{
			return seeshell.wrappers.List.createList(prefRows, prefWidth, action, null, menu, fontMS, scrollIcon, imageSet, null, null, global::seeshell.types.SelectionKind.createSingle());
		}
		public CompHandle createMultiSelectionList(RowGraphicUnit prefRows, CharGraphicUnit prefWidth, Model content, Menu menuOrNull, 
			ListExtCmd.MMIntf ext)
		{
			// Content-driven lists take a content model and ext instead of an action.
			// createRangeSelectionList differs from this one only in using
			// SelectionKind.createRange instead of createMultipleRange.
			return seeshell.wrappers.List.createList(prefRows, prefWidth, null, content, menuOrNull, fontMS, scrollIcon, imageSet, ext, null, global::seeshell.types.SelectionKind.createMultipleRange());
		}
		public CompHandle createRangeSelectionList(RowGraphicUnit prefRows, CharGraphicUnit prefWidth, Model content, Menu menuOrNull, 
			ListExtCmd.MMIntf ext)
		{
			return seeshell.wrappers.List.createList(prefRows, prefWidth, null, content, menuOrNull, fontMS, scrollIcon, imageSet, ext, null, global::seeshell.types.SelectionKind.createRange());
		}

		/// <summary>
		/// Copies images 0 through getImagesCount() - 1 in order, so position i in the list holds
		/// image i of the set. An empty set leaves the list empty.
		/// </summary>
		void loadImages(System.Windows.Forms.ImageList list)
		{
			for (int i = 0; i < imageSet.getImagesCount(); i++)
			{
				list.Images.Add(imageSet.getImage(i));
			}
		}

		public CompHandle createSingleTree(Dim prefSize, Model m, SingleTreeMM singleMM, Model menu)
		{
			System.Windows.Forms.ImageList list = new System.Windows.Forms.ImageList();
			loadImages(list);
			// Single trees pass false as the second argument and wrap singleMM in SingleTree. The
			// multi variant passes true and wraps mm together with the same model m.
			return seeshell.wrappers.Tree.create(prefSize, false, m, new SingleTree(singleMM), menu, imageSet, fontMS, scrollIcon);
		}
		public CompHandle createMultiTree(Dim prefSize, Model m, MultiTreeMM mm, Model menu)
		{
			System.Windows.Forms.ImageList list = new System.Windows.Forms.ImageList();
			loadImages(list);
			return seeshell.wrappers.Tree.create(prefSize, true, m, new MultiTree(mm, m), menu, imageSet, fontMS, scrollIcon);
		}
		public CompHandle createCustomTree(Dim prefSize, Model m, TreeMM mm, Model menu)
		{
			System.Windows.Forms.ImageList list = new System.Windows.Forms.ImageList();
			loadImages(list);
			// Custom trees pass the caller's TreeMM straight through, with the same true flag as
			// multi trees.
			return seeshell.wrappers.Tree.create(prefSize, true, m, mm, menu, imageSet, fontMS, scrollIcon);
		}
		#region Scrollbar / Ruler
		public CompHandle createScroll(Orientation o, Model m, ArgProc setter)
		{
			return ScrollBar.create(o, m, setter);
		}
		public CompHandle createRuler(Orientation o, Model m, RulerMM mm)
		{
			return Ruler.create(o, m, mm);
		}
		#endregion
		
		public FileDialogResult showChooseFolderDialog(ParentComp pc, FSPath path, Dictionary dictionary)
		{
			return Dialogs.showChooseFolder(pc, path, dictionary);
		}
		public FileDialogResult showOpenFileDialog(ParentComp pc, FSPath path, ExtensionFilter extFilter, Dictionary dictionary)
		{
			return Dialogs.showOpenFile(pc, path, extFilter, dictionary);
		}
		public FileDialogResult showSaveFileDialog(ParentComp pc, FSPath path, ExtensionFilter extFilter, Dictionary dictionary, string extOrNull, QuestionMsgBox msgbox)
		{
			return Dialogs.showSaveFile(pc, path, extFilter, dictionary, msgbox);
		}
		#region Dialog
		public DialogHandle createDialog(Model titleM)
		{
			// A plain dialog gets no resize callback and no preferred size. It shares the icon
			// from getElmeVioIcon with the resizable dialog.
			return Dialog.create(titleM, null, null, getElmeVioIcon());
		}
		public DialogHandle createResizableDialog(Model titleM, ArgProc resize, Dim preferred)
		{
			return Dialog.create(titleM, resize, preferred, getElmeVioIcon());
		}
		public DialogHandle createFrameDialog(Model titleM)
		{
			// Frame dialogs receive the image set and the icon index, as createFrame does, rather
			// than a ready Icon.
			return FrameDialog.create(titleM, imageSet, appMainIcon);
		}

		#endregion Dialog

		public CompHandle createTabControl(Tab[] tab, ArgProc selectedTab, TabAlignment alignment)
		{
			return TabControl.create(imageSet, tab, selectedTab, alignment);
		}
		public CompHandle createTabControl(Tab[] tab, ArgProc selectedTab, TabAlignment alignment, int selectedIndex)
		{
			return TabControl.create(imageSet, tab, selectedTab, alignment, selectedIndex);
		}
		public VSplitHandle createVSplitPanel(int offset, int ratio)
		{
			return SplitPanel.createV(offset, ratio);
		}
		public HSplitHandle createHSplitPanel(int offset, int ratio)
		{
			return SplitPanel.createH(offset, ratio);
		}
		public CompHandle createToolbarCombo(Model selected, ArgProc selectedSetter, Menu values, Proc focusTransfer, 
			bool isToolbarComp)
		{
			return ToolbarCombo.create(selected, selectedSetter, values, focusTransfer, imageSet);
		}
		public CompHandle createScrollPanel(CompHandle view, int maxW, int maxH)
		{
			// Uses true for resizable.
			return ScrollPanel.create(view, maxW, maxH, true);
		}
		public CompHandle createScrollPanel(CompHandle view, int maxW, int maxH, bool resizable)
		{
			return ScrollPanel.create(view, maxW, maxH, resizable);
		}

		/// <summary>
		/// Looks up the Icon at index appMainIcon in the image set, for createDialog and
		/// createResizableDialog.
		/// </summary>
		Icon getElmeVioIcon()
		{
			return imageSet.getIcon(appMainIcon);
		}

		public CompHandle createImage(int imageIndex)
		{
			// Passes only the index along with the image set, not a resolved image.
			return AppImage.create(imageIndex, imageSet);
		}
		public CompHandle createDivider(Model text)
		{
			return Divider.create(text);
		}
		public RGBColorOption showMoreColorsDialog(ParentComp parentComp, string title, string text, Dictionary dictionary)
		{
			return ChooseColorsDialog.show();
		}


	}
}
