/*
 * Runs the application's start window. Main reads a language from the command-line arguments, and
 * the form maps it to a culture, loads localized text and images through a ResourceManager, and
 * builds the DataSet for that culture. Three picture boxes act as buttons that open modal list
 * dialogs for invoices, clients and products; a non-null dialog result replaces the form's
 * DataSet. Hover handlers swap each button's image between its low and high resource variants. The
 * two language buttons save the current DataSet as XML, switch culture, reload the UI and rebuild
 * the DataSet, and closing the form saves it as well.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using ZennoRio;
using ZennoRio.ds;
using ZennoRio.types;
using ocean.common;

namespace ZennoRio {
    public class MainForm : Form {
        private readonly String lang;
        /// <summary>
        /// Not readonly: the language buttons replace it, and every resource lookup and the XML
        /// file name read it at call time, so images and the saved file follow the latest choice.
        /// </summary>
        private System.Globalization.CultureInfo culture;
        private readonly ResourceManager rm;

        /// <summary>
        /// The current data. It is replaced whole after dialog edits, because the return value of
        /// setClients or setProducts is stored back here, and it is rebuilt on a language switch.
        /// </summary>
        private DataSet src;
        
        public MainForm(String lang) {
            this.lang = lang;
            
            // setCulture reads the lang field, so lang must be assigned first.
            culture = setCulture();
            Console.WriteLine("culture: " + culture.EnglishName);

            // rm must exist before setLocalizedUI runs, because that method reads the window title
            // and all images from it.
            rm = new ResourceManager(Config.UI_RESOURCES, Assembly.GetExecutingAssembly());

            InitializeComponent();
            // Runs after InitializeComponent because it sets Image on the picture boxes that
            // InitializeComponent creates.
            setLocalizedUI();

            // The data set is built for one culture; a language switch discards it and calls this
            // again with the new culture.
            this.src = DataSet.createDataSet(culture);            

            // Only hover handlers are wired here; the Click handlers are wired in
            // InitializeComponent.
            invoices.MouseEnter += new EventHandler(invoices_MouseEnter);
            invoices.MouseLeave += new EventHandler(invoices_MouseLeave);
            clients.MouseEnter += new EventHandler(clients_MouseEnter);
            clients.MouseLeave += new EventHandler(clients_MouseLeave);
            products.MouseEnter += new EventHandler(products_MouseEnter);
            products.MouseLeave += new EventHandler(products_MouseLeave);

            en_lang_switch.MouseEnter += new EventHandler(en_lang_switch_MouseEnter);
            en_lang_switch.MouseLeave += new EventHandler(en_lang_switch_MouseLeave);
            pl_lang_switch.MouseEnter += new EventHandler(pl_lang_switch_MouseEnter);
            pl_lang_switch.MouseLeave += new EventHandler(pl_lang_switch_MouseLeave);

            // Closing the window writes the data set to XML through saveXml.
            Closed += new EventHandler(MainForm_Closed);
        }
        
        private void setLocalizedUI() {
            Text = rm.GetString("app_name", culture);
            BackgroundImage = (Image) rm.GetObject("main_window_bg", culture);
            invoices.Image = (Image) rm.GetObject("invoices_low", culture);
            clients.Image = (Image) rm.GetObject("clients_low", culture);
            products.Image = (Image) rm.GetObject("products_low", culture);
        }

        /// <summary>
        /// Maps lang to a culture. Null keeps the thread's current culture, "pl" gives pl-PL, "de"
        /// gives de-DE, and any other value gives en-US. The comparison is case sensitive, so "PL"
        /// yields en-US.
        /// </summary>
        private System.Globalization.CultureInfo setCulture() {
            if (lang == null) {
                return System.Globalization.CultureInfo.CurrentCulture;
            } else if (lang.Equals("pl")) {
                return System.Globalization.CultureInfo.CreateSpecificCulture("pl-PL");
            } else if (lang.Equals("de")) {
                return System.Globalization.CultureInfo.CreateSpecificCulture("de-DE");
            } else {
                return System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region ui

        private System.Windows.Forms.PictureBox invoices;
        private System.Windows.Forms.PictureBox clients;
        private System.Windows.Forms.PictureBox products;
        private System.Windows.Forms.PictureBox pl_lang_switch;
        private System.Windows.Forms.PictureBox en_lang_switch;
        /// <summary>
        /// Holds the language-button images. The hover handlers index it from 0 to 3, so the image
        /// stream must keep at least four images in that order.
        /// </summary>
        private System.Windows.Forms.ImageList lang_switch_btns;
        
        private System.ComponentModel.IContainer components;
        
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
            this.invoices = new System.Windows.Forms.PictureBox();
            this.clients = new System.Windows.Forms.PictureBox();
            this.products = new System.Windows.Forms.PictureBox();
            this.en_lang_switch = new System.Windows.Forms.PictureBox();
            this.pl_lang_switch = new System.Windows.Forms.PictureBox();
            this.lang_switch_btns = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // invoices
            // 
            this.invoices.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.invoices.Location = new System.Drawing.Point(264, 168);
            this.invoices.Name = "invoices";
            this.invoices.Size = new System.Drawing.Size(158, 40);
            this.invoices.TabIndex = 0;
            this.invoices.TabStop = false;
            this.invoices.Click += new System.EventHandler(this.invoices_Click);
            // 
            // clients
            // 
            this.clients.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.clients.Location = new System.Drawing.Point(239, 232);
            this.clients.Name = "clients";
            this.clients.Size = new System.Drawing.Size(131, 41);
            this.clients.TabIndex = 1;
            this.clients.TabStop = false;
            this.clients.Click += new System.EventHandler(this.clients_Click);
            // 
            // products
            // 
            this.products.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.products.Location = new System.Drawing.Point(216, 297);
            this.products.Name = "products";
            this.products.Size = new System.Drawing.Size(211, 41);
            this.products.TabIndex = 2;
            this.products.TabStop = false;
            this.products.Click += new System.EventHandler(this.products_Click);
            // 
            // en_lang_switch
            // 
            this.en_lang_switch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("en_lang_switch.BackgroundImage")));
            this.en_lang_switch.Location = new System.Drawing.Point(544, 416);
            this.en_lang_switch.Name = "en_lang_switch";
            this.en_lang_switch.Size = new System.Drawing.Size(36, 24);
            this.en_lang_switch.TabIndex = 4;
            this.en_lang_switch.TabStop = false;
            this.en_lang_switch.Click += new System.EventHandler(this.en_lang_switch_Click);
            // 
            // pl_lang_switch
            // 
            this.pl_lang_switch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pl_lang_switch.BackgroundImage")));
            this.pl_lang_switch.Location = new System.Drawing.Point(584, 416);
            this.pl_lang_switch.Name = "pl_lang_switch";
            this.pl_lang_switch.Size = new System.Drawing.Size(36, 24);
            this.pl_lang_switch.TabIndex = 4;
            this.pl_lang_switch.TabStop = false;
            this.pl_lang_switch.Click += new System.EventHandler(this.pl_lang_switch_Click);
            // 
            // lang_switch_btns
            // 
            this.lang_switch_btns.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.lang_switch_btns.ImageSize = new System.Drawing.Size(36, 24);
            this.lang_switch_btns.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lang_switch_btns.ImageStream")));
            this.lang_switch_btns.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // MainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(638, 447);
            this.Controls.Add(this.en_lang_switch);
            this.Controls.Add(this.products);
            this.Controls.Add(this.clients);
            this.Controls.Add(this.invoices);
            this.Controls.Add(this.pl_lang_switch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(644, 472);
            this.MinimumSize = new System.Drawing.Size(644, 472);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main(string[] args) {
            // If the helper returns null, setCulture falls back to the current culture.
            String lang = ArgsHelper.tryGetLangNameFromArgs(args); 
            Application.Run(new MainForm(lang));
        }

        #region event handling

        /// <summary>
        /// Hover shows the _high image for the current culture. The matching MouseLeave restores
        /// _low, the same image setLocalizedUI sets at start.
        /// </summary>
        private void invoices_MouseEnter(object sender, EventArgs e) {
            invoices.Image = (Image) rm.GetObject("invoices_high", culture);
        }

        private void invoices_MouseLeave(object sender, EventArgs e) {
            invoices.Image = (Image) rm.GetObject("invoices_low", culture);
        }

        private void clients_MouseEnter(object sender, EventArgs e) {
            clients.Image = (Image) rm.GetObject("clients_high", culture);
        }

        private void clients_MouseLeave(object sender, EventArgs e) {
            clients.Image = (Image) rm.GetObject("clients_low", culture);
        }

        private void products_MouseEnter(object sender, EventArgs e) {
            products.Image = (Image) rm.GetObject("products_high", culture);
        }

        private void products_MouseLeave(object sender, EventArgs e) {
            products.Image = (Image) rm.GetObject("products_low", culture);
        }

        /// <summary>
        /// A non-null result replaces the stored data set, and null leaves it unchanged. The local
        /// src shadows the field, which is why the field is written as this.src.
        /// </summary>
        private void invoices_Click(object sender, EventArgs e) {
            DataSet src = 
                    InvoiceList.tryShowModal(rm, culture, this.src);
            if (src != null) {
                this.src = src;
            }
        }

        private void clients_Click(object sender, EventArgs e) {
            // A non-null result carries the edited client list. setClients turns it into the
            // DataSet that is stored back in src.
            ClientList.ClientDialogResult res = 
                    ClientList.tryShowModal(rm, culture, src, null, false);
            if (res != null) {
                src = src.setClients(res.clients);
            }
        }

        private void products_Click(object sender, EventArgs e) {
            ProductList.ProductDialogResult res = 
                    ProductList.tryShowModal(rm, culture, src, null, false);
            if (res != null) {
                src = src.setProducts(res.products);
            }
        }
        
        private void MainForm_Closed(object sender, EventArgs e) {
            saveXml();
        }

        /// <summary>
        /// Image 1 is shown while the pointer is over the button and image 0 when it leaves. The
        /// Polish button uses images 3 and 2 in the same way.
        /// </summary>
        private void en_lang_switch_MouseEnter(object sender, EventArgs e) {
            en_lang_switch.BackgroundImage = lang_switch_btns.Images[1];
        }

        private void en_lang_switch_MouseLeave(object sender, EventArgs e) {
            en_lang_switch.BackgroundImage = lang_switch_btns.Images[0];
        }

        private void pl_lang_switch_MouseEnter(object sender, EventArgs e) {
            pl_lang_switch.BackgroundImage = lang_switch_btns.Images[3];
        }

        private void pl_lang_switch_MouseLeave(object sender, EventArgs e) {
            pl_lang_switch.BackgroundImage = lang_switch_btns.Images[2];
        }

        private void en_lang_switch_Click(object sender, EventArgs e) {
            // Acts only when the culture differs, so clicking the active language does nothing.
            // The order matters: the data is saved under the old culture's file name before
            // culture changes. The UI and the data set are then reloaded for en-US, and the
            // previous data survives only through that save.
            if (!culture.Equals(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"))) {
                saveXml();
                culture = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
                setLocalizedUI();
                src = DataSet.createDataSet(culture);
            }
        }

        private void pl_lang_switch_Click(object sender, EventArgs e) {
            // Same sequence as the English switch, but for pl-PL.
            if (!culture.Equals(System.Globalization.CultureInfo.CreateSpecificCulture("pl-PL"))) {
                saveXml();
                culture = System.Globalization.CultureInfo.CreateSpecificCulture("pl-PL");
                setLocalizedUI();
                src = DataSet.createDataSet(culture);
            }
        }

        #endregion

        /// <summary>
        /// Writes src to Config.DATA_DIR joined with a file name looked up in the data resources of
        /// DataSet's assembly for the current culture. The file name can therefore differ per
        /// language.
        /// </summary>
        private void saveXml() {
            ResourceManager drm =  new ResourceManager(Config.DATA_RESOURCES, typeof(DataSet).Assembly);
            string path = Config.DATA_DIR + "/" + drm.GetString("ds_xml_filename", culture);
            src.writeXML(path);
        }
    }
}
