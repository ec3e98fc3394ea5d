/*
 * Runs first-step commands of the data-source dialog: the static entry runs one command with a
 * fresh handler and returns the resulting state, and each handler records a single choice.
 */
namespace genrap.ui.appLogic.mgrs.dialogs.datasource.nianio
{
public class DataSourceFirstStepCommandInvoker : genrap.ui.appLogic.mgrs.types.DataSourceFirstStepCmd.NianioMMFunc
{
	public static genrap.ui.appLogic.mgrs.types.DataSourceFirstStepState createInvoke(genrap.ui.appLogic.mgrs.types.DataSourceFirstStepState state, genrap.ui.appLogic.mgrs.types.DataSourceFirstStepCmd value)
	{
		
		genrap.ui.appLogic.mgrs.types.DataSourceFirstStepCmd.InvokerST invoker = genrap.ui.appLogic.mgrs.types.DataSourceFirstStepCmd.InvokerST.create(state, new genrap.ui.appLogic.mgrs.dialogs.datasource.nianio.DataSourceFirstStepCommandInvoker());
		invoker.getIntf().invoke(value);
		return invoker.getResult();
	}

	
	public virtual genrap.ui.appLogic.mgrs.types.DataSourceFirstStepState setKindCmd(genrap.ui.appLogic.mgrs.types.DataSourceFirstStepState state, genrap.ui.appLogic.mgrs.types.DataSourceKind kind, genrap.ui.appLogic.mgrs.types.DataSourceFirstStepExtCmds.AccIntfFunc deliverer)
	{
		
		// Records the chosen data-source kind and nothing else.
		state = state.setChosen(kind);
		return state;
	}

	
	public virtual genrap.ui.appLogic.mgrs.types.DataSourceFirstStepState setLastHistoryChosenCmd(genrap.ui.appLogic.mgrs.types.DataSourceFirstStepState state, genrap.config.DatabaseServerOption value, genrap.ui.appLogic.mgrs.types.DataSourceFirstStepExtCmds.AccIntfFunc deliverer)
	{
		
		// Records the history option without loading its details into any input.
		state = state.setLastHistoryChosen(value);
		return state;
	}
}
}
