/*
 * Event data that carries a popup form and a cursor point. It also holds a writable Cancel flag,
 * which starts false, so a handler can set it to true to stop the popup.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace genrap.ui.compLib.dotnet.comps
{
	public class PopupCancelEventArgs : EventArgs
	{
		private bool cancel;
		private Point location;
		private Form popup;

		public PopupCancelEventArgs(Form popup, Point location)
		{
			this.popup = popup;
			this.location = location;
			this.cancel = false;
		}

		public Form Popup
		{
			get
			{
				return popup;
			}
		}

		public Point CursorLocation
		{
			get
			{
				return location;
			}
		}

		public bool Cancel
		{
			get
			{
				return cancel;
			}
			set
			{
				cancel = value;
			}
		}
	}
}
