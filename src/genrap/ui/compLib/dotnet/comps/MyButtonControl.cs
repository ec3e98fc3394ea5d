/*
 * A self-painting, double-buffered WinForms control that reports itself as a button through
 * IButtonControl. Its DialogResult is always None, and assignments to it are ignored. Instances
 * are built only through create, which hands invokeCreate to UIThread.postDlg and casts the
 * result.
 */
using System;
using genrap.ui.compLib.dotnet.helpers;
using System.Windows.Forms;
using genrap.ui.framework;

namespace genrap.ui.compLib.dotnet.comps
{
	
	internal class MyButtonControl:System.Windows.Forms.Control, System.Windows.Forms.IButtonControl
	{
		public static MyButtonControl create()
		{
			Create createD = new Create(invokeCreate);
			return (MyButtonControl) UIThread.postDlg(createD);
		}
		
		private static MyButtonControl invokeCreate()
		{
			return new MyButtonControl();
		}
		
		public System.Windows.Forms.DialogResult DialogResult
		{
			get
			{
				return System.Windows.Forms.DialogResult.None;
			}
			
			set
			{
			}
			
		}
		
		private MyButtonControl()
		{
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			CompHelper.initControl(this);
		}
		
		public void  NotifyDefault(bool value)
		{
		}
		
		public void  PerformClick()
		{
		}
		
		protected override bool IsInputKey(System.Windows.Forms.Keys keyData)
		{
			// Claiming Return, Space and Escape as input keys lets them reach this control's
			// KeyDown and KeyUp handlers instead of being taken by the form's key preprocessing.
			if (keyData.Equals(Keys.Return) || 
				keyData.Equals(Keys.Space) || 
				keyData.Equals(Keys.Escape))
				return true;
			return base.IsInputKey(keyData);
		}

		private delegate MyButtonControl Create();
	}
}
