/*
 * Builds the WinForms layer for editing parameters and records. It has a helper that reads the
 * value after a '-l' switch, a labelled input row that wraps a ds.RepParam, and a check-box
 * variant that writes its state back into that parameter. TemplateForm is a fixed-size window with
 * a header, a content area and report, OK and cancel buttons. EditForm builds on TemplateForm and
 * keeps the resource manager, culture and title so its report button can pass them to
 * RepForm.showDialog along with a preview context that subclasses supply.
 */
namespace ZennoRio {

  using System;


  public class ArgsHelper {

    public ArgsHelper() {
    }

    /// <summary>
    /// Scans only up to the second-to-last element so args[i+1] is always in range. A '-l' given as
    /// the last argument, an empty array or no '-l' at all yields null. With {"-x","-l","en"} it
    /// returns "en", and the first matching '-l' wins.
    /// </summary>
    public static String tryGetLangNameFromArgs(String[] args) {
        // tries to find '-l' switch in arguments, if found it's value is returned
        for (int i=0; i<args.Length-1; ++i) {
            String arg = args[i];
            if (arg != null && arg.Equals("-l") && args[i+1] != null) {
                return args[i+1];
            }
        }
        return null;
    }
  }




  /// InputControl
  public class InputControl : System.Windows.Forms.UserControl { // viewonly
    private System.Windows.Forms.Label label;
    private System.ComponentModel.Container components;

    /// <summary>
    /// Left edge and width that subclasses use to place their input widget to the right of the
    /// label, which spans x=32 to x=200.
    /// </summary>
    protected static int X_CORD = 205;
    protected static int INPUT_WIDTH = 330;
    /// <summary>
    /// The parameter this row shows. It is set once by the parameter constructor and returned by
    /// getValue, which subclasses override to write the widget state into it first.
    /// </summary>
    protected readonly ds.RepParam result;

    public InputControl() {
      this.InitializeComponent();
    }

    public InputControl(ds.RepParam param)
                  : this() {

      // The chained parameterless constructor has already created the label, so its text can be
      // set here to the parameter name followed by a colon.
      this.label.Text = param.getName() + ":";
      this.result = param;
    }

    virtual public ds.RepParam getValue() {
      return this.result;
    }

    protected override void Dispose(bool disposing) {
        if( disposing && components != null)
            components.Dispose();
        base.Dispose( disposing );
    }

    private void InitializeComponent() {
        this.label = new System.Windows.Forms.Label();
        this.SuspendLayout();
        //
        // label
        //
        this.label.BackColor = System.Drawing.Color.Transparent;
        this.label.Location = new System.Drawing.Point(32, 4);
        this.label.Name = "label";
        this.label.Size = new System.Drawing.Size(168, 24);
        this.label.TabIndex = 0;
        this.label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        //
        // InputControl
        //
        this.Controls.Add(this.label);
        this.Name = "InputControl";
        this.Size = new System.Drawing.Size(560, 32);
        this.ResumeLayout(false);
    }
  }



  /// CheckBoxInputControl
  public class CheckBoxInputControl : InputControl {

    private System.Windows.Forms.CheckBox checkBox;
    private System.ComponentModel.IContainer components;

    public CheckBoxInputControl(ds.RepParam param): base(param) {
      this.InitializeComponent();
      // Runs after InitializeComponent, so these overwrite the designer position of x=232 with the
      // shared X_CORD and INPUT_WIDTH.
      this.checkBox.Left = X_CORD;
      this.checkBox.Width = INPUT_WIDTH;
      // Only a value exactly equal to "true" (case-sensitive) checks the box; anything else leaves
      // it unchecked. The value must be non-null.
      if (param.getValue().Equals("true")) {
        this.checkBox.Checked = true;
      }
    }

    /// <summary>
    /// Reads the box at call time, so the result reflects the latest user change; returns whatever
    /// setValue gives back for "true" or "false".
    /// </summary>
    override public ds.RepParam getValue() {
        if (this.checkBox.Checked) {
          return this.result.setValue("true");
        }
        else {
          return this.result.setValue("false");
        }
    }

    protected override void Dispose(bool disposing) {
        if( disposing && components != null)
            components.Dispose();
        base.Dispose( disposing );
    }

    private void InitializeComponent() {
      this.checkBox = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      //
      // checkBox
      //
      this.checkBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.checkBox.Location = new System.Drawing.Point(232, 4);
      this.checkBox.Name = "checkBox";
      this.checkBox.TabIndex = 1;
      //
      // CheckBoxInputControl
      //
      this.Controls.Add(this.checkBox);
      this.Name = "CheckBoxInputControl";
      this.Controls.SetChildIndex(this.checkBox, 0);
      this.ResumeLayout(false);
    }

  }




  /// TemplateForm
  public class TemplateForm : System.Windows.Forms.Form {
    protected System.Windows.Forms.Panel contentPanel;
    private System.Windows.Forms.Panel panel1;
    protected System.Windows.Forms.Button exitButton;
    protected System.Windows.Forms.Panel buttonPanel;
    protected System.Windows.Forms.Button okButton;
    protected System.Windows.Forms.Button repButton;
    private System.Windows.Forms.Panel panel2;
    protected System.Windows.Forms.PictureBox headerPicture;
    private System.ComponentModel.Container components;

    public TemplateForm()  {
      this.InitializeComponent();
    }

    public TemplateForm(System.Resources.ResourceManager rm,
                        System.Globalization.CultureInfo culture,
                        String title) {
      // The controls must exist before setLocalizedUI replaces the designer's default button texts
      // with localized ones.
      this.InitializeComponent();
      this.setLocalizedUI(rm, culture, title);
    }

    private void setLocalizedUI(System.Resources.ResourceManager rm,
                                System.Globalization.CultureInfo culture,
                                String title)
    {
      // The window title is the localized app name, a dash, then the caller's title.
      this.Text = rm.GetString("app_name", culture) + " - " + title;
      this.exitButton.Text = rm.GetString("btn_cancel_label", culture);
      this.okButton.Text = rm.GetString("btn_ok_label", culture);
      this.repButton.Text = rm.GetString("btn_report_label", culture);
    }

    protected override void Dispose(bool disposing) {
        if( disposing && components != null)
            components.Dispose();
        base.Dispose( disposing );
    }

    /// <summary>
    /// Stacks the header (y 0 to 56), a 1-pixel divider at y=56, the content panel from y=57 to 392
    /// and the button panel from 392 to 456. Equal minimum and maximum sizes stop the window from
    /// being resized.
    /// </summary>
    private void InitializeComponent() {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TemplateForm));
      this.contentPanel = new System.Windows.Forms.Panel();
      this.panel1 = new System.Windows.Forms.Panel();
      this.exitButton = new System.Windows.Forms.Button();
      this.buttonPanel = new System.Windows.Forms.Panel();
      this.repButton = new System.Windows.Forms.Button();
      this.okButton = new System.Windows.Forms.Button();
      this.panel2 = new System.Windows.Forms.Panel();
      this.headerPicture = new System.Windows.Forms.PictureBox();
      this.buttonPanel.SuspendLayout();
      this.panel2.SuspendLayout();
      this.SuspendLayout();
      //
      // contentPanel
      //
      this.contentPanel.BackColor = System.Drawing.Color.Transparent;
      this.contentPanel.Location = new System.Drawing.Point(0, 57);
      this.contentPanel.Name = "contentPanel";
      this.contentPanel.Size = new System.Drawing.Size(635, 335);
      this.contentPanel.TabIndex = 0;
      //
      // panel1
      //
      this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
      this.panel1.Location = new System.Drawing.Point(0, 56);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(656, 1);
      this.panel1.TabIndex = 3;
      //
      // exitButton
      //
      this.exitButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.exitButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.exitButton.Location = new System.Drawing.Point(536, 16);
      this.exitButton.Name = "exitButton";
      this.exitButton.Size = new System.Drawing.Size(80, 24);
      this.exitButton.TabIndex = 35;
      this.exitButton.Text = "Anuluj";
      this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
      //
      // buttonPanel
      //
      this.buttonPanel.BackColor = System.Drawing.Color.Transparent;
      this.buttonPanel.Controls.Add(this.repButton);
      this.buttonPanel.Controls.Add(this.okButton);
      this.buttonPanel.Controls.Add(this.exitButton);
      this.buttonPanel.Location = new System.Drawing.Point(0, 392);
      this.buttonPanel.Name = "buttonPanel";
      this.buttonPanel.Size = new System.Drawing.Size(640, 64);
      this.buttonPanel.TabIndex = 1;
      //
      // repButton
      //
      this.repButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.repButton.Image = ((System.Drawing.Image)(resources.GetObject("repButton.Image")));
      this.repButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.repButton.Location = new System.Drawing.Point(24, 16);
      this.repButton.Name = "repButton";
      this.repButton.Size = new System.Drawing.Size(96, 24);
      this.repButton.TabIndex = 37;
      this.repButton.Text = "Raport...";
      this.repButton.Click += new System.EventHandler(this.repButton_Click);
      //
      // okButton
      //
      this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.okButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.okButton.Location = new System.Drawing.Point(432, 16);
      this.okButton.Name = "okButton";
      this.okButton.Size = new System.Drawing.Size(80, 24);
      this.okButton.TabIndex = 36;
      this.okButton.Text = "OK";
      this.okButton.Click += new System.EventHandler(this.okButton_Click);
      //
      // panel2
      //
      this.panel2.BackColor = System.Drawing.Color.Transparent;
      this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
      this.panel2.Controls.Add(this.headerPicture);
      this.panel2.Location = new System.Drawing.Point(0, 0);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(640, 56);
      this.panel2.TabIndex = 4;
      //
      // headerPicture
      //
      this.headerPicture.Location = new System.Drawing.Point(0, 0);
      this.headerPicture.Name = "headerPicture";
      this.headerPicture.Size = new System.Drawing.Size(635, 57);
      this.headerPicture.TabIndex = 0;
      this.headerPicture.TabStop = false;
      //
      // TemplateForm
      //
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.BackColor = System.Drawing.SystemColors.Control;
      this.ClientSize = new System.Drawing.Size(636, 459);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.buttonPanel);
      this.Controls.Add(this.contentPanel);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MaximumSize = new System.Drawing.Size(644, 486);
      this.MinimumSize = new System.Drawing.Size(644, 486);
      this.Name = "TemplateForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.buttonPanel.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    protected virtual void exitButton_Click(Object sender, EventArgs e) {
      this.Close();
    }

    protected virtual void okButton_Click(Object sender, EventArgs e) {
      this.Close();
    }

    /// <summary>
    /// Does nothing at this level; EditForm overrides it to open the report dialog.
    /// </summary>
    protected virtual void repButton_Click(Object sender, EventArgs e) {
    }

  }




  /// EditForm
  public class EditForm: TemplateForm { // viewonly?

    private System.ComponentModel.IContainer components;
    private System.Resources.ResourceManager rm;
    private System.Globalization.CultureInfo culture;
    private String title;

    public EditForm() {
      this.InitializeComponent();
    }

    public EditForm
      (System.Resources.ResourceManager rm, System.Globalization.CultureInfo culture, System.String title)
      : base(rm, culture, title)
    {
      // Kept so repButton_Click can forward them to RepForm.showDialog; the base constructor has
      // already applied them to the UI.
      this.rm = rm;
      this.culture = culture;
      this.title = title;
      this.InitializeComponent();
    }

    /// <summary>
    /// Subclasses override this to supply report data. The base version throws, so pressing the
    /// report button on a plain EditForm raises that error.
    /// </summary>
    virtual protected PreviewContext getPreviewContext() {
      throw ocean.common.Err.err();
    }

    /// <summary>
    /// The base answer is false, so OK leaves a plain EditForm open; subclasses override this to
    /// decide when closing is allowed.
    /// </summary>
    virtual protected bool canClose() {
      return false;
    }

    protected override void Dispose(bool disposing) {
        if( disposing && components != null)
            components.Dispose();
        base.Dispose( disposing );
    }

    private void InitializeComponent() {
      this.buttonPanel.SuspendLayout();
      this.SuspendLayout();
      //
      // contentPanel
      //
      this.contentPanel.Name = "contentPanel";
      //
      // exitButton
      //
      this.exitButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.exitButton.Name = "exitButton";
      //
      // buttonPanel
      //
      this.buttonPanel.Name = "buttonPanel";
      //
      // okButton
      //
      this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.okButton.Name = "okButton";
      //
      // repButton
      //
      this.repButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.repButton.Name = "repButton";
      //
      // headerPicture
      //
      this.headerPicture.Name = "headerPicture";
      //
      // EditForm
      //
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(636, 452);
      this.Name = "EditForm";
      this.buttonPanel.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    protected override void okButton_Click(Object sender, EventArgs e) {
      if (this.canClose()) {
        this.Close();
      }
    }

    protected override void repButton_Click(Object sender, EventArgs e) {
      // Note: 'showDialog' is public. It is defined in the RepForm class
      // for some unknown reason.
      ZennoRio.RepForm.showDialog(this.getPreviewContext(), this.rm,
                                      this.culture, this.title);
    }

  }
}
