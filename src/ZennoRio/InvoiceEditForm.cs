/*
 * Runs a modal Windows Forms dialog that creates or edits one invoice: the number and dates are
 * typed into text boxes, three clients are picked from combo boxes, and item rows are shown in a
 * ListControl. The editable state is an InvoiceEditModel held by a SimpleModel. Each handler reads
 * the current model, derives a changed copy and sets it back. A listener then calls doUpdate to
 * refresh the combo boxes and buttons, and a FilterModel turns the same state into list rows.
 * tryShowModal shows the form, disposes it, and returns an EditResult only when canClose has
 * validated every field and stored result. Report previews and nested dialogs get a DataSet
 * rebuilt from the model with this invoice merged in.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using ocean.delegates;
using ocean.models;
using ocean.common;
using ZennoRio.ds;
using ZennoRio.types;

namespace ZennoRio {

	public class InvoiceEditForm : EditForm {
		private Button addButton;
		private Button remButton;
		private Button editButton;
		private Label putDateLabel;
		private TextBox putDateBox;
		private Label fullNameLabel;
		private TextBox fullNameBox;
		private Label payDateLabel;
		private TextBox payDateBox;
		private Label salesmenLabel;
		private Button salesmenChoice;
		private Button buyerChoice;
		private Label buyerLabel;
		private Button customerChoice;
		private Label customerLabel;
		private IContainer components = null;
		private Panel positionCapiton;
		private Label positionsLabel;
		private ComboBox salesmenBox;
		private ComboBox buyerBox;
		private ComboBox customerBox;
		/// <summary>
		/// Built in the constructor rather than in InitializeComponent, because it needs the column
		/// headers and the filtered model.
		/// </summary>
		private readonly ListControl posList;
		/// <summary>
		/// Holds the current InvoiceEditModel. Every change goes through model.set, and the
		/// listener held by disposer then runs doUpdate.
		/// </summary>
		private SimpleModel model;
		/// <summary>
		/// Subscription of doUpdate to the model. It is released in Dispose(bool) so that model
		/// changes stop reaching this form.
		/// </summary>
		private Disposable disposer;
		/// <summary>
		/// Stays null until canClose passes all checks, and dispose returns null while it is null.
		/// </summary>
		private Invoice result;
		private DataSet dataSet;
		private ToolTip toolTip;
		private readonly int invoiceId;
		private readonly ResourceManager rm;
		private readonly CultureInfo culture;

		private InvoiceEditForm(Invoice iOrNull, DataSet dataSet, ResourceManager rm, CultureInfo culture,
			string title)
			: base(rm, culture, title) {
			Err.errN(dataSet);
			this.dataSet = dataSet;
			this.SuspendLayout();
			this.rm = rm;
			this.culture = culture;

			// Must run before setLocalizedUI and before the fields are filled, because the
			// controls are created here.
			InitializeComponent();

			setLocalizedUI(rm, culture);

			Items items;
			// -1 marks "no client chosen". tryGetId treats it as a missing field, and
			// setClientAtBox leaves the box empty for it.
			int salesmen = -1, buyer = -1, customer = -1;

			if (iOrNull != null) {
				invoiceId = iOrNull.getId();
				fullNameBox.Text = iOrNull.getFullNumber();
				putDateBox.Text = EditHelper.toDateString(iOrNull.getIssueDate());
				payDateBox.Text = EditHelper.toDateString(iOrNull.getPaymentDate());
				items = iOrNull.getItems();
				salesmen = iOrNull.getSalesmanId();
				buyer = iOrNull.getBuyerId();
				customer = iOrNull.getCustomerId();
			} else {
				items = Items.EMPTY;
				// A new invoice takes its id from the data set's seed generator, and
				// inputDefaultFields fills in a number and dates.
				invoiceId = dataSet.getInvoicesSeedGen().next();
				inputDefaultFields();
			}

			Clients clients = dataSet.getClients();

			model =
				new SimpleModel(
					InvoiceEditModel.create(salesmen, buyer, customer, clients, dataSet.getProducts(), items, -1));
			// The listener is given a WinFormsQueue bound to this form, through which doUpdate
			// runs on later model changes.
			disposer =
				model.getModel().addListener(new WinFormsQueue(this), new ocean.delegates.ProcDelegate(doUpdate));

			Headers header = getHeader(rm, culture);
			ocean.models.Model modelContext = createContentDataModel(model.getModel());
			ListControl.SetSelectedId selSetter = createSelSetter();

			// There is one comparer per column. Index 0, the product name, stays null, and columns
			// 1–4 use NumberStringComparer.
			StringComparer[] comparers = new StringComparer[5];
			comparers[1] = NumberStringComparer.INSTANCE;
			comparers[2] = NumberStringComparer.INSTANCE;
			comparers[3] = NumberStringComparer.INSTANCE;
			comparers[4] = NumberStringComparer.INSTANCE;
			posList = new ListControl(header, modelContext, selSetter, comparers);
			// The list sits directly under the caption panel and stretches to the bottom of
			// contentPanel minus Config.MARGIN. With the caption at y 144 and height 24, its top
			// is at y 168.
			var posBounds = positionCapiton.Bounds;
			posList.Location = new Point(posBounds.X, posBounds.Y + posBounds.Height);
			posList.Size = new Size(Config.WIDTH + 4,
			                        contentPanel.Height - posBounds.Y - posBounds.Height - Config.MARGIN);

			contentPanel.Controls.Add(posList);

			// A double-click on a row does the same as the Edit button.
			posList.DoubleClick += new EventHandler(this.editButton_Click);
			initComboBox(salesmenBox, new EventHandler(salesmenBox_SelectedIndexChanged));
			initComboBox(buyerBox, new EventHandler(buyerBox_SelectedIndexChanged));
			initComboBox(customerBox, new EventHandler(customerBox_SelectedIndexChanged));

			// Fills the combo boxes and button states from the initial model.
			doUpdate();
			this.ResumeLayout(false);
		}

		private void setLocalizedUI(ResourceManager rm, CultureInfo culture) {
			headerPicture.Image = (Image)rm.GetObject("invoice_data_header", culture);
			addButton.Text = rm.GetString("btn_add_label", culture);
			remButton.Text = rm.GetString("btn_remove_label", culture);
			editButton.Text = rm.GetString("btn_edit_label", culture);

			fullNameLabel.Text = rm.GetString("inv_full_number", culture) + ":";
			putDateLabel.Text = rm.GetString("inv_issue_date", culture) + ":";
			payDateLabel.Text = rm.GetString("inv_pay_date", culture) + ":";

			salesmenLabel.Text = rm.GetString("inv_salesman", culture) + ":";
			buyerLabel.Text = rm.GetString("inv_buyer", culture) + ":";
			customerLabel.Text = rm.GetString("inv_customer", culture) + ":";
			positionsLabel.Text = rm.GetString("inv_items_title", culture) + ":";

			// Each box's Name is set to its localized caption, because the error helpers
			// (noFieldMsg, numberExistsMsg) receive box.Name as the field to report.
			fullNameBox.Name = rm.GetString("inv_full_number", culture);
			putDateBox.Name = rm.GetString("inv_issue_date", culture);
			payDateBox.Name = rm.GetString("inv_pay_date", culture);

			salesmenBox.Name = rm.GetString("inv_salesman", culture);
			buyerBox.Name = rm.GetString("inv_buyer", culture);
			customerBox.Name = rm.GetString("inv_customer", culture);

			toolTip.SetToolTip(salesmenChoice, rm.GetString("inv_salesman_choice", culture));
			toolTip.SetToolTip(buyerChoice, rm.GetString("inv_buyer_choice", culture));
			toolTip.SetToolTip(customerChoice, rm.GetString("inv_customer_choice", culture));
		}

		/// <summary>
		/// For a new invoice, the issue date is today and the payment date is 14 days later, both
		/// written as yyyy-MM-dd.
		/// </summary>
		private void inputDefaultFields() {
			fullNameBox.Text = genDefInvoiceNumber();
			var today = DateTime.Today;
			var plus14 = today.AddDays(14);
			putDateBox.Text = String.Format("{0:yyyy}-{0:MM}-{0:dd}", today);
			payDateBox.Text = String.Format("{0:yyyy}-{0:MM}-{0:dd}", plus14);
		}

		/// <summary>
		/// Counts 1, 2, 3 and so on, and returns the first number that no existing invoice uses.
		/// The counter is zero-padded to seven digits and followed by the current year. For
		/// example, if counters 1 and 2 are taken this year, it returns FAW/0000003/ plus the year.
		/// After Int32.MaxValue the counter wraps to 1 instead of overflowing.
		/// </summary>
		private string genDefInvoiceNumber() {
			var today = DateTime.Today;
			var i = 0;
			string number;
			do {
				unchecked {
					if (i == Int32.MaxValue) {
						i = 1;
					} else {
						i++;
					}
					number = String.Format("FAW/{0:0000000}/{1:yyyy}", i, today);
				}
			} while (!isValid(number));
			return number;
		}

		/// <summary>
		/// Scans every invoice without skipping invoiceId, so the check covers all stored numbers.
		/// </summary>
		private bool isValid(string inv_num) {
			var invs = dataSet.getInvoices();
			for (int i = 0; i < invs.size(); i++) {
				var invoice = invs.get(i);
				if (inv_num.Equals(invoice.getFullNumber())) {
					return false;
				}
			}
			return true;
		}


		/// <summary>
		/// Builds five columns, each about a quarter of Config.WIDTH plus one or two pixels. Their
		/// order must match the cells produced by getCells.
		/// </summary>
		private static Headers getHeader(ResourceManager rm, CultureInfo culture) {
			unchecked {
				Headers header =
					Headers.EMPTY.add(Header.create(Config.WIDTH / 4 + 2, rm.GetString("product_name", culture)))
					.add(Header.create(Config.WIDTH / 4 + 1, rm.GetString("items_num", culture)))
					.add(Header.create(Config.WIDTH / 4 + 1, rm.GetString("items_vat", culture)))
					.add(Header.create(Config.WIDTH / 4 + 2, rm.GetString("items_gross_price", culture)))
					.add(Header.create(Config.WIDTH / 4 + 2, rm.GetString("items_net_price", culture)));

				return header;
			}
		}

		private ListControl.SetSelectedId createSelSetter() {
			return new ListControl.SetSelectedId(setSelected);
		}

		/// <summary>
		/// The ListControl calls this with the id of the chosen row. Storing that id in the model
		/// lets doUpdate enable Edit and Remove.
		/// </summary>
		private void setSelected(int id) {
			var m = (InvoiceEditModel)model.get();
			model.set(m.setSelPosId(id));
		}

		/// <summary>
		/// DropDownList restricts the choice to the listed clients, and Sorted orders them by
		/// ClientEntry.ToString.
		/// </summary>
		private static void initComboBox(ComboBox box, EventHandler handler) {
			box.Sorted = true;
			box.DropDownStyle = ComboBoxStyle.DropDownList;
			box.SelectedIndexChanged += handler;
		}

		/// <summary>
		/// Rebuilds all three combo boxes from the model's client list on every update. Edit and
		/// Remove are enabled only while the selected id still matches an existing item. After a
		/// removal, for example, the id is -1 and both buttons are disabled.
		/// </summary>
		private void doUpdate() {
			var m = (InvoiceEditModel)model.get();

			var clients = m.getClients();

			setClientAtBox(m.getSalesmen(), clients, salesmenBox);
			setClientAtBox(m.getBuyer(), clients, buyerBox);
			setClientAtBox(m.getCustomer(), clients, customerBox);

			if (m.getSelPosId() != -1 && TypeHelper.tryFindByKey(m.getItems(), m.getSelPosId()) != null) {
				editButton.Enabled = true;
				remButton.Enabled = true;
			} else {
				editButton.Enabled = false;
				remButton.Enabled = false;
			}
		}

		/// <summary>
		/// Clears the box and refills it. If the id is -1 or matches no client, SelectedItem is set
		/// to null and the box shows nothing.
		/// </summary>
		private static void setClientAtBox(int id, Clients clients, ComboBox box) {
			object selected = null;
			box.Items.Clear();
			for (int i = 0; i < clients.size(); i++) {
				var c = clients.get(i);
				object entry = new ClientEntry(c);
				box.Items.Add(entry);
				if (id == c.getId()) {
					selected = entry;
				}
			}
			box.SelectedItem = selected;
		}


		/// <summary>
		/// Wraps the invoice model so that the ListControl sees ContentData made of the item rows
		/// and the selected item id.
		/// </summary>
		private static ocean.models.Model createContentDataModel(ocean.models.Model invModel) {
			return new FilterModel(invModel, new FilterDelegate(filtrInvModel));
		}

		private static Rows createRows(Items data, Products prods) {
			Rows rows = Rows.EMPTY;
			for (int i = 0; i < data.size(); i++) {
				Item item = data.get(i);
				rows = rows.add(createRow(item, prods));
			}
			return rows;
		}

		private static object filtrInvModel(object o) {
			var m = (InvoiceEditModel)o;
			return ContentData.create(createRows(m.getItems(), m.getProducts()), m.getSelPosId());
		}

		/// <summary>
		/// The cells are name, quantity, VAT rate, gross price and net price, in the same order as
		/// the headers from getHeader. The name is looked up by the item's product id.
		/// </summary>
		private static Cells getCells(Item item, Products prods) {
			unchecked {
				Cells cells =
					Cells.EMPTY.add(Cell.create(TypeHelper.getName(prods, item.getProductId())))
					.add(Cell.create(EditHelper.toString(item.getQuantity())))
					.add(Cell.create(EditHelper.toString(item.getVatRate())))
					.add(Cell.create(EditHelper.toString(item.getGrossPrice())))
					.add(Cell.create(EditHelper.toString(item.getNetPrice())));
				return cells;
			}
		}

		private static Row createRow(Item pos, Products prods) {
			// Each row is keyed by its item's id, and doUpdate and tryGetPosition look up that
			// same kind of id among the items.
			return Row.create(getCells(pos, prods), pos.getId());
		}

		/// <summary>
		/// The preview gets getDataSet(), so the report includes this invoice's unsaved edits.
		/// </summary>
		protected override PreviewContext getPreviewContext() {
			return new PreviewContext(getDataSet(), ContextHelper.getInvoiceEditBuiltInGrs(culture),
				ContextHelper.getInvoiceEditBuiltInGrsNames(culture), ContextHelper.getInvoiceEditInitGrs(culture),
				getParameters(), ContextHelper.getInvoiceEditPath(culture), rm, culture);
		}

		private RepParams getParameters() {
			// The report's only parameter is this invoice's id, passed as text.
			return RepParams.EMPTY.add(RepParam.create(rm.GetString("inv_param_name", culture), "" + invoiceId,
				RepParamType.createEntity(Config.INV_ENTITY)));
		}

		/// <summary>
		/// Runs the checks in order, with messages turned on, and stops at the first failure
		/// without touching result. The number must be filled in and unique, both dates must parse,
		/// and all three clients must be set.
		/// </summary>
		protected override bool canClose() {
			var m = (InvoiceEditModel)model.get();
			string fullNumber = EditHelper.tryGetText(fullNameBox, true, rm, culture);
			if (fullNumber == null) {
				return false;
			}
			if (!isUniqueInvNumber(fullNumber)) {
				return false;
			}
			string issueDate = EditHelper.tryGetXMLDate(putDateBox, true, rm, culture);
			if (issueDate == null) {
				return false;
			}
			string paymentDate = EditHelper.tryGetXMLDate(payDateBox, true, rm, culture);
			if (paymentDate == null) {
				return false;
			}
			// The client ids come from the model, not from the combo boxes. tryGetId only reports
			// an id that is -1.
			int salesmen = tryGetId(salesmenBox, m.getSalesmen(), true);
			if (salesmen == -1) {
				return false;
			}
			int buyer = tryGetId(buyerBox, m.getBuyer(), true);
			if (buyer == -1) {
				return false;
			}
			int customer = tryGetId(customerBox, m.getCustomer(), true);
			if (customer == -1) {
				return false;
			}
			Items items = m.getItems();
			// update result
			result = Invoice.create(invoiceId, fullNumber, issueDate,
				paymentDate, salesmen, buyer, customer, items);
			return true;
		}

		/// <summary>
		/// Skips the invoice with the same id, so saving an existing invoice unchanged does not
		/// clash with its own number.
		/// </summary>
		private bool isUniqueInvNumber(string number) {
			var invs = dataSet.getInvoices();
			bool ret = true;
			for (int i = 0; i < invs.size(); i++) {
				var other = invs.get(i);
				if (other.getId() == invoiceId) {
					continue;
				}
				var number2 = other.getFullNumber();
				if (number.Equals(number2)) {
					ret = false;
					break;
				}
			}
			if (!ret) {
				EditHelper.numberExistsMsg(fullNameBox.Name, rm, culture);
				fullNameBox.Focus();
				fullNameBox.SelectAll();
			}
			return ret;
		}

		/// <summary>
		/// Takes a lenient snapshot without showing any messages: a date that cannot be read falls
		/// back to the current time. Previews and nested dialogs use it while fields may still be
		/// invalid.
		/// </summary>
		private Invoice getInvoice() {
			var m = (InvoiceEditModel)model.get();
			var today = EditHelper.toXMLString(DateTime.Now);
			string fullNumber = EditHelper.notNull(EditHelper.tryGetText(fullNameBox, false, rm, culture));
			string issueDate = EditHelper.notNull(EditHelper.tryGetXMLDate(putDateBox, false, rm, culture), today);
			string paymentDate = EditHelper.notNull(EditHelper.tryGetXMLDate(payDateBox, false, rm, culture), today);
			int salesmen = tryGetId(salesmenBox, m.getSalesmen(), false);
			int buyer = tryGetId(buyerBox, m.getBuyer(), false);
			int customer = tryGetId(customerBox, m.getCustomer(), false);
			Items items = m.getItems();
			return Invoice.create(invoiceId, fullNumber, issueDate, paymentDate, salesmen, buyer, customer, items);

		}

		private DataSet getDataSet() {
			var ds = getDataSetFromModel();
			return ds.setInvoices(updateInvoices(ds.getInvoices(), getInvoice()));
		}

		/// <summary>
		/// Leaves the dataSet field unchanged and returns a copy with the clients and products
		/// taken from the model, which the client and item dialogs may have modified.
		/// </summary>
		private DataSet getDataSetFromModel() {
			DataSet ds = dataSet;
			var m = (InvoiceEditModel)model.get();
			return ds.setClients(m.getClients()).setProducts(m.getProducts());
		}

		/// <summary>
		/// Replaces the invoice with the same id where it is found, and otherwise appends it. A new
		/// invoice therefore appears in previews before it is saved.
		/// </summary>
		private Invoices updateInvoices(Invoices invs, Invoice inv) {
			for (int i = 0; i < invs.size(); i++) {
				var old = invs.get(i);
				if (old.getId() == inv.getId()) {
					return invs.put(i, inv);
				}
			}
			return invs.add(inv);
		}

		public class EditResult {
			public readonly DataSet dataSet;
			public readonly Invoice invoice;

			public EditResult(DataSet ds, Invoice inv) {
				dataSet = ds;
				invoice = inv;
			}
		}

		/// <summary>
		/// Its ToString provides the text the combo box shows and sorts by. The Client itself is
		/// kept for the id lookup in the change handlers.
		/// </summary>
		private class ClientEntry {
			public readonly Client client;

			public ClientEntry(Client c) {
				client = c;
			}

			public override string ToString() {
				return TypeHelper.getName(client);
			}
		}

		/// <summary>
		/// Returns null when the dialog closes without a successful canClose.
		/// </summary>
		public static EditResult tryShowModal(Invoice iOrNull, DataSet dataSet, ResourceManager rm,
			CultureInfo culture) {
			var form = new InvoiceEditForm(iOrNull, dataSet, rm, culture, rm.GetString("title_invoice_edit", culture));
			form.ShowDialog();
			return form.dispose();
		}

		/// <summary>
		/// Runs after ShowDialog returns. model and result are still read after base.Dispose(), to
		/// build the returned data set.
		/// </summary>
		private EditResult dispose() {
			base.Dispose();
			if (result == null) {
				return null;
			}
			return new EditResult(getDataSetFromModel(), result);
		}

		/// <summary>
		/// Returns id unchanged. Only with showError set does it report -1 and move focus to the
		/// box.
		/// </summary>
		private int tryGetId(ComboBox box, int id, bool showError) {
			if (id == -1) {
				if (showError) {
					EditHelper.noFieldMsg(box.Name, rm, culture);
					box.Focus();
				}
			}
			return id;
		}

		private ItemEditForm.ItemEditResult tryEdit(Item posOrNull) {
			// The item dialog receives the current DataSet, which already contains this invoice as
			// getInvoice currently builds it.
			return ItemEditForm.tryShowModal(posOrNull, invoiceId, getDataSet(), rm, culture);
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			if (disposer != null) {
				disposer.dispose();
				disposer = null;
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			components = new Container();
			var resources = new System.Resources.ResourceManager(typeof(InvoiceEditForm));
			this.fullNameLabel = new System.Windows.Forms.Label();
			this.fullNameBox = new System.Windows.Forms.TextBox();
			this.putDateLabel = new System.Windows.Forms.Label();
			this.putDateBox = new System.Windows.Forms.TextBox();
			this.addButton = new System.Windows.Forms.Button();
			this.remButton = new System.Windows.Forms.Button();
			this.editButton = new System.Windows.Forms.Button();
			this.payDateLabel = new System.Windows.Forms.Label();
			this.payDateBox = new System.Windows.Forms.TextBox();
			this.salesmenLabel = new System.Windows.Forms.Label();
			this.salesmenChoice = new System.Windows.Forms.Button();
			this.buyerChoice = new System.Windows.Forms.Button();
			this.buyerLabel = new System.Windows.Forms.Label();
			this.customerChoice = new System.Windows.Forms.Button();
			this.customerLabel = new System.Windows.Forms.Label();
			this.positionCapiton = new System.Windows.Forms.Panel();
			this.positionsLabel = new System.Windows.Forms.Label();
			this.salesmenBox = new System.Windows.Forms.ComboBox();
			this.buyerBox = new System.Windows.Forms.ComboBox();
			this.customerBox = new System.Windows.Forms.ComboBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.contentPanel.SuspendLayout();
			this.buttonPanel.SuspendLayout();
			this.positionCapiton.SuspendLayout();
			this.SuspendLayout();
			//
			// contentPanel
			//
			this.contentPanel.Controls.Add(this.customerBox);
			this.contentPanel.Controls.Add(this.buyerBox);
			this.contentPanel.Controls.Add(this.salesmenBox);
			this.contentPanel.Controls.Add(this.positionCapiton);
			this.contentPanel.Controls.Add(this.salesmenChoice);
			this.contentPanel.Controls.Add(this.putDateLabel);
			this.contentPanel.Controls.Add(this.putDateBox);
			this.contentPanel.Controls.Add(this.fullNameBox);
			this.contentPanel.Controls.Add(this.payDateBox);
			this.contentPanel.Controls.Add(this.fullNameLabel);
			this.contentPanel.Controls.Add(this.payDateLabel);
			this.contentPanel.Controls.Add(this.salesmenLabel);
			this.contentPanel.Controls.Add(this.buyerChoice);
			this.contentPanel.Controls.Add(this.buyerLabel);
			this.contentPanel.Controls.Add(this.customerChoice);
			this.contentPanel.Controls.Add(this.customerLabel);
			this.contentPanel.Controls.Add(this.addButton);
			this.contentPanel.Controls.Add(this.editButton);
			this.contentPanel.Controls.Add(this.remButton);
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
			this.headerPicture.Image = ((System.Drawing.Image)(resources.GetObject("headerPicture.Image")));
			this.headerPicture.Name = "headerPicture";
			//
			// fullNameLabel
			//
			this.fullNameLabel.BackColor = System.Drawing.Color.Transparent;
			this.fullNameLabel.Location = new System.Drawing.Point(16, 18);
			this.fullNameLabel.Name = "fullNameLabel";
			this.fullNameLabel.Size = new System.Drawing.Size(96, 16);
			this.fullNameLabel.TabIndex = 3;
			this.fullNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// fullNameBox
			//
			this.fullNameBox.Location = new System.Drawing.Point(112, 16);
			this.fullNameBox.Name = "fullNameBox";
			this.fullNameBox.Size = new System.Drawing.Size(184, 20);
			this.fullNameBox.TabIndex = 1;
			this.fullNameBox.Text = "";
			//
			// putDateLabel
			//
			this.putDateLabel.BackColor = System.Drawing.Color.Transparent;
			this.putDateLabel.Location = new System.Drawing.Point(16, 58);
			this.putDateLabel.Name = "putDateLabel";
			this.putDateLabel.Size = new System.Drawing.Size(96, 16);
			this.putDateLabel.TabIndex = 3;
			this.putDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// putDateBox
			//
			this.putDateBox.Location = new System.Drawing.Point(112, 56);
			this.putDateBox.Name = "putDateBox";
			this.putDateBox.Size = new System.Drawing.Size(184, 20);
			this.putDateBox.TabIndex = 2;
			this.putDateBox.Text = "";
			//
			// addButton
			//
			this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addButton.Image = ((System.Drawing.Image)(resources.GetObject("addButton.Image")));
			this.addButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.addButton.Location = new System.Drawing.Point(520, 176);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(96, 24);
			this.addButton.TabIndex = 12;
			this.addButton.Text = "Nowa...";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			//
			// remButton
			//
			this.remButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.remButton.Image = ((System.Drawing.Image)(resources.GetObject("remButton.Image")));
			this.remButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.remButton.Location = new System.Drawing.Point(520, 240);
			this.remButton.Name = "remButton";
			this.remButton.Size = new System.Drawing.Size(96, 24);
			this.remButton.TabIndex = 13;
			this.remButton.Text = "Usuń";
			this.remButton.Click += new System.EventHandler(this.remButton_Click);
			//
			// editButton
			//
			this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.editButton.Image = ((System.Drawing.Image)(resources.GetObject("editButton.Image")));
			this.editButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.editButton.Location = new System.Drawing.Point(520, 208);
			this.editButton.Name = "editButton";
			this.editButton.Size = new System.Drawing.Size(96, 24);
			this.editButton.TabIndex = 14;
			this.editButton.Text = "Edytuj...";
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			//
			// payDateLabel
			//
			this.payDateLabel.BackColor = System.Drawing.Color.Transparent;
			this.payDateLabel.Location = new System.Drawing.Point(16, 98);
			this.payDateLabel.Name = "payDateLabel";
			this.payDateLabel.Size = new System.Drawing.Size(96, 16);
			this.payDateLabel.TabIndex = 3;
			this.payDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// payDateBox
			//
			this.payDateBox.Location = new System.Drawing.Point(112, 96);
			this.payDateBox.Name = "payDateBox";
			this.payDateBox.Size = new System.Drawing.Size(184, 20);
			this.payDateBox.TabIndex = 3;
			this.payDateBox.Text = "";
			//
			// salesmenLabel
			//
			this.salesmenLabel.BackColor = System.Drawing.Color.Transparent;
			this.salesmenLabel.Location = new System.Drawing.Point(304, 18);
			this.salesmenLabel.Name = "salesmenLabel";
			this.salesmenLabel.Size = new System.Drawing.Size(72, 16);
			this.salesmenLabel.TabIndex = 3;
			this.salesmenLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// salesmenChoice
			//
			this.salesmenChoice.Image = ((System.Drawing.Image)(resources.GetObject("salesmenChoice.Image")));
			this.salesmenChoice.Location = new System.Drawing.Point(592, 14);
			this.salesmenChoice.Name = "salesmenChoice";
			this.salesmenChoice.Size = new System.Drawing.Size(24, 24);
			this.salesmenChoice.TabIndex = 5;
			this.salesmenChoice.Click += new System.EventHandler(this.salesmenChoice_Click);
			//
			// buyerChoice
			//
			this.buyerChoice.Image = ((System.Drawing.Image)(resources.GetObject("buyerChoice.Image")));
			this.buyerChoice.Location = new System.Drawing.Point(592, 54);
			this.buyerChoice.Name = "buyerChoice";
			this.buyerChoice.Size = new System.Drawing.Size(24, 24);
			this.buyerChoice.TabIndex = 7;
			this.buyerChoice.Click += new System.EventHandler(this.buyerChoice_Click);
			//
			// buyerLabel
			//
			this.buyerLabel.BackColor = System.Drawing.Color.Transparent;
			this.buyerLabel.Location = new System.Drawing.Point(304, 58);
			this.buyerLabel.Name = "buyerLabel";
			this.buyerLabel.Size = new System.Drawing.Size(72, 16);
			this.buyerLabel.TabIndex = 3;
			this.buyerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// customerChoice
			//
			this.customerChoice.Image = ((System.Drawing.Image)(resources.GetObject("customerChoice.Image")));
			this.customerChoice.Location = new System.Drawing.Point(592, 94);
			this.customerChoice.Name = "customerChoice";
			this.customerChoice.Size = new System.Drawing.Size(24, 24);
			this.customerChoice.TabIndex = 9;
			this.customerChoice.Click += new System.EventHandler(this.customerChoice_Click);
			//
			// customerLabel
			//
			this.customerLabel.BackColor = System.Drawing.Color.Transparent;
			this.customerLabel.Location = new System.Drawing.Point(304, 98);
			this.customerLabel.Name = "customerLabel";
			this.customerLabel.Size = new System.Drawing.Size(72, 16);
			this.customerLabel.TabIndex = 5;
			this.customerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// positionCapiton
			//
			this.positionCapiton.BackColor = System.Drawing.Color.Transparent;
			this.positionCapiton.Controls.Add(this.positionsLabel);
			this.positionCapiton.Location = new System.Drawing.Point(16, 144);
			this.positionCapiton.Name = "positionCapiton";
			this.positionCapiton.Size = new System.Drawing.Size(512, 24);
			this.positionCapiton.TabIndex = 6;
			//
			// positionsLabel
			//
			this.positionsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
			                                                   System.Drawing.FontStyle.Regular,
			                                                   System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.positionsLabel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.positionsLabel.Location = new System.Drawing.Point(8, 2);
			this.positionsLabel.Name = "positionsLabel";
			this.positionsLabel.Size = new System.Drawing.Size(160, 20);
			this.positionsLabel.TabIndex = 0;
			this.positionsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// salesmenBox
			//
			this.salesmenBox.Location = new System.Drawing.Point(376, 16);
			this.salesmenBox.Name = "salesmenBox";
			this.salesmenBox.Size = new System.Drawing.Size(208, 21);
			this.salesmenBox.TabIndex = 4;
			//
			// buyerBox
			//
			this.buyerBox.Location = new System.Drawing.Point(376, 56);
			this.buyerBox.Name = "buyerBox";
			this.buyerBox.Size = new System.Drawing.Size(208, 21);
			this.buyerBox.TabIndex = 6;
			//
			// customerBox
			//
			this.customerBox.Location = new System.Drawing.Point(376, 96);
			this.customerBox.Name = "customerBox";
			this.customerBox.Size = new System.Drawing.Size(208, 21);
			this.customerBox.TabIndex = 8;
			//
			// InvoiceEditForm
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(636, 459);
			this.Name = "InvoiceEditForm";
			this.contentPanel.ResumeLayout(false);
			this.buttonPanel.ResumeLayout(false);
			this.positionCapiton.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Opens the client list with the current salesman preselected. The returned client list is
		/// kept even when no client was chosen, so edits made in that dialog are not lost.
		/// </summary>
		private void salesmenChoice_Click(object sender, EventArgs e) {
			var m = (InvoiceEditModel)model.get();
			var ret = ClientList.tryShowModal(rm, culture, getDataSet(),
				TypeHelper.tryFindByKey(m.getClients(), m.getSalesmen()), true);
			if (ret == null) {
				return;
			}
			m = m.setClients(ret.clients);
			if (ret.selectedOrNull != null) {
				m = m.setSalesmen(ret.selectedOrNull.getId());
			}
			model.set(m);
		}

		/// <summary>
		/// Works the same way as salesmenChoice_Click, but for the buyer.
		/// </summary>
		private void buyerChoice_Click(object sender, EventArgs e) {
			var m = (InvoiceEditModel)model.get();
			var ret = ClientList.tryShowModal(rm, culture, getDataSet(),
				TypeHelper.tryFindByKey(m.getClients(), m.getBuyer()), true);
			if (ret == null) {
				return;
			}
			m = m.setClients(ret.clients);
			if (ret.selectedOrNull != null) {
				m = m.setBuyer(ret.selectedOrNull.getId());
			}
			model.set(m);
		}

		/// <summary>
		/// Works the same way as salesmenChoice_Click, but for the customer.
		/// </summary>
		private void customerChoice_Click(object sender, EventArgs e) {
			var m = (InvoiceEditModel)model.get();
			var ret = ClientList.tryShowModal(rm, culture, getDataSet(),
				TypeHelper.tryFindByKey(m.getClients(), m.getCustomer()), true);
			if (ret == null) {
				return;
			}
			m = m.setClients(ret.clients);
			if (ret.selectedOrNull != null) {
				m = m.setCustomer(ret.selectedOrNull.getId());
			}
			model.set(m);
		}

		private void addButton_Click(object sender, EventArgs e) {
			ItemEditForm.ItemEditResult ret = tryEdit(null);
			if (ret == null) {
				return;
			}
			var m = (InvoiceEditModel)model.get();
			// Adds the new item and also takes over the product list, which the item dialog may
			// have extended.
			model.set(m.setItems(TypeHelper.addPosition(m.getItems(), ret.item)).setProducts(ret.products));
		}

		private void remButton_Click(object sender, EventArgs e) {
			var m = (InvoiceEditModel)model.get();
			var pos = tryGetPosition(m);
			if (pos == null) {
				return;
			}
			// find returns -1 when the item is no longer in the list, and in that case nothing is
			// removed.
			int index = m.getItems().find(pos);
			if (index == -1) {
				return;
			}
			// The selection is reset to -1 so that doUpdate disables Edit and Remove for the
			// removed row.
			model.set(m.setItems(m.getItems().remove(index)).setSelPosId(-1));
		}

		private Item tryGetPosition(InvoiceEditModel m) {
			int selId = m.getSelPosId();
			if (selId == -1) {
				return null;
			}
			return TypeHelper.tryFindByKey(m.getItems(), selId);
		}

		private void editButton_Click(object sender, EventArgs e) {
			var m = (InvoiceEditModel)model.get();
			var pos = tryGetPosition(m);
			if (pos == null) {
				return;
			}
			var ret = tryEdit(pos);
			if (ret == null) {
				return;
			}
			// The edited item goes through the same TypeHelper.addPosition call as a new one,
			// together with the returned products.
			model.set(m.setItems(TypeHelper.addPosition(m.getItems(), ret.item)).setProducts(ret.products));
		}

		private void salesmenBox_SelectedIndexChanged(object sender, EventArgs e) {
			var m = (InvoiceEditModel)model.get();
			var entry = (ClientEntry)salesmenBox.SelectedItem;
			if (entry != null) {
				int id = entry.client.getId();
				// doUpdate sets SelectedItem, which raises this event again. Comparing with the
				// model's id stops that from setting the model once more and starting a refresh
				// loop.
				if (id != m.getSalesmen()) {
					model.set(m.setSalesmen(id));
				}
			}
		}

		/// <summary>
		/// Works the same way as the salesman handler, including the guard against refresh loops.
		/// </summary>
		private void buyerBox_SelectedIndexChanged(object sender, EventArgs e) {
			var m = (InvoiceEditModel)model.get();
			var entry = (ClientEntry)buyerBox.SelectedItem;
			if (entry != null) {
				int id = entry.client.getId();
				if (id != m.getBuyer()) {
					model.set(m.setBuyer(id));
				}
			}
		}

		/// <summary>
		/// Works the same way as the salesman handler, including the guard against refresh loops.
		/// </summary>
		private void customerBox_SelectedIndexChanged(object sender, EventArgs e) {
			InvoiceEditModel m = (InvoiceEditModel)model.get();
			var entry = (ClientEntry)customerBox.SelectedItem;
			if (entry != null) {
				int id = entry.client.getId();
				if (id != m.getCustomer()) {
					model.set(m.setCustomer(id));
				}
			}
		}
	}
}
