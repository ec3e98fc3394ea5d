/*
 * Wraps a WinForms ComboBox as a framework component bound to a ListAction model. The static
 * create overloads run construction on the UI thread through UIThread.postDlg. The constructor
 * wires keyboard, selection and drop-down events, and listens to the model's values, selectedValue
 * and enabled properties. Model changes come in through the three Do…ModelChanged handlers, which
 * rebuild items or call applyModelSelection under the applyingModel flag. User choices go out
 * through lcs.selectValue, usually followed by focusTransfer. With a TextInputParser the box is
 * editable and typed text is parsed into a value; without one it is a pick-only list of MyItem
 * wrappers displayed through lcs.convertValue.
 */
using ocean.common;
using genrap.ui.framework;
using genrap.ui.compLib.dotnet.helpers;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.@types;
using genrap.ui.framework.types;
using ocean.models;
using System.Windows.Forms;
using System;
using ocean.delegates;
using genrap.ui.compLib.types;
using Menu = genrap.ui.compLib.@base.Menu;
using ContextMenu = System.Windows.Forms.ContextMenu;


namespace genrap.ui.compLib.dotnet.comps
{
	public class NewComboBox
	{
		// Legacy consts
		private const int CONST_INFTY = 1000;
		private const int CONST_FRAMES_WIDTH = 4;
		private const Keys KEY_LEFT = Keys.Left; // 37
		private const Keys KEY_RIGHT = Keys.Right; // 39
		private const Keys KEY_UP = Keys.Up; //38
		private const Keys KEY_DOWN = Keys.Down; // 40
		private const Keys KEY_PAGE_UP = Keys.Prior; // 33
		private const Keys KEY_PAGE_DOWN = Keys.Next; // 34
		private const Keys KEY_HOME = Keys.Home; // 36
		private const Keys KEY_END = Keys.End; // 35
		private const Keys KEY_SPACE = Keys.Space; // 32
		private const Keys KEY_ESCAPE = Keys.Escape; // 27
		private const Keys KEY_BACKSPACE = Keys.Back; // 8
		private const Keys KEY_DEL = Keys.Delete; // 46
		private const Keys KEY_A = Keys.A; // 65
		private const char KEY_ENTER = '\r'; // 13

		/// <summary>
		/// Extra pixels added to every measured value width in countCompWidth, leaving room for the
		/// arrow button.
		/// </summary>
		private const int DROPDOWN_BUTTON_SIZE = 22;
		/// <summary>
		/// Becomes MaxDropDownItems, which selectNewIndex then uses as the Page Up/Down step and
		/// DoDropDown uses as the scrollbar threshold.
		/// </summary>
		private const int MaxVisibleItems = 12;
		
		/// <summary>
		/// Supplied through the painter overloads and called by DoDrawItem once the box is
		/// owner-drawn.
		/// </summary>
		public delegate void ItemPainter (System.Windows.Forms.DrawItemEventArgs e);

		/// <summary>
		/// These delegate types let UIThread.postDlg call the matching invoke method with the
		/// caller's arguments.
		/// </summary>
		private delegate CompHandle Create(ListAction lcs, Proc focusTransfer, Menu menu);
		private delegate CompHandle CreateWithPainter(ListAction lcs, ItemPainter painter, Proc focusTransfer,
			Menu menu);
		private delegate CompHandle CreateWithWidth(ListAction lcs, Proc focusTransfer, Menu menu,
			CharGraphicUnit width, TextInputParser parser, bool autocompletion, bool onlyEnterAccept);

		private readonly MyWinComboBox cb;
		private readonly ListAction lcs;
		private readonly ItemPainter painter;
		private readonly MultiDisposer disposer;
		private readonly Proc focusTransfer;
		/// <summary>
		/// Set by gotoClose when the handle closes; the model handlers and applyModelSelection then
		/// return without touching the control.
		/// </summary>
		private bool disposing;
		/// <summary>
		/// Last accepted value, written back into the text when focus leaves or Enter meets text
		/// that cannot be parsed.
		/// </summary>
		private MyItem itemReminder = null;
		/// <summary>
		/// A non-null parser puts the box in editable DropDown mode, and most key handlers branch
		/// on it.
		/// </summary>
		private readonly TextInputParser parserOrNull = null;
		/// <summary>
		/// Five-character floor for explicit widths and the starting width for measured ones.
		/// </summary>
		private readonly CharGraphicUnit MIN_WIDTH = CharGraphicUnit.create(5);
		private bool autocompletion = false;
		/// <summary>
		/// When true, typed text is committed only on Enter; when false, each keystroke and
		/// deletion tries to parse and commit.
		/// </summary>
		private bool onlyEnterAccept = true;
		/// <summary>
		/// True while model values are pushed into the control; MyWinComboBox reads it to suppress
		/// SelectedIndexChanged for those programmatic index changes.
		/// </summary>
		private bool applyingModel;
		
		public static CompHandle create(ListAction lcs, ItemPainter painter, Proc focusTransfer,
			Menu menu)
		{
			Delegate del = new CreateWithPainter (invokeCreateWithPainter);
			return (CompHandle) UIThread.postDlg (del, lcs, painter, focusTransfer, menu);
		}

		public static CompHandle create(ListAction lcs, Proc focusTransfer,
			Menu menu, CharGraphicUnit width, TextInputParser parser, bool autocompletion, bool onlyEnterAccept)
		{
			Delegate del = new CreateWithWidth(invokeCreateWithWidth);
			return (CompHandle)UIThread.postDlg(del, lcs, focusTransfer, menu, width, parser, autocompletion, onlyEnterAccept);
		}

		public static CompHandle create(ListAction lcs, Proc focusTransfer, Menu menu)
		{
			Delegate del = new Create (invokeCreate);
			return (CompHandle) UIThread.postDlg (del, lcs, focusTransfer, menu);
		}

		public static CompHandle create(ListAction lcs, Proc focusTransfer, CharGraphicUnit width,
			TextInputParser parserOrNull, bool autocompletion, bool onlyEnterAccept)
		{
			return create(lcs, focusTransfer, null, width, parserOrNull, autocompletion, onlyEnterAccept);
			
		}

		public static CompHandle create(ListAction lcs, ItemPainter painter, Proc focusTransfer)
			{
			return create (lcs, painter, focusTransfer, null);
		}

		public static CompHandle create(ListAction lcs, Proc focusTransfer)
		{
			return create (lcs, focusTransfer, null, CharGraphicUnit.create(0), null, false, true);
		}
		
		public static CompHandle create(ListAction lcs, Proc focusTransfer, CharGraphicUnit width)
		{
			return create (lcs, focusTransfer, null, width, null, false, true);
		}

		// CREATE

		private static CompHandle invokeCreateWithPainter(ListAction lcs, ItemPainter painter, Proc focusTransfer,
			Menu menu)
		{
			return new NewComboBox (lcs, painter, focusTransfer, menu).getHandle ();
		}

		private static CompHandle invokeCreate(ListAction lcs, Proc focusTransfer, Menu menu)
		{
			return new NewComboBox (lcs, focusTransfer, menu, CharGraphicUnit.create(0), null, false, true).getHandle ();
		}

		private static CompHandle invokeCreateWithWidth(ListAction lcs, Proc focusTransfer, Menu menu, 
			CharGraphicUnit width, TextInputParser parserOrNull, bool autocompletion, bool onlyEnterAccept)
		{
			return new NewComboBox (lcs, focusTransfer, menu, width, parserOrNull, autocompletion, onlyEnterAccept).getHandle ();
		}

		/// <summary>
		/// Chains the main constructor, then switches to OwnerDrawFixed so DoDrawItem hands item
		/// drawing to the painter.
		/// </summary>
		private NewComboBox(ListAction lcs, ItemPainter painter, Proc focusTransfer, Menu menu) : this (lcs, focusTransfer, menu, CharGraphicUnit.create(0), null, false, true)
		{
			this.painter = painter;
			this.cb.DrawMode = DrawMode.OwnerDrawFixed;
			this.cb.DrawItem += this.DoDrawItem;
		}

		private NewComboBox(ListAction lcs, ItemPainter painter, Proc focusTransfer, Menu menu, CharGraphicUnit width) : this (lcs, focusTransfer, menu, width, null, false, true)
		{
			this.painter = painter;
			this.cb.DrawMode = DrawMode.OwnerDrawFixed;
			this.cb.DrawItem += this.DoDrawItem;
		}
		
		private NewComboBox(ListAction lcs, Proc focusTransfer, Menu menu, CharGraphicUnit width, TextInputParser parserOrNull, bool autocompletion, bool onlyEnterAccept)
		{
			Err.errN (lcs, focusTransfer);
			this.lcs = lcs;
			this.focusTransfer = focusTransfer;
			this.onlyEnterAccept = onlyEnterAccept;
			
			this.cb = new MyWinComboBox (this);
			this.cb.MaxDropDownItems = MaxVisibleItems;
			
			// Editable mode uses the DropDown style so the user can type. KeyPress handles typing
			// and Enter. KeyUp re-commits after deletions only when commits are not limited to
			// Enter.
			if (parserOrNull != null)
			{
				this.parserOrNull = parserOrNull; 
				this.cb.DropDownStyle = ComboBoxStyle.DropDown;
				this.cb.KeyDown += this.DoHandleKeyEvents;
				this.cb.KeyPress += this.DoTextChanged;
				if (!onlyEnterAccept)
				{
					this.cb.KeyUp += this.DoDeleteText;
				}
				this.cb.Leave += this.LostFocus;
			}
			else
			{
				// List mode uses DropDownList, which blocks free text, and keyPress marks the
				// space key as handled.
				this.cb.KeyPress += this.keyPress;
				this.cb.KeyDown += this.DoHandleKeyEvents;
				this.cb.DropDownStyle = ComboBoxStyle.DropDownList;
				this.cb.Leave += this.LostFocus;
			}
			this.cb.SelectionChangeCommitted += this.DoCompSelectionChanged;
			this.cb.DropDown += this.DoDropDown;
			
			// An explicit width is given in characters and clamped up to the minimum; for example,
			// 3 becomes 5 before conversion to pixels. Zero means the width is measured from the
			// current values.
			if (width.getNumChars () > 0)
			{
				if (width.getNumChars () < this.MIN_WIDTH.getNumChars ())
				{
					width = MIN_WIDTH;
				}
				this.cb.Width = UnitHelper.getPx (width, this.cb.Font, this.cb.CreateGraphics ());
			}
			else
			{
				this.cb.Width = this.countCompWidth ((object[]) lcs.values.get (), lcs.convertValue);
			}
			
			// Each listener registration goes into the disposer, which getHandle passes to the
			// component handle.
			this.disposer = new MultiDisposer ();
			this.disposer.add (lcs.values.addListener (
				WinFormsHelper.createWinFormsProc (this.cb,
					new ProcDelegate (this.DoValuesModelChanged))));
			this.disposer.add (lcs.selectedValue.addListener (
				WinFormsHelper.createWinFormsProc (this.cb,
					new ProcDelegate (this.DoSelectedValueModelChanged))));
			this.disposer.add (lcs.enabled.addListener (
				WinFormsHelper.createWinFormsProc (this.cb,
					new ProcDelegate (this.DoEnabledModelChanged))));

			// Values are applied first, so the item list exists before the selection and enabled
			// state are matched against it.
			this.DoValuesModelChanged ();
			this.DoSelectedValueModelChanged ();
			this.DoEnabledModelChanged ();
			
			if (menu != null)
			{
				ContextMenu contextMenu = ContextMenuHelper.createContextMenu (menu, null /*listener*/, 
					this.disposer, this.cb);
				this.cb.ContextMenu = contextMenu;
			}
			
			CompHelper.initControl (this.cb);
		}

		/// <summary>
		/// Throws away any typed text that was not accepted by showing the remembered value again.
		/// </summary>
		private void LostFocus(object sender, System.EventArgs e)
		{
			if (this.itemReminder != null)
            {
                this.cb.Text = this.itemReminder.ToString();
            }
		}

		private void DoHandleKeyEvents(object sender, KeyEventArgs e)
		{
			// Escape resets the control to the model's selection and hands focus away without
			// committing anything.
			if (e.KeyCode.Equals (Keys.Escape))
			{
				applyModelSelection ();
				this.focusTransfer.run ();
				return;
			}
			// In editable mode, Up/Down moves one step within bounds and selects the whole item
			// text, or jumps to item 0 when nothing is selected. In list mode the list is opened
			// and the key is left unhandled, so the native control still moves.
			if (e.KeyCode.Equals (Keys.Up) ||
			    e.KeyCode.Equals (Keys.Down))
			{
				if (this.parserOrNull != null)
				{
					if (this.cb.SelectedIndex > -1)
					{
						int selectedIndex = this.cb.SelectedIndex;

						if (e.KeyCode.Equals (Keys.Up))
						{
							selectedIndex--;
						} else
						{
							selectedIndex++;
						}
		
						if (selectedIndex > -1 && selectedIndex < this.cb.Items.Count)
						{
							this.cb.SelectedIndex = selectedIndex;
		
							this.cb.SelectionStart = 0;
							this.cb.SelectionLength = this.cb.SelectedItem.ToString ().Length;
							e.Handled = true;
						}
					}
					else if (this.cb.Items.Count > 0)
					{
						this.cb.SelectedIndex = 0;
						this.cb.SelectionStart = 0;
						this.cb.SelectionLength = this.cb.SelectedItem.ToString ().Length;
						e.Handled = true;
					}
				}
				else
				{
					this.cb.DroppedDown = true;
				}
				return;
			}
			// Ctrl+A selects all of the typed text in editable mode.
			if (e.Control && !e.Alt && !e.Shift && e.KeyCode.Equals (Keys.A))
			{
				if (this.parserOrNull != null)
				{
					if (this.cb.Text.Length > -1)
					{
						this.cb.SelectionStart = 0;
					}
					this.cb.SelectionLength = this.cb.Text.Length;
					return;
				}
			}
			// In list mode, Left and Right move focus to the previous and next tab stop, wrapping
			// around, instead of changing the item.
			if (e.KeyCode.Equals (Keys.Left))
			{
				if (this.parserOrNull == null)
				{
					this.cb.Parent.SelectNextControl (this.cb, false,
						true, true, true);
					e.Handled = true;
					return;
				}
			}
			if (e.KeyCode.Equals (Keys.Right))
			{
				if (this.parserOrNull == null)
				{
					this.cb.Parent.SelectNextControl (this.cb, true,
						true, true, true);
					e.Handled = true;
					return;
				}
			}
			// Page Up/Down go through selectNewIndex in both modes. Home/End do so only in list
			// mode, so in editable mode they still move the caret.
			if (e.KeyCode.Equals (Keys.Prior))
			{
				this.selectNewIndex(ComboBoxKeyCommand.createPageUpPassThrough());
				e.Handled = true;
				return;
			}
			if (e.KeyCode.Equals (Keys.Next))
			{
				this.selectNewIndex(ComboBoxKeyCommand.createPageDownPassThrough());
				e.Handled = true;
			}
			if (e.KeyCode.Equals (Keys.Home))
			{
				if (this.parserOrNull == null)
				{
					this.selectNewIndex(ComboBoxKeyCommand.createHomePassThrough());
					e.Handled = true;
					return;
				}
			}
			if (e.KeyCode.Equals (Keys.End))
			{
				if (this.parserOrNull == null)
				{
					this.selectNewIndex(ComboBoxKeyCommand.createEndPassThrough());
					e.Handled = true;
				}
			}
		}

		private void DoTextChanged(object sender, KeyPressEventArgs e)
		{
			// Enter parses the text. Success commits the parsed value and remembers it. Failure
			// restores the remembered text. Focus moves on in both cases.
			if (e.KeyChar == '\r')
			{
				if (parserOrNull != null)
				{
					System.Object parserResult = parserOrNull.tryGetParserResult(this.cb.Text);
					if (parserResult != null)
					{
						MyItem reminder = new MyItem(this, parserResult);
						this.lcs.selectValue.run (reminder.item);
                        this.itemReminder = reminder;
						this.focusTransfer.run ();
					} else
                    {
                        if (this.itemReminder != null)
                        {
                            this.cb.Text = this.itemReminder.ToString();
                        }
						this.focusTransfer.run ();
                    }
				}
				else
				{
                    MyItem reminder = (MyItem) this.cb.SelectedItem;
                    this.lcs.selectValue.run (reminder.item);
					this.focusTransfer.run ();
				}
				Cursor.Show ();
				e.Handled = true;
				return;
			}
			// Backspace and other control characters are left to the native box.
			if (Char.IsControl (e.KeyChar))
			{
				return;
			}
			if (this.cb.SelectionStart > -1 &&
				this.cb.SelectionLength > -1 &&
				this.cb.Text.Length > -1)
			{
				// Builds the text as it would read once the key replaces the current selection.
				// For example, "abcd" with start 1 and length 2, plus key 'x', gives "a"+"x"+"d" =
				// "axd".
				string mys = cb.Text.Substring (0, cb.SelectionStart) + e.KeyChar;
				mys += this.cb.Text.Substring (this.cb.SelectionStart + 
					this.cb.SelectionLength, 
					this.cb.Text.Length - this.cb.SelectionStart - this.cb.SelectionLength);
				// FindString looks for the first item whose text starts with mys, ignoring case.
				// With no match in Enter-only mode the event stays unhandled, so the native box
				// inserts the character itself.
				int _index = cb.FindString (mys);
				if (_index == -1 && onlyEnterAccept)
				{
					return;
				}
				// A -1 index here clears the selection while the typed text is kept below.
				this.cb.SelectedIndex = _index;
				if (autocompletion)
				{
					if (_index == -1)
					{
						cb.Text = mys;
					}
					else
					{
						// After the match sets the item text, the untyped rest stays selected; for
						// example, typing "ap" against "apple" leaves "ple" selected.
						this.cb.SelectionStart = mys.Length;
						this.cb.SelectionLength = this.cb.Text.Length - this.cb.SelectionStart;
					}
				}
				else
				{
					// Without autocompletion the typed string is kept as is and the caret goes to
					// its end.
					cb.Text = mys;
					cb.SelectionStart = mys.Length;
				}
				if (!this.onlyEnterAccept)
				{
					this.setChangedText ();
				}
				// Marked handled because the text was already set here; otherwise the native box
				// would insert the character a second time.
				e.Handled = true;
			}
		}

		private void keyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == ' ')
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Attached only when commits are not limited to Enter. It runs on KeyUp, so the text
		/// already reflects the Backspace or Delete.
		/// </summary>
		private void DoDeleteText(object sender, KeyEventArgs e)
		{
			if (e.KeyCode.Equals (Keys.Back) ||
				e.KeyCode.Equals (Keys.Delete))
			{
				if (!onlyEnterAccept)
				{
					this.setChangedText ();
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Commits the parsed text without moving focus or updating itemReminder. Unparsable text
		/// leaves the model unchanged.
		/// </summary>
		private void setChangedText()
		{
			System.Object parserResult = this.parserOrNull.tryGetParserResult (this.cb.Text);
			if (parserResult != null)
			{
				MyItem reminder = new MyItem(this, parserResult);
				this.lcs.selectValue.run (reminder.item);
				this.cb.SelectionStart = this.cb.Text.Length;
			}
		}

		private bool isApplyingModel()
		{
			return this.applyingModel;
		}
		
		/// <summary>
		/// Counts comp width according to the longest value and comp font.
		/// </summary>
		/// <param name="values">object values</param>
		/// <param name="converter">value converter</param>
		private int countCompWidth(object[] values, ListFilter converter)
		{
			// Keeps the largest of the minimum width and each display string plus the button
			// allowance; for example, a 40 px minimum and an 80 px widest value give 102.
			int maxWidth = UnitHelper.getPx (this.MIN_WIDTH, this.cb.Font, this.cb.CreateGraphics ());
			System.Drawing.Graphics graph = this.cb.CreateGraphics ();
			for (int i = 0; i < values.Length; ++i)
			{
				string str = converter.convert (values[i]).getDisplay ();
				int len = StringMeasure.measureDisplayStringWidth (graph, str, cb.Font) + DROPDOWN_BUTTON_SIZE;
				if (len > maxWidth)
				{
					maxWidth = len;
				}
				
			}
			return maxWidth;
		}

		/// <summary>
		/// The handle owns the disposer and calls gotoClose on close.
		/// </summary>
		private CompHandle getHandle()
		{
			Model constPreferredSizeModel = CompHelper.getConstPreferredSizeModel (this.cb);
			return CompHelper.createHandleWithDisposer (cb, constPreferredSizeModel, disposer, gotoClose);
		}
		
		/// <summary>
		/// Stops late model notifications from reaching the control after close.
		/// </summary>
		private void gotoClose()
		{
			disposing = true;
		}
		
		/// <summary>
		/// Index -1 is drawn for the edit area when no item is selected; the painter only ever
		/// receives real items.
		/// </summary>
		private void DoDrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			if (e.Index != -1)
			{
				this.painter.Invoke (e);
			}
		}
		
		/// <summary>
		/// A list choice is committed wrapped in ObjectOption.createValue, and then focus moves on.
		/// </summary>
		private void DoCompSelectionChanged(object sender, System.EventArgs e)
		{
			MyItem reminder = (MyItem) this.cb.SelectedItem;
			this.lcs.selectValue.run (ObjectOption.createValue (reminder.item));
			this.focusTransfer.run ();
		}

		/// <summary>
		/// Widest item text plus 4 frame pixels, plus the scrollbar width when there are more than
		/// 12 items, and never narrower than the box. For example, a widest item of 150 px with 20
		/// items gives 154 px plus the scrollbar.
		/// </summary>
		private void DoDropDown(object sender, System.EventArgs e)
		{
			int dropWidth = 0;
			using (System.Drawing.Graphics graph = this.cb.CreateGraphics ())
			for (System.Collections.IEnumerator i = cb.Items.GetEnumerator (); 
				i.MoveNext ();)
			{
				int w = StringMeasure.measureDisplayStringWidth (graph, i.Current.ToString (), cb.Font);
				if (w > dropWidth)
				{
					dropWidth = w;
				}
			}
			dropWidth += CONST_FRAMES_WIDTH;
			if (cb.Items.Count > this.cb.MaxDropDownItems)
			{
				dropWidth += SystemInformation.VerticalScrollBarWidth;
			}
			if (dropWidth < this.cb.Width)
			{
				dropWidth = this.cb.Width;
			}
			this.cb.DropDownWidth = dropWidth;
		}
		
		/// <summary>
		/// Enabling re-applies the model selection. Disabling clears the selection, and in editable
		/// mode also the text.
		/// </summary>
		private void DoEnabledModelChanged()
		{
			if (this.disposing)
			{
				return;
			}
			this.applyingModel = true;
			java.lang.Boolean enabled = (java.lang.Boolean) this.lcs.enabled.get ();
			if (enabled.booleanValue ())
			{
				this.cb.Enabled = true;
				this.applyModelSelection ();
			} else
			{
				this.cb.Enabled = false;
				this.cb.SelectedIndex = -1;
				if (this.parserOrNull != null)
				{
					this.cb.Text = "";
				}
			}
			this.applyingModel = false;
		}

		/// <summary>
		/// Linear scan using MyItem.Compare; a null value or no match returns -1.
		/// </summary>
		private int findIndex(object v)
		{
			if (v != null)
			{
				System.Windows.Forms.ComboBox.ObjectCollection items = this.cb.Items;
				for (int i = 0; i < items.Count; i++)
				{
					MyItem item = (MyItem) items[i];
					if (item.Compare (v))
					{
						return i;
					}
				}
			}
			return -1;
		}
		
		/// <summary>
		/// Does nothing while disabled. A value found in the list is selected and remembered. A
		/// value not in the list only has its display text shown and remembered. None clears the
		/// selection. Any other option kind throws.
		/// </summary>
		private void applyModelSelection()
		{
			if (this.disposing)
			{
				return;
			}
			java.lang.Boolean enabled = (java.lang.Boolean) this.lcs.enabled.get ();
			if (enabled.booleanValue ())
			{
				ObjectOption value = (ObjectOption) this.lcs.selectedValue.get ();
				if (value.isValue ())
				{
					object valValt = value.asValue ();
					int index = findIndex (valValt);
					if (index != -1)
					{
						this.cb.SelectedIndex = index;
						this.cb.Refresh ();
                        if (valValt != null)
                        {
                            this.itemReminder = new MyItem(this, valValt);
                        } else if (this.parserOrNull != null)
                        {
                            this.itemReminder = new MyItem(this, "");
                        }
					} else
					{
						this.cb.Text = this.lcs.convertValue.convert(valValt).getDisplay();
                        this.itemReminder = new MyItem(this, this.lcs.convertValue.convert(valValt).getDisplay());
						return;
						
					}
				} else if (value.isNone ())
				{
					this.cb.SelectedIndex = -1;
					this.cb.Refresh ();
				} else
				{
					throw Err.errM (value);
				}
			}
		}
		
		private void DoSelectedValueModelChanged()
		{
			if (this.disposing)
			{
				return;
			}
			this.applyingModel = true;
			this.applyModelSelection ();
			this.applyingModel = false;
		}

		/// <summary>
		/// Clearing the items drops the selection, so it is re-applied after the new MyItem
		/// wrappers are added.
		/// </summary>
		private void DoValuesModelChanged()
		{
			if (this.disposing)
			{
				return;
			}
			this.applyingModel = true;
			this.cb.Items.Clear ();
			object[] values = (object[]) this.lcs.values.get ();
			object[] sitems = new object[values.Length];
			for (int i = 0; i < values.Length; ++i)
			{
				sitems[i] = new MyItem(this, values[i]);
			}
			this.cb.Items.AddRange (sitems);
			this.applyModelSelection ();
			this.applyingModel = false;
		}

		// TRANSFORMS

		private void selectNewIndex (ComboBoxKeyCommand command)
		{
			// Worked example with 30 items and a 12-item page. Page Up goes from index 20 to 8,
			// and from index 5 to 0. Page Down goes from index 10 to 22, from index 20 to 29, and
			// from -1 to 11. Select-previous and select-next keep the index unchanged.
			int pageUpDown = this.cb.MaxDropDownItems;
			int maxIndex = this.cb.Items.Count - 1;

			int selStart = this.cb.SelectedIndex;
			
			int newSelectedIndex = selStart;
			if (command.isPageUpPassThrough ())
			{
				newSelectedIndex = selStart > (pageUpDown - 1) 
					? selStart - pageUpDown 
					: 0;
			} else
			if (command.isPageDownPassThrough ())
			{
				newSelectedIndex = selStart < (maxIndex - pageUpDown) 
					? selStart + pageUpDown 
					: maxIndex;
			} else
			if (command.isHomePassThrough ())
			{
				newSelectedIndex = 0;
			} else
			if (command.isEndPassThrough ())
			{
				newSelectedIndex = maxIndex;
			} else
			if (!(command.isSelectPrevious () || command.isSelectNext ()))
			{
				throw Err.errM (command);
			}

			// The list opens first. With an empty list the result is -1, so no index is assigned.
			this.cb.DroppedDown = true;
			if (newSelectedIndex < 0 ||
			    newSelectedIndex > (this.cb.Items.Count - 1))
			{
				return;
			}
			this.cb.SelectedIndex = newSelectedIndex;
		}

		private class MyWinComboBox : System.Windows.Forms.ComboBox
		{
			private NewComboBox parent;

			public MyWinComboBox (NewComboBox parent)
			{
				this.parent = parent;
			}

			protected override void OnSelectedIndexChanged (System.EventArgs e)
			{
				if (!this.parent.isApplyingModel ())
				{
					base.OnSelectedIndexChanged (e);
				}
			}

			/// <summary>
			/// In editable Enter-only mode, Return is claimed as an input key, so it reaches the
			/// control's key events instead of form-level key processing.
			/// </summary>
			protected override bool IsInputKey(System.Windows.Forms.Keys keyData)
			{
				if (keyData == Keys.Return 
					&& this.parent.parserOrNull != null 
					&& this.parent.onlyEnterAccept)
				{
					return true;
				}
				return base.IsInputKey(keyData);
			}
		}
		
		// INNER CLASS
		class MyItem
		{
			private readonly NewComboBox parent;

			/// <summary>
			/// Wrapped value
			/// </summary>
			internal readonly object item;

			public MyItem(NewComboBox parent, object item)
			{
				Err.errN (item);
				this.parent = parent;
				this.item = item;
			}

			/// <summary>
			/// Compare
			/// </summary>
			/// <param name="nitem">comparable object</param>
			/// <returns>result of comparison</returns>
			public bool Compare(object nitem)
			{
				// Matches by reference, then by Equals, then by display text ignoring case; for
				// example, an item shown as "Apple" matches a value displayed as "apple".
				if (this.item == nitem)
				{
					return true;
				}
				if (this.item.Equals (nitem))
				{
					return true;
				}
				return string.Compare (this.ToString (), this.parent.lcs.convertValue.convert(nitem).getDisplay (), true) == 0;
			}

			/// <summary>
			/// This method returns displayed value
			/// </summary>
			/// <returns>Displayed value</returns>
			public override string ToString()
			{
				// This display text is what the box shows, searches with FindString and measures
				// for widths.
				return this.parent.lcs.convertValue.convert(this.item).getDisplay ();
			}
		}

		
	}
}
