/*
 * Shows a model's ContentData as a single-select details list and reports the user's selection
 * through a callback. The model listener, queued through WinFormsQueue, rebuilds all items on each
 * change and reselects the row whose id the content names. selIxChanged passes a changed row id to
 * the callback, which usually updates the model and triggers a rebuild. Column clicks and
 * sort(col) sort by a column with an optional per-column comparer.
 */
namespace ZennoRio{
using System;
using System.Windows.Forms;
using System.ComponentModel;
using types;
using ocean.models;
using ocean.common;

public class ListControl : ListView {
	public delegate void SetSelectedId(int id);

	private System.ComponentModel.Container components;

	/// <summary>
	/// One comparer per header; list column i uses comparators[i - 1] because column 0 is the blank
	/// extra column.
	/// </summary>
	private StringComparer[] comparators;
	private readonly Model model;
	private readonly SetSelectedId setter;
	private Disposable disposer;
	

	private bool asc = true;
	private int sortCol = -1;
	/// <summary>
	/// Tracks the selection the model last reported, so selection events raised by the control
	/// itself are not sent back.
	/// </summary>
	private int lastSel = -1; //-1 if no selection

	public ListControl(Headers headers, Model m, SetSelectedId selSetter, StringComparer[] comparators) {
		InitializeComponent();
		SuspendLayout();

		
		HeaderStyle = ColumnHeaderStyle.Clickable;
		FullRowSelect = true;
		View = View.Details;
		GridLines = true;
		AllowColumnReorder = true;
		MultiSelect = false;
		Left = 0;
		HideSelection = false;
		Sorting = System.Windows.Forms.SortOrder.None;
		
		model = m;
		setter = selSetter;
		createColumnsHeader(headers, comparators);
		// The returned Disposable is kept so Dispose can release this registration with the model.
		disposer = m.addListener(new WinFormsQueue(this), new ocean.delegates.ProcDelegate(new ocean.delegates.ProcHandler(doUpdate)));
		ColumnClick += new ColumnClickEventHandler(columnClikHandler);
		GotFocus += new EventHandler(ListControl_GotFocus);
		SelectedIndexChanged += new EventHandler(selIxChanged);
		doUpdate();
		ResumeLayout(true);
	}
	
	private void doUpdate() {		
		BeginUpdate();
		ContentData cd = (ContentData)model.get();
		Items.Clear();
		// Set before the items are added, so selection events fired while reselecting see the same
		// id and do not call the setter.
		lastSel = cd.getSelectedId();
		addItems(cd.getRows(), cd.getSelectedId());
		EndUpdate();
	}
	
	private void addItems(Rows data, int selectedId) {		
		ListViewItem lvi = null;
		for(int i = 0; i < data.size(); i++) {
			Row row = data.get(i);
			bool selected = row.getContentId() == selectedId;
			ListViewItem ltmp = addItem(row, selected);
			if(selected) lvi = ltmp;
		}
		if(lvi != null) lvi.EnsureVisible();		
	}
	
	private ListViewItem addItem(Row row, bool select) {
		ListViewItem item = createListViewItem(row);
		Items.Add(item);
		if(select) {
			item.Focused = true;
			item.Selected = true;							
			item.EnsureVisible();
		}
		return item;
	}

	private ListViewItem createListViewItem(Row row) {
		ListViewItem item = new ListViewItem();
		updateItem(item, row);
		return item;
	}

	private void updateItem(ListViewItem item, Row row) {
		item.Tag = row;
		// SubItems
		item.SubItems.Clear();
		Cells cells = row.getCells();
		for(int j = 0, z = cells.size(); j < z; j++) {
			Cell cell = cells.get(j);
			item.SubItems.Add(cell.getText());
		}
	}

	private ListViewItem tryGetSelectedItem() {
		int cnt = SelectedItems.Count;
		// MultiSelect is off, so more than one selected item is treated as an error.
		Err.ensure(cnt < 2);
		if(cnt == 0) return null;
		return SelectedItems[0];
	}

	private void createColumnsHeader(Headers hdrs, StringComparer[] comparators) {
		// Requires exactly one comparer per header.
		Err.ensure(comparators.Length == hdrs.size());
		this.comparators = comparators;
		Columns.Clear();
		// Zero-width first column, which shifts every header column index by one.
		Columns.Add("", 0, HorizontalAlignment.Left);
		for(int i = 0; i < hdrs.size(); i++) {
			Columns.Add(asColumnHeader(hdrs.get(i)));
		}
	}

	private ColumnHeader asColumnHeader(Header hdr) {
		ColumnHeader ch = new ColumnHeader();
		ch.Width = hdr.getWidth();
		ch.Text = hdr.getText();
		ch.TextAlign = HorizontalAlignment.Left;
		return ch;
	}

	protected override void Dispose(bool disposing) {
		if(disposing) {
			if(components != null) {
				components.Dispose();
			}
		}
		if(disposer != null) {
			disposer.dispose();
			disposer = null;
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.Name = "ListControl";		
	}
	
	
	private void columnClikHandler(object sender, ColumnClickEventArgs e) {
		int col = e.Column;
		// Clicking the sorted column again reverses the order; a new column keeps the current
		// direction.
		if(sortCol == col) {
			asc = !asc;
		}
		sortCol = col;
		// Column 0 or an index past the comparers falls back to plain string comparison.
		StringComparer sc = col <= 0 || col > comparators.Length ? null : comparators[col - 1];
		ListViewItemSorter = new ListViewItemComparer(sortCol, asc, sc);
		Sort();	
	}

	/// <summary>
	/// Same steps as a column click, so calling it twice with the same column flips the direction.
	/// </summary>
	public void sort(int col) {
		if(sortCol == col) {
			asc = !asc;
		}
		sortCol = col;
		StringComparer sc = col <= 0 || col > comparators.Length ? null : comparators[col - 1];
		ListViewItemSorter = new ListViewItemComparer(sortCol, asc, sc);
		Sort();
	}

	/// <summary>
	/// On focus, makes the selected item the focused one, or selects the focused item if nothing is
	/// selected.
	/// </summary>
	private void ListControl_GotFocus(object sender, EventArgs e) {
		ListViewItem lvi = tryGetSelectedItem();
		if(lvi != null) {
			lvi.Focused = true;
			return;
		}
		if(FocusedItem != null) {
			FocusedItem.Selected = true;
		}
	}

	private void selIxChanged(object sender, EventArgs e) {
		ListViewItem lvi = tryGetSelectedItem();
		int selRowId = -1;
		if(lvi != null) {
			Row row = lvi.Tag as Row;
			if(row != null) selRowId = row.getContentId();	
		}
		// Fires only for a real change, e.g. clicking the row already reported by the model does
		// nothing.
		if(selRowId != lastSel) {
			setter(selRowId); //notify client
		}
	}

}

} //namespace
