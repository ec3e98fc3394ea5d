/*
 * Wraps one text box that edits a single RepParam. The constructor fills the box from the
 * parameter's current value. A Validating handler rejects text that does not fit the parameter's
 * type, and getValue turns the text back into a RepParam. Datetime parameters go through
 * EditHelper.toDateString both when validating and when reading.
 */
using ZennoRio.ds;
using ocean.common;

using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using System.Globalization;

namespace ZennoRio
{
	/// <summary>
	/// Textual input element
	/// </summary>
	public class TextInputControl : InputControl
	{
		private TextBox textBox;


		private IContainer components;

		ResourceManager rm;
		CultureInfo culture;
		

		public TextInputControl(	RepParam param,
									ResourceManager rm, CultureInfo culture): base(param)
		{
			this.rm = rm;
			this.culture = culture;
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			textBox.Text = param.getValue();
			// Validating runs when focus leaves the box, and setting Cancel keeps the focus there
			// until the text is accepted.
			textBox.Validating += new System.ComponentModel.CancelEventHandler(validate);
		

			textBox.Left = X_CORD;
			textBox.Width = INPUT_WIDTH;

		}

		public override RepParam getValue()
		{
			RepParam par = result;
			string val = textBox.Text;
			if (val != null)
				{
				// If a datetime converts to an empty string, par is never updated, so the previous
				// value of result is returned instead of an empty one.
				if (result.getType().isDatetime())
				{
					val = EditHelper.toDateString(val);
					if (val.Length > 0)
						par = par.setValue(val);
				}
				else 
					par = par.setValue(val);
			}
			return par;
		}

		private void validate(object sender, CancelEventArgs e) {
 			string val = textBox.Text;

			if (val == null)
			{
				e.Cancel = true;
				EditHelper.noFieldMsg(result.getName(), rm, culture);
			}						
			else
			{
				RepParamType rpt = result.getType();
				if (rpt.isDecimal())
				{
					try
					{
						// Only whether the text parses matters here: the parsed number is thrown
						// away and the raw text is what getValue stores.
						Double.Parse(val);
					}
					catch(Exception) 
					{
						e.Cancel = true;
						EditHelper.wrongNumberMsg(result.getName(), rm, culture);
					}
				}
				else if (rpt.isDatetime())
				{
					if (EditHelper.toDateString(val).Length == 0) 
					{
						EditHelper.wrongDateMsg(result.getName(), rm, culture);
						e.Cancel = true;
					}
				}
				else if (rpt.isText()) {}
				else Err.errM(rpt);
			}

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if(components != null)
					components.Dispose();

			base.Dispose( disposing );
		}


		#region Component Designer generated code


		private void InitializeComponent()
		{
			this.textBox = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// textBox
			// 
			this.textBox.Location = new System.Drawing.Point(256, 6);
			this.textBox.Name = "textBox";
			this.textBox.Size = new System.Drawing.Size(232, 20);
			this.textBox.TabIndex = 1;
			this.textBox.Text = "";
			// 
			// TextInputControl
			// 
			this.Controls.Add(this.textBox);
			this.Name = "TextInputControl";
			this.Controls.SetChildIndex(this.textBox, 0);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
