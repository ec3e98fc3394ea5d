/*
 * Shows a modal list of the invoices in a data set, lets the user add, edit and remove them, and
 * hands back the changed data set only if the dialog ends with OK. All state lives in one
 * SimpleModel holding an immutable MyModel snapshot (data set plus selected invoice id). Every
 * action builds a new snapshot and calls model.set. A FilterModel maps each snapshot through
 * getListData into rows for the list. Selection changes from the list come back through SelSetter
 * into the same model.
 */
namespace ZennoRio {
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;

using ocean.common;
using ocean.models;
using ocean.delegates;

public class InvoiceList : ListForm {
	private System.ComponentModel.IContainer components;
	private SimpleModel model;
	private readonly ResourceManager rm;
	private readonly CultureInfo culture;

	/// <summary>
	/// Immutable snapshot: every change replaces the whole object through model.set instead of
	/// mutating it.
	/// </summary>
	private class MyModel {
		public readonly ds.DataSet ds;
		public readonly int selInvId; //-1 if selection is empty
		public MyModel(ds.DataSet ds, int selInvId) {
			this.ds = ds;
			this.selInvId = selInvId;
		}
	}

	/// <summary>
	/// Turns a selected row id reported by the list into a new snapshot, keeping the current data
	/// set.
	/// </summary>
	private class SelSetter {
		private readonly SimpleModel model;
		public SelSetter(SimpleModel m) {
			model = m;
		}
		//invariant: argument is invoice id or -1 if selectio cleared
		public void doSetSelection(int id) {
			MyModel sm = (MyModel)model.get();
			ds.Invoice inv = TypeHelper.tryFindByKey(sm.ds.getInvoices(), id);
			// An id with no matching invoice, including -1, is stored as -1, so selInvId is always
			// an existing invoice or -1.
			if(inv == null) id = -1;
			model.set(new MyModel(sm.ds, id));
		}
	}

	/// <summary>
	/// The content model passed to the base is a filtered view of sm, so every sm.set refreshes the
	/// rows.
	/// </summary>
	private InvoiceList(ResourceManager rm, CultureInfo culture, SimpleModel sm, ListControl.SetSelectedId selSetter) : 
		base(rm, culture, getHeader(rm, culture), createContentDataM(sm.getModel()), selSetter, rm.GetString("title_invoice_list", culture), false) 
	{
		this.rm = rm;
		this.culture = culture;
		InitializeComponent();

		setLocalizedUI(rm, culture);
		this.model = sm;
		// Column 0 of the list is a blank zero-width column, so column 2 is the second header
		// (issue date); the first call on a fresh control sorts ascending.
		sort(2);
	}

	private void setLocalizedUI(ResourceManager rm, CultureInfo culture) {
		addButton.Text = rm.GetString("btn_add_label", culture);
		headerPicture.BackgroundImage = (Image)rm.GetObject("invoices_header", culture);
	}

	private static types.Headers getHeader(ResourceManager rm, CultureInfo culture) {
		// Each column gets a quarter of Config.WIDTH plus 1 or 2, e.g. a width of 600 gives 152,
		// 151, 151, 152.
		types.Headers hs = types.Headers.EMPTY
			.add(types.Header.create(Config.WIDTH/4 + 2, rm.GetString("inv_full_number", culture)))
			.add(types.Header.create(Config.WIDTH/4 + 1, rm.GetString("inv_issue_date", culture)))
			.add(types.Header.create(Config.WIDTH/4 + 1, rm.GetString("inv_pay_date", culture)))
			.add(types.Header.create(Config.WIDTH/4 + 2, rm.GetString("inv_salesman", culture)))
			;
		return hs;
	}
	
	private static Model createContentDataM(Model m) {
		return new FilterModel(m, new FilterDelegate(new FilterHandler(getListData)));
	}

	/// <summary>
	/// Builds one row per invoice in data set order; the row id is the invoice id, so the list's
	/// selection maps straight back to selInvId.
	/// </summary>
	private static object getListData(object o) {
		MyModel mm = (MyModel)o;
		ds.Clients clients = mm.ds.getClients();
		ds.Invoices invs = mm.ds.getInvoices();
		types.Rows rows = types.Rows.EMPTY;
		for(int i = 0; i < invs.size(); i++) {
			rows = rows.add(createRow(invs.get(i), clients));
		}
		return types.ContentData.create(rows, mm.selInvId);
	}

	/// <summary>
	/// Does nothing when no invoice is selected; after removal the selection is cleared to -1.
	/// </summary>
	protected override void doRemove() {
		MyModel mm = (MyModel)model.get();
		ds.Invoices invs = mm.ds.getInvoices();
		ds.Invoice inv = TypeHelper.tryFindByKey(invs, mm.selInvId);
		if(inv == null) return;
		invs = invs.remove(invs.find(inv));
		model.set(new MyModel(mm.ds.setInvoices(invs), -1));
	}

	protected override void doAdd() {
		MyModel mm = (MyModel)model.get();
		ds.DataSet dsTmp = mm.ds;		
		InvoiceEditForm.EditResult er = InvoiceEditForm.tryShowModal(null, dsTmp, rm, culture);
		if(er == null) return;
		// The edit form may return a changed data set, but its invoice list must equal the one it
		// was given; the invoice itself is inserted here.
		Err.ensure(dsTmp.getInvoices().eq(er.dataSet.getInvoices()));
		dsTmp = er.dataSet;
		dsTmp = dsTmp.setInvoices(TypeHelper.addInvoice(dsTmp.getInvoices(), er.invoice));
		// The new invoice becomes the selection, so the list scrolls to it after the refresh.
		model.set(new MyModel(dsTmp, er.invoice.getId()));
	}

	/// <summary>
	/// Opens the edit form on the selected invoice, or on null if none is selected, then stores the
	/// result and selects the edited invoice.
	/// </summary>
	protected override void doEdit() {
		MyModel mm = (MyModel)model.get();
		ds.DataSet dsTmp = mm.ds;		
		InvoiceEditForm.EditResult er = 
			InvoiceEditForm.tryShowModal(TypeHelper.tryFindByKey(dsTmp.getInvoices(), mm.selInvId), dsTmp, rm, culture);
		if(er == null) return;
		Err.ensure(dsTmp.getInvoices().eq(er.dataSet.getInvoices()));
		dsTmp = er.dataSet;
		dsTmp = dsTmp.setInvoices(TypeHelper.addInvoice(dsTmp.getInvoices(), er.invoice));
		model.set(new MyModel(dsTmp, er.invoice.getId()));
	}

	protected override PreviewContext getPreviewContext() {
		return new PreviewContext(
			((MyModel)model.get()).ds,
			ContextHelper.getInvoiceListBuiltInGrs(culture),
			ContextHelper.getInvoiceListBuiltInGrsNames(culture),
			ContextHelper.getInvoiceListInitGrs(culture),
			ds.RepParams.EMPTY,
			ContextHelper.getInvoiceListPath(culture),	
			rm, culture
		);
	}

	private static types.Row createRow(ds.Invoice inv, ds.Clients clients) {
		return types.Row.create(getCells(inv, clients), inv.getId());
	}

	private static types.Cells getCells(ds.Invoice inv, ds.Clients clients) {
		return types.Cells.EMPTY
			.add(types.Cell.create(inv.getFullNumber()))
			.add(types.Cell.create(EditHelper.toDateString(inv.getIssueDate())))
			.add(types.Cell.create(EditHelper.toDateString(inv.getPaymentDate())))
			.add(types.Cell.create(TypeHelper.getName(clients, inv.getSalesmanId())))
			;
	}

	/// <summary>
	/// Starts with no selection and returns null when the dialog is not closed with OK, otherwise
	/// the last data set snapshot.
	/// </summary>
	public static ds.DataSet tryShowModal(ResourceManager rm, CultureInfo culture, ds.DataSet ds) {
		SimpleModel sm = new SimpleModel(new MyModel(ds, -1));
		InvoiceList form = new InvoiceList(rm, culture, sm, new ListControl.SetSelectedId(new SelSetter(sm).doSetSelection));
		form.ShowDialog();
		return form.dispose();
	}

	private void InitializeComponent() {			//GEN-BEGIN:initComponent
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(InvoiceList));
		buttonPanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// addButton
		// 
		this.addButton.Image = ((System.Drawing.Image)(resources.GetObject("addButton.Image")));
		this.addButton.Name = "addButton";
		this.addButton.Text = "Nowa...";
		// 
		// contentPanel
		// 
		this.contentPanel.Name = "contentPanel";
		// 
		// exitButton
		// 
		this.exitButton.Name = "exitButton";
		// 
		// buttonPanel
		// 
		this.buttonPanel.Name = "buttonPanel";
		// 
		// okButton
		// 
		this.okButton.Name = "okButton";
		// 
		// repButton
		// 
		this.repButton.Name = "repButton";
		// 
		// headerPicture
		// 
		this.headerPicture.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("headerPicture.BackgroundImage")));
		this.headerPicture.Name = "headerPicture";
		// 
		// InvoiceList
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(636, 452);
		this.Name = "InvoiceList";
		buttonPanel.ResumeLayout(false);
		this.ResumeLayout(false);

	}
	//GEN-END:initComponent

	private ds.DataSet dispose() {
		// The OK result is read before Dispose, and the model is read after it, from the snapshot
		// still held in the field.
		bool isOk = isOkResult();
		Dispose();
		if(!isOk) return null;
		MyModel mm = (MyModel)model.get();
		return mm.ds;
	}
}

} //namespace
