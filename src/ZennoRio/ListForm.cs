/*
 * Shows a list window over a shared Model whose value is a ContentData. The full constructor
 * places a ListControl in the content panel and registers listModelChanged with the model through
 * a WinFormsQueue, keeping the returned Disposable until Dispose. On each model change the buttons
 * are enabled or disabled from the selected id, where -1 means nothing is selected. Add, edit and
 * remove call virtual hooks, and the report button calls getPreviewContext, which throws unless a
 * subclass overrides it. In selection mode, double-click and OK record the selected id and close
 * only when there is one.
 */
namespace ZennoRio
{
    using System;
    using System.ComponentModel;
    using System.Resources;
    using System.Drawing;
    using System.Windows.Forms;
    
    using ocean.common;
    using ocean.models;
    using ocean.delegates;

    using ZennoRio.ds;
    using ZennoRio.types;

    public class ListForm : TemplateForm
    {
        #region Fields

        IContainer components;
        protected Button addButton;
        Button remButton;
        Button editButton;
        ListControl list;
        Model listModel;
        bool isOk;
        bool selection;
        /// <summary>
        /// Handle returned by addListener; releasing it detaches the form from the model.
        /// </summary>
        Disposable disposer;

        readonly ResourceManager rm;
        readonly System.Globalization.CultureInfo culture;
        readonly string title;
        #endregion
        protected void sort(int col)
        {
            list.sort(col);
        }

        int selectionResult = -1;

        /// <summary>
        /// Builds only the designer controls: no list, model or listener, and rm, culture and title
        /// stay null.
        /// </summary>
        public ListForm()
        {
            InitializeComponent();
        }

        ListForm(ResourceManager rm, System.Globalization.CultureInfo culture, string title)
            : base(rm, culture, title)
        {
            InitializeComponent();
        }

        void setLocalizedUI(ResourceManager rm, System.Globalization.CultureInfo culture)
        {
            this.addButton.Text = rm.GetString("btn_add_label", culture);
            this.remButton.Text = rm.GetString("btn_remove_label", culture);
            this.editButton.Text = rm.GetString("btn_edit_label", culture);
        }
        /// <summary>
        /// Supplies one comparer slot per header, all null, so three headers give three nulls.
        /// </summary>
        public ListForm(ResourceManager rm, System.Globalization.CultureInfo culture, Headers headers, Model listModel, ListControl.SetSelectedId selSetter, string title, bool selection)
            : this(rm, culture, headers, listModel, selSetter, title, new StringComparer[headers.size()], selection)
        {
        }
        public ListForm(ResourceManager rm, System.Globalization.CultureInfo culture, Headers headers, Model listModel, ListControl.SetSelectedId selSetter, string title, StringComparer[] comaprators, bool selection)
            : base(rm, culture, title)
        {
            this.rm = rm;
            this.culture = culture;
            this.title = title;
            SuspendLayout();

            InitializeComponent();

            setLocalizedUI(rm, culture);

            this.selection = selection;

            this.listModel = listModel;
            this.list = new ListControl(headers, listModel, selSetter, comaprators);
            this.list.Location = new Point(Config.MARGIN, Config.MARGIN);
            // The list fills the content panel minus Config.MARGIN on each side: with the 520 by
            // 335 panel and a margin m, it is (520 − 2m) by (335 − 2m).
            this.list.Size = new Size(this.contentPanel.Width - 2 * Config.MARGIN, this.contentPanel.Size.Height - 2 * Config.MARGIN);
            this.contentPanel.Controls.Add(this.list);

            // The double-click action is chosen once here: confirm in selection mode, edit
            // otherwise.
            this.list.DoubleClick += this.selection ? new EventHandler(this.okButton_Click) : new EventHandler(this.editButton_Click);

            // couples the model with the form/list
            this.disposer = listModel.addListener(new WinFormsQueue(this), new ProcDelegate(this.listModelChanged));

            // Called once directly so the buttons match the initial selection before any change
            // arrives.
            this.listModelChanged();
            ResumeLayout(false);
        }

        protected bool isOkResult()
        {
            return this.isOk;
        }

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

            // Runs regardless of disposing, and the field is cleared so a second Dispose does not
            // release the listener again.
            if (this.disposer != null)
            {
                this.disposer.dispose();
                this.disposer = null;
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Designer

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ListForm));
            this.addButton = new System.Windows.Forms.Button();
            this.remButton = new System.Windows.Forms.Button();
            this.editButton = new System.Windows.Forms.Button();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(520, 335);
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
            this.headerPicture.Name = "headerPicture";
            // 
            // addButton
            // 
            this.addButton.BackColor = System.Drawing.Color.Transparent;
            this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.addButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.addButton.Location = new System.Drawing.Point(520, 72);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(96, 24);
            this.addButton.TabIndex = 1;
            this.addButton.Text = "Nowy...";
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // remButton
            // 
            this.remButton.BackColor = System.Drawing.Color.Transparent;
            this.remButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.remButton.Image = ((System.Drawing.Image)(resources.GetObject("remButton.Image")));
            this.remButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.remButton.Location = new System.Drawing.Point(520, 136);
            this.remButton.Name = "remButton";
            this.remButton.Size = new System.Drawing.Size(96, 24);
            this.remButton.TabIndex = 2;
            this.remButton.Text = "Usuń";
            this.remButton.Click += new System.EventHandler(this.remButton_Click);
            // 
            // editButton
            // 
            this.editButton.BackColor = System.Drawing.Color.Transparent;
            this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.editButton.Image = ((System.Drawing.Image)(resources.GetObject("editButton.Image")));
            this.editButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.editButton.Location = new System.Drawing.Point(520, 104);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(96, 24);
            this.editButton.TabIndex = 3;
            this.editButton.Text = "Edytuj...";
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // ListForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(636, 452);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.remButton);
            this.Controls.Add(this.editButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ListForm";
            this.Controls.SetChildIndex(this.editButton, 0);
            this.Controls.SetChildIndex(this.remButton, 0);
            this.Controls.SetChildIndex(this.addButton, 0);
            this.Controls.SetChildIndex(this.contentPanel, 0);
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Other

        /// <summary>
        /// Called by the add, edit and remove buttons; they do nothing here.
        /// </summary>
        protected virtual void doAdd()
        {
        }

        protected virtual void doEdit()
        {
        }
        protected virtual void doRemove()
        {
        }
        protected virtual PreviewContext getPreviewContext()
        {
            throw Err.err();
        }

        void editButton_Click(object sender, EventArgs e)
        {
            this.doEdit();
        }

        void addButton_Click(object sender, EventArgs e)
        {
            this.doAdd();
        }

        void remButton_Click(object sender, EventArgs e)
        {
            this.doRemove();
        }

        protected override void okButton_Click(object sender, EventArgs e)
        {
            // The model value must be a ContentData or the cast throws. In selection mode an id of
            // -1 keeps the form open; otherwise it closes with isOk set even with nothing
            // selected.
            this.selectionResult = ((ContentData)listModel.get()).getSelectedId();
            if (this.selection && this.selectionResult == -1) return;
            this.isOk = true;
            this.Close();
        }

        /// <summary>
        /// With id -1, remove and edit are disabled, and OK too in selection mode; otherwise they
        /// are enabled. Outside selection mode OK is never touched.
        /// </summary>
        void listModelChanged()
        {
            ContentData contentData = (ContentData)listModel.get();
            
            int id = contentData.getSelectedId();

            if (id == -1)
            {
                if (this.selection)
                {
                    this.okButton.Enabled = false;
                }
                this.remButton.Enabled = false;
                this.editButton.Enabled = false;
            }
            else
            {
                if (this.selection)
                {
                    this.okButton.Enabled = true;
                }
                this.remButton.Enabled = true;
                this.editButton.Enabled = true;
            }
        }

        /// <summary>
        /// Throws through getPreviewContext unless a subclass overrides it.
        /// </summary>
        protected override void repButton_Click(object sender, EventArgs e)
        {
            RepForm.showDialog(getPreviewContext(), rm, culture, title);
        }
        #endregion

        /// <summary>
        /// Pairs a row collection with a selected row that may be null.
        /// </summary>
        protected class Result
        {
            public Rows rows;
            public Row selectedOrNull;
            public Result(Rows rows, Row selOrNull)
            {
                this.rows = rows;
                this.selectedOrNull = selOrNull;
            }
        }
    }
}
