/*
 * Input control for a report parameter chosen from a fixed list: each ComboElem is wrapped in a
 * MyItem and shown by its description, and the chosen element's id becomes the parameter value.
 */
using ZennoRio.types;
using System;
using System.Drawing;
using System.Windows.Forms;
using ZennoRio.ds;

namespace ZennoRio
{
	public class ComboBoxInputControl : InputControl
	{
	private System.Windows.Forms.ComboBox combo;
	private System.ComponentModel.Container components = null;

		private class MyItem {
			private readonly ComboElem elem;

			public MyItem(ComboElem elem) {
				this.elem = elem;
			}

			public int getId() {
				return this.elem.getId();
			}

			public override String ToString() {
				return elem.getDescritpion();
			}
		}

		public ComboBoxInputControl (RepParam param, ComboElems elems) : base(param){
			InitializeComponent();
			combo.Left = X_CORD;
			combo.Width = INPUT_WIDTH;
			combo.DropDownStyle = ComboBoxStyle.DropDownList;
			for (int i = 0; i < elems.size(); i++) {
				MyItem m = new MyItem(elems.get(i));
				this.combo.Items.Add(m);
				// The combo is sorted, so the item preselected here is the first element of elems,
				// not necessarily the top entry.
				if (i == 0)
					this.combo.SelectedItem = m;
			}
		}

		public override RepParam getValue() {
			MyItem mi = this.combo.SelectedItem as MyItem;
			if (mi != null)
				return this.result.setValue("" + mi.getId());
			return this.result;
		}
			
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

	#region Component Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent() {
		this.combo = new System.Windows.Forms.ComboBox();
		this.SuspendLayout();
		// 
		// combo
		// 
		this.combo.Location = new System.Drawing.Point(264, 6);
		this.combo.Name = "combo";
		this.combo.Size = new System.Drawing.Size(216, 21);
		this.combo.Sorted = true;
		this.combo.TabIndex = 1;
		// 
		// ComboBoxInputControl
		// 
		this.BackColor = System.Drawing.SystemColors.Control;
		this.Controls.Add(this.combo);
		this.Name = "ComboBoxInputControl";
		this.Controls.SetChildIndex(this.combo, 0);
		this.ResumeLayout(false);

	}
	#endregion
	}
}
