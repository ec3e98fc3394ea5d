/*
 * Handles the commands of the RTF options dialog. Each method takes the current dialog state and
 * returns the next one. Side effects such as closing the dialog, browsing for a path or delivering
 * the chosen options are requested by posting external commands to the deliverer, and the methods
 * do nothing else. getUI derives the dialog's header, file name and flag from a state.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.ui.appLogic.mgrs.types;

namespace genrap.ui.appLogic.mgrs.operations
{
	[JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/RTFOptionsCmd+NianioMMFunc;")]
	public class RTFOptionsCommandInvoker : RTFOptionsCmd.NianioMMFunc
	{
		/// <summary>
		/// Opening leaves the state as it is and posts nothing.
		/// </summary>
		public virtual RTFOptionsDialogState openCmd(RTFOptionsDialogState state, RTFOptionsExtCmds.AccIntfFunc deliverer)
		{
			return state;
		}

		/// <summary>
		/// Closing the window is handled exactly like Cancel.
		/// </summary>
		public virtual RTFOptionsDialogState closeCmd(RTFOptionsDialogState state, RTFOptionsExtCmds.AccIntfFunc deliverer)
		{
			return this.onCancel(state, deliverer);
		}

		/// <summary>
		/// Posts a close request and returns the state unchanged, so the options are not delivered.
		/// </summary>
		private RTFOptionsDialogState onCancel(RTFOptionsDialogState state, RTFOptionsExtCmds.AccIntfFunc deliverer)
		{
			deliverer.post(RTFOptionsExtCmd.createCloseDialogExtCmd());
			return state;
		}

		/// <summary>
		/// Only asks for a file browse; the chosen path arrives later, for example through
		/// setFileNameCmd.
		/// </summary>
		public virtual RTFOptionsDialogState requestBrowseFilePath(RTFOptionsDialogState state, RTFOptionsExtCmds.AccIntfFunc deliverer)
		{
			deliverer.post(RTFOptionsExtCmd.createBrowseFilePathExtCmd());
			return state;
		}

		/// <summary>
		/// Toggles the WMF flag: XOR with true inverts it, so false becomes true and true becomes
		/// false. The same new value is posted to the dialog and stored in the returned state.
		/// </summary>
		public virtual RTFOptionsDialogState setWmf(RTFOptionsDialogState state, RTFOptionsExtCmds.AccIntfFunc deliverer)
		{
			Boolean boolVal = true;
			Boolean currValue = state.getOptions().getWmf();
			deliverer.post(RTFOptionsExtCmd.createSetWmfExtCmd(currValue ^ boolVal));
			return state.setOptions(state.getOptions().setWmf(currValue ^ boolVal));
		}

		/// <summary>
		/// Same toggle as setWmf, applied to the high-resolution picture flag.
		/// </summary>
		public virtual RTFOptionsDialogState setHighRes(RTFOptionsDialogState state, RTFOptionsExtCmds.AccIntfFunc deliverer)
		{
			Boolean boolVal = true;
			Boolean currValue = state.getOptions().getHighResPic();
			deliverer.post(RTFOptionsExtCmd.createSetHighResExtCmd(currValue ^ boolVal));
			return state.setOptions(state.getOptions().setHighResPic(currValue ^ boolVal));
		}

		/// <summary>
		/// Stores the typed name without posting anything; a name of length zero is kept here and
		/// only flagged by getUI.
		/// </summary>
		public virtual RTFOptionsDialogState setFileNameCmd(RTFOptionsDialogState state, String value, RTFOptionsExtCmds.AccIntfFunc deliverer)
		{
			return state.setOptions(state.getOptions().setFileName(value));
		}

		public virtual RTFOptionsDialogState okPressedCmd(RTFOptionsDialogState state, RTFOptionsExtCmds.AccIntfFunc deliverer)
		{
			RTFComplexOptions options = state.getOptions();
            // The result command is posted before the close command and carries the options
            // exactly as held in the state.
            deliverer.post(RTFOptionsExtCmd.createCreateResultExtCmd(options)); 
			        deliverer.post(RTFOptionsExtCmd.createCloseDialogExtCmd());
			return state;
		}

		public virtual RTFOptionsDialogState cancelPressedCmd(RTFOptionsDialogState state, RTFOptionsExtCmds.AccIntfFunc deliverer)
		{
			return this.onCancel(state, deliverer);
		}
		/// <summary>
		/// A file name longer than zero characters gives the normal header and true. A name of
		/// length zero gives the blank-path error header and false, with the name itself passed
		/// through in both cases.
		/// </summary>
		public static RTFOptionsDialogInputs getUI(RTFOptionsDialogState state)
		{
			String fileName = state.getOptions().getFileName();
			RTFOptionsDialogInputs ui;
			if (fileName.Length > 0)
			{
				ui = RTFOptionsDialogInputs.create(RTFOptionsHeader.createNormal(), fileName, true);
			}
			else
			{
				ui = RTFOptionsDialogInputs.create(RTFOptionsHeader.createErrBlankFilePath(), fileName, false);
			}
			return ui;
		}

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override String ToString()
        {
            return ObjectImpl.jloToString(this);
        }
	}
}
