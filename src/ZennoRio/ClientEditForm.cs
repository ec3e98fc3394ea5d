/*
 * Runs a modal dialog that edits one client record, or creates one when none is passed in. The
 * constructor builds the designer controls and overlays localized captions. It then either copies
 * the client's fields into the text boxes or takes a fresh id from the data set's client seed
 * generator. Before closing, canClose reads every checked box, stops at the first null text and
 * stores a new Client in result; tryShowModal shows the dialog, disposes it and returns that
 * result. The report preview builds a client from the boxes without blocking, adds it to the data
 * set and passes the client id as its only parameter.
 */
namespace ZennoRio
{
    using System.ComponentModel;
    using System.Resources;
    using System.Drawing;
    using System.Windows.Forms;

    using ZennoRio.ds;

    using ocean.models;

    public class ClientEditForm : EditForm
    {
        #region Fields

        TextBox fNameBox;
        TextBox sNameBox;
        TextBox nameBox;
        TextBox streetBox;
        TextBox num2Box;
        TextBox num1Box;

        Label fNameLabel;
        Label sNameLabel;
        Label nameLabel;
        Label streetLabel;
        Label num1Label;
        
        TextBox zipCodeBox;
        Label num2Label;
        Label zipCodeLabel;
        TextBox cityBox;
        TextBox nipBox;
        Label cityLabel;
        Label nipLabel;
        
        /// <summary>
        /// Starts as the client passed in, or null for a new one, and is replaced only when
        /// canClose runs to the end.
        /// </summary>
        Client result;
        IContainer components;
        readonly DataSet dataSet;
        /// <summary>
        /// Fixed for the dialog's life, either the existing client's id or a newly drawn one; the
        /// saved client and the report parameter both use it.
        /// </summary>
        readonly int clientId;
        readonly ResourceManager rm;
        readonly System.Globalization.CultureInfo culture;
        #endregion

        #region Ctors

        ClientEditForm(
            Client clientOrNull,
            DataSet dataSet,
            ResourceManager rm,
            System.Globalization.CultureInfo culture,
            string title)
            : base(rm, culture, title)
        {
            this.dataSet = dataSet;
            this.result = clientOrNull;

            this.rm = rm;
            this.culture = culture;

            // InitializeComponent must run first, because setLocalizedUI and the copying below
            // write to controls it creates.
            InitializeComponent();
            setLocalizedUI(rm, culture);

            if (clientOrNull != null)
            {
                fNameBox.Text = clientOrNull.getFirstname();
                sNameBox.Text = clientOrNull.getSurname();
                nameBox.Text = clientOrNull.tryGetName();
                streetBox.Text = clientOrNull.getStreet();
                num1Box.Text = clientOrNull.getBuildingNr();
                num2Box.Text = clientOrNull.getOfficeNr();
                cityBox.Text = clientOrNull.getCity();
                zipCodeBox.Text = clientOrNull.getZipCode();
                nipBox.Text = clientOrNull.getTin();

                clientId = clientOrNull.getId();
            }
            else
            {
                // next() is called once for every new-client dialog, before anything is typed and
                // whether or not the dialog is later confirmed.
                clientId = dataSet.getClientsSeedGen().next();
            }
        }

        /// <summary>
        /// Replaces the designer's header image and captions with culture-specific resources; each
        /// label gets its resource string plus a colon, so a string "X" becomes "X:".
        /// </summary>
        void setLocalizedUI(ResourceManager rm, System.Globalization.CultureInfo culture)
        {
            this.headerPicture.Image = ((Image)(rm.GetObject("client_data_header", culture)));

            this.fNameLabel.Text = rm.GetString("client_f_name", culture) + ":";
            this.sNameLabel.Text = rm.GetString("client_s_name", culture) + ":";
            this.nameLabel.Text = rm.GetString("client_name", culture) + ":";
            this.streetLabel.Text = rm.GetString("client_street", culture) + ":";
            this.num1Label.Text = rm.GetString("client_building_nr", culture) + ":";
            this.num2Label.Text = rm.GetString("client_office_nr", culture) + ":";
            this.zipCodeLabel.Text = rm.GetString("client_zipcode", culture) + ":";
            this.cityLabel.Text = rm.GetString("client_city", culture) + ":";
            this.nipLabel.Text = rm.GetString("client_tin", culture) + ":";

            // The boxes' Name properties are overwritten with the same resource strings, replacing
            // designer names such as "fNameBox".
            this.fNameBox.Name = rm.GetString("client_f_name", culture);
            this.sNameBox.Name = rm.GetString("client_s_name", culture);
            this.nameBox.Name = rm.GetString("client_name", culture);
            this.streetBox.Name = rm.GetString("client_street", culture);
            this.num1Box.Name = rm.GetString("client_building_nr", culture);
            this.num2Box.Name = rm.GetString("client_office_nr", culture);
            this.zipCodeBox.Name = rm.GetString("client_zipcode", culture);
            this.cityBox.Name = rm.GetString("client_city", culture);
            this.nipBox.Name = rm.GetString("client_tin", culture);
        }

        #endregion Ctors

        #region Methods

        /// <summary>
        /// Gives the report preview a data set that already holds the client as currently typed,
        /// plus this culture's client-edit report groups, names, path and parameters.
        /// </summary>
        protected override PreviewContext getPreviewContext()
        {
            return new PreviewContext(
                getDataSet(),
                ContextHelper.getClientEditBuiltInGrs(culture),
                ContextHelper.getClientEditBuiltInGrsNames(culture),
                ContextHelper.getClientEditInitGrs(culture),
                getParameters(),
                ContextHelper.getClientEditPath(culture),
                rm,
                culture);
        }

        /// <summary>
        /// Builds one parameter from a localized name, the client id as text (id 42 gives "42") and
        /// the client entity type.
        /// </summary>
        RepParams getParameters()
        {
            return RepParams.EMPTY.add(
                RepParam.create(rm.GetString("client_param_name", culture), "" + clientId, RepParamType.createEntity(Config.CLIENT_ENTITY)));
        }

        /// <summary>
        /// The DataSet returned by setClients, not the field, is what the preview receives.
        /// </summary>
        DataSet getDataSet()
        {
            Clients clients = dataSet.getClients();
            clients = TypeHelper.addClient(clients, getClient());
            return dataSet.setClients(clients);
        }

        /// <summary>
        /// Builds a Client without blocking on bad input: each box except nameBox is read with the
        /// flag false and passed through notNull, while nameBox.Text is taken as it is.
        /// </summary>
        Client getClient()
        {
            string fName = EditHelper.notNull(EditHelper.tryGetText(fNameBox, false, rm, culture));
            string sName = EditHelper.notNull(EditHelper.tryGetText(sNameBox, false, rm, culture));
            string name = nameBox.Text;
            string street = EditHelper.notNull(EditHelper.tryGetText(streetBox, false, rm, culture));
            string num1 = EditHelper.notNull(EditHelper.tryGetText(num1Box, false, rm, culture));
            string num2 = EditHelper.notNull(EditHelper.tryGetText(num2Box, false, rm, culture));
            string city = EditHelper.notNull(EditHelper.tryGetText(cityBox, false, rm, culture));
            string zipCode = EditHelper.notNull(EditHelper.tryGetText(zipCodeBox, false, rm, culture));
            string nip = EditHelper.notNull(EditHelper.tryGetText(nipBox, false, rm, culture));
            return Client.create(clientId, fName, sName, name, street, num1, num2, city, zipCode, nip);
        }

        /// <summary>
        /// Checks the boxes in screen order with the flag true and returns false at the first null,
        /// leaving result unchanged; nameBox is never checked. Only when all eight checks pass is
        /// result set.
        /// </summary>
        protected override bool canClose()
        {
            string fName = EditHelper.tryGetText(fNameBox, true, rm, culture);
            if (fName == null) return false;
            string sName = EditHelper.tryGetText(sNameBox, true, rm, culture);
            if (sName == null) return false;
            string name = nameBox.Text;
            string street = EditHelper.tryGetText(streetBox, true, rm, culture);
            if (street == null) return false;
            string num1 = EditHelper.tryGetText(num1Box, true, rm, culture);
            if (num1 == null) return false;
            string num2 = EditHelper.tryGetText(num2Box, true, rm, culture);
            if (num2 == null) return false;
            string city = EditHelper.tryGetText(cityBox, true, rm, culture);
            if (city == null) return false;
            string zipCode = EditHelper.tryGetText(zipCodeBox, true, rm, culture);
            if (zipCode == null) return false;
            string nip = EditHelper.tryGetText(nipBox, true, rm, culture);
            if (nip == null) return false;
            result = Client.create(clientId, fName, sName, name, street, num1, num2, city, zipCode, nip);
            return true;
        }

        /// <summary>
        /// Blocks until the dialog closes, then disposes it and returns result: the edited or new
        /// client, or clientOrNull when canClose never succeeded.
        /// </summary>
        public static Client tryShowModal(
            Client clientOrNull,
            DataSet dataSet,
            ResourceManager rm,
            System.Globalization.CultureInfo culture)
        {
            ClientEditForm dlg = new ClientEditForm(clientOrNull, dataSet, rm, culture, rm.GetString("title_client_edit", culture));
            dlg.ShowDialog();
            return dlg.dispose();
        }

        /// <summary>
        /// Disposes first and then returns result, which is a plain field and still readable.
        /// </summary>
        Client dispose()
        {
            this.Dispose();
            return this.result;
        }
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        /// <summary>
        /// Equal MinimumSize and MaximumSize (605 by 354) fix the window size; the header image set
        /// here is later replaced by setLocalizedUI.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ClientEditForm));
            this.fNameBox = new System.Windows.Forms.TextBox();
            this.sNameBox = new System.Windows.Forms.TextBox();
            this.nameBox = new System.Windows.Forms.TextBox();
            this.streetBox = new System.Windows.Forms.TextBox();
            this.num2Box = new System.Windows.Forms.TextBox();
            this.num1Box = new System.Windows.Forms.TextBox();
            this.zipCodeBox = new System.Windows.Forms.TextBox();
            this.cityBox = new System.Windows.Forms.TextBox();
            this.nipBox = new System.Windows.Forms.TextBox();
            this.fNameLabel = new System.Windows.Forms.Label();
            this.sNameLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.streetLabel = new System.Windows.Forms.Label();
            this.num1Label = new System.Windows.Forms.Label();
            this.num2Label = new System.Windows.Forms.Label();
            this.zipCodeLabel = new System.Windows.Forms.Label();
            this.cityLabel = new System.Windows.Forms.Label();
            this.nipLabel = new System.Windows.Forms.Label();
            this.contentPanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.fNameLabel);
            this.contentPanel.Controls.Add(this.fNameBox);
            this.contentPanel.Controls.Add(this.sNameBox);
            this.contentPanel.Controls.Add(this.nameBox);
            this.contentPanel.Controls.Add(this.streetBox);
            this.contentPanel.Controls.Add(this.num1Box);
            this.contentPanel.Controls.Add(this.num2Box);
            this.contentPanel.Controls.Add(this.zipCodeBox);
            this.contentPanel.Controls.Add(this.cityBox);
            this.contentPanel.Controls.Add(this.nipBox);
            this.contentPanel.Controls.Add(this.sNameLabel);
            this.contentPanel.Controls.Add(this.nameLabel);
            this.contentPanel.Controls.Add(this.streetLabel);
            this.contentPanel.Controls.Add(this.num1Label);
            this.contentPanel.Controls.Add(this.num2Label);
            this.contentPanel.Controls.Add(this.zipCodeLabel);
            this.contentPanel.Controls.Add(this.cityLabel);
            this.contentPanel.Controls.Add(this.nipLabel);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(656, 207);
            // 
            // exitButton
            // 
            this.exitButton.Location = new System.Drawing.Point(496, 16);
            this.exitButton.Name = "exitButton";
            // 
            // buttonPanel
            // 
            this.buttonPanel.Location = new System.Drawing.Point(0, 264);
            this.buttonPanel.Name = "buttonPanel";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(392, 16);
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
            // fNameBox
            // 
            this.fNameBox.Location = new System.Drawing.Point(88, 30);
            this.fNameBox.Name = "fNameBox";
            this.fNameBox.Size = new System.Drawing.Size(184, 20);
            this.fNameBox.TabIndex = 0;
            this.fNameBox.Text = "";
            // 
            // sNameBox
            // 
            this.sNameBox.Location = new System.Drawing.Point(352, 30);
            this.sNameBox.Name = "sNameBox";
            this.sNameBox.Size = new System.Drawing.Size(224, 20);
            this.sNameBox.TabIndex = 0;
            this.sNameBox.Text = "";
            // 
            // nameBox
            // 
            this.nameBox.Location = new System.Drawing.Point(88, 64);
            this.nameBox.Name = "nameBox";
            this.nameBox.Size = new System.Drawing.Size(488, 20);
            this.nameBox.TabIndex = 0;
            this.nameBox.Text = "";
            // 
            // streetBox
            // 
            this.streetBox.Location = new System.Drawing.Point(88, 98);
            this.streetBox.Name = "streetBox";
            this.streetBox.Size = new System.Drawing.Size(184, 20);
            this.streetBox.TabIndex = 0;
            this.streetBox.Text = "";
            // 
            // num2Box
            // 
            this.num2Box.Location = new System.Drawing.Point(504, 98);
            this.num2Box.Name = "num2Box";
            this.num2Box.Size = new System.Drawing.Size(72, 20);
            this.num2Box.TabIndex = 0;
            this.num2Box.Text = "";
            // 
            // num1Box
            // 
            this.num1Box.Location = new System.Drawing.Point(352, 98);
            this.num1Box.Name = "num1Box";
            this.num1Box.Size = new System.Drawing.Size(72, 20);
            this.num1Box.TabIndex = 0;
            this.num1Box.Text = "";
            // 
            // zipCodeBox
            // 
            this.zipCodeBox.Location = new System.Drawing.Point(88, 132);
            this.zipCodeBox.Name = "zipCodeBox";
            this.zipCodeBox.Size = new System.Drawing.Size(80, 20);
            this.zipCodeBox.TabIndex = 0;
            this.zipCodeBox.Text = "";
            // 
            // cityBox
            // 
            this.cityBox.Location = new System.Drawing.Point(272, 132);
            this.cityBox.Name = "cityBox";
            this.cityBox.Size = new System.Drawing.Size(304, 20);
            this.cityBox.TabIndex = 0;
            this.cityBox.Text = "";
            // 
            // nipBox
            // 
            this.nipBox.Location = new System.Drawing.Point(88, 166);
            this.nipBox.Name = "nipBox";
            this.nipBox.Size = new System.Drawing.Size(160, 20);
            this.nipBox.TabIndex = 0;
            this.nipBox.Text = "";
            // 
            // fNameLabel
            // 
            this.fNameLabel.Location = new System.Drawing.Point(24, 28);
            this.fNameLabel.Name = "fNameLabel";
            this.fNameLabel.Size = new System.Drawing.Size(64, 24);
            this.fNameLabel.TabIndex = 1;
            this.fNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sNameLabel
            // 
            this.sNameLabel.Location = new System.Drawing.Point(288, 32);
            this.sNameLabel.Name = "sNameLabel";
            this.sNameLabel.Size = new System.Drawing.Size(64, 16);
            this.sNameLabel.TabIndex = 1;
            this.sNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nameLabel
            // 
            this.nameLabel.Location = new System.Drawing.Point(24, 56);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(64, 30);
            this.nameLabel.TabIndex = 1;
            this.nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // streetLabel
            // 
            this.streetLabel.Location = new System.Drawing.Point(24, 96);
            this.streetLabel.Name = "streetLabel";
            this.streetLabel.Size = new System.Drawing.Size(64, 24);
            this.streetLabel.TabIndex = 1;
            this.streetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // num1Label
            // 
            this.num1Label.Location = new System.Drawing.Point(272, 100);
            this.num1Label.Name = "num1Label";
            this.num1Label.Size = new System.Drawing.Size(80, 16);
            this.num1Label.TabIndex = 1;
            this.num1Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // num2Label
            // 
            this.num2Label.Location = new System.Drawing.Point(424, 100);
            this.num2Label.Name = "num2Label";
            this.num2Label.Size = new System.Drawing.Size(80, 16);
            this.num2Label.TabIndex = 1;
            this.num2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // zipCodeLabel
            // 
            this.zipCodeLabel.Location = new System.Drawing.Point(24, 127);
            this.zipCodeLabel.Name = "zipCodeLabel";
            this.zipCodeLabel.Size = new System.Drawing.Size(64, 30);
            this.zipCodeLabel.TabIndex = 1;
            this.zipCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cityLabel
            // 
            this.cityLabel.Location = new System.Drawing.Point(200, 134);
            this.cityLabel.Name = "cityLabel";
            this.cityLabel.Size = new System.Drawing.Size(72, 16);
            this.cityLabel.TabIndex = 1;
            this.cityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nipLabel
            // 
            this.nipLabel.Location = new System.Drawing.Point(24, 161);
            this.nipLabel.Name = "nipLabel";
            this.nipLabel.Size = new System.Drawing.Size(64, 30);
            this.nipLabel.TabIndex = 1;
            this.nipLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ClientEditForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(597, 327);
            this.MaximumSize = new System.Drawing.Size(605, 354);
            this.MinimumSize = new System.Drawing.Size(605, 354);
            this.Name = "ClientEditForm";
            this.contentPanel.ResumeLayout(false);
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
