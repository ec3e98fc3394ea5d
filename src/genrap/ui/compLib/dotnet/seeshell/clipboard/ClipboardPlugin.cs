/*
 * Connects seeshell clipboard commands to the system clipboard through a single Clipboard
 * instance. Paste requests read text and report it to ext under the request's id. Send requests
 * write the given text. Any other command raises an error carrying the command.
 */
using genrap.ui.compLib.types;
using genrap.ui.framework;
using ocean.common;
using seeshell.types;

namespace genrap.ui.compLib.dotnet.seeshell.clipboard
{
	public class ClipboardPlugin
	{
		readonly Clipboard clip;
		readonly SeeshellClipboardExtCmd.MMIntf ext;
		
		public static ClipboardPlugin create(SeeshellClipboardExtCmd.MMIntf ext)
		{
			Create cr = new Create(invokeCreate);
			// Construction is handed to UIThread.postDlg as a Create delegate with ext as its
			// argument, and the returned object is cast back to ClipboardPlugin.
			return (ClipboardPlugin) UIThread.postDlg(cr, ext);
		}
		delegate ClipboardPlugin Create(SeeshellClipboardExtCmd.MMIntf ext);
		
		static ClipboardPlugin invokeCreate(SeeshellClipboardExtCmd.MMIntf ext)
		{
			return new ClipboardPlugin(ext);
		}
		ClipboardPlugin(SeeshellClipboardExtCmd.MMIntf ext)
		{
			this.ext = ext;
			clip = new Clipboard();
		}

		public void post(SeeshellClipboardCmd cmd)
		{
			if (cmd.isPasteRequest())
			{
				ClipboardCmdId pasteId = cmd.asPasteRequest();
				string data = clip.tryGetData();
				// A paste while the clipboard holds no text sends no reply to ext.
				if (data != null)
				{
					ext.pasteResult(pasteId, data);
				}
			}
			else if (cmd.isSendToClipboard())
			{
				string txt = cmd.asSendToClipboard();
				clip.setData(ClipboardEntry.create(txt));
			}
			else
			{
				throw Err.errM(cmd);
			}
		}
	}
}
