/*
 * Collects report parameter values, asking the user for them in a modal dialog.
 * updateParametersValues first fills each parameter from a default with the same name and type,
 * and sends only the rest to askUser. askUser builds the dialog, shows it, and reads back one
 * value per input control. The constructor stacks one input control per parameter down the content
 * panel: a check box for booleans, a text box for datetime, decimal and text, and a combo box for
 * entities. getElems builds the combo box items from the DataSet. In the result, defaulted
 * parameters come before the asked ones.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Globalization;
using System.Windows.Forms;
using ocean.common;

using ZennoRio.ds;
using ZennoRio.types;

namespace ZennoRio {
    public class ParametersDialog : TemplateForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        private readonly ResourceManager rm;
        private readonly System.Globalization.CultureInfo culture;

        public ParametersDialog(
                    RepParams toAsk, 
                    DataSet ds,
                    ResourceManager rm, 
                    System.Globalization.CultureInfo culture) {
            this.rm = rm;
            this.culture = culture;

            InitializeComponent();
            
            setLocalizedUI(rm, culture);

            // Running vertical offset that places each control directly below the previous one.
            // For example, controls 24 and 30 pixels high put the third control at 54.
            int top = 0;
            for (int i = 0; i < toAsk.size(); ++i) {
                RepParam p = toAsk.get(i);
                RepParamType type = p.getType();
                InputControl ic;
                if (type.isBoolean()) {
                    ic = new CheckBoxInputControl(p);
                } else if (type.isDatetime() ||
                           type.isDecimal() ||
                           type.isText()) {
                    ic = new TextInputControl(p, rm, culture);
                } else if (type.isEntity()) {
                    ic = new ComboBoxInputControl(p, getElems(type.asEntity(), ds, rm, culture));
                } else {
                    // Any other parameter type causes an exception built from that type.
                    throw Err.errM(type);
                }

                ic.Top = top;
                ic.BackColor = contentPanel.BackColor;
                // Controls are added in parameter order. dispose() reads them back in Controls
                // order, so the returned values keep the order of toAsk.
                contentPanel.Controls.Add(ic);
                
                top += ic.Height;
            }
        }
        
        private void setLocalizedUI(ResourceManager rm, CultureInfo culture) {
            headerPicture.Image =
                    (Image) rm.GetObject("parameters_header", culture);
        }
                
        /// <summary>
        /// Builds combo entries as a label plus an id for the named entity. Clients appear as
        /// surname and first name, products by name, invoices by full number, and items as product
        /// and quantity with unit. An unrecognised entity name throws. The result of each add is
        /// stored back in r.
        /// </summary>
        private static ComboElems getElems(
                                        string entity, 
                                        DataSet ds, 
                                        ResourceManager rm,
                                        CultureInfo culture) {
            ComboElems r = ComboElems.EMPTY;

            if (entity.Equals(Config.CLIENT_ENTITY)) {
                Clients cs = ds.getClients();
                for (int i = 0 ; i < cs.size(); ++i) {
                    Client c = cs.get(i);
                    r = r.add(ComboElem.create(c.getSurname() + " " 
                                             + c.getFirstname(), c.getId()));
                }
            } else if (entity.Equals(Config.PROD_ENTITY)) {
                Products ps = ds.getProducts();
                for (int i = 0 ; i < ps.size(); ++i) {
                    Product p = ps.get(i);
                    r = r.add(ComboElem.create(p.getName(), p.getId()));
                }
            } else if (entity.Equals(Config.INV_ENTITY)) {
                Invoices ins = ds.getInvoices();
                for (int i = 0 ; i < ins.size(); ++i) {
                    Invoice IN = ins.get(i);
                    r = r.add(ComboElem.create(IN.getFullNumber(), IN.getId()));
                }
            } else if (entity.Equals(Config.ITEM_ENTITY)) {
                Items its = ds.getItems();
                for (int i = 0 ; i < its.size(); ++i) {
                    Item item = its.get(i);
                    // Example: an item with quantity 10 and a product named Bolt with unit pcs
                    // becomes "Bolt (10 pcs)". If no product matches the item's product id, the
                    // localized "unknown" text is used and the unit is empty, which leaves a space
                    // before the closing parenthesis.
                    Product product = 
                            TypeHelper.tryFindByKey(ds.getProducts(), item.getProductId());
                    String productName = product == null ? 
                                         rm.GetString("unknown", culture) :
                                         product.getName();
                    String mu = product == null ?
                                "" :
                                product.getMu();
                    String desc = String.Concat(productName, " (", 
                                                     item.getQuantity(), " ", mu, ")");
                    r = r.add(ComboElem.create(desc, item.getId()));
                }
            } else {
                throw Err.err();
            }
            return r;
        }

        /// <summary>
        /// Returns the value of the first default with the same name and an equal type (per eq), or
        /// null when none matches. A default with the right name but another type is ignored.
        /// </summary>
        private static String tryGetDefaultValue(RepParam p, RepParams defaultParams) {
            for (int i = 0; i < defaultParams.size(); ++i) {
                RepParam dp = defaultParams.get(i);
                
                if (dp.getName().Equals(p.getName()) &&
                    dp.getType().eq(p.getType())) {
                    return dp.getValue();
                }
            }
            return null;
        }

        /// <summary>
        /// Parameters with a default receive that value through setValue. The others are gathered
        /// and shown to the user in a single dialog, and only if there is at least one of them, so
        /// no dialog appears when every parameter has a default.
        /// </summary>
        public static RepParams updateParametersValues(RepParams repParams, 
                                                       RepParams defaultParams,
                                                       DataSet ds,
                                                       ResourceManager rm, 
                                                       CultureInfo culture) {
            RepParams newParams = RepParams.EMPTY;
            RepParams asked = RepParams.EMPTY;

            int n = repParams.size();
            for (int i = 0; i < n; ++i) {
                RepParam rp = repParams.get(i);
                String value = tryGetDefaultValue(rp, defaultParams);
                if (value != null) {
                    newParams = newParams.add(rp.setValue(value));
                } else {
                    asked = asked.add(rp);
                }
            }

            if (asked.size() > 0) {
                asked = askUser(asked, ds, rm, culture);
            }
            
            // Defaulted values come first, then asked ones, so the order can differ from
            // repParams. For example, [a, b, c] with a default only for b returns [b, a, c].
            return newParams.concat(asked);
        }
        
        private static RepParams askUser(RepParams toAsk, 
                                         DataSet ds, 
                                         ResourceManager rm, 
                                         CultureInfo culture) {
            ParametersDialog p = new ParametersDialog(toAsk, ds, rm, culture);
            // Values are read back after ShowDialog returns, whatever its result.
            p.ShowDialog();
            return p.dispose();
        }

        /// <summary>
        /// The foreach casts every child of contentPanel to InputControl, so only input controls
        /// may be added there. The values are read before base.Dispose releases the form.
        /// </summary>
        private RepParams dispose() {
            RepParams r = RepParams.EMPTY;
            foreach (InputControl i in contentPanel.Controls) {
                r = r.add(i.getValue());
            }
            base.Dispose();
            return r;
        }        

        #region ui
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing) {
                if(components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ParametersDialog));
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.AutoScroll = true;
            this.contentPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(181)), ((System.Byte)(175)), ((System.Byte)(166)));
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(635, 320);
            // 
            // exitButton
            // 
            this.exitButton.Name = "exitButton";
            this.exitButton.Visible = false;
            // 
            // buttonPanel
            // 
            this.buttonPanel.Name = "buttonPanel";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(536, 16);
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
            // ParametersDialog
            // 
            this.AcceptButton = this.exitButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(636, 459);
            this.Name = "ParametersDialog";
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
