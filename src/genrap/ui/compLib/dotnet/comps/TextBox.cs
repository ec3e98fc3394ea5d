/*
 * Binds a WinForms text box to a text model, treating textM as the source of what is displayed. A
 * user edit is sent to setText with CRLF turned into LF, and the box is then rewritten from textM.
 * The applyingModel flag suppresses TextChanged while code writes comp.Text, so these rewrites
 * don't loop. Listeners on textM, enabled and editable run once in the constructor and are kept in
 * the disposer, and gotoClose sets disposed so later callbacks do nothing. The rich factory
 * returns a handle whose methods run the matching private methods through WinFormsHelper on comp,
 * and those methods track the caret in CRLF offsets using position and previous.
 */
using System;
using genrap.ui.framework.types;
using ocean.models;
using genrap.ui.framework;
using ocean.common;
using ocean.delegates;
using System.Windows.Forms;
using java.lang;
using genrap.ui.compLib.dotnet.helpers;
using genrap.ui.compLib.@base;

namespace genrap.ui.compLib.dotnet.comps {
public class TextBox {
	private readonly Model textM;
	private readonly ArgProc setText;

	private readonly MyWinTextBox comp;
	private readonly MultiDisposer disposer;
	private bool disposed;
	private readonly Model enabled;
	private readonly Model editable;
	private readonly Proc enterKeyActionOrNull;
	private readonly Proc escKeyActionOrNull;
	private readonly Proc keyActionOrNull;
	private readonly Proc focusTransferOrNull;
	private readonly RowGraphicUnit rows;
	private readonly Monitor sync = new Monitor();
	private readonly bool preserveSelection;
	private bool applyingModel;
	/// <summary>
	/// CRLF form of the text last applied from textM or built by insertTextAtCursor; moveCursor
	/// measures against it.
	/// </summary>
	private string previous;
	/// <summary>
	/// Caret offset in the control's CRLF text, restored after each rewrite of comp.Text.
	/// </summary>
	private int position;
	/// <summary>
	/// Cleared when focus leaves the whole form, so returning to the window does not select all the
	/// text.
	/// </summary>
	private bool selectOnFocus = true;

	private delegate CompHandle Create(
			RowGraphicUnit rows,
			CharGraphicUnit columns,
			Model textM,
			ArgProc setText,
			Model enabled,
			Proc enterKeyAction,
			Proc escKeyAction,
			bool isPassword,
			Proc focusTransferOrNull
			);

	private delegate TextBoxHandle CreateRich(
			RowGraphicUnit rows,
			CharGraphicUnit columns,
			Model textM,
			ArgProc setText,
			Model enabled,
			Proc enterKeyActionOrNull,
			Proc keyActionOrNull,
			bool preserveSelection,
			Model editable,
			bool lineWrap
			);

	public static CompHandle create(
			RowGraphicUnit rows,
			CharGraphicUnit columns,
			Model textM,
			ArgProc setText,
			Model enabled,
			Proc enterKeyAction,
			bool isPassword) {
		Delegate dlg = new Create(invokeCreate);
		// The short overload passes null for the escape action and the focus transfer, in the
		// order of the Create delegate.
		object[] args = { rows, columns, textM, setText, enabled, enterKeyAction, null, isPassword, null };
		return (CompHandle) UIThread.postDlg(dlg, args);
	}

	public static CompHandle create(
			RowGraphicUnit rows,
			CharGraphicUnit columns,
			Model textM,
			ArgProc setText,
			Model enabled,
			Proc enterKeyAction,
			Proc escKeyAction,
			bool isPassword,
			Proc focusTransferOrNull
			) {
		Delegate dlg = new Create(invokeCreate);
		object[] args = { rows, columns, textM, setText, enabled, enterKeyAction, escKeyAction, isPassword, focusTransferOrNull };
		return (CompHandle) UIThread.postDlg(dlg, args);
	}

	private static CompHandle invokeCreate(
			RowGraphicUnit rows,
			CharGraphicUnit columns,
			Model textM,
			ArgProc setText,
			Model enabled,
			Proc enterKeyAction,
			Proc escKeyAction,
			bool isPassword,
			Proc focusTransferOrNull
			) {
		// The plain variant has no per-key action, no preserved selection, and is always editable,
		// with no line wrap.
		return new TextBox(rows, columns, textM, setText, enabled, enterKeyAction, escKeyAction, isPassword, null, false, new ConstModel(java.lang.Boolean.TRUE), focusTransferOrNull, false).getHandle();
	}

	public static TextBoxHandle createRich(
			RowGraphicUnit rows,
			CharGraphicUnit columns,
			Model textM,
			ArgProc setText,
			Model enabled,
			Proc enterKeyActionOrNull,
			Proc keyActionOrNull,
			bool preserveSelection,
			Model editable,
			bool lineWrap
			) {
		Delegate dlg = new CreateRich(invokeCreateRich);
		object[] args = { rows, columns, textM, setText, enabled, enterKeyActionOrNull, keyActionOrNull, preserveSelection, editable, lineWrap };
		return (TextBoxHandle) UIThread.postDlg(dlg, args);
	}

	private static TextBoxHandle invokeCreateRich(
			RowGraphicUnit rows,
			CharGraphicUnit columns,
			Model textM,
			ArgProc setText,
			Model enabled,
			Proc enterKeyActionOrNull,
			Proc keyActionOrNull,
			bool preserveSelection,
			Model editable,
			bool lineWrap
			) {
		// The rich variant has no escape action or focus transfer, and is never a password box.
		return new TextBox(rows, columns, textM, setText, enabled, enterKeyActionOrNull, null, false, keyActionOrNull, preserveSelection, editable, null, lineWrap).getTextBoxHandle();
	}

	private class MyWinTextBox : System.Windows.Forms.TextBox {
		private TextBox parent;

		public MyWinTextBox(TextBox parent) {
			this.parent = parent;
		}

		/// <summary>
		/// While the model is being applied, skipping the base call means TextChanged is not
		/// raised, so doCompTextChanged does not send the text back to setText.
		/// </summary>
		protected override void OnTextChanged(EventArgs e) {
			if (! parent.isApplyingModel()) {
				base.OnTextChanged(e);
			}
		}

		public int getCaretPosition() {
			return this.SelectionStart;
		}

		public int getSelectionLength() {
			return this.SelectionLength;
		}

		/// <summary>
		/// Places the caret and collapses any selection.
		/// </summary>
		public void setCaretPosition(int p) {
			this.SelectionStart = p;
			SelectionLength = 0;
		}
	} 

	/// <summary>
	/// Each method wraps one of parent's private methods in a delegate with this handle's Monitor
	/// and runs it through WinFormsHelper on parent.comp. The R variants return the result, cast to
	/// the expected type.
	/// </summary>
	private class MyTextBoxHandle : TextBoxHandle {
		private delegate CompHandle GetHandleDlg();
		private delegate void MoveCursorDlg(int chars, bool relative);
		private delegate void InsertTextAtCursorDlg(string text);
		private delegate Proc GetFocusTransferDlg();
		private delegate void SelectAllDlg();
		private delegate int CaretPositionDlg();
		private delegate string TextDlg();
		private readonly TextBox parent;
		private readonly Monitor sync = new Monitor();

		public MyTextBoxHandle(TextBox parent) {
			this.parent = parent;
		}

		public CompHandle getHandle() {
			Delegate dlg = new GetHandleDlg(parent.getHandle);
			ResultProc proc = new ResultDelegateWithArgs(dlg, sync);
			return (CompHandle) WinFormsHelper.invokeInsideWinFormsR(parent.comp, proc);
		}

		public void moveCursor(int chars, bool relative) {
			Delegate dlg = new MoveCursorDlg(parent.moveCursor);
			Proc proc = new DelegateWithArgs(dlg, sync, chars, relative);
			WinFormsHelper.invokeInsideWinForms(parent.comp, proc);
		}

		public void insertTextAtCursor(string text) {
			Delegate dlg = new InsertTextAtCursorDlg(parent.insertTextAtCursor);
			Proc proc = new DelegateWithArgs(dlg, sync, text);
			WinFormsHelper.invokeInsideWinForms(parent.comp, proc);
		}

		public Proc getFocusTransfer() {
			Delegate dlg = new GetFocusTransferDlg(parent.getFocusTransfer);
			ResultProc proc = new ResultDelegateWithArgs(dlg, sync);
			return (Proc) WinFormsHelper.invokeInsideWinFormsR(parent.comp, proc);
		}

		public void selectAll() {
			Delegate dlg = new SelectAllDlg(parent.selectAll);
			Proc proc = new DelegateWithArgs(dlg, sync);
			WinFormsHelper.invokeInsideWinForms(parent.comp, proc);
		}

		public int getCaretPosition() {
			Delegate dlg = new CaretPositionDlg(parent.doGetCaretPosition);
			ResultProc proc = new ResultDelegateWithArgs(dlg, sync);
			return (int) WinFormsHelper.invokeInsideWinFormsR(parent.comp, proc);
		}

		public string getText() {
			Delegate dlg = new TextDlg(parent.doGetText);
			ResultProc proc = new ResultDelegateWithArgs(dlg, sync);
			return (string) WinFormsHelper.invokeInsideWinFormsR(parent.comp, proc);
		}
	}

	private TextBox(
			RowGraphicUnit rows,
			CharGraphicUnit columns,
			Model textM,
			ArgProc setText,
			Model enabled,
			Proc enterKeyActionOrNull,
			Proc escKeyActionOrNull,
			bool isPassword,
			Proc keyActionOrNull,
			bool preserveSelection,
			Model editable,
			Proc focusTransferOrNull,
			bool lineWrap) {

		// Both the row count and the column count must be positive.
		Err.ensure(rows.getNumRows() > 0 && columns.getNumChars() > 0);

		this.rows = rows;
		this.textM = textM;
		this.setText = setText;
		this.enabled = enabled;
		this.editable = editable;
		comp = new MyWinTextBox(this);
		this.enterKeyActionOrNull = enterKeyActionOrNull;
		this.escKeyActionOrNull = escKeyActionOrNull;
		this.keyActionOrNull = keyActionOrNull;
		this.focusTransferOrNull = focusTransferOrNull;
		this.preserveSelection = preserveSelection;

		if (rows.getNumRows() > 1) {
			comp.Multiline = true;
			// For example, a PreferredHeight of 20 gives 16 px per line, so 3 rows make the box 48
			// px tall.
			int lineHeight = comp.PreferredHeight - 4; // for some reason PreferredHeight is 4px bigger than it needs to be
			comp.Height = lineHeight * rows.getNumRows();
			comp.AcceptsReturn = true;
			comp.ScrollBars = ScrollBars.Both;
			comp.WordWrap = lineWrap;
		}
		// The password mask is applied only to single-line boxes.
		if (rows.getNumRows() == 1) {
			if (isPassword) {
				comp.PasswordChar = '*';
			}
		}
		// When preserveSelection is set, the selection stays visible after focus is lost.
		comp.HideSelection = !preserveSelection;

		// Width is columns times the width of "m": for example, 20 columns at 8 px each give 160
		// px.
		comp.Width = StringMeasure.measureDisplayStringWidth(comp.CreateGraphics(), "m", comp.Font) * columns.getNumChars();

		// Without setText, edits have nowhere to go, so no TextChanged handler is attached.
		if (setText == null) {
			comp.ReadOnly = true;
		} else {
			comp.TextChanged += new EventHandler(doCompTextChanged);
		}
		comp.GotFocus += new EventHandler(doCompGotFocus);
		comp.LostFocus += new EventHandler(doCompLostFocus);
		this.addKeyAction();

		disposer = new MultiDisposer();

		Proc textChanged = new ProcDelegate(new ProcHandler(doTextChanged));
		// Each handler runs once directly to apply the current model state before its listener is
		// registered.
		textChanged.run();
		disposer.add(textM.addListener(WinFormsHelper.createWinFormsProc(comp, textChanged)));

		Proc enabledChanged = new ProcDelegate(new ProcHandler(doEnabledChanged));
		enabledChanged.run();
		disposer.add(enabled.addListener(WinFormsHelper.createWinFormsProc(comp, enabledChanged)));

		Proc editableChanged = new ProcDelegate(new ProcHandler(doEditableChanged));
		doEditableChanged();
		disposer.add(editable.addListener(WinFormsHelper.createWinFormsProc(comp, editableChanged)));

		genrap.ui.compLib.dotnet.helpers.CompHelper.initControl(comp);
	}

	private CompHandle getHandle() {
		Model prefSizeM = CompHelper.getConstPreferredSizeModel(comp);
		return CompHelper.createHandleWithDisposer(comp, prefSizeM, disposer, new CompHelper.GotoClose(gotoClose));
	}

	private void gotoClose() {
		disposed = true;
	}

	private TextBoxHandle getTextBoxHandle() {
		return new MyTextBoxHandle(this);
	}

	/// <summary>
	/// A worked case: typing Enter after "ab" shows "ab\r\n", so setText receives "ab\n". The box
	/// is then rewritten from textM, with applyingModel muting TextChanged, and the caret is put
	/// back at the offset saved before the call.
	/// </summary>
	private void doCompTextChanged(object sender, EventArgs e) {
		string textOnScreen = comp.Text;
		position = ((MyWinTextBox) comp).getCaretPosition();
		// store the text without the /r (ie as it would appear in textM if not converted to CRLF)
		setText.run(textOnScreen.Replace("\r\n", "\n"));

		// re-apply the text in textM in case that wasn't what would be passed to setText. This
		// allows us to force a re-layout, such as implementing overtyping.
		applyingModel = true;
		// changing comp.Text will move the caret to the end of the line
		comp.Text = ((string) textM.get()).Replace("\n", "\r\n");
		applyingModel = false;
		comp.setCaretPosition(position);
	}

	private void doCompLostFocus(object sender, EventArgs e) {
		// Gives up when the box is not on a form.
		if (comp.FindForm() == null)
			return;
		if (!comp.FindForm().ContainsFocus) {
			selectOnFocus = false;
		}
	}

	private void doCompGotFocus(object sender, EventArgs e) {
		// Selects all the text on focus unless preserveSelection is set or focus came back after
		// leaving the form; the flag is then reset.
		if (selectOnFocus && !preserveSelection) {
			comp.SelectionStart = 0;
			comp.SelectionLength = comp.TextLength;
		}
		selectOnFocus = true;
	}

	private void doTextChanged() {
		if (disposed) // quietly ignore cleanup events
			return;

		string text = ((string) textM.get()).Replace("\n", "\r\n");
		previous = text;
		// Writes only when the text differs, so a model echo of the user's own edit leaves the
		// caret alone; otherwise the caret is restored from position and scrolled into view.
		if (! text.Equals(comp.Text)) {
			applyingModel = true;
			comp.Text = text;
			((MyWinTextBox) comp).setCaretPosition(position);
			comp.ScrollToCaret();
			applyingModel = false;
		}
	}

	private void doEnabledChanged() {
		if (disposed) // quietly ignore cleanup events
			return;

		java.lang.Boolean current = (java.lang.Boolean) enabled.get();
		if (current.booleanValue()) {
			comp.Enabled = true;
		} else {
			comp.Enabled = false;
		}
	}

	private void doEditableChanged() {
		if (disposed) // quietly ignore cleanup events
			return;

		java.lang.Boolean current = (java.lang.Boolean) editable.get();
		if (current.booleanValue()) {
			comp.ReadOnly = false;
		} else {
			comp.ReadOnly = true;
		}
	}

	public Proc getFocusTransfer() {
		return new ProcDelegate(new ProcHandler(focus));
	}

	private void focus() {
		Delegate del = new ProcHandler(invokeFocus);
		// Queued with BeginInvoke, so invokeFocus runs later and checks disposed at that point.
		comp.BeginInvoke(del);
	}

	private void invokeFocus() {
		if (disposed) // quietly ignore cleanup events
			return;

		// Unless preserveSelection is set, the selection collapses to its start before focusing.
		if (!preserveSelection) {
			int start = comp.SelectionStart;
			comp.SelectionLength = 0;
			comp.SelectionStart = start;
		}
		comp.Focus();
	}

	private void moveCursor(int chars, bool relative) {
		if (disposed) // quietly ignore cleanup events
			return;

		// Converts the CRLF caret offset to an LF offset, steps chars in LF text, and converts the
		// step back. For example, with previous "a\r\nb", position 1 and chars 1, the LF offset is
		// 1; the character "\n" spans 2, so the caret moves to 3. Moving by -1 from 3 returns it
		// to 1.
		int realPosition = relative ? this.position : 0;
		int position = previous.Substring(0, System.Math.Min(realPosition, previous.Length)).Replace("\r\n", "\n").Length;
		int multiplier = 1;
		if (chars < 0) {
			position += chars;
			chars = 0 - chars;
			multiplier = -1;
		}
		string ps = previous.Replace("\r\n", "\n");
		// A move that would leave the text is ignored, and position stays unchanged.
		if (position >= 0 && (position + chars) <= ps.Length) {
			realPosition += multiplier * ps.Substring(position, chars).Replace("\n", "\r\n").Length;
			comp.SelectionStart = realPosition;
			comp.SelectionLength = 0;
			this.position = realPosition;
		}
	}

	/// <summary>
	/// Replaces the current selection in the CRLF form of textM's text and sends the LF form to
	/// setText. For example, with "ab", selection start 1 and length 1, inserting "x" yields "ax"
	/// with position 2. The box itself changes only when textM notifies doTextChanged, which then
	/// places the caret using this position.
	/// </summary>
	private void insertTextAtCursor(string text) {
		if (disposed) // quietly ignore cleanup events
			return;

		text = text.Replace("\n", "\r\n");
		string ps = ((string) textM.get()).Replace("\n", "\r\n");
		int start = comp.SelectionStart;
		int selLength = comp.SelectionLength;
		ps = ps.Remove(start, selLength).Insert(start, text);
		position = start + text.Length;
		previous = ps;
		setText.run(ps.Replace("\r\n", "\n"));
	}

	private void selectAll() {
		comp.SelectAll();
	}

	private void addKeyAction() {
		this.comp.KeyDown += new KeyEventHandler(Comp_KeyDown);
		this.comp.KeyPress += new KeyPressEventHandler(Comp_KeyPress);
	}

	private int doGetCaretPosition() {
		return ((MyWinTextBox) comp).getCaretPosition();
	}

	private string doGetText() {
		return comp.Text;
	}

	/// <summary>
	/// Escape runs its action and then the focus transfer. Ctrl+A without Shift or Alt selects all.
	/// keyActionOrNull runs after every key down, including Enter and Escape.
	/// </summary>
	private void Comp_KeyDown(object sender, KeyEventArgs e) {
		if (e.KeyCode == Keys.Enter) {
			if (enterKeyActionOrNull != null)
				enterKeyActionOrNull.run();
		} else if (e.KeyCode == Keys.Escape) {
			if (escKeyActionOrNull != null)
				escKeyActionOrNull.run();
			if (focusTransferOrNull != null)
				focusTransferOrNull.run();
		}
		if (e.Control && (! e.Shift) && (! e.Alt) && e.KeyCode.Equals(Keys.A)) {
			// ctrl-a performs select-all
			comp.SelectAll();
		}
		if (keyActionOrNull != null)
			keyActionOrNull.run();
	}

	private void Comp_KeyPress(object sender, KeyPressEventArgs e) {
		// In single-line boxes the Enter character is marked handled; Enter's action comes from
		// KeyDown instead.
		if (e.KeyChar == '\r' && ! comp.Multiline) {
			e.Handled = true;
		}
	}

	/// <summary>
	/// Read by MyWinTextBox.OnTextChanged to mute events during model writes.
	/// </summary>
	private bool isApplyingModel() {
		return applyingModel;
	}
}
}
