/*
 * Event data holding the popup form that this event reports; the form is exposed read-only through
 * Popup.
 */
using System;
using System.Windows.Forms;

namespace genrap.ui.compLib.dotnet.comps
{
	public class PopupClosedEventArgs : EventArgs
	{
		private Form popup;

		public Form Popup
		{
			get
			{
				return popup;
			}
		}

		public PopupClosedEventArgs(Form popup)
		{
			this.popup = popup;
		}
	}
}
