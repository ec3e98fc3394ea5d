/*
 * Runs a modal product list dialog. It shows products in a four-column grid and lets the user add,
 * edit, remove and, in selection mode, pick one. All list state sits in a SimpleModel holding a
 * ProductListModel. Each action builds a new ProductListModel and sets it back, and the grid reads
 * that value through a FilterModel that turns it into rows plus a selected id. Callers go through
 * tryShowModal, which builds the model and form, shows the dialog and hands back products and
 * selection only after an OK close.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using ZennoRio.ds;
using ocean;
using ocean.models;
using ocean.delegates;
using ZennoRio.types;

namespace ZennoRio {
    public class ProductList : ListForm{
        private readonly ZennoRio.ds.DataSet dataSet;
        private readonly SimpleModel model;
        private bool selection;
        private readonly ResourceManager rm;
        private readonly CultureInfo culture;
        
        /// <summary>
        /// The comparer array pairs with the four headers: name and unit use null, while net price
        /// and VAT sort with NumberStringComparer. The selection flag picks both the window title
        /// and the header image.
        /// </summary>
        private ProductList(System.Resources.ResourceManager rm, CultureInfo culture, ZennoRio.ds.DataSet dataSet, SimpleModel sm, ListControl.SetSelectedId selSetter, bool selection) : base(rm, culture, getHeader(rm, culture), createContentDataM(sm.getModel()), selSetter, selection ? rm.GetString("title_product_list_select", culture) : rm.GetString("title_product_list", culture), new StringComparer[] {null, null, NumberStringComparer.INSTANCE, NumberStringComparer.INSTANCE}, selection) {
            this.selection = selection;
            this.rm = rm;
            this.culture = culture;
            InitializeComponent();
            // Runs after InitializeComponent so the localized images replace the ones the designer
            // loaded.
            setLocalizedUI(rm, culture);
            // Clearing the foreground image leaves only the localized background image visible.
            this.headerPicture.Image = null;
            this.dataSet = dataSet;
            this.model = sm;
            sort(1);
        }
        
        /// <summary>
        /// Relies on this.selection being assigned first, which the constructor does before calling
        /// here; the selection header then overwrites the products header.
        /// </summary>
        private void setLocalizedUI(ResourceManager rm, CultureInfo culture) {
            this.addButton.Text = rm.GetString("btn_add_label", culture);
            this.headerPicture.BackgroundImage = (Image) rm.GetObject("products_header", culture);
            if(this.selection){
                this.headerPicture.BackgroundImage = (Image) rm.GetObject("product_select_header", culture);
            }
        }
        
        private static Headers getHeader(ResourceManager rm, CultureInfo culture) {
            // Each column gets a quarter of Config.WIDTH plus 2, 1, 1 and 2, so with a WIDTH of
            // 400 the widths are 102, 101, 101 and 102.
            return Headers.EMPTY.add(Header.create((Config.WIDTH / 4) + 2, rm.GetString("product_name", culture))).add(Header.create((Config.WIDTH / 4) + 1, rm.GetString("product_mu", culture))).add(Header.create((Config.WIDTH / 4) + 1,rm.GetString("product_net_price", culture))).add(Header.create((Config.WIDTH / 4) + 2, rm.GetString("product_vat", culture)));
        }
        
        protected override void doRemove(){
            ProductListModel listModel = (ProductListModel) model.get();
            Products products = listModel.getProducts();
            Product selected = TypeHelper.tryFindByKey(products, listModel.getSelId());
            if(selected == null){ //should not happen, remove button should be disabled for that case
                return;
            }
            // Asks the data set, carrying this dialog's current products, whether the product may
            // go; on refusal an error is shown and the list stays unchanged.
            if(!getDataSet().canRemoveProduct(selected.getId())){
                Dialogs.errorMsg(rm.GetString("dialogs_cant_remove_product", culture), rm, culture);
                return;
            }
            // Removing the product also resets the selection to -1, since the removed id no longer
            // exists.
            model.set(listModel.setProducts(products.remove(products.find(selected))).setSelId(-1));
        }    
        
        protected override void doAdd(){
            // Passing null asks the edit form for a new product, validated against the data set
            // with the unsaved list.
            ZennoRio.ds.Product p = ProductEditForm.tryShowModal(null, getDataSet(), rm, culture);
            if(p == null){
                return;
            }
            ProductListModel listModel = (ProductListModel) model.get();
            // The new product is appended and becomes the selected row.
            model.set(listModel.setProducts(listModel.getProducts().add(p)).setSelId(p.getId()));
        }
        
        protected override void doEdit() {
            ProductListModel listModel = (ProductListModel) model.get();
            // oldVal is null when no row is selected or the id is not found.
            Product oldVal = TypeHelper.tryFindByKey(listModel.getProducts(), listModel.getSelId()); 
            oldVal = ProductEditForm.tryShowModal(oldVal, this.getDataSet(), rm, culture);
            // A null result from the edit form leaves the model untouched.
            if(oldVal == null) return;
            //update products
            //replace selected in listModel
            model.set(listModel.setProducts(TypeHelper.addProduct(listModel.getProducts(), oldVal)).setSelId(oldVal.getId()));
        }
        
        
        protected override PreviewContext getPreviewContext(){
            return new PreviewContext(getDataSet(),
                ContextHelper.getProductListBuiltInGrs(culture),
                ContextHelper.getProductListBuiltInGrsNames(culture),
                ContextHelper.getProductListInitGrs(culture),
                RepParams.EMPTY,
                ContextHelper.getProductListPath(culture),
                rm, culture);
        }
        
        /// <summary>
        /// Combines the stored data set with the list's current products, so editing, removal
        /// checks and preview see changes made in this dialog. The dataSet field itself is not
        /// reassigned.
        /// </summary>
        private ZennoRio.ds.DataSet getDataSet() {
            return this.dataSet.setProducts(((ProductListModel) model.get()).getProducts());
        }
        
        private static ZennoRio.types.Row createRow(Product p) {
            return ZennoRio.types.Row.create(getCells(p), p.getId());
        }
        
        private static Cells getCells(Product p) {
            return Cells.EMPTY.add(Cell.create(p.getName())).add(Cell.create(p.getMu())).add(Cell.create(EditHelper.toString(p.getNetPrice()))).add(Cell.create(EditHelper.toString(p.getVatRate())));
        }
        
        //creates ContentData from ProductListModel
        private static ocean.models.Model createContentDataM(Model m){
            // getListData is the filter that derives the grid's ContentData from each
            // ProductListModel value.
            return new FilterModel(m, new FilterDelegate(new FilterHandler(getListData)));
        }
        
        /// <summary>
        /// Builds rows in product order, keyed by product id, and passes the selected id through,
        /// where -1 means no selection.
        /// </summary>
        private static object getListData(object o) {
            ProductListModel pl = (ProductListModel) o;
            Products products = pl.getProducts();
            ZennoRio.types.Rows rows = ZennoRio.types.Rows.EMPTY;
            for (int i = 0; i < products.size(); i++) {
                rows = rows.add(createRow(products.get(i)));
            }
            return ContentData.create(rows, pl.getSelId());
        }
        
        /// <summary>
        /// Result of an OK close; selectedOrNull is null when no row was selected.
        /// </summary>
        public class ProductDialogResult {
            public readonly ZennoRio.ds.Products products;
            public readonly ZennoRio.ds.Product selectedOrNull;            
            public ProductDialogResult(ZennoRio.ds.Products products, ZennoRio.ds.Product selectedOrNull){
                this.products = products;
                this.selectedOrNull = selectedOrNull;    
            }
        }
        
        public static ProductDialogResult tryShowModal (ResourceManager rm, CultureInfo culture, ZennoRio.ds.DataSet dataSet, Product selOrNull, bool selection) {
            Products products = dataSet.getProducts();
            // The requested product is preselected only if products.find locates it in the data
            // set; otherwise the dialog opens with no selection (-1).
            int selId = -1;
            if(selOrNull != null) {
                if(products.find(selOrNull) != -1) {
                    selId = selOrNull.getId(); 
                }
            }
            SimpleModel model = new SimpleModel(ProductListModel.create(products, selId));
            ProductList form = new ProductList(rm, culture, dataSet, model, new ListControl.SetSelectedId(new SelSetter(model).doSetSelection), selection);
            // ShowDialog blocks until the form closes, then dispose collects the result.
            form.ShowDialog();
            return form.dispose();
        }
        
        /// <summary>
        /// Called by the list control when the user selects a row. Ids missing from the current
        /// products become -1, so the model never keeps a stale selection.
        /// </summary>
        private class SelSetter {
            private readonly SimpleModel model;
            public SelSetter(SimpleModel m) {
                this.model = m;
            }
            public void doSetSelection(int id){
                ProductListModel p = (ProductListModel) model.get();
                if(TypeHelper.tryFindByKey(p.getProducts(), id) == null){ //selected id does not exist in the data, put -1
                    id = -1;
                }
                model.set(p.setSelId(id));
            }
        }
        
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProductList));
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // addButton
            // 
            this.addButton.Image = ((System.Drawing.Image)(resources.GetObject("addButton.Image")));
            this.addButton.Name = "addButton";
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
            this.headerPicture.Image = ((System.Drawing.Image)(resources.GetObject("headerPicture.Image")));
            this.headerPicture.Name = "headerPicture";
            // 
            // ProductList
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(636, 452);
            this.Name = "ProductList";
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        
        private ProductDialogResult dispose(){
            // The OK state is read before Dispose. The model lives in a field, so it can still be
            // read after the form is disposed.
            bool isOk = isOkResult();
            Dispose();
            if(!isOk){
                return null;
            }
            ProductListModel plm = (ProductListModel) model.get();
            // Returns the edited product list and the selected product, or null when the selected
            // id matches no product.
            return new ProductDialogResult(plm.getProducts(), TypeHelper.tryFindByKey(plm.getProducts(), plm.getSelId()));
        }
    }
}
