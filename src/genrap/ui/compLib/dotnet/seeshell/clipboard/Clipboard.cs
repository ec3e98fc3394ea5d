/*
 * Reads and writes plain text on the Windows Forms system clipboard, ignoring every other data
 * format.
 */
using System;
using System.Windows.Forms;
using genrap.ui.framework;
using genrap.ui.compLib.types;
using ocean.common;
using seeshell.types;

namespace genrap.ui.compLib.dotnet.seeshell.clipboard
{
	public class Clipboard
	{
		public Clipboard()
		{
		}
		public string tryGetData()
		{
			IDataObject data = System.Windows.Forms.Clipboard.GetDataObject();
			string res = getTxtData(data);
			if (res != null) return res;
			return null;
		}
		string getTxtData(IDataObject d)
		{
			string s = null;
			// Only text is read: the Text format is checked, then the data is fetched as
			// "System.String" with conversion allowed. Anything else yields null.
			if (d.GetDataPresent(DataFormats.Text))
			{
				s = (string) d.GetData("System.String", true);
			}
			return s;
		}
		public void setData(ClipboardEntry entry)
		{
			DataObject d = new DataObject();

			setTxtData(entry.getText(), d);

			// Passing true keeps the data on the clipboard after the application exits.
			System.Windows.Forms.Clipboard.SetDataObject(d, true);
		}

		void setTxtData(string txt, DataObject dataObject)
		{
			if (txt != null)
			{
				dataObject.SetData(DataFormats.Text, true, txt);
			}
		}
	}
}
