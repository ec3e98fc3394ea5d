/*
 * Wraps a WinForms RichTextBox so its text and caret follow a Model holding a TextBoxState, and
 * user edits flow back through the setState callback. The constructor registers model listeners
 * that run on the control's thread and push text, caret, enabled and editable values into the
 * control. The control's TextChanged, mouse and key events push text and selection back through
 * setState. The applyingModel flag is raised around each programmatic change so the subclass
 * swallows its TextChanged event and the two directions do not echo each other. Callers reach the
 * widget only through a handle that runs every operation on the control's thread, and model
 * callbacks return early once disposed is set.
 */
namespace genrap.ui.compLib.dotnet.comps;

using System;
using System.Windows.Forms;
using genrap.ui.compLib;
using genrap.ui.compLib.types;
using genrap.ui.compLib.dotnet.helpers;
using genrap.ui.framework;
using genrap.ui.framework.types;
using ocean.common;
using ocean.delegates;
using ocean.models;

using IHandle=genrap.ui.compLib.@base.TextBoxHandle;

public class FormattedTextBox {
	/// <summary>
	/// Builds a box whose editable model is a constant true and which has no focus-transfer action,
	/// so Escape does nothing here.
	/// </summary>
	public static genrap.ui.compLib.@base.TextBoxHandle createRich(RowGraphicUnit rows, CharGraphicUnit columns,
				Model textM,
				ArgProc setText,
				Model enabled,
				Proc enterKeyAction,
				Proc keyActionOrNull,
				bool preserveSelection,
				bool lineWrap,
				Proc caretActionOrNull) {
		return invokeCreate(rows, columns,
				textM,
				setText,
				enabled,
				enterKeyAction,
				keyActionOrNull,
				preserveSelection,
				new ConstModel(java.lang.Boolean.TRUE),
				null,
				lineWrap,
				caretActionOrNull);
	}
	
	private static genrap.ui.compLib.@base.TextBoxHandle invokeCreate(RowGraphicUnit rows, CharGraphicUnit columns,
			Model textM,
			ArgProc setText,
			Model enabled,
			Proc enterKeyAction,
			Proc keyActionOrNull,
			bool preserveSelection,
			Model editable,
			Proc focusTransferOrNull,
			bool lineWrap,
			Proc caretActionOrNull) {
		return new FormattedTextBox(rows, columns,
				textM,
				setText,
				enabled,
				enterKeyAction,
				keyActionOrNull,
				preserveSelection,
				editable,
				focusTransferOrNull,
				lineWrap,
				caretActionOrNull).getTextBoxHandle();
	}
	
	private readonly Monitor sync = new Monitor();
	
	private readonly Model state;
	private readonly ArgProc setState;
	private readonly MyWinTextBox comp;
	private readonly MultiDisposer disposer;
	private bool disposed = false;
	private readonly Model enabled;
	private readonly Model editable;
	private readonly Proc enterKeyActionOrNull;
	private readonly Proc keyActionOrNull;
	private readonly Proc focusTransferOrNull;
	private readonly RowGraphicUnit rows;
	private readonly bool preserveSelection;
	private readonly Proc caretActionOrNull;
	/// <summary>
	/// True while this class itself changes the control or calls setState; MyWinTextBox reads it to
	/// drop TextChanged, so a model-driven update is not reported back as a user edit.
	/// </summary>
	private bool applyingModel = false;
	
	private bool selectOnFocus;
	
	/// <summary>
	/// Last model text seen or produced here; moveCursor measures its offsets against this text.
	/// </summary>
	private String previous;
	private int position = 0;
	
	private FormattedTextBox(RowGraphicUnit rows, CharGraphicUnit columns,
			Model state,
			ArgProc setState,
			Model enabled,
			Proc enterKeyActionOrNull,
			Proc keyActionOrNull,
			bool preserveSelection,
			Model editable,
			Proc focusTransferOrNull,
			bool lineWrap,
			Proc caretActionOrNull) {
		// Requires at least one row and one column.
		Err.ensure(rows.getNumRows() > 0 && columns.getNumChars() > 0);
		this.rows = rows;
		this.state = state;
		this.setState = setState;
		this.enabled = enabled;
		this.editable = editable;
		comp = new MyWinTextBox(this);
		this.enterKeyActionOrNull = enterKeyActionOrNull;
		this.keyActionOrNull = keyActionOrNull;
		this.focusTransferOrNull = focusTransferOrNull;
		this.preserveSelection = preserveSelection;
		this.caretActionOrNull = caretActionOrNull;
		// More than one row switches to multiline mode, with height equal to font height times
		// rows plus 4 pixels; for example, a 13-pixel font with 5 rows gives 69.
		if(rows.getNumRows() > 1) {
			comp.Multiline = true;
			comp.Height = comp.Font.Height * rows.getNumRows() + 4;
			comp.AcceptsTab = true;
			comp.ScrollBars = RichTextBoxScrollBars.Both;
			comp.WordWrap = lineWrap;
		}
		comp.HideSelection = !preserveSelection;
		// Width is the measured width of "m" times the column count; for example, 8 pixels times
		// 40 columns gives 320.
		comp.Width = StringMeasure.measureDisplayStringWidth(comp.CreateGraphics(), "m", comp.Font) * columns.getNumChars();
		// A null setter leaves no way to report edits, so no TextChanged handler is attached.
		if(setState == null) {
			comp.ReadOnly = true;
		} else {
			comp.TextChanged += new EventHandler(doCompTextChanged);
		}
		comp.MouseDown += new MouseEventHandler(doMouseDown);
		addKeyAction();
		disposer = new MultiDisposer();
		Proc textChanged = new ProcDelegate(doTextChanged);
		Proc caretPositionChanged = new ProcDelegate(doCaretPositionProc);
		// Each handler runs once now so the control starts in step with its model, and is then
		// registered so later changes are applied on the control's thread; the disposer collects
		// the registrations.
		textChanged.run();
		disposer.add(this.state.addListener(WinFormsHelper.createWinFormsProc(comp, textChanged)));
		disposer.add(this.state.addListener(WinFormsHelper.createWinFormsProc(comp, caretPositionChanged)));
		Proc enabledChanged = new ProcDelegate(doEnabledChanged);
		enabledChanged.run();
		disposer.add(enabled.addListener(WinFormsHelper.createWinFormsProc(comp, enabledChanged)));
		Proc editableChanged = new ProcDelegate(doEditableChanged);
		editableChanged.run();
		disposer.add(editable.addListener(WinFormsHelper.createWinFormsProc(comp, editableChanged)));
		CompHelper.initControl(comp);
	}
	
	
	/// <summary>
	/// Wraps the control with a constant preferred size; the returned handle carries the listener
	/// disposer, and gotoClose is passed as the callback that sets disposed.
	/// </summary>
	private CompHandle getHandle() {
		Model comparator = CompHelper.getConstPreferredSizeModel(comp);

		return CompHelper.createHandleWithDisposer(comp, comparator, disposer, gotoClose);
	}
	
	private void gotoClose() {
		disposed = true;
	}
	
	private IHandle getTextBoxHandle() {
		return new MyTextBoxHandle(this);
	}
	
	private TextBoxState getState() {
		String text = ((TextBoxState) state.get()).getText();
		int caretBegin = comp.getCaretPosition();
		int caretEnd = comp.getSelectionEnd();

		return TextBoxState.create(text, TextBoxCaret.create(caretBegin, caretEnd));
	}
	
	/// <summary>
	/// Reports a user edit: the control text is converted from "\r\n" to "\n" and sent with the
	/// current selection. applyingModel stays raised during setState, so doCaretPositionProc, if
	/// the model fires it in that call, leaves the selection alone.
	/// </summary>
	private void doCompTextChanged(object sender, EventArgs e) {
		String text = comp.Text;
		int caretBegin = comp.getCaretPosition();
		int caretEnd = comp.getSelectionEnd();
		applyingModel = true;
		setState.run(TextBoxState.create(text.Replace("\r\n", "\n"), TextBoxCaret.create(caretBegin, caretEnd)));
		applyingModel = false;
	}
	
	/// <summary>
	/// Copies the model text into the control only when the two differ. It restores the old caret
	/// offset, scrolls to it, and raises applyingModel so the resulting TextChanged is not sent
	/// back as an edit.
	/// </summary>
	private void doTextChanged() {
		if(disposed) {
			return;
		}
		String newText = getText();
		previous = newText;
		if(!newText.Equals(comp.Text)) {
			applyingModel = true;
			int oldCaretPosition = comp.getCaretPosition();
			comp.Text = newText;
			System.Console.WriteLine(comp.getCaretPosition());
			comp.setCaretPosition(oldCaretPosition);
			comp.ScrollToCaret();
			applyingModel = false;
		}
	}
	/// <summary>
	/// Moves the control's selection to the model caret when they differ, but not while an update
	/// started here is in progress.
	/// </summary>
	private void doCaretPositionProc() {
		TextBoxCaret caret = ((TextBoxState) state.get()).getCaret();
		int caretBegin = comp.getCaretPosition();
		int caretEnd = comp.getSelectionEnd();
		if(caretBegin != caret.getBegin() || caretEnd != caret.getEnd()) {
			if(!applyingModel) {
				applyingModel = true;
				comp.setCaretPosition(caret.getBegin());
				comp.setSelectionEnd(caret.getEnd());
				applyingModel = false;
			}
		}
	}
	private void doEnabledChanged() {
		if(disposed) {
			return;
		}
		// The enabled and editable models must hold java.lang.Boolean, or this cast throws.
		java.lang.Boolean b = (java.lang.Boolean) enabled.get();
		if(b.booleanValue()) {
			comp.Enabled = true;
		} else {
			comp.Enabled = false;
		}
	}
	private void doEditableChanged() {
		if(disposed) {
			return;
		}
		java.lang.Boolean b = (java.lang.Boolean) editable.get();
		if(b.booleanValue()) {
			comp.ReadOnly = false;
		} else {
			comp.ReadOnly = true;
		}
	}
	public Proc getFocusTransfer() {
		return new ProcDelegate(focus);
	}
	/// <summary>
	/// BeginInvoke queues the focus change on the control's thread and returns without waiting.
	/// </summary>
	private void focus() {
		ProcHandler m = new ProcHandler(invokeFocus);
		comp.BeginInvoke(m);
	}
	private void invokeFocus() {
		if(disposed) {
			return;
		}
		// Without preserveSelection, the selection collapses to its start before focusing; for
		// example, a selection from 3 to 8 becomes a caret at 3.
		if(!preserveSelection) {
			int position = comp.SelectionStart;
			comp.SelectionLength = 0;
			comp.SelectionStart = position;
		}
		comp.Focus();
	}
	/// <summary>
	/// A RichTextBox that drops TextChanged while the parent applies model values, with helpers
	/// that express the selection as begin and end offsets.
	/// </summary>
	private class MyWinTextBox:RichTextBox {
		private FormattedTextBox parent;
		public MyWinTextBox(FormattedTextBox parent) {
			this.parent = parent;
		}
		protected override void OnTextChanged(EventArgs e) {
			if(!parent.isApplyingModel()) {
				base.OnTextChanged(e);
			}
		}
		public int getCaretPosition() {
			return this.SelectionStart;
		}
		public int getSelectionLength() {
			return this.SelectionLength;
		}
		public int getSelectionEnd() {
			// The end is start plus length; for example, start 4 with length 3 gives 7.
			return this.SelectionStart + this.SelectionLength;
		}
		public void setCaretPosition(int p) {
			// Also records the offset in the parent's position field and clears any selection.
			parent.position = p;
			this.SelectionStart = p;
			this.SelectionLength = 0;
		}
		public void setSelectionEnd(int e) {
			// Sets the length to the distance from the current start; for example, start 5 and e 9
			// give length 4.
			this.SelectionLength = System.Math.Abs(e - this.SelectionStart);
		}
	}
	/// <summary>
	/// Moves by chars model characters, measuring the crossed span after turning "\n" back into
	/// "\r\n", so each line break advances the control caret by two. For example, a relative move
	/// of 3 from offset 2 in "ab\ncd" spans "\ncd", which becomes "\r\ncd", so the caret lands at
	/// 6.
	/// </summary>
	private void moveCursor(int chars, bool relative) {
		if(disposed) {
			return;
		}
		// Relative moves count from the current caret position; absolute moves count from 0.
		int start = relative ? comp.getCaretPosition() : 0;
		int realStart = start;
		int sign = 1;
		// A negative count walks backwards: the span starts chars before the caret, and sign turns
		// its measured length into a subtraction.
		if(chars < 0) {
			start += chars;
			chars = 0 - chars;
			sign = -1;
		}
		String text = previous.Replace("\r\n", "\n");
		// A span that falls outside the text leaves the caret where it is.
		if(start >= 0 && start + chars <= text.Length) {
			realStart += sign * text.Substring(start, chars).Replace("\n", "\r\n").Length;
			comp.setCaretPosition(realStart);
			position = realStart;
		}
	}
	/// <summary>
	/// Replaces the current selection with text, puts the caret right after it, and sends the new
	/// text with a collapsed caret to setState. For example, "hello" with a selection at 1 of
	/// length 3 and text "X" gives "hXo" with the caret at 2.
	/// </summary>
	private void insertTextAtCursor(String text) {
		if(disposed) {
			return;
		}
		String s = getText();
		int caretBegin = comp.getCaretPosition();
		int selectionLength = comp.getSelectionLength();
		s = s.Remove(caretBegin, selectionLength).Insert(caretBegin, text);
		position = caretBegin + text.Length;
		previous = s;
		comp.setCaretPosition(position);
		TextBoxCaret caret = TextBoxCaret.create(position, position);
		setState.run(TextBoxState.create(s.Replace("\r\n", "\n"), caret));
	}
	private String getTextReplaced() {
		return ((TextBoxState) state.get()).getText().Replace("\n", "\r\n");
	}
	private String getText() {
		return ((TextBoxState) state.get()).getText();
	}
	private void selectAll() {
		comp.SelectAll();
	}
	private void addKeyAction() {
		this.comp.KeyDown += new KeyEventHandler(Comp_KeyDown);
		this.comp.KeyPress += new KeyPressEventHandler(Comp_KeyPress);
	}
	/// <summary>
	/// Sends the control's selection to the model when it differs, keeping the model text, then
	/// runs the optional caret callback; mouse-down and arrow keys both lead here.
	/// </summary>
	private void doCaretAction() {
		TextBoxCaret caret = ((TextBoxState) state.get()).getCaret();
		int caretBegin = comp.getCaretPosition();
		int caretEnd = comp.getSelectionEnd();
		if(setState != null && (caretBegin != caret.getBegin() || caretEnd != caret.getEnd())) {
			applyingModel = true;
			setState.run(TextBoxState.create(((TextBoxState) state.get()).getText(), TextBoxCaret.create(caretBegin, caretEnd)));
			applyingModel = false;
		}
		if(caretActionOrNull != null) {
			caretActionOrNull.run();
		}
	}
	private void doMouseDown(Object sender, MouseEventArgs e) {
		doCaretAction();
	}

	/// <summary>
	/// Enter runs the enter action, Escape runs the focus transfer, and Ctrl+A alone selects
	/// everything. Arrow keys post doCaretAction through WinFormsHelper instead of calling it
	/// during KeyDown, which fires before the control moves the caret. Any other key runs the
	/// optional key action.
	/// </summary>
	private void Comp_KeyDown(Object sender, KeyEventArgs e) {
		if(e.KeyCode == Keys.Return) {
			if(enterKeyActionOrNull != null) {
				enterKeyActionOrNull.run();
			}
		} else if(e.KeyCode == Keys.Escape) {
			if(focusTransferOrNull != null) {
				focusTransferOrNull.run();
			}
		}
		if(e.Control && !e.Shift && !e.Alt && e.KeyCode.Equals(Keys.A)) {
			comp.SelectAll();
		}
		if(e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) {
			Proc realCaretAction = WinFormsHelper.createWinFormsPostProc(comp, new ProcDelegate(doCaretAction));
			realCaretAction.run();
		} else if(keyActionOrNull != null) {
			keyActionOrNull.run();
		}
	}

	/// <summary>
	/// Marks Enter characters as handled in single-line mode so no line break is typed; multiline
	/// boxes keep them.
	/// </summary>
	private void Comp_KeyPress(Object sender, KeyPressEventArgs e) {
		if(e.KeyChar == '\r') {
			if(!comp.Multiline) {
				e.Handled = true;
			}
		}
	}
	private bool isApplyingModel() {
		return applyingModel;
	}
	/// <summary>
	/// Each method wraps the matching private method in a delegate tied to this handle's monitor
	/// and runs it through WinFormsHelper on the control, so other threads reach the control on its
	/// own thread. getHandle and getFocusTransfer return the produced value.
	/// </summary>
	private class MyTextBoxHandle:IHandle {
		private readonly Monitor sync = new Monitor();
		private readonly FormattedTextBox parent;
		public MyTextBoxHandle(FormattedTextBox parent) {
			this.parent = parent;
		}
		public CompHandle getHandle() {
			ResultProc result = new ResultDelegateWithArgs(new GetHandleDlg(parent.getHandle), sync);
			return (CompHandle) WinFormsHelper.invokeInsideWinFormsR(parent.comp, result);
		}
		public void moveCursor(int chars, bool relative) {
			Proc p = new DelegateWithArgs(new MoveCursorDlg(parent.moveCursor), sync, chars, relative);
			WinFormsHelper.invokeInsideWinForms(parent.comp, p);
		}
		public void insertTextAtCursor(String text) {
			Proc p = new DelegateWithArgs(new InsertTextAtCursorDlg(parent.insertTextAtCursor), sync, text);
			WinFormsHelper.invokeInsideWinForms(parent.comp, p);
		}
		public Proc getFocusTransfer() {
			ResultProc result = new ResultDelegateWithArgs(new GetFocusTransferDlg(parent.getFocusTransfer), sync);
			return (Proc) WinFormsHelper.invokeInsideWinFormsR(parent.comp, result);
		}
		public void selectAll() {
			Proc p = new DelegateWithArgs(new SelectAllDlg(parent.selectAll), sync);
			WinFormsHelper.invokeInsideWinForms(parent.comp, p);
		}
		private delegate CompHandle GetHandleDlg();
		private delegate void MoveCursorDlg(int chars, bool relative);
		private delegate void InsertTextAtCursorDlg(String text);
		private delegate Proc GetFocusTransferDlg();
		private delegate void SelectAllDlg();
	}
}
