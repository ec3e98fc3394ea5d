// Shows a borderless form as a drop-down popup and closes it on an outside click.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace genrap.ui.compLib.dotnet.comps
{
	/// <summary>
	/// Shows one popup form at a time, owned by a form, at a screen location. A mouse press outside
	/// the popup, or the popup losing activation to another window, asks the PopupCancel handlers first; unless one
	/// of them sets Cancel, the popup closes and PopupClosed is raised. ClosePopup closes it at
	/// once without asking. Used on the UI thread only.
	/// </summary>
	public class PopupWindowHelper
	{
		public event PopupCancelEventHandler PopupCancel;
		public event PopupClosedEventHandler PopupClosed;

		private Form popup;
		private PopupMessageFilter filter;

		public PopupWindowHelper()
		{
			this.popup = null;
			this.filter = null;
		}

		/// <summary>
		/// A popup that is still shown is closed first, so showing again replaces it.
		/// </summary>
		public void ShowPopup(Form owner, Form popup, Point location)
		{
			ClosePopup();
			this.popup = popup;
			popup.StartPosition = FormStartPosition.Manual;
			popup.Location = location;
			popup.ShowInTaskbar = false;
			popup.Deactivate += new EventHandler(popupDeactivate);
			this.filter = new PopupMessageFilter(this);
			Application.AddMessageFilter(this.filter);
			if (owner != null)
			{
				popup.Show(owner);
			}
			else
			{
				popup.Show();
			}
			// A form shown at a manual location may still be moved by the system before the
			// first show, so the location is set once more.
			popup.Location = location;
		}

		public void ClosePopup()
		{
			Form p = this.popup;
			if (p == null)
			{
				return;
			}
			// Cleared first, so the deactivation caused by closing does not ask again.
			this.popup = null;
			Application.RemoveMessageFilter(this.filter);
			this.filter = null;
			p.Deactivate -= new EventHandler(popupDeactivate);
			p.Close();
			if (PopupClosed != null)
			{
				PopupClosed(this, new PopupClosedEventArgs(p));
			}
		}

		/// <summary>
		/// Losing activation while the mouse is over the popup means the popup itself opened
		/// another window (such as a colour dialog), so the popup stays.
		/// </summary>
		private void popupDeactivate(object sender, EventArgs e)
		{
			Form p = this.popup;
			if (p != null && !p.Bounds.Contains(Cursor.Position))
			{
				requestClose();
			}
		}

		private void requestClose()
		{
			Form p = this.popup;
			if (p == null)
			{
				return;
			}
			PopupCancelEventArgs args = new PopupCancelEventArgs(p, Cursor.Position);
			if (PopupCancel != null)
			{
				PopupCancel(this, args);
			}
			if (!args.Cancel && this.popup == p)
			{
				ClosePopup();
			}
		}

		/// <summary>
		/// True when the window handle is the popup or one of its child controls.
		/// </summary>
		private bool isInsidePopup(IntPtr hWnd)
		{
			Form p = this.popup;
			if (p == null)
			{
				return false;
			}
			Control c = Control.FromHandle(hWnd);
			while (c != null)
			{
				if (c == p)
				{
					return true;
				}
				c = c.Parent;
			}
			return false;
		}

		/// <summary>
		/// Watches the application's mouse presses while the popup is shown; the messages are
		/// always passed on.
		/// </summary>
		private class PopupMessageFilter : IMessageFilter
		{
			private const int WM_LBUTTONDOWN = 0x0201;
			private const int WM_RBUTTONDOWN = 0x0204;
			private const int WM_MBUTTONDOWN = 0x0207;
			private const int WM_NCLBUTTONDOWN = 0x00A1;
			private const int WM_NCRBUTTONDOWN = 0x00A4;
			private const int WM_NCMBUTTONDOWN = 0x00A7;

			private readonly PopupWindowHelper helper;

			public PopupMessageFilter(PopupWindowHelper helper)
			{
				this.helper = helper;
			}

			public bool PreFilterMessage(ref Message m)
			{
				switch (m.Msg)
				{
					case WM_LBUTTONDOWN:
					case WM_RBUTTONDOWN:
					case WM_MBUTTONDOWN:
					case WM_NCLBUTTONDOWN:
					case WM_NCRBUTTONDOWN:
					case WM_NCMBUTTONDOWN:
						if (!helper.isInsidePopup(m.HWnd))
						{
							helper.requestClose();
						}
						break;
				}
				return false;
			}
		}
	}
}
