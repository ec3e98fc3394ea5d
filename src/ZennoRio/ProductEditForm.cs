/*
 * Edits one product in a modal dialog built on EditForm. tryShowModal constructs the form, shows
 * it, then disposes it and returns result. The constructor fills the four boxes from the passed
 * product, or draws a new id when adding, and that id stays fixed for the form's life. While the
 * dialog is open, getPreviewContext builds a preview data set from the boxes as currently typed,
 * via getProduct and getDataSet, and passes prodId as the report parameter. After construction,
 * only canClose replaces result, and it does so only when all four boxes are valid.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Text;
using System.Xml.Schema;
using System.Globalization;
using ZennoRio.ds;
using ocean;
using ocean.models;
using ocean.delegates;
using ZennoRio.types;

namespace ZennoRio {
    /// <summary>
    /// Modal editor for one product. Closing without a successful canClose returns the product it
    /// was opened with, or null when adding.
    /// </summary>
    public class ProductEditForm : EditForm{
        /// <summary>
        /// InitializeComponent creates these controls. setLocalizedUI then sets the label captions
        /// and replaces each box's designer Name with a resource string.
        /// </summary>
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.Label jmLabel;
        private System.Windows.Forms.Label nettoLabel;
        private System.Windows.Forms.Label vatLabel;
        private System.Windows.Forms.TextBox nameBox;
        private System.Windows.Forms.TextBox jmBox;
        private System.Windows.Forms.TextBox nettoBox;
        private System.Windows.Forms.TextBox vatBox;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Not readonly because canClose replaces it. tryShowModal reads it after the form is
        /// disposed.
        /// </summary>
        private ZennoRio.ds.Product result;
        private readonly ZennoRio.ds.DataSet dataSet;
        /// <summary>
        /// Set once in the constructor and shared by getProduct, canClose and getParameters, so the
        /// preview, the report parameter and the saved product all carry the same id.
        /// </summary>
        private readonly int prodId;
        private readonly ResourceManager rm;
        private readonly CultureInfo culture;

        /// <summary>
        /// result starts as the passed product, so a cancelled edit hands back the unchanged
        /// product and a cancelled add hands back null.
        /// </summary>
        private ProductEditForm(ZennoRio.ds.Product pOrNull, ZennoRio.ds.DataSet dataSet, ResourceManager rm, CultureInfo culture, string title) : base(rm, culture, title) {
            this.rm = rm;
            this.culture = culture;
            // Paired with the ResumeLayout at the end of the constructor, so adding and filling
            // controls does not trigger a layout pass for each change.
            SuspendLayout();
            
            this.dataSet = dataSet;
            this.result = pOrNull;
            
            InitializeComponent();
            // Must follow InitializeComponent, which creates the labels and boxes; the localized
            // names then replace the designer names.
            setLocalizedUI(rm, culture);
            if(pOrNull != null){
                this.nameBox.Text = pOrNull.getName();
                this.jmBox.Text = pOrNull.getMu();
                // Both numbers go through EditHelper.toString, the same formatting ProductList
                // uses for its price and VAT cells.
                this.nettoBox.Text = EditHelper.toString(pOrNull.getNetPrice());
                this.vatBox.Text = EditHelper.toString(pOrNull.getVatRate());
                this.prodId = pOrNull.getId();
            } else {
                // A new id is taken from the data set's generator when the form opens, before the
                // user confirms anything.
                this.prodId = dataSet.getProductsSeedGen().next();
            }
            ResumeLayout();
        }
        
        private void setLocalizedUI(ResourceManager rm, CultureInfo culture){
            // Replaces the header image that InitializeComponent loaded from the form's own
            // resources with the localized one.
            this.headerPicture.Image = (Image) rm.GetObject("product_data_header", culture);
            nameLabel.Text = rm.GetString("product_name", culture) + ":";
            jmLabel.Text = rm.GetString("product_mu", culture) + ":";
            nettoLabel.Text = rm.GetString("product_net_price", culture) + ":";
            vatLabel.Text = rm.GetString("product_vat", culture) + ":";
            nameBox.Name = rm.GetString("product_name", culture);
            jmBox.Name = rm.GetString("product_mu", culture);
            nettoBox.Name = rm.GetString("product_net_price", culture);
            vatBox.Name = rm.GetString("product_vat", culture);
        }
        
        protected override PreviewContext getPreviewContext(){
            return new PreviewContext(getDataSet(),
                ContextHelper.getProductEditBuiltInGrs(culture),
                ContextHelper.getProductEditBuiltInGrsNames(culture),
                ContextHelper.getProductEditInitGrs(culture),
                getParameters(),
                ContextHelper.getProductEditPath(culture) ,
                rm, culture);
        }
        
        /// <summary>
        /// The single report parameter carries prodId as text, typed as the product entity, so
        /// previews refer to the product being edited.
        /// </summary>
        private ZennoRio.ds.RepParams getParameters() { 
            // Concatenating with an empty string turns the id into text, so an id of 42 becomes
            // "42". The parameter's name also comes from the resources, under "prod_param_name".
            return RepParams.EMPTY.add(RepParam.create(rm.GetString("prod_param_name", culture), "" + prodId, RepParamType.createEntity(Config.PROD_ENTITY)));
        }
        
        /// <summary>
        /// The preview data set holds the product as currently typed under prodId, merged into the
        /// existing products.
        /// </summary>
        private ZennoRio.ds.DataSet getDataSet(){
            // Starts from the dataSet passed at construction, which is readonly and never
            // reassigned here.
            Products products = dataSet.getProducts();
            products = TypeHelper.addProduct(products, getProduct());
            return dataSet.setProducts(products);
        }
        
        private Product getProduct(){
            // Reads with the flag false and no early exit, unlike canClose, which passes true and
            // stops on a null or NaN value.
            string name = EditHelper.notNull(EditHelper.tryGetText(nameBox, false, rm, culture));
            string jm = EditHelper.notNull(EditHelper.tryGetText(jmBox, false, rm, culture));
            double netto = EditHelper.notNull(EditHelper.tryGetDouble(nettoBox, false, rm, culture));
            double vat = EditHelper.notNull(EditHelper.tryGetDouble(vatBox, false, rm, culture));
            // Uses prodId even in add mode, so the previewed product already carries the id it
            // will be saved with.
            return Product.create(prodId, name, jm, netto, vat);
        }

        protected override bool canClose(){
            string name = EditHelper.tryGetText(nameBox, true, rm, culture);
            // On null, returns false before reading the later boxes, and result keeps its previous
            // value.
            if(name == null) return false;
            string jm = EditHelper.tryGetText(jmBox, true, rm, culture);
            if(jm == null) return false;
            double netto = EditHelper.tryGetDouble(nettoBox, true, rm, culture);
            // Equals is needed because NaN == NaN is always false, while
            // Double.NaN.Equals(Double.NaN) is true.
            if(netto.Equals(Double.NaN)) return false;
            double vat = EditHelper.tryGetDouble(vatBox, true, rm, culture);
            if(vat.Equals(Double.NaN)) return false;
            // result is replaced only after all four fields have been read successfully.
            this.result = ZennoRio.ds.Product.create(prodId, name, jm, netto, vat);
            return true;
        }
        
        public static ZennoRio.ds.Product tryShowModal(ZennoRio.ds.Product pOrNull, ZennoRio.ds.DataSet dataSet, ResourceManager rm, CultureInfo culture){
            ProductEditForm f = new ProductEditForm(pOrNull, dataSet, rm, culture, rm.GetString("title_product_edit", culture));
            // ShowDialog blocks until the form closes, so result holds its final value when
            // dispose reads it.
            f.ShowDialog();
            return f.dispose();
        }
        
        /// <summary>
        /// result is a plain field, so it can still be read after Dispose.
        /// </summary>
        private ZennoRio.ds.Product dispose(){
            Dispose();
            return result;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // disposing is true on an explicit Dispose call, such as the one in dispose. Managed
            // components are released only in that case.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            // The base call disposes the form itself, including the labels and boxes added to
            // contentPanel.
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProductEditForm));
            this.nameLabel = new System.Windows.Forms.Label();
            this.jmLabel = new System.Windows.Forms.Label();
            this.nettoLabel = new System.Windows.Forms.Label();
            this.vatLabel = new System.Windows.Forms.Label();
            this.nameBox = new System.Windows.Forms.TextBox();
            this.jmBox = new System.Windows.Forms.TextBox();
            this.nettoBox = new System.Windows.Forms.TextBox();
            this.vatBox = new System.Windows.Forms.TextBox();
            this.contentPanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.nameBox);
            this.contentPanel.Controls.Add(this.jmBox);
            this.contentPanel.Controls.Add(this.nettoBox);
            this.contentPanel.Controls.Add(this.vatBox);
            this.contentPanel.Controls.Add(this.nameLabel);
            this.contentPanel.Controls.Add(this.jmLabel);
            this.contentPanel.Controls.Add(this.nettoLabel);
            this.contentPanel.Controls.Add(this.vatLabel);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(368, 151);
            // 
            // exitButton
            // 
            this.exitButton.Location = new System.Drawing.Point(264, 16);
            this.exitButton.Name = "exitButton";
            // 
            // buttonPanel
            // 
            this.buttonPanel.Location = new System.Drawing.Point(0, 208);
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
            // 
            // headerPicture
            // 
            this.headerPicture.Image = ((System.Drawing.Image)(resources.GetObject("headerPicture.Image")));
            this.headerPicture.Name = "headerPicture";
            // 
            // nameLabel
            // 
            this.nameLabel.Location = new System.Drawing.Point(48, 18);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(96, 16);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // jmLabel
            // 
            this.jmLabel.Location = new System.Drawing.Point(48, 50);
            this.jmLabel.Name = "jmLabel";
            this.jmLabel.Size = new System.Drawing.Size(96, 16);
            this.jmLabel.TabIndex = 0;
            this.jmLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nettoLabel
            // 
            this.nettoLabel.Location = new System.Drawing.Point(48, 82);
            this.nettoLabel.Name = "nettoLabel";
            this.nettoLabel.Size = new System.Drawing.Size(96, 16);
            this.nettoLabel.TabIndex = 0;
            this.nettoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // vatLabel
            // 
            this.vatLabel.Location = new System.Drawing.Point(48, 114);
            this.vatLabel.Name = "vatLabel";
            this.vatLabel.Size = new System.Drawing.Size(96, 16);
            this.vatLabel.TabIndex = 0;
            this.vatLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nameBox
            // 
            this.nameBox.Location = new System.Drawing.Point(140, 16);
            this.nameBox.Name = "nameBox";
            this.nameBox.Size = new System.Drawing.Size(180, 20);
            this.nameBox.TabIndex = 1;
            this.nameBox.Text = "";
            // 
            // jmBox
            // 
            this.jmBox.Location = new System.Drawing.Point(140, 48);
            this.jmBox.Name = "jmBox";
            this.jmBox.Size = new System.Drawing.Size(180, 20);
            this.jmBox.TabIndex = 1;
            this.jmBox.Text = "";
            // 
            // nettoBox
            // 
            this.nettoBox.Location = new System.Drawing.Point(140, 80);
            this.nettoBox.Name = "nettoBox";
            this.nettoBox.Size = new System.Drawing.Size(180, 20);
            this.nettoBox.TabIndex = 1;
            this.nettoBox.Text = "";
            // 
            // vatBox
            // 
            this.vatBox.Location = new System.Drawing.Point(140, 112);
            this.vatBox.Name = "vatBox";
            this.vatBox.Size = new System.Drawing.Size(180, 20);
            this.vatBox.TabIndex = 1;
            this.vatBox.Text = "";
            // 
            // ProductEditForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(368, 271);
            this.MaximumSize = new System.Drawing.Size(376, 298);
            this.MinimumSize = new System.Drawing.Size(376, 298);
            this.Name = "ProductEditForm";
            this.contentPanel.ResumeLayout(false);
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
