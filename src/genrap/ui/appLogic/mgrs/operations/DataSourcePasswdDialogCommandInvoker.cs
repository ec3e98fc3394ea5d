/*
 * Handles the commands of a data-source user and password dialog. Each command takes the current
 * state and a deliverer, returns the state to keep, and posts external commands through the
 * deliverer to update the view or end the dialog. Edits to the user or password go through
 * validate, which recomputes the header and the connect-enabled flag and posts both. Connect,
 * offline and cancel each post a result and then a close command; connect does so only while
 * enabled.
 */
using System;

using genrap.ui.appLogic.mgrs.types;

namespace genrap.ui.appLogic.mgrs.operations
{
	
	public class DataSourcePasswdDialogCommandInvoker : DataSourcePasswdDialogCmd.NianioMMFunc
	{
		
		/// <summary>
		/// Pushes all four state fields to the view without validating, so the first header and
		/// enabled flag come from the state exactly as given.
		/// </summary>
		public virtual DataSourcePasswdDialogState initCmd(DataSourcePasswdDialogState state, DataSourcePasswdDialogExtCmds.AccIntfFunc deliverer)
		{
			deliverer.post(DataSourcePasswdDialogExtCmd.createSetUserExtCmd(state.getUser()));
			deliverer.post(DataSourcePasswdDialogExtCmd.createSetPasswdExtCmd(state.getPassword()));
			deliverer.post(DataSourcePasswdDialogExtCmd.createSetHeaderExtCmd(state.getHeader()));
			deliverer.post(DataSourcePasswdDialogExtCmd.createSetConnectEnabledExtCmd(state.getConnectEnabled()));
			return state;
		}
		
		public virtual DataSourcePasswdDialogState setUserCmd(DataSourcePasswdDialogState state, System.String value, DataSourcePasswdDialogExtCmds.AccIntfFunc deliverer)
		{
			state = state.setUser(value);
			// Validation runs before the new value is echoed, so the view gets the enabled flag
			// and header first, then the user text.
			state = validate(state, deliverer);
			deliverer.post(DataSourcePasswdDialogExtCmd.createSetUserExtCmd(value));
			return state;
		}
		
		public virtual DataSourcePasswdDialogState setPasswdCmd(DataSourcePasswdDialogState state, System.String value, DataSourcePasswdDialogExtCmds.AccIntfFunc deliverer)
		{
			state = state.setPassword(value);
			state = validate(state, deliverer);
			deliverer.post(DataSourcePasswdDialogExtCmd.createSetPasswdExtCmd(value));
			return state;
		}
		
		/// <summary>
		/// Checks run in order, so an empty user wins over an empty password: user "" with password
		/// "" shows the empty-user error. getUser and getPassword must not return null, since
		/// Equals is called on them.
		/// </summary>
		private DataSourcePasswdDialogState validate(DataSourcePasswdDialogState state, DataSourcePasswdDialogExtCmds.AccIntfFunc deliverer)
		{
			if (state.getUser().Equals(""))
			{
				state = state.setHeader(DSPasswdHeader.createEmptyUserError());
				state = state.setConnectEnabled(false);
			}
			else if (state.getPassword().Equals("") && !state.getAllowEmpty())
			{
				state = state.setHeader(DSPasswdHeader.createEmptyPasswdError());
				state = state.setConnectEnabled(false);
			}
			else
			{
				state = state.setHeader(DSPasswdHeader.createNormal());
				state = state.setConnectEnabled(true);
			}
			deliverer.post(DataSourcePasswdDialogExtCmd.createSetConnectEnabledExtCmd(state.getConnectEnabled()));
			deliverer.post(DataSourcePasswdDialogExtCmd.createSetHeaderExtCmd(state.getHeader()));
			return state;
		}
		
		public virtual DataSourcePasswdDialogState pressConnectCmd(DataSourcePasswdDialogState state, DataSourcePasswdDialogExtCmds.AccIntfFunc deliverer)
		{
			// Pressing connect while disabled posts nothing and leaves the dialog open.
			if (state.getConnectEnabled())
			{
				DataSourcePasswdDialogResult result = DataSourcePasswdDialogResult.mkConnect(state.getUser(), state.getPassword());
				DataSourcePasswdDialogExtCmd cmd = DataSourcePasswdDialogExtCmd.createCreateResult(result);
				deliverer.post(cmd);
				// The result is posted ahead of the close command.
				deliverer.post(DataSourcePasswdDialogExtCmd.createCloseDialogExtCmd());
			}
			return state;
		}
		
		public virtual DataSourcePasswdDialogState pressOfflineCmd(DataSourcePasswdDialogState state, DataSourcePasswdDialogExtCmds.AccIntfFunc deliverer)
		{
			// Offline ignores the connect-enabled flag, so it returns the current user and
			// password even when they failed validation.
			DataSourcePasswdDialogResult result = DataSourcePasswdDialogResult.mkOffline(state.getUser(), state.getPassword());
			DataSourcePasswdDialogExtCmd cmd = DataSourcePasswdDialogExtCmd.createCreateResult(result);
			deliverer.post(cmd);
			deliverer.post(DataSourcePasswdDialogExtCmd.createCloseDialogExtCmd());
			return state;
		}
		
		public virtual DataSourcePasswdDialogState pressCancelCmd(DataSourcePasswdDialogState state, DataSourcePasswdDialogExtCmds.AccIntfFunc deliverer)
		{
			// Cancel carries no credentials.
			DataSourcePasswdDialogResult result = DataSourcePasswdDialogResult.createCancel();
			DataSourcePasswdDialogExtCmd cmd = DataSourcePasswdDialogExtCmd.createCreateResult(result);
			deliverer.post(cmd);
			deliverer.post(DataSourcePasswdDialogExtCmd.createCloseDialogExtCmd());
			return state;
		}
	}
}
