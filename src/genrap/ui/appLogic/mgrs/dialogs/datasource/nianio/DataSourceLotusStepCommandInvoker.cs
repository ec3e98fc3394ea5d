/*
 * Runs Lotus-step commands of the data-source dialog and forwards the external commands they raise
 * to the dialog-level deliverer. Handlers set the database file and server inputs and keep the
 * empty-database error in sync with the file name. They also post browse-button and file-chooser
 * commands, which createInvoke relays, each wrapped as a Lotus-step command, after the handler
 * returns.
 */
namespace genrap.ui.appLogic.mgrs.dialogs.datasource.nianio
{
public class DataSourceLotusStepCommandInvoker : genrap.ui.appLogic.mgrs.types.DataSourceLotusStepCmd.NianioMMFunc
{
	public static genrap.ui.appLogic.mgrs.types.DataSourceLotusStepState createInvoke(genrap.ui.appLogic.mgrs.types.DataSourceLotusStepState lotusStepState, genrap.ui.appLogic.mgrs.types.DataSourceLotusStepCmd value, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
	{
		
		genrap.ui.appLogic.mgrs.types.DataSourceLotusStepCmd.InvokerST invoker = genrap.ui.appLogic.mgrs.types.DataSourceLotusStepCmd.InvokerST.create(lotusStepState, new genrap.ui.appLogic.mgrs.dialogs.datasource.nianio.DataSourceLotusStepCommandInvoker());
		invoker.getIntf().invoke(value);
		// External commands the invoker gathered are relayed only after the command has run and
		// the state is updated.
		genrap.ui.appLogic.mgrs.dialogs.datasource.nianio.DataSourceLotusStepCommandInvoker.invokeLotusStepExternal(deliverer, invoker.getExternalCmds());
		return invoker.getResult();
	}

	
	private static void invokeLotusStepExternal(genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer, genrap.ui.appLogic.mgrs.types.DataSourceLotusStepExtCmds result)
	{
		
		// Posts in list order; an empty list posts nothing.
		for (int i = 0; i < result.size(); i++)
		{
			
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createLotusStepExtCmd(result.get(i)));
		}
	}

	
	/// <summary>
	/// Accepts only Lotus entries. The file name is loaded first, then the server name, which also
	/// sets the browse button. Each other listed kind throws, and an unlisted kind throws with the
	/// option attached.
	/// </summary>
	public virtual genrap.ui.appLogic.mgrs.types.DataSourceLotusStepState setLastHistoryChosenCmd(genrap.ui.appLogic.mgrs.types.DataSourceLotusStepState state, genrap.config.DatabaseServerOption value, genrap.ui.appLogic.mgrs.types.DataSourceLotusStepExtCmds.AccIntfFunc deliverer)
	{
		
		state = state.setLastHistoryChosen(value);
		if (value.isLotus())
		{
			state = this.setFileNameFileCmd(state, value.asLotus().getDbFileName(), deliverer);
			state = this.setDBNameFileCmd(state, value.asLotus().getServerName(), deliverer);
			return state;
		}
		else
		{
			if (value.isDb2() || value.isOracle() || value.isNone() || value.isServer() || value.isXml() || value.isMulti())
			{
				throw ocean.common.Err.err();
			}
		}
		
		throw ocean.common.Err.errM(value);
	}

	
	public virtual genrap.ui.appLogic.mgrs.types.DataSourceLotusStepState setDBNameFileCmd(genrap.ui.appLogic.mgrs.types.DataSourceLotusStepState state, string value, genrap.ui.appLogic.mgrs.types.DataSourceLotusStepExtCmds.AccIntfFunc deliverer)
	{
		
		// An empty server name disables the browse button and any other name enables it; the
		// server itself is stored unvalidated.
		if (value.Length == 0)
		{
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceLotusStepExtCmd.createSetBrowseButtonDisable(true));
		}
		else
		{
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceLotusStepExtCmd.createSetBrowseButtonDisable(false));
		}
		state = state.setInput(state.getInput().setServer(value));
		return state;
	}

	
	public virtual genrap.ui.appLogic.mgrs.types.DataSourceLotusStepState setFileNameFileCmd(genrap.ui.appLogic.mgrs.types.DataSourceLotusStepState state, string value, genrap.ui.appLogic.mgrs.types.DataSourceLotusStepExtCmds.AccIntfFunc deliverer)
	{
		
		// An empty file name adds the empty-database error; a non-empty one clears it.
		state = this.setWizardValidState(state, value, genrap.ui.appLogic.mgrs.types.DataSourceErrorHeader.createEmptyDb());
		state = state.setInput(state.getInput().setDbFileName(value));
		return state;
	}

	private genrap.ui.appLogic.mgrs.types.DataSourceLotusStepState setWizardValidState(genrap.ui.appLogic.mgrs.types.DataSourceLotusStepState lotuslStepState, string value, genrap.ui.appLogic.mgrs.types.DataSourceErrorHeader header)
	{
		
		// tagExist is true when the header is absent, so a non-empty value removes a present
		// header and an empty value adds a missing one.
		bool tagExist = this.getIndex(header, lotuslStepState.getStepErrors()) == -1;
		if (!(value.Equals("")))
		{
			if (!(tagExist))
			{
				lotuslStepState = lotuslStepState.setStepErrors(lotuslStepState.getStepErrors().remove(this.getIndex(header, lotuslStepState.getStepErrors())));
			}
		}
		else
		{
			if (tagExist)
			{
				lotuslStepState = lotuslStepState.setStepErrors(lotuslStepState.getStepErrors().add(header));
			}
		}
		return lotuslStepState;
	}

	/// <summary>
	/// Returns the first position that matches by eq, or -1.
	/// </summary>
	private int getIndex(genrap.ui.appLogic.mgrs.types.DataSourceErrorHeader header, genrap.ui.appLogic.mgrs.types.DataSourceErrorTable stepErrors)
	{
		
		int index = -1;
		for (int i = 0; i < stepErrors.size(); i++)
		{
			
			genrap.ui.appLogic.mgrs.types.DataSourceErrorHeader headerToCompare = stepErrors.get(i);
			if (headerToCompare.eq(header))
			{
				
				index = i;
				break;
			}
		}
		return index;
	}

	
	public virtual genrap.ui.appLogic.mgrs.types.DataSourceLotusStepState browseButtonPressedCmd(genrap.ui.appLogic.mgrs.types.DataSourceLotusStepState state, genrap.ui.appLogic.mgrs.types.DataSourceLotusStepExtCmds.AccIntfFunc deliverer)
	{
		
		// Only posts the command to open the file chooser with the stored parameters; the state is
		// returned unchanged.
		deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceLotusStepExtCmd.createOpenFileChooserExtCms(state.getLotusFileChooserParams()));
		return state;
	}
}
}
