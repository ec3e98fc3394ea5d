/*
 * A modal dialog that edits or creates one invoice line item. The constructor fills the quantity,
 * VAT, gross and net boxes from an existing item, or draws a fresh item id, and then lists the
 * dataset's products in a sorted combo box. Picking a product in the combo overwrites the VAT, net
 * and gross boxes from that product. The chooser button opens the product list and may replace the
 * working products. canClose checks the fields in order and builds the item, and tryShowModal
 * returns that item with the working products, or null if no item was built.
 */
namespace ZennoRio {
using System;
using System.Globalization;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using types;
using ds;






/// <summary>
/// Modal editor for one invoice line item. The product chooser can change the product list, so the
/// result carries the products together with the item.
/// </summary>
public class ItemEditForm : EditForm {
	/// <summary>
	/// Returned by tryShowModal. products is the working collection after any chooser edits, not
	/// necessarily the one the dataset held when the dialog opened.
	/// </summary>
	public class ItemEditResult {
		public readonly ds.Products products;
		public readonly ds.Item item;
		public ItemEditResult(ds.Products products, ds.Item item) {
			this.item = item;
			this.products = products;
		}
	}

	/// <summary>
	/// Wrapper so the combo box shows and sorts products by name.
	/// </summary>
	private class ProductEntry {
		public readonly ds.Product prod;
		public ProductEntry(ds.Product prod) {
			this.prod = prod;
		}
		public override string ToString() {
			return prod.getName();
		}
	}


	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.TextBox numBox;
	private System.Windows.Forms.Label numLabel;
	private System.Windows.Forms.TextBox vatBox;
	private System.Windows.Forms.Label vatLabel;
	private System.Windows.Forms.TextBox bruttoBox;
	private System.Windows.Forms.Label bruttoLabel;
	private System.Windows.Forms.TextBox nettoBox;
	private System.Windows.Forms.Label nettoLabel;
	private System.Windows.Forms.Label nameLabel;
	private System.Windows.Forms.Button prodChoser;
	/// <summary>
	/// Stays null until canClose passes every check, and dispose treats null as a cancelled dialog.
	/// </summary>
	private ds.Item result;
	private readonly ds.DataSet dataSet;
	/// <summary>
	/// Fixed at construction. For a new item the seed generator is advanced even when the dialog is
	/// later cancelled.
	/// </summary>
	private readonly int itemId;
	private readonly int invoiceId;
	private System.Windows.Forms.ComboBox prodBox;
	/// <summary>
	/// Starts as the dataset's products. prodChoser_Click replaces it, and getDataSet and dispose
	/// both read it.
	/// </summary>
	private ds.Products products;
	private readonly ResourceManager rm;
	private readonly CultureInfo culture;

	/// <summary>
	/// Layout is suspended before InitializeComponent creates the controls and resumed only after
	/// the combo is filled.
	/// </summary>
	private ItemEditForm(ds.Item itemOrNull, int invoiceId, ds.DataSet dataSet, ResourceManager rm, CultureInfo culture, string title) : base(rm, culture, title) {
		this.rm = rm;
		this.culture = culture;
		SuspendLayout();
		InitializeComponent();

		setLocalizedUI(rm, culture);
		products = dataSet.getProducts();
		this.invoiceId = invoiceId;
		this.dataSet = dataSet;

		int productId;
		if(itemOrNull != null) {
			numBox.Text = EditHelper.toString(itemOrNull.getQuantity());
			vatBox.Text = EditHelper.toString(itemOrNull.getVatRate());
			bruttoBox.Text = EditHelper.toString(itemOrNull.getGrossPrice());
			nettoBox.Text = EditHelper.toString(itemOrNull.getNetPrice());
			itemId = itemOrNull.getId();
			productId = itemOrNull.getProductId();	
		}
		else {
			// A new item draws its id from the dataset's item seed generator. Product -1 matches
			// no product, so nothing is preselected.
			itemId = dataSet.getItemsSeedGen().next();
			productId = -1;
		}
		// Sorted must be set before setProduct adds the entries. DropDownList lets the user pick
		// only listed products.
		initComboBox(prodBox);
		// The selection handler is detached here so the VAT, net and gross boxes filled above
		// keep the item's values.
		prodBox.SelectedIndexChanged -= new EventHandler(this.prodBox_IndexChanged);
		setProduct(productId, products, prodBox);		
		prodBox.SelectedIndexChanged += new EventHandler(this.prodBox_IndexChanged);
		ResumeLayout(false);
	}

	private void setLocalizedUI(ResourceManager rm, CultureInfo culture) {
		headerPicture.Image = (Image)rm.GetObject("item_data_header", culture);      // UZYSKANIE ZASOBU
		nameLabel.Text = rm.GetString("product_name", culture) + ":";
		numLabel.Text = rm.GetString("item_quantity", culture) + ":";
		vatLabel.Text = rm.GetString("product_vat", culture) + ":";
		bruttoLabel.Text = rm.GetString("item_gross_price", culture) + ":";
		nettoLabel.Text = rm.GetString("product_net_price", culture) + ":";
		// prodBox.Name is the text shown in the missing-field message from tryGetIdWithError.
		prodBox.Name = rm.GetString("product_name", culture);
		numBox.Name = rm.GetString("item_quantity", culture);
		vatBox.Name = rm.GetString("product_vat", culture);
		bruttoBox.Name = rm.GetString("item_gross_price", culture);
		nettoBox.Name = rm.GetString("product_net_price", culture);
	}


	private static void initComboBox(ComboBox box) {
		box.Sorted = true;
		box.DropDownStyle = ComboBoxStyle.DropDownList;
	}

	/// <summary>
	/// Rebuilds the combo from prods and selects the entry whose id equals id. If several products
	/// share that id, the last one added is selected.
	/// </summary>
	private static void setProduct(int id, Products prods, ComboBox box) {
		box.Items.Clear();
		object selection = null;
		for(int i = 0; i < prods.size(); i++) {
			Product p = prods.get(i);
			object obj = new ProductEntry(p);
			box.Items.Add(obj);
			if(id == p.getId()) selection = obj;
		}
		// With no matching id, selection stays null and the combo shows no product.
		box.SelectedItem = selection;
	}

	private Product tryGetProduct() {
		ProductEntry pe = prodBox.SelectedItem as ProductEntry;
		if(pe == null) return null;
		return pe.prod;
	}	

	/// <summary>
	/// Returns -1 as the failure marker, after showing the missing-field message named by box.Name
	/// and focusing the box. The product itself is always read from prodBox.
	/// </summary>
	private int tryGetIdWithError(ComboBox box, ResourceManager rm, CultureInfo culture) {
		Product p = tryGetProduct();
		if(p == null) {
			EditHelper.noFieldMsg(box.Name, rm, culture);
			box.Focus();
			return -1;
		}
		return p.getId();
	}

	protected override bool canClose() {
		//don't search for invoice!
		int productId = tryGetIdWithError(prodBox, rm, culture);
		// Checks stop at the first invalid field. result is set only when all fields pass.
		if(productId == -1) return false;
		double quantity = EditHelper.tryGetDouble(numBox, true, rm, culture);
		// Double.Equals treats NaN as equal to NaN, unlike ==, so this detects the failed-input
		// marker.
		if(quantity.Equals(Double.NaN)) return false;
		double vat = EditHelper.tryGetDouble(vatBox, true, rm, culture);
		if(vat.Equals(Double.NaN)) return false;
		double gross = EditHelper.tryGetDouble(bruttoBox, true, rm, culture);
		if(gross.Equals(Double.NaN)) return false;
		double net = EditHelper.tryGetDouble(nettoBox, true, rm, culture);
		if(net.Equals(Double.NaN)) return false;
		// The item is built from the checked values, with the id and invoice fixed at
		// construction.
		result = ds.Item.create(itemId, invoiceId, productId, quantity, vat, gross, net);
		return true;
	}

	/// <summary>
	/// The return value of ShowDialog is not used. Whether a result is returned depends only on
	/// whether canClose stored an item.
	/// </summary>
	public static ItemEditResult tryShowModal(ds.Item itemOrNull, int invoiceId, ds.DataSet dataSet, ResourceManager rm, CultureInfo culture) {
		ItemEditForm form = new ItemEditForm(itemOrNull, invoiceId, dataSet, rm, culture, rm.GetString("title_item_edit", culture));
		form.ShowDialog();
		return form.dispose();
    }
	
	/// <summary>
	/// The result and products fields can still be read after Dispose, so they are packed into the
	/// result here.
	/// </summary>
	private ItemEditResult dispose() {
		Dispose();
		// A null result means canClose never succeeded, so the dialog was cancelled.
		if(result == null) return null;
		return new ItemEditResult(products, result);
	}

	protected override void Dispose(bool disposing) {
		if(disposing) {
			if(components != null) {
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}
	
	/// <summary>
	/// Creates and places the controls and wires both event handlers. Minimum and maximum size are
	/// equal, so the window has a fixed size.
	/// </summary>
	private void InitializeComponent()
	{
		ResourceManager resources = new System.Resources.ResourceManager(typeof(ItemEditForm));
		numBox = new System.Windows.Forms.TextBox();
		numLabel = new System.Windows.Forms.Label();
		vatBox = new System.Windows.Forms.TextBox();
		vatLabel = new System.Windows.Forms.Label();
		bruttoBox = new System.Windows.Forms.TextBox();
		bruttoLabel = new System.Windows.Forms.Label();
		nettoBox = new System.Windows.Forms.TextBox();
		nettoLabel = new System.Windows.Forms.Label();
		nameLabel = new System.Windows.Forms.Label();
		prodChoser = new System.Windows.Forms.Button();
		prodBox = new System.Windows.Forms.ComboBox();
		contentPanel.SuspendLayout();
		buttonPanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// contentPanel
		// 
		this.contentPanel.Controls.Add(prodBox);
		this.contentPanel.Controls.Add(prodChoser);
		this.contentPanel.Controls.Add(numBox);
		this.contentPanel.Controls.Add(vatBox);
		this.contentPanel.Controls.Add(bruttoBox);
		this.contentPanel.Controls.Add(nettoBox);
		this.contentPanel.Controls.Add(numLabel);
		this.contentPanel.Controls.Add(vatLabel);
		this.contentPanel.Controls.Add(bruttoLabel);
		this.contentPanel.Controls.Add(nettoLabel);
		this.contentPanel.Controls.Add(nameLabel);
		this.contentPanel.Name = "contentPanel";
		this.contentPanel.Size = new System.Drawing.Size(376, 215);
		// 
		// exitButton
		// 
		this.exitButton.Location = new System.Drawing.Point(264, 16);
		this.exitButton.Name = "exitButton";
		// 
		// buttonPanel
		// 
		this.buttonPanel.Location = new System.Drawing.Point(0, 272);
		this.buttonPanel.Name = "buttonPanel";
		this.buttonPanel.Size = new System.Drawing.Size(640, 56);
		// 
		// okButton
		// 
		this.okButton.Location = new System.Drawing.Point(160, 16);
		this.okButton.Name = "okButton";
		// 
		// repButton
		// 
		this.repButton.Name = "repButton";
		this.repButton.Visible = false;
		// 
		// headerPicture
		// 
		this.headerPicture.Image = ((System.Drawing.Image)(resources.GetObject("headerPicture.Image")));
		this.headerPicture.Name = "headerPicture";
		// 
		// numBox
		// 
		this.numBox.Location = new System.Drawing.Point(120, 55);
		this.numBox.Name = "numBox";
		this.numBox.Size = new System.Drawing.Size(200, 20);
		this.numBox.TabIndex = 3;
		this.numBox.Text = "";
		// 
		// numLabel
		// 
		this.numLabel.Location = new System.Drawing.Point(40, 56);
		this.numLabel.Name = "numLabel";
		this.numLabel.Size = new System.Drawing.Size(80, 16);
		this.numLabel.TabIndex = 5;
		this.numLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// vatBox
		// 
		this.vatBox.Location = new System.Drawing.Point(120, 95);
		this.vatBox.Name = "vatBox";
		this.vatBox.Size = new System.Drawing.Size(200, 20);
		this.vatBox.TabIndex = 4;
		this.vatBox.Text = "";
		// 
		// vatLabel
		// 
		this.vatLabel.Location = new System.Drawing.Point(40, 96);
		this.vatLabel.Name = "vatLabel";
		this.vatLabel.Size = new System.Drawing.Size(80, 16);
		this.vatLabel.TabIndex = 5;
		this.vatLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// bruttoBox
		// 
		this.bruttoBox.Location = new System.Drawing.Point(120, 135);
		this.bruttoBox.Name = "bruttoBox";
		this.bruttoBox.Size = new System.Drawing.Size(200, 20);
		this.bruttoBox.TabIndex = 5;
		this.bruttoBox.Text = "";
		// 
		// bruttoLabel
		// 
		this.bruttoLabel.Location = new System.Drawing.Point(40, 136);
		this.bruttoLabel.Name = "bruttoLabel";
		this.bruttoLabel.Size = new System.Drawing.Size(80, 16);
		this.bruttoLabel.TabIndex = 5;
		this.bruttoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// nettoBox
		// 
		this.nettoBox.Location = new System.Drawing.Point(120, 175);
		this.nettoBox.Name = "nettoBox";
		this.nettoBox.Size = new System.Drawing.Size(200, 20);
		this.nettoBox.TabIndex = 6;
		this.nettoBox.Text = "";
		// 
		// nettoLabel
		// 
		this.nettoLabel.Location = new System.Drawing.Point(40, 176);
		this.nettoLabel.Name = "nettoLabel";
		this.nettoLabel.Size = new System.Drawing.Size(80, 16);
		this.nettoLabel.TabIndex = 5;
		this.nettoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// nameLabel
		// 
		this.nameLabel.Location = new System.Drawing.Point(40, 16);
		this.nameLabel.Name = "nameLabel";
		this.nameLabel.Size = new System.Drawing.Size(80, 16);
		this.nameLabel.TabIndex = 5;
		this.nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// prodChoser
		// 
		this.prodChoser.Image = ((System.Drawing.Image)(resources.GetObject("prodChoser.Image")));
		this.prodChoser.Location = new System.Drawing.Point(328, 12);
		this.prodChoser.Name = "prodChoser";
		this.prodChoser.Size = new System.Drawing.Size(24, 24);
		this.prodChoser.TabIndex = 2;
		this.prodChoser.Click += new EventHandler(this.prodChoser_Click);

		// 
		// prodBox
		// 
		this.prodBox.Location = new System.Drawing.Point(120, 14);
		this.prodBox.Name = "prodBox";
		this.prodBox.Size = new System.Drawing.Size(200, 21);
		this.prodBox.TabIndex = 1;
		this.prodBox.SelectedIndexChanged += new EventHandler(this.prodBox_IndexChanged);
		// 
		// ItemEditForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(368, 334);
		this.MaximumSize = new System.Drawing.Size(376, 361);
		this.MinimumSize = new System.Drawing.Size(376, 361);
		this.Name = "ItemEditForm";	
		contentPanel.ResumeLayout(false);
		buttonPanel.ResumeLayout(false);
		this.ResumeLayout(false);

	}
	
	/// <summary>
	/// Does nothing when no product is selected, so the boxes keep whatever they hold.
	/// </summary>
	private void prodBox_IndexChanged(object sender, EventArgs e) {
		ds.Product p = tryGetProduct();
		if(p == null) return;
		vatBox.Text = EditHelper.toString(p.getVatRate());
		nettoBox.Text = EditHelper.toString(p.getNetPrice());
		// Gross is net plus VAT percent: net 100 at VAT 23 gives 100 + 100*23/100 = 123.
		bruttoBox.Text = EditHelper.toString(p.getNetPrice() + p.getNetPrice() * p.getVatRate()/100);
	}

	private void prodChoser_Click(object sender, EventArgs e) {
		// The chooser works on the current, possibly already changed products. Those products are
		// kept even when no product is picked.
		ProductList.ProductDialogResult pdr = ProductList.tryShowModal(rm, culture, getDataSet(), tryGetProduct(), true);
		// A null result from the chooser leaves the working products and the current selection
		// unchanged.
		if(pdr == null) return;
		products = pdr.products;
		if(pdr.selectedOrNull != null) {
			// The handler stays attached here, so selecting the picked product refills VAT, net
			// and gross from it.
			setProduct(pdr.selectedOrNull.getId(), products, prodBox);
		}
		else {
			Product current = tryGetProduct();
			// The handler is detached so that reselecting the same product keeps any prices the
			// user has typed.
			prodBox.SelectedIndexChanged -= new EventHandler(this.prodBox_IndexChanged);
			setProduct(current == null ? -1 : current.getId(), products, prodBox);
			prodBox.SelectedIndexChanged += new EventHandler(this.prodBox_IndexChanged);
		}
	}

	/// <summary>
	/// Passes the working products to the dataset, so the chooser sees the earlier changes.
	/// </summary>
	private ds.DataSet getDataSet() {
		return dataSet.setProducts(products);
	}
}

} //namespace
