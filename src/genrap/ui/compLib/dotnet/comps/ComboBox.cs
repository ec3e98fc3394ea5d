using System;
using System.Windows.Forms;
using System.Drawing;

using ocean.delegates;
using ocean.common;
using ocean.models;

using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.compLib.dotnet.helpers;

using genrap.ui.framework.types;
using genrap.ui.framework;

using Menu = genrap.ui.compLib.@base.Menu;
using ContextMenu = System.Windows.Forms.ContextMenu;


namespace genrap.ui.compLib.dotnet.comps {

public class ComboBox {
  private static readonly genrap.ui.framework.types.CharGraphicUnit MIN_WIDTH = genrap.ui.framework.types.CharGraphicUnit.create(5);
  
  private const int CONST_INFTY = 1000;
  private const int CONST_FRAMES_WIDTH = 4;
  private const int CONST_MARGIN_WIDTH = 4;
  /**
	 * The width of the down button in pixels.
	 */
  private const int DROPDOWN_BUTTON_SIZE = 22;

  private delegate CompHandle Create(ListAction lcs,
									 Proc focusTransfer,
									 Menu menu);

  private delegate CompHandle CreateWithPainter(ListAction lcs,
									 			ItemPainter painter,
									 			Proc focusTransfer,
									 			Menu menu);

  private delegate CompHandle CreateWithWidth(ListAction lcs,
                                              Proc focusTransfer,
                                              Menu menu,
                                              CharGraphicUnit width,
                                              TextInputParser parser,
                                              bool autocompletion,
                                              bool onlyEnterAccept);

  public delegate void ItemPainter(DrawItemEventArgs e);
    
  /**
   * Highest Dropdown size (more items -> scrollbar is shown)
   */
  private const int MaxVisibleItems = 12;

  private const Keys KEY_LEFT = Keys.Left;
  private const Keys KEY_RIGHT = Keys.Right;
  private const Keys KEY_UP = Keys.Up;
  private const Keys KEY_DOWN = Keys.Down;
  private const Keys KEY_PAGE_UP = Keys.Prior;
  private const Keys KEY_PAGE_DOWN = Keys.Next;
  private const Keys KEY_HOME = Keys.Home;
  private const Keys KEY_END = Keys.End;
  private const Keys KEY_SPACE = Keys.Space;
  private const Keys KEY_ESCAPE = Keys.Escape;
  private const Keys KEY_BACKSPACE = Keys.Back;
  private const Keys KEY_DEL = Keys.Delete;
  private const Keys KEY_A = Keys.A;
  private const char KEY_ENTER = '\r';

  private bool disposing = false;
  // cb - the internal Windows.Forms.Combobox
  private readonly MyWinComboBox cb;

  private readonly ListAction lcs;
  /**
	 * The owner drawing delegate
	 */
  private readonly ItemPainter painter;

  /**
	 * The MultiDisposer, used to dispose temporary components created during combo creation 
	 */
  private readonly MultiDisposer disposer;
  /**
	 * Give up component's focus method
	 */
  private readonly Proc focusTransfer;
  /**
	 * Used for handling selecting with the enter key
	 */
  private MyItem itemReminder;
  /**
	 * TextInputParser object
	 */
  private readonly TextInputParser parserOrNull;
  /**
	 * Indicates if text autocompletion is enabled
	 */
  private bool autocompletion;
  private bool onlyEnterAccept = true;
  /**
	 * Indicates if we are already cacnging model's value
	 */
  private bool modelChanging;
  /**
	 * Indicates if the model changes are due to setting its value in modelWillSwitch()
	 */
  private bool applyingModel;

  public static CompHandle create(ListAction lcs,
                                  ItemPainter painter,
                                  Proc focusTransfer,
                                  Menu menu)
  {
    CompHandle handle = (CompHandle) UIThread.postDlg(new CreateWithPainter(invokeCreateWithPainter),
																			lcs, painter, focusTransfer, menu);
    return handle;
  }
  /**
	 * Standard constructor for the combo. Takes a Seeshell process as an address for creation time execution.
	 */
  public static CompHandle create(ListAction lcs,
                                  Proc focusTransfer,
                                  Menu menu,
                                  CharGraphicUnit width,
                                  TextInputParser parser,
                                  bool autocompletion,
								  bool onlyEnterAccept) {
    CompHandle handle = (CompHandle)UIThread.postDlg(new CreateWithWidth(invokeCreateWithWidth),
                                                     lcs, focusTransfer, menu, width, parser, 
													 autocompletion, onlyEnterAccept);
	
	return handle;
  }

  public static CompHandle create(ListAction lcs,
                                  Proc focusTransfer,
                                  Menu menu) {
    CompHandle handle = (CompHandle)UIThread.postDlg(new Create(invokeCreate),
                                                     lcs, focusTransfer, menu);
    return handle;
  }

  public static CompHandle create(ListAction lcs,
                                  ItemPainter painter,
                                  Proc focusTransfer){
	
	return create (lcs, painter, focusTransfer, null);
  }
  public static CompHandle create(ListAction lcs,
                                  Proc focusTransfer) {

    return create(lcs, focusTransfer, null, CharGraphicUnit.create(0), null, false, true);
  }
  
  /// <param name="onlyEnterAccept">True se accetta solo l'Enter (dropdown), ad ogni tasto cerca il più simile nella ricerca</param>
  public static CompHandle create(ListAction lcs,
                                  Proc focusTransfer,
                                  TextInputParser parser,
                                  bool autocompletion,
								  bool onlyEnterAccept) {
	
	return create(lcs, focusTransfer, null, CharGraphicUnit.create(0), parser, autocompletion, onlyEnterAccept);
  }

  public static CompHandle create(ListAction lcs,
                                  Proc focusTransfer,
                                  CharGraphicUnit width) {

    return create(lcs, focusTransfer, null, width, null, false, true);
  }

  private static CompHandle invokeCreateWithPainter(ListAction lcs,
									 				ItemPainter painter,
									 				Proc focusTransfer,
									 				Menu menu)
  {
	return new ComboBox(lcs, painter, focusTransfer, menu).getHandle();
  }
    
  private static CompHandle invokeCreate(ListAction lcs,
                                         Proc focusTransfer,
                                         Menu menu) {
    return new ComboBox(lcs, focusTransfer, menu, CharGraphicUnit.create(0), null, false, true).getHandle();
  }

  private static CompHandle invokeCreateWithWidth(ListAction lcs,
                                                  Proc focusTransfer,
                                                  Menu menu,
                                                  CharGraphicUnit width,
                                                  TextInputParser parserOrNull,
                                                  bool autocompletion,
												  bool onlyEnterAccept) {
    return new ComboBox(lcs, focusTransfer, menu, width, parserOrNull, autocompletion, onlyEnterAccept).getHandle();
  }

  private ComboBox(ListAction lcs,
                   ItemPainter painter,
                   Proc focusTransfer,
                   Menu menu)
  : this(lcs, focusTransfer, menu, CharGraphicUnit.create(0), null, false, true) {
		this.painter = painter;
		this.cb.DrawMode = DrawMode.OwnerDrawFixed;
		this.cb.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DoDrawItem);
  }
	  
  private ComboBox(ListAction lcs,
                   ItemPainter painter,
                   Proc focusTransfer,
                   Menu menu,
                   CharGraphicUnit width)
  : this(lcs, focusTransfer, menu, width, null, false, true) {
		this.painter = painter;
		this.cb.DrawMode = DrawMode.OwnerDrawFixed;
		this.cb.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DoDrawItem);
  }
  
  /**
	 * Standard constructor for the combo.
	 * @param lcs		listaction to base visual representation on
	 * @param focusTransfer	transfers focus to the next component; called sporadically, as required (validation, unhighlight, etc)
	 * @param menu		contextual menu
	 * @param width		width of the component (if width = 0 width of the longest value is set)
	 * @param parser
	 * @param autocompletion	if true, autocompletion for the textInterface 
	 */
  private ComboBox(ListAction lcs,
                   Proc focusTransfer,
                   Menu menu,
                   CharGraphicUnit width,
                   TextInputParser parserOrNull,
                   bool autocompletion,
				   bool onlyEnterAccept){
    Err.errN(lcs, focusTransfer);
    
    // make sure that the referenced values are evaluated when needed, but don't change too often.
    // caching requires a call to equals for each value
    lcs = new ListAction(lcs.selectValue, cache(lcs.enabled), cache(lcs.selectedValue), cache(lcs.values), lcs.convertValue);
    
    this.lcs = lcs;
    this.focusTransfer = focusTransfer;
    this.onlyEnterAccept = onlyEnterAccept;
    
    this.cb = new MyWinComboBox(this);
    
    cb.MaxDropDownItems = MaxVisibleItems;
    
    if(parserOrNull !=null){ 
	  this.parserOrNull = parserOrNull;
	  cb.DropDownStyle = ComboBoxStyle.DropDown;
	  cb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DoTextChanged);
	  cb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DoHandleKeyEvents);
	  if (!onlyEnterAccept)
		cb.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DoDeleteText);
		cb.Leave += new EventHandler(LostFocus);
	  this.autocompletion = autocompletion;
    }
    else{
      cb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.keyPress);
	  cb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DoHandleKeyEvents);
		cb.Leave += new EventHandler(LostFocus);
	  cb.DropDownStyle = ComboBoxStyle.DropDownList;
	 }
    
	cb.SelectionChangeCommitted += new System.EventHandler(this.DoCompSelectionChanged);
	cb.DropDown += new System.EventHandler(this.DoDropDown);
	
	// An explicit width below MIN_WIDTH characters is raised to MIN_WIDTH. A width of zero or less
	// sizes the control to its longest value instead.
	if (width.getNumChars() > 0) {
	    if (width.getNumChars() < MIN_WIDTH.getNumChars())
	      width = MIN_WIDTH;
		cb.Width = genrap.ui.framework.UnitHelper.getPx(width, cb.Font, cb.CreateGraphics());
	}
	else cb.Width = countCompWidth((object[]) lcs.values.get(), lcs.convertValue);
    
    /**
		 * listeners to lcs's models of the component. If they are changed, 
		 * the component's state must change:
		 */
    this.disposer = new MultiDisposer();
    Proc dispValues = new ProcDelegate(new ProcHandler(this.DoValuesModelChanged));
    this.disposer.add(lcs.values.addListener(WinFormsHelper.createWinFormsProc(cb, dispValues)));
    Proc dispSelValue = new ProcDelegate(new ProcHandler(this.DoSelectedValueModelChanged));
    this.disposer.add(lcs.selectedValue.addListener(WinFormsHelper.createWinFormsProc(cb, dispSelValue)));
    Proc dispEnabled = new ProcDelegate(new ProcHandler(this.DoEnabledModelChanged));
    this.disposer.add(lcs.enabled.addListener(WinFormsHelper.createWinFormsProc(cb, dispEnabled)));
    
    // Runs the three listeners once by hand so the control starts out matching the models. Values
    // must come first, because selection lookup searches the items those listeners fill.
    DoValuesModelChanged();
    DoSelectedValueModelChanged();
    DoEnabledModelChanged();
    
    /**
		 * contextual menu
		 */
    if (menu != null) {
	    ContextMenu myMenu = ContextMenuHelper.createContextMenu(menu, null, this.disposer, this.cb);
	    this.cb.ContextMenu = myMenu;
    }
		
    /**
		 * important to set defaults after thediposer is set
		 */
    CompHelper.initControl(this.cb);
  }
    
  private Model cache(Model m) {
    if (m is CachedModel)
      return m;
    else return new CachedModel(m, Comparators.getEqualsComparator());
  }
  
  private void LostFocus(object sender, EventArgs e){
	  applyModelSelection();
  }
  private void DoHandleKeyEvents(object sender, KeyEventArgs e) {
	  if(e.KeyCode.Equals(Keys.Escape)) {
		  // transfer focus to next comp
			applyModelSelection();
		focusTransfer.run();
		return;
	  }
	  if( e.KeyCode.Equals(KEY_UP) || e.KeyCode.Equals(KEY_DOWN) ) {
		// up/down KEYs for parser-combo
		if(parserOrNull != null) {
			// For a parser combo, Up/Down step through the items and select the whole text. With
			// no selection, the first key picks item 0. At either end, the key falls through to
			// default handling.
			if(cb.SelectedIndex > -1) {
				int newIndex = cb.SelectedIndex;
				if( e.KeyCode.Equals(KEY_UP) ) newIndex = newIndex - 1;
				else newIndex = newIndex + 1;
				if (newIndex > -1 && newIndex < cb.Items.Count) {
					cb.SelectedIndex = newIndex;
					cb.SelectionStart = 0;
					cb.SelectionLength = cb.SelectedItem.ToString().Length;
					e.Handled = true;
					return;
				}
			} else if (cb.Items.Count > 0) {
				cb.SelectedIndex = 0;
				cb.SelectionStart = 0;
				cb.SelectionLength = cb.SelectedItem.ToString().Length;
				e.Handled = true;
				return;
			}
        }
		else{ cb.DroppedDown=true; return;}
	  } 
		// CTRL+A select all
		if( e.Control && !e.Alt && !e.Shift && e.KeyCode.Equals(KEY_A)) {
			if(parserOrNull !=null){
				if(cb.Text.Length > -1) {
					cb.SelectionStart = 0;
				}
				cb.SelectionLength = cb.Text.Length;
				return;
			}
		}
		// left/right for next/prev comp
		else if( e.KeyCode.Equals(KEY_LEFT) ) {
			// Left/Right move to the neighbouring control only when there is no text field, so in
			// a parser combo they still move the caret.
			if(parserOrNull ==null) {
				cb.Parent.SelectNextControl(cb,false,true,true,true );
				e.Handled = true;
				return;
			}
		} else if( e.KeyCode.Equals(KEY_RIGHT) ) {
			if(parserOrNull ==null) {
				cb.Parent.SelectNextControl(cb,true,true,true,true );
				e.Handled = true;
				return;
			}
		} else if( e.KeyCode.Equals(KEY_PAGE_UP) ) {
			selectNewIndex(ComboBoxKeyCommand.createPageUpPassThrough());
			e.Handled = true;
			return;
		} else if( e.KeyCode.Equals(KEY_PAGE_DOWN) ) {
			selectNewIndex(ComboBoxKeyCommand.createPageDownPassThrough());
			e.Handled = true;
			return;
		} else if( e.KeyCode.Equals(KEY_HOME) ) {
			// Home/End jump in the list only without a parser. In a parser combo they keep their
			// caret meaning.
			if(parserOrNull ==null) {
				selectNewIndex(ComboBoxKeyCommand.createHomePassThrough());
				e.Handled = true;
				return;
			}
		} else if( e.KeyCode.Equals(KEY_END) ) {
			if (parserOrNull ==null) {
				selectNewIndex(ComboBoxKeyCommand.createEndPassThrough());
				e.Handled = true;
				return;
			}
		}
		
  }

  private void DoTextChanged(object sender, KeyPressEventArgs e) {
		// Move the focus to the next component
		if(e.KeyChar == '\r') {
				if(parserOrNull !=null) {
							// A parse result of null means the text is invalid. The box then
							// reverts to the last remembered item before focus moves on.
							object parseResult = parserOrNull.tryGetParserResult(cb.Text);
							if (parseResult != null) {
								MyItem item = new MyItem(this, parseResult);
								this.lcs.selectValue.run(item.item);
								itemReminder = item;
								// select next comp
								focusTransfer.run();
							} else {
								if (itemReminder != null) {
									cb.Text = itemReminder.ToString();
								}
								// select next comp
								focusTransfer.run();
							}
				} else {
						// Without a parser, Enter commits the current list item. This cast assumes
						// an item is selected.
						MyItem item = (MyItem) cb.SelectedItem;
						this.lcs.selectValue.run(item.item);
						// select next comp
						focusTransfer.run();
				}
				Cursor.Show();
				e.Handled = true;
				return;
				
			}
        if (Char.IsControl(e.KeyChar))
				// Not manage keys generated by the keyboard, but call a different handler (see below)
				return;
        
				    
		if( cb.SelectionStart >-1 && cb.SelectionLength > -1 && cb.Text.Length > -1) {
				// calculate what would be the new contents of the text in the text box
				// this piece of source gives all the functionality as required by requirements
				String text = cb.Text.Substring(0, cb.SelectionStart) + e.KeyChar;
				text += cb.Text.Substring((cb.SelectionStart+cb.SelectionLength), (cb.Text.Length - cb.SelectionStart - cb.SelectionLength));
				
				int index = cb.FindString(text);
				
				// In Enter-only mode, a keystroke that matches no item is not handled here, so the
				// control treats it as normal typing.
				if (index == -1 && onlyEnterAccept)
					return;
				// otherwise perform the update, always
				
					this.cb.SelectedIndex = index;
          // With autocompletion and a match, the caret goes after the typed prefix and the rest of
          // the matched item stays selected, so the next key overwrites the suggested part.
          if( autocompletion ) {
            if( index == -1 ) {
               cb.Text = text;
            } else {
               cb.SelectionStart = text.Length;
               cb.SelectionLength = cb.Text.Length - cb.SelectionStart;
            }
          } else {
            cb.Text = text;
			cb.SelectionStart = text.Length;
          }
      // Outside Enter-only mode, each keystroke that parses is pushed to the model at once.
      if (!onlyEnterAccept)  
            setChangedText();     
				e.Handled = true;
       }
    }

    private void keyPress(object sender, KeyPressEventArgs e) {
		if( e.KeyChar == ' ' ) { 
			// space could never discern in SelectionChangeCommitted event
			e.Handled = true;
		}
    }
    
    private void DoDeleteText(object sender, KeyEventArgs e){
      
      if(e.KeyCode.Equals(KEY_BACKSPACE)||e.KeyCode.Equals(KEY_DEL)){
	if (!onlyEnterAccept){
	    setChangedText();
	    e.Handled = true;
	}
      }
  }
    
  private void setChangedText(){
      
      object parseResult = parserOrNull.tryGetParserResult(cb.Text);
      if (parseResult != null) {
	MyItem item = new MyItem(this, parseResult);
	this.lcs.selectValue.run(item.item);
	cb.SelectionStart = cb.Text.Length;
      }   
      
  }

  /** 
	 * returns whether the control is currently manipulating its selectedValue model within the modelWillSwitch
	 */
  private bool isApplyingModel() {
    return this.applyingModel;
  }

  private int countCompWidth(object[] values, ListFilter converter) {
    int longest = genrap.ui.framework.UnitHelper.getPx(MIN_WIDTH, cb.Font, cb.CreateGraphics());
    Graphics g = cb.CreateGraphics();
    for(int i = 0; i < values.Length; i++) {
      // Each candidate width is the display text plus room for the drop-down button, and never
      // below the MIN_WIDTH width in pixels.
      int len = StringMeasure.measureDisplayStringWidth(g, converter.convert(values[i]).getDisplay(), cb.Font) + DROPDOWN_BUTTON_SIZE;
      if (len > longest)
	longest = len;
    }
    return longest + CONST_MARGIN_WIDTH;
  }

  /**
	 * returns the current winforms interface
	 */
  private CompHandle getHandle() {
    /**
		 * widht must be constant
		 */
    Model wd = CompHelper.getConstPreferredSizeModel(cb);

    /**
		 * return the inner c with correct state management and a new disposer
		 */
    return CompHelper.createHandleWithDisposer(cb, wd, this.disposer, new CompHelper.GotoClose(this.gotoClose));
  }
    
  private void gotoClose() {
    this.disposing = true;
  }

  private void DoDrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e) {
    // seems somewhat esoteric, but e.Index == -1 was true without any apparent reason...
    if (e.Index != -1) {
      painter(e);
    }
  }
    
  private void DoCompSelectionChanged(object sender, EventArgs e) {
    // The guard stops a nested SelectionChangeCommitted, raised while the model or focus is being
    // updated, from committing again.
    if (!this.modelChanging) {
	// set to true at the end!
	this.modelChanging = true;
	MyItem item = (MyItem) cb.SelectedItem;
	this.lcs.selectValue.run(item.item);
	// move focus to the next component
	this.focusTransfer.run();
	// Reset only after the focus transfer, so changes caused by that transfer are also ignored.
	this.modelChanging = false;
    }
  }

  private class MyWinComboBox : System.Windows.Forms.ComboBox {
	
	private ComboBox parent;
	
	public MyWinComboBox(ComboBox parent) {
	    this.parent = parent;
	}
	
    /// <summary>
    /// Drops the index-changed notification while the control is applying model state, so
    /// programmatic changes are not passed on as user selections.
    /// </summary>
    protected override void OnSelectedIndexChanged(System.EventArgs e) {
		if (!this.parent.isApplyingModel())
		    base.OnSelectedIndexChanged(e);
    }
	/// clicking on OK button enter is intercepted by this component
	/// preventing the onClick on OK componente to fire
	protected override bool IsInputKey (System.Windows.Forms.Keys keyData)
    {
		// Enter counts as an input key only for a parser combo that accepts on Enter, so the
		// KeyPress handler can commit the typed text and move focus.
		if (keyData == Keys.Return && parent.parserOrNull !=null && parent.onlyEnterAccept)
			return true;
		// Escape is never an input key, so the form can still handle it.
		if (keyData == Keys.Escape)
			return false;
		return base.IsInputKey (keyData);
    }
  }
    
/**
	 * An item class for the drop-down list. Used to banish flicker problems when updated:
	 * when the drop-down is opened, and a new identical item is sent from the server,
	 * winForms replaces the selected index with the new one and "unhighlights" the selected index.
	 * This object contains a pointer fo the parent, to be able to convert the passed object
	 * to the visible display value
	 */
  private class MyItem {
    private readonly ComboBox parent;
    internal readonly System.Object item;

    public MyItem(ComboBox parent, System.Object item) {
      Err.errN(item);
      this.parent = parent;
      this.item = item;
    }

    public bool Compare(System.Object nitem) {
      if (item == nitem) return true;
      if (item.Equals(nitem)) return true;
      // Matches by identity, then by Equals, then by a case-insensitive comparison of display
      // text, so typed strings can match converted values.
      return string.Compare(this.ToString(), parent.lcs.convertValue.convert(nitem).getDisplay(), true) == 0;
    }

    public override bool Equals(System.Object obj) {
      if (this == obj) return true;
      MyItem that = obj as MyItem;
      if (that == null) return false;
      if (this.item == null) return that.item == null;
      return this.item.Equals(that.item);
    }

    // This method gets called by the runtime. Use it to add optional text
    // to the combobox, in addition to the object's indexed string.
    public override System.String ToString () {
		ListItem converted = parent.lcs.convertValue.convert(item);
		string res = converted.getDisplay();
		// On the Win32Windows platform, fraction characters are written out as plain text.
		if (Environment.OSVersion.Platform==PlatformID.Win32Windows) {
			res = res.Replace("¼","1/4" );
			res = res.Replace("½","1/2" );
			res = res.Replace("¾","3/4" );
		}
      return res;
    }
  }
    
  private void DoDropDown(object sender, EventArgs e) {
    int largestItem = 0;
    int currentItem;
    foreach(Object obj in cb.Items) {
      currentItem = StringMeasure.measureDisplayStringWidth(cb.CreateGraphics(), obj.ToString(), cb.Font);
      if(currentItem > largestItem)
		largestItem = currentItem;
    }
    largestItem += CONST_MARGIN_WIDTH;
    // this weird staff depends on whether a scrollbar is shown.
    // If a scrollbar is not shown, we need to
    // correct the largestItem to border size
    largestItem += CONST_FRAMES_WIDTH;
    // Adds room for a vertical scrollbar only when there are more items than the drop-down shows
    // at once.
    if (cb.Items.Count>cb.MaxDropDownItems)
      largestItem += SystemInformation.VerticalScrollBarWidth;
    // If the largest item > width, the contents doesn't align
    if(largestItem < cb.Width)
      largestItem = cb.Width;
    cb.DropDownWidth = largestItem;
  }

  /**
	 * Enabled/disabled model listener 
	 */
  private void DoEnabledModelChanged() {
    // After gotoClose these listeners do nothing, so late model events cannot touch a closing
    // control.
    if (this.disposing)
	return;
	
    this.applyingModel = true;
    java.lang.Boolean enabled = (java.lang.Boolean)lcs.enabled.get();
    if (enabled.booleanValue()) {
		/**
		 * if setting enabled, reset the selected value model's value
		 */
		cb.Enabled = true;
		
		// On enabling, the control re-reads the selected value, since updates are not applied
		// while disabled.
		applyModelSelection();
    }
    else {
		/**
		 * if disabling, reset both the selected value and text interface
		 */
		cb.Enabled = false;
		// Disabling clears the selection, and for a parser combo also the text, so a disabled
		// control shows no value.
		cb.SelectedIndex = -1;
		if(parserOrNull !=null)			
		cb.Text = "";
    }
	
    this.applyingModel = false;
  }
	
  private int findIndex(Object v) {
    if (v != null) {
			System.Windows.Forms.ComboBox.ObjectCollection items = cb.Items;
			for(int i=0;i<items.Count;i++) {
				MyItem it = (MyItem)items[i];
				if(it.Compare(v))
					return i;
			}
    }
    return -1;
  }

  private void applyModelSelection() {
    if (disposing)
	return;
    
    java.lang.Boolean enabled = (java.lang.Boolean)this.lcs.enabled.get();
    if (enabled.booleanValue()) {
		Object val = lcs.selectedValue.get();
		int index = findIndex(val);
		// A null value clears the selection by setting index -1. A non-null value missing from the
		// list is shown as plain text and remembered, so an Escape or a failed parse can restore
		// it.
		if (index != -1 || val == null) {
			// The index can be = -1 if we're in edit, doesn't work on windows
			cb.SelectedIndex = index;    
			cb.Refresh();             
			// the textbox must be always refreshed, even the selected index is -1
			if (val != null) {
				itemReminder = new MyItem(this, val);
			} else {
				if( parserOrNull !=null)
		  		itemReminder = new MyItem(this, "");
			}
		} else {
			// Mono keeps the old index when the text is set, so a later pick of that item would not show
			cb.SelectedIndex = -1;
			cb.Text = lcs.convertValue.convert(val).getDisplay();
			itemReminder = new MyItem(this, lcs.convertValue.convert(val).getDisplay());
		}
    }
  }

  private void DoSelectedValueModelChanged() {
    if (disposing)
	return;
    
    this.applyingModel = true;
    applyModelSelection();
    this.applyingModel = false;
  }

  private void DoValuesModelChanged() {
      
    if (disposing)
	return;
      
    this.applyingModel = true;
    Object[] avalues = (Object[])this.lcs.values.get();
    int i = 0;
    
    // save refs to old items to check if server is flooding with the same items
    Object oldSel = cb.SelectedItem;
  
      // selectively update items that are not changed to achieve flicker-free behaviour
      for(; i < avalues.Length && i < cb.Items.Count; i++) {
	MyItem item = new MyItem(this, avalues[i]);
	
	// Replaces only the slots whose value differs. Writing an equal item back would reset the
	// highlight and cause flicker while the list is open.
	if (!cb.Items[i].Equals(item)) cb.Items[i] = item;
      }
      // add new items
      for(; i < avalues.Length; i++) cb.Items.Add(new MyItem(this, avalues[i]));
      // remove unneeded items
      while (cb.Items.Count > i)
      cb.Items.RemoveAt(i);
      // keep the last selected item or select the first one
      validateSelection(oldSel);
      this.applyingModel = false;
  }

  private void validateSelection(Object oldSel) {
    if (disposing)
	return;
    
  
    if (cb.Enabled) {
      MyItem obj = oldSel as MyItem;
      bool refresh = true;
	      // if the old selection was a MyItem and was found in the new model, don't set to null
	      if (obj != null) {
		  int index = findIndex(obj.item);
		  if (index != -1) {
		      if (index != cb.SelectedIndex) {
			  cb.SelectedIndex = index;
			  cb.Refresh();
		      }
		      refresh = false;
		  }
      } 
      // if everything went OK (no old selection or a new selected index is out of range),
      // select the 1st item if none of values is selected
      if (refresh)
		applyModelSelection();
    }
  }
 
  private void selectNewIndex(ComboBoxKeyCommand command){
    int prevMaxVisibleIndex = cb.MaxDropDownItems;
    int maxIndex = cb.Items.Count - 1;
    int sel = cb.SelectedIndex;
    int newsel = sel;
    if( command.isPageUpPassThrough() ) {
      // Page Up moves back by MaxDropDownItems, clamped at 0. For example, with 12 visible items,
      // index 15 goes to 3 and index 8 goes to 0.
      newsel = (sel > (prevMaxVisibleIndex - 1)) ? sel - prevMaxVisibleIndex : 0;
    } else if( command.isPageDownPassThrough() ) {
      // Page Down moves forward by MaxDropDownItems, clamped at the last index. For example, with
      // 30 items and 12 visible, index 10 goes to 22 and index 20 goes to 29.
      newsel = (sel < (maxIndex - prevMaxVisibleIndex)) ? sel + prevMaxVisibleIndex : maxIndex;;
    } else if( command.isHomePassThrough() ) {
      newsel = 0;
    } else if ( command.isEndPassThrough() ) {
      newsel = maxIndex;
    } else if ( !command.isSelectPrevious() &&  !command.isSelectNext() ) {
      // Only page, home, end, previous and next commands are accepted; anything else throws.
      throw Err.errM(command);
    }
    cb.DroppedDown = true;
    
	// An empty list gives maxIndex -1, so the drop-down opens but the index is left alone.
	if( newsel < 0 || newsel > (cb.Items.Count-1) ) {
	    return;
	}
    
    cb.SelectedIndex = newsel;
  }
}

}
