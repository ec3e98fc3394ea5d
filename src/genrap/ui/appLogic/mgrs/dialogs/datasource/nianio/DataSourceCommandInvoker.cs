/*
 * Runs a multi-step data-source dialog as a state machine. Each public command takes the current
 * DataSourceDialogState and builds a new one by handing work to per-step invokers. It then returns
 * getChanges(beginState, newState), which recomputes button and enable flags from whichever
 * sub-states differ. Output to the view is posted through the deliverer as DataSourceExtCmd
 * values: headers, field values, focus, history lists, the final server result and the close
 * request. Navigation goes First, then a source-specific step, and for MSSQL, Oracle and DB2 on to
 * a shared SQL-commands step. Commands are copied into that step when a DB step is entered through
 * Next and back into the DB step on Prev. closeCmd turns the visible step's inputs into a
 * ServerResult, and the config's server history is filtered per step and can prefill step inputs.
 */
namespace genrap.ui.appLogic.mgrs.dialogs.datasource.nianio
{
	
	using AccIntf = genrap.ui.appLogic.mgrs.types.DataSourceCmd.NianioMMFunc;
	/// <summary>
	/// Implements the NianioMMFunc command interface and declares no fields, so each result depends
	/// only on its arguments; callers must pass the returned state into the next command.
	/// </summary>
	public class DataSourceCommandInvoker : AccIntf
	{
		/// <summary>
		/// Change detection shared by every public command: it compares each sub-state of the old
		/// and new dialog state with eq and runs the matching handler only for those that differ.
		/// Handlers run in a fixed order and later ones overwrite the ButtonInfo set by earlier
		/// ones, so if both the first step and the MSSQL step changed, the MSSQL handler's buttons
		/// win. The commands step and the retrieve-metadata flag are not compared, so changes to
		/// them alone trigger nothing here.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.DataSourceDialogState getChanges(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceDialogState newState, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			DataSourceCommandInvoker _this = this;
			if (!(state.getFirstStepState().eq(newState.getFirstStepState())))
				newState = _this.changeFirstStepState(state, newState);
			if (!(state.getLotusStepState().eq(newState.getLotusStepState())))
				newState = _this.changeLotusStepState(state, newState);
			if (!(state.getMssqlStepState().eq(newState.getMssqlStepState())))
				newState = _this.changeMssqlStepState(state, newState);
			if (!(state.getOracleStepState().eq(newState.getOracleStepState())))
				newState = _this.changeOracleStepState(state, newState);
			if (!(state.getDb2StepState().eq(newState.getDb2StepState())))
				newState = _this.changeDb2StepState(state, newState);
			if (!(state.getXmlStepState().eq(newState.getXmlStepState())))
				newState = _this.changeXmlStepState(state, newState);
			if (!(state.getMultiDSStepState().eq(newState.getMultiDSStepState())))
				newState = _this.changeMultiStepState(state, newState);
			// Checked last because changeEnabled rewrites the MSSQL, Oracle and multi-source
			// sub-states directly through their invokers; those rewrites do not re-trigger the
			// step handlers above in this pass.
			if (state.getChangesEnabled() != newState.getChangesEnabled())
				newState = _this.changeEnabled(newState, deliverer);
			return newState;
		}
		/// <summary>
		/// Pushes the dialog-wide changes-enabled flag into the sub-states whose controls depend on
		/// it. MSSQL user and password fields are enabled only when changes are enabled and trusted
		/// authentication is off: enable true with trusted true gives false, enable true with
		/// trusted false gives true, and enable false always gives false. Oracle and multi-source
		/// use their own overloads, which combine the flag with their current selections.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.DataSourceDialogState changeEnabled(genrap.ui.appLogic.mgrs.types.DataSourceDialogState newState, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			DataSourceCommandInvoker _this = this;
			bool enable = newState.getChangesEnabled();
			bool trusted = newState.getMssqlStepState().getInput().getTrusted();
			newState = newState.setMssqlStepState(DataSourceDBStepCommandInvoker.createInvoke(newState.getMssqlStepState(), genrap.ui.appLogic.mgrs.types.DataSourceDBStepCmd.createSetUserPwdEnabledCmd(enable && (!(trusted)))));
			genrap.ui.appLogic.mgrs.types.OracleDBStepState temp = _this.changeEnabled(newState.getOracleStepState(), enable);
			newState = newState.setOracleStepState(temp);
			// The deliverer is passed on because the multi-source invoker takes it as an argument,
			// unlike the MSSQL and Oracle invokers used above.
			genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState temp2 = _this.changeEnabled(newState.getMultiDSStepState(), enable, deliverer);
			newState = newState.setMultiDSStepState(temp2);
			return newState;
		}
		/// <summary>
		/// Each Oracle control group is enabled only when its selection matches and changes are
		/// enabled. For example, driver client with descriptor tnsname and newChangesEnabled true
		/// gives details off, TNS name on and TNS radio button on; with newChangesEnabled false all
		/// three come out off. The three commands are applied in sequence, each to the state
		/// returned by the previous one.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.OracleDBStepState changeEnabled(genrap.ui.appLogic.mgrs.types.OracleDBStepState oracleState, bool newChangesEnabled)
		{
			var inputs = oracleState.getInput();
			// Descriptor and driver are read once from the input before any command runs, so all
			// three flags come from the same snapshot of the inputs.
			bool detailed = inputs.getDescriptor().eq(genrap.ui.appLogic.mgrs.types.OracleDBDescriptor.createDetailed());
			bool tnsname = inputs.getDescriptor().eq(genrap.ui.appLogic.mgrs.types.OracleDBDescriptor.createTnsname());
			bool client = inputs.getDriver().eq(genrap.ui.appLogic.mgrs.types.OracleDBDriver.createClient());
			oracleState = genrap.ui.appLogic.mgrs.dialogs.datasource.nianio.OracleDBStepCommandInvoker.createInvoke(oracleState, genrap.ui.appLogic.mgrs.types.OracleDBStepCmd.createSetDetailsEnabledCmd(detailed && newChangesEnabled));
			oracleState = genrap.ui.appLogic.mgrs.dialogs.datasource.nianio.OracleDBStepCommandInvoker.createInvoke(oracleState, genrap.ui.appLogic.mgrs.types.OracleDBStepCmd.createSetTnsnameEnabledCmd(tnsname && newChangesEnabled));
			oracleState = genrap.ui.appLogic.mgrs.dialogs.datasource.nianio.OracleDBStepCommandInvoker.createInvoke(oracleState, genrap.ui.appLogic.mgrs.types.OracleDBStepCmd.createSetTnsRadioButtonEnabledCmd(client && newChangesEnabled));
			return oracleState;
		}
		/// <summary>
		/// Maps the selected-data-source option to a bool: None gives false, Ds gives true, and any
		/// other variant throws via Err.errM instead of falling back to a default.
		/// </summary>
		private static bool isSelectedDS(genrap.ui.appLogic.mgrs.types.SelectedDSOption selectedDS)
		{
			bool temp;
			if (selectedDS.isNone())
				temp = false;
			else if (selectedDS.isDs())
				temp = true;
			else
				throw ocean.common.Err.errM(selectedDS);
			return temp;
		}
		/// <summary>
		/// Same mapping for the selected ODBC parameter: None is false, Param is true, and anything
		/// else throws.
		/// </summary>
		private static bool isSelectedParam(genrap.ui.appLogic.mgrs.types.SelectedODBCParamOption selectedParam)
		{
			bool temp;
			if (selectedParam.isNone())
				temp = false;
			else if (selectedParam.isParam())
				temp = true;
			else
				throw ocean.common.Err.errM(selectedParam);
			return temp;
		}
		/// <summary>
		/// Enables the selected-data-source and selected-parameter editors of the multi-source step
		/// only when something is selected and changes are enabled. For example, a selected DS with
		/// no selected parameter and the flag true gives DS editing on and parameter editing off.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState changeEnabled(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState multiState, bool newChangesEnabled, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			var inputs = multiState.getInput();
			bool seldDS = DataSourceCommandInvoker.isSelectedDS(inputs.getSelectedDS());
			bool seldParam = DataSourceCommandInvoker.isSelectedParam(inputs.getSelectedParam());
			multiState = genrap.ui.appLogic.mgrs.dialogs.datasource.nianio.DataSourceMultiDSStepCommandInvoker.createInvoke(multiState, genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepCmd.createSetSelDSChangesEnabledCmd(seldDS && newChangesEnabled), deliverer);
			multiState = genrap.ui.appLogic.mgrs.dialogs.datasource.nianio.DataSourceMultiDSStepCommandInvoker.createInvoke(multiState, genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepCmd.createSetSelParamChangesEnabledCmd(seldParam && newChangesEnabled), deliverer);
			return multiState;
		}
		/// <summary>
		/// Recomputes buttons only when the multi-source step's error table changed; a change
		/// elsewhere in that sub-state leaves the buttons alone. Prev is forced on and Next off,
		/// matching getNext, which returns None for Multi. OK follows whether the error table is
		/// now empty.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.DataSourceDialogState changeMultiStepState(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceDialogState newState)
		{
			DataSourceCommandInvoker _this = this;
			if (!(state.getMultiDSStepState().getStepErrors().eq(newState.getMultiDSStepState().getStepErrors())))
			{
				bool empty;
				// Whatever its name, cannotFinish is true exactly when the error table is empty,
				// and it is passed as the OK flag, so an empty table enables OK and any error
				// disables it.
				empty = newState.getMultiDSStepState().getStepErrors().size() == 0;
				bool cannotFinish = empty;
				newState = _this.updateButtonInfo(newState, true, false, cannotFinish);
			}
			return newState;
		}
		/// <summary>
		/// XML counterpart of the multi-source handler: when the error table changes it sets Prev
		/// on, Next off and OK to whether the XML step now has no errors.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.DataSourceDialogState changeXmlStepState(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceDialogState newState)
		{
			DataSourceCommandInvoker _this = this;
			if (!(state.getXmlStepState().getStepErrors().eq(newState.getXmlStepState().getStepErrors())))
			{
				bool empty;
				empty = newState.getXmlStepState().getStepErrors().size() == 0;
				bool cannotFinish = empty;
				newState = _this.updateButtonInfo(newState, true, false, cannotFinish);
			}
			return newState;
		}
		/// <summary>
		/// Lotus counterpart: when the error table changes, Prev on, Next off, and OK enabled only
		/// if the Lotus step has no errors.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.DataSourceDialogState changeLotusStepState(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceDialogState newState)
		{
			DataSourceCommandInvoker _this = this;
			if (!(state.getLotusStepState().getStepErrors().eq(newState.getLotusStepState().getStepErrors())))
			{
				bool empty;
				empty = newState.getLotusStepState().getStepErrors().size() == 0;
				bool cannotFinish = empty;
				newState = _this.updateButtonInfo(newState, true, false, cannotFinish);
			}
			return newState;
		}
		/// <summary>
		/// DB2 is followed by the SQL-commands step, so both Next and OK follow the error table:
		/// with no errors both are enabled, with one or more both are disabled, and Prev stays on.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.DataSourceDialogState changeDb2StepState(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceDialogState newState)
		{
			DataSourceCommandInvoker _this = this;
			if (!(state.getDb2StepState().getStepErrors().eq(newState.getDb2StepState().getStepErrors())))
			{
				bool empty;
				empty = newState.getDb2StepState().getStepErrors().size() == 0;
				bool cannotFinish = empty;
				newState = _this.updateButtonInfo(newState, true, cannotFinish, cannotFinish);
			}
			return newState;
		}
		/// <summary>
		/// Same rule as DB2: an empty Oracle error table enables Next and OK together, and any
		/// error disables both; Prev is always on after this update.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.DataSourceDialogState changeOracleStepState(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceDialogState newState)
		{
			DataSourceCommandInvoker _this = this;
			if (!(state.getOracleStepState().getStepErrors().eq(newState.getOracleStepState().getStepErrors())))
			{
				bool empty;
				empty = newState.getOracleStepState().getStepErrors().size() == 0;
				bool cannotFinish = empty;
				newState = _this.updateButtonInfo(newState, true, cannotFinish, cannotFinish);
			}
			return newState;
		}
		/// <summary>
		/// Same rule for MSSQL: Next and OK are both driven by whether the MSSQL error table is
		/// empty, and Prev is set on.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.DataSourceDialogState changeMssqlStepState(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceDialogState newState)
		{
			DataSourceCommandInvoker _this = this;
			if (!(state.getMssqlStepState().getStepErrors().eq(newState.getMssqlStepState().getStepErrors())))
			{
				bool empty;
				empty = newState.getMssqlStepState().getStepErrors().size() == 0;
				bool cannotFinish = empty;
				newState = _this.updateButtonInfo(newState, true, cannotFinish, cannotFinish);
			}
			return newState;
		}
		/// <summary>
		/// Recomputes the first step's buttons when its radio-button kind or its last chosen
		/// history entry changes, but only while the first step is the visible step; otherwise the
		/// buttons belong to another page and stay as they are. Prev is always set off here,
		/// matching getPrev returning None for the first step.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.DataSourceDialogState changeFirstStepState(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceDialogState newState)
		{
			// Constant true used only to negate noneHist further down: noneHist != true is the
			// same as !noneHist.
			bool dbNotNone = true;
			DataSourceCommandInvoker _this = this;
			genrap.config.DatabaseServerOption oldHist = state.getFirstStepState().getLastHistoryChosen();
			genrap.config.DatabaseServerOption newHist = newState.getFirstStepState().getLastHistoryChosen();
			genrap.ui.appLogic.mgrs.types.DataSourceKind oldTyp = state.getFirstStepState().getChosen();
			genrap.ui.appLogic.mgrs.types.DataSourceKind newTyp = newState.getFirstStepState().getChosen();
			genrap.ui.appLogic.mgrs.types.DataSourceKind historyTyp = genrap.ui.appLogic.mgrs.types.DataSourceKind.createHistory();
			bool historyHist = newTyp.eq(historyTyp);
			genrap.ui.appLogic.mgrs.types.DataSourceKind noTyp = genrap.ui.appLogic.mgrs.types.DataSourceKind.createNone();
			// True when no history entry is selected; together with the History kind it means Next
			// has nowhere to go, just as getFirstStepNext returns None for a None history entry.
			bool noneHist = newHist.eq(genrap.config.DatabaseServerOption.createNone());
			genrap.ui.appLogic.mgrs.types.DataSourceStep firstStep = newState.getVisibleStep();
			bool isFirstStep = firstStep.eq(genrap.ui.appLogic.mgrs.types.DataSourceStep.createFirst());
			bool noChoice = newTyp.eq(noTyp);
			// Kind change: Next is disabled when nothing is chosen, or when History is chosen with
			// no entry, and OK is enabled only when nothing is chosen. For example, switching to
			// Oracle gives Next on and OK off, and switching to History while the last entry is
			// None gives Next off and OK off.
			if (!(oldTyp.eq(newTyp)))
			{
				bool exceptionalHistory;
				exceptionalHistory = noChoice || (historyHist && noneHist);
				bool notNextEnabled = exceptionalHistory;
				// isFirstStep reads the visible step of the new state, so this uses whichever page
				// is on screen when the change arrives.
				if (isFirstStep)
					newState = _this.updateButtonInfo(newState, false, !notNextEnabled, noChoice);
			}
			// The history block runs after the kind block and can overwrite its buttons. With
			// History chosen, picking an entry enables Next and picking None disables it, and OK
			// stays off in both cases. With any other kind, a history change leaves the buttons
			// untouched.
			if (!(oldHist.eq(newHist)))
			{
				if (isFirstStep)
				{
					if (historyHist)
						newState = _this.updateButtonInfo(newState, false, noneHist != dbNotNone, false);
				}
			}
			return newState;
		}
		/// <summary>
		/// The parameters come in the order prev, next, ok, but DataSourceButtonInfo.create takes
		/// next, prev, ok, so the values are reordered here and callers must pass prev first.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.DataSourceDialogState updateButtonInfo(genrap.ui.appLogic.mgrs.types.DataSourceDialogState newState, bool prevEnabled, bool nextEnabled, bool okEnabled)
		{
			return newState.setButtonInfo(genrap.ui.appLogic.mgrs.types.DataSourceButtonInfo.create(nextEnabled, prevEnabled, okEnabled));
		}
		/// <summary>
		/// Ends the dialog. On OK the visible step's inputs become a ServerResult that is posted to
		/// the view, on Cancel an empty result is posted, and any other DialogResult throws before
		/// anything is posted. In both allowed cases a close-dialog command follows the result. The
		/// state is not modified, so the final getChanges compares the state with itself.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.types.DataSourceDialogState closeCmd(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.dialog.types.DialogResult result, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			DataSourceCommandInvoker _this = this;
			genrap.ui.appLogic.mgrs.types.DataSourceDialogState beginState = state;
			if (result.isOK())
			{
				var visibleStep = state.getVisibleStep();
				var retrieveMetaData = state.getRetrieveMetaData();
				genrap.ui.appLogic.mgrs.types.ServerResult serverResult;
				// OK on the first step produces ServerResult None instead of a connection.
				if (visibleStep.isFirst())
					serverResult = genrap.ui.appLogic.mgrs.types.ServerResult.createNone();
				else if (visibleStep.isMssql())
					serverResult = _this.getMsSqlResult(state, retrieveMetaData);
				else if (visibleStep.isOracle())
					serverResult = _this.getOracleResult(state, retrieveMetaData);
				else if (visibleStep.isDb2())
					serverResult = _this.getDb2Result(state, retrieveMetaData);
				else if (visibleStep.isXml())
				{
					// XML connections are built from the XML and XSD file inputs and pass true as
					// the metadata flag instead of the dialog's retrieveMetaData value.
					var inputs = state.getXmlStepState().getInput();
					serverResult = genrap.ui.appLogic.mgrs.types.ServerResult.createConnect(genrap.ui.appLogic.mgrs.types.ServerConnectStruct.create(genrap.odl.intf.types.server.Server.createXml(genrap.odl.intf.types.server.XMLServer.create(inputs.getXml(), inputs.getXsd())), true));
				}
				else if (visibleStep.isMulti())
					serverResult = genrap.ui.appLogic.mgrs.types.ServerResult.createConnect(genrap.ui.appLogic.mgrs.types.ServerConnectStruct.create(genrap.odl.intf.types.server.Server.createMulti(state.getMultiDSStepState().getInput().getDatasources()), retrieveMetaData));
				else if (visibleStep.isLotus())
				{
					var inputs = state.getLotusStepState().getInput();
					serverResult = genrap.ui.appLogic.mgrs.types.ServerResult.createConnect(genrap.ui.appLogic.mgrs.types.ServerConnectStruct.create(genrap.odl.intf.types.server.Server.createLotus(genrap.odl.intf.types.server.LotusServer.create(inputs.getDbFileName(), inputs.getServer())), retrieveMetaData));
				}
				else if (visibleStep.isSqlCommands())
				{
					// On the SQL-commands step the connection kind comes from the last server
					// recorded by updateSqlCommandsStep when an MSSQL, Oracle or DB2 step was
					// entered through Next; any other last server throws.
					var lastServer = state.getCommandsStepState().getLastServer();
					if (lastServer.isOracle())
						serverResult = _this.getOracleResult(state, retrieveMetaData);
					else if (lastServer.isMsSql())
						serverResult = _this.getMsSqlResult(state, retrieveMetaData);
					else if (lastServer.isDb2())
						serverResult = _this.getDb2Result(state, retrieveMetaData);
					else
						throw ocean.common.Err.errM(lastServer);
				}
				else
					throw ocean.common.Err.errM(visibleStep);
				// Reached only when a branch above assigned serverResult, because every other path
				// has already thrown.
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createCreateServerResultExtCmd(genrap.ui.appLogic.mgrs.types.ServerResultOption.createValue(serverResult)));
			}
			else if (result.isCANCEL())
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createCreateServerResultExtCmd(genrap.ui.appLogic.mgrs.types.ServerResultOption.createNone()));
			else
				throw ocean.common.Err.errM(result);
			// Posted after the result in both the OK and the Cancel case, so the receiver gets the
			// result before the close request.
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createCloseDialogExtCmd());
			return _this.getChanges(beginState, state, deliverer);
		}
		/// <summary>
		/// Builds a DB2 connection from the DB2 step's server, database, user and password. The SQL
		/// commands are taken from the commands step, not from the DB2 step itself.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.ServerResult getDb2Result(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, bool retriveMetaData)
		{
			var inputs = state.getDb2StepState().getInput();
			return genrap.ui.appLogic.mgrs.types.ServerResult.createConnect(genrap.ui.appLogic.mgrs.types.ServerConnectStruct.create(genrap.odl.intf.types.server.Server.createDb2(genrap.odl.intf.types.server.DB2Server.create(inputs.getServer(), inputs.getDb(), inputs.getUser(), inputs.getPassword(), state.getCommandsStepState().getCommands())), retriveMetaData));
		}
		/// <summary>
		/// MSSQL connection: server, database, trusted flag, user and password come from the MSSQL
		/// step, and commands come from the commands step. User and password are passed even when
		/// trusted is set.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.ServerResult getMsSqlResult(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, bool retriveMetaData)
		{
			var inputs = state.getMssqlStepState().getInput();
			return genrap.ui.appLogic.mgrs.types.ServerResult.createConnect(genrap.ui.appLogic.mgrs.types.ServerConnectStruct.create(genrap.odl.intf.types.server.Server.createServer(genrap.odl.intf.types.server.SQLServer.create(inputs.getServer(), inputs.getDb(), inputs.getTrusted(), inputs.getUser(), inputs.getPassword(), state.getCommandsStepState().getCommands())), retriveMetaData));
		}
		/// <summary>
		/// Oracle connection: the native driver builds a JDBC thin descriptor from server and
		/// database, and the client driver builds either a TNS name descriptor or a detailed one
		/// from server and database. An unknown driver or descriptor throws. User, password and
		/// commands are the same for all three shapes.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.ServerResult getOracleResult(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, bool retriveMetaData)
		{
			var inputs = state.getOracleStepState().getInput();
			var driver = inputs.getDriver();
			genrap.ui.appLogic.mgrs.types.ServerResult temp;
			if (driver.isNative())
				temp = genrap.ui.appLogic.mgrs.types.ServerResult.mkConnect(genrap.odl.intf.types.server.Server.mkOracle(genrap.odl.intf.types.server.OracleServerDescriptor.mkJdbcThin(inputs.getServer(), inputs.getDb()), inputs.getUser(), inputs.getPassword(), state.getCommandsStepState().getCommands()), retriveMetaData);
			else if (driver.isClient())
			{
				var descriptor = inputs.getDescriptor();
				if (descriptor.isTnsname())
					temp = genrap.ui.appLogic.mgrs.types.ServerResult.mkConnect(genrap.odl.intf.types.server.Server.mkOracle(genrap.odl.intf.types.server.OracleServerDescriptor.createOracleClient(genrap.odl.intf.types.server.OracleClientDescriptor.createTnsname(inputs.getTnsname())), inputs.getUser(), inputs.getPassword(), state.getCommandsStepState().getCommands()), retriveMetaData);
				else if (descriptor.isDetailed())
					temp = genrap.ui.appLogic.mgrs.types.ServerResult.mkConnect(genrap.odl.intf.types.server.Server.mkOracle(genrap.odl.intf.types.server.OracleServerDescriptor.createOracleClient(genrap.odl.intf.types.server.OracleClientDescriptor.mkDetailed(inputs.getServer(), inputs.getDb())), inputs.getUser(), inputs.getPassword(), state.getCommandsStepState().getCommands()), retriveMetaData);
				else
					throw ocean.common.Err.errM(descriptor);
			}
			else
				throw ocean.common.Err.errM(driver);
			return temp;
		}
		/// <summary>
		/// Public entry for picking a history entry in the view. It passes withRadioButtonChange
		/// true, so on the first step the kind also switches to History, then runs change detection
		/// against the state from before the pick.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.types.DataSourceDialogState chooseFromHistoryListCmd(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.config.DatabaseServerOption option, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			DataSourceCommandInvoker _this = this;
			genrap.ui.appLogic.mgrs.types.DataSourceDialogState beginState = state;
			return _this.getChanges(beginState, _this.chooseFromHistoryList(state, option, deliverer, true), deliverer);
		}
		/// <summary>
		/// Records the entry as the first step's last history choice. On the first step it then may
		/// select the History kind; on any other step it forwards the entry to the step matching
		/// the entry's kind so that step can load it. Each forwarding call goes through the public
		/// step command and so runs its own getChanges.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.DataSourceDialogState chooseFromHistoryList(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.config.DatabaseServerOption option, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer, bool withRadioButtonChange)
		{
			// Done before the visible-step check, so the first step remembers the latest pick even
			// while another step is on screen.
			state = firstStepCmd(state, genrap.ui.appLogic.mgrs.types.DataSourceFirstStepCmd.createSetLastHistoryChosenCmd(option), deliverer);
			if (state.getVisibleStep().eq(genrap.ui.appLogic.mgrs.types.DataSourceStep.createFirst()))
			{
				if (withRadioButtonChange)
					state = firstStepCmd(state, genrap.ui.appLogic.mgrs.types.DataSourceFirstStepCmd.createSetKindCmd(genrap.ui.appLogic.mgrs.types.DataSourceKind.createHistory()), deliverer);
			}
			else
			{
				// A None entry is accepted and forwarded nowhere, and an unknown kind throws. The
				// entry goes to the sub-state of its own kind even when that is not the visible
				// step.
				if (option.isNone())
				{
				}
				else if (option.isServer())
					state = mssqlStepCmd(state, genrap.ui.appLogic.mgrs.types.DataSourceDBStepCmd.createSetLastHistoryChosenCmd(option), deliverer);
				else if (option.isOracle())
					state = oracleStepCmd(state, genrap.ui.appLogic.mgrs.types.OracleDBStepCmd.createSetLastHistoryChosenCmd(option), deliverer);
				else if (option.isDb2())
					state = db2StepCmd(state, genrap.ui.appLogic.mgrs.types.DataSourceDBStepCmd.createSetLastHistoryChosenCmd(option), deliverer);
				else if (option.isXml())
					state = xmlStepCmd(state, genrap.ui.appLogic.mgrs.types.DataSourceXmlStepCmd.createSetLastHistoryChosenCmd(option), deliverer);
				else if (option.isMulti())
					state = multiDSStepCmd(state, genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepCmd.createSetLastHistoryChosenCmd(option), deliverer);
				else if (option.isLotus())
					state = lotusStepCmd(state, genrap.ui.appLogic.mgrs.types.DataSourceLotusStepCmd.createSetLastHistoryChosenCmd(option), deliverer);
				else
					throw ocean.common.Err.errM(option);
				// Recomputes the retrieve-metadata flag after a step has loaded history inputs;
				// the first-step path skips this.
				state = DataSourceNianioHelperFunc.setRetrieveMetaData(state);
			}
			return state;
		}
		/// <summary>
		/// Opening command. It posts every step's stored input values and the history list to the
		/// view, computes the first step's buttons, then posts the header, the selected radio
		/// button and the initial focus. The header and focus posted here are always the first
		/// step's, whatever the visible step is.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.types.DataSourceDialogState initCmd(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			DataSourceCommandInvoker _this = this;
			genrap.ui.appLogic.mgrs.types.DataSourceDialogState beginState = state;
			// Both helpers only post view commands and return nothing, so they leave state
			// unchanged.
			_this.setInitialInputs(state, deliverer);
			_this.setInitialHistories(state, deliverer);
			DataSourceCommandInvoker invoker = _this;
			var stateBeforeButtons = state;
			bool notNextEnabled = false;
			// noHist is true when no kind is chosen, or when History is chosen but its last entry
			// is None, and Next is enabled only when noHist is false. For example, MSSQL chosen
			// gives noHist false and Next on; History with a None entry gives Next off.
			var noneChosen = state.getFirstStepState().getChosen().eq(genrap.ui.appLogic.mgrs.types.DataSourceKind.createNone());
			bool noHist;
			if (noneChosen)
				noHist = true;
			else
			{
				genrap.ui.appLogic.mgrs.types.DataSourceKind historyTyp = genrap.ui.appLogic.mgrs.types.DataSourceKind.createHistory();
				bool historyHist = state.getFirstStepState().getChosen().eq(historyTyp);
				genrap.config.DatabaseServerOption noneHist = genrap.config.DatabaseServerOption.createNone();
				noHist = historyHist && state.getFirstStepState().getLastHistoryChosen().eq(noneHist);
			}
			// Passes prev false, next !noHist, and OK true only when no kind is chosen.
			// stateBeforeButtons is the same state captured above, because nothing before this
			// line reassigned state.
			state = invoker.updateButtonInfo(stateBeforeButtons, notNextEnabled, !noHist, state.getFirstStepState().getChosen().eq(genrap.ui.appLogic.mgrs.types.DataSourceKind.createNone()));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createSetHeaderExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceHeader.createNormal(genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader.createImportWizardChooseSource())));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createFirstStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceFirstStepExtCmd.createSetSelectedExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceRBSelection.create(state.getFirstStepState().getChosen(), true))));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createSetInitialFocusExtCmd(state.getFirstStepState().getChosen()));
			// getChanges does not compare ButtonInfo, and no sub-state was changed above, so the
			// buttons computed here are returned as they are.
			return _this.getChanges(beginState, state, deliverer);
		}
		/// <summary>
		/// Moves forward one step. When getNext returns None (a terminal step, or the first step
		/// with no kind or with History and a None entry), this throws Err.err(), so Next must only
		/// be sent when a following step exists.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.types.DataSourceDialogState nextCmd(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			DataSourceCommandInvoker _this = this;
			genrap.ui.appLogic.mgrs.types.DataSourceDialogState beginState = state;
			genrap.ui.appLogic.mgrs.types.DataSourceStepOption dataSourceStep = _this.getNext(state, state.getVisibleStep());
			if (dataSourceStep.isNone())
				throw ocean.common.Err.err();
			else if (dataSourceStep.isStep())
			{
				// rebuild runs before the visible step changes, so it works from the target step
				// passed in. isNext true lets it copy a target DB step's commands into the
				// commands step.
				state = _this.rebuild(state, dataSourceStep.asStep(), deliverer, true);
				state = state.setVisibleStep(dataSourceStep.asStep());
				// Recomputes the retrieve-metadata flag with the new visible step already in
				// place.
				state = DataSourceNianioHelperFunc.setRetrieveMetaData(state);
				// Must follow setVisibleStep, because it posts the focus command for whichever
				// step is visible.
				state = _this.updateInitialFocus(state, deliverer);
			}
			else
				throw ocean.common.Err.errM(dataSourceStep);
			return _this.getChanges(beginState, state, deliverer);
		}
		/// <summary>
		/// Forward map: MSSQL, Oracle and DB2 lead to SQL commands, and the first step depends on
		/// the chosen kind. XML, multi-source, SQL commands and Lotus are terminal and return None.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.DataSourceStepOption getNext(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceStep visibleStep)
		{
			DataSourceCommandInvoker _this = this;
			genrap.ui.appLogic.mgrs.types.DataSourceStepOption temp;
			
			if (visibleStep.isDb2() || visibleStep.isMssql() || visibleStep.isOracle())
				temp = genrap.ui.appLogic.mgrs.types.DataSourceStepOption.createStep(genrap.ui.appLogic.mgrs.types.DataSourceStep.createSqlCommands());
			else if (visibleStep.isFirst())
				temp = _this.getFirstStepNext(state, state.getFirstStepState().getChosen());
			else if (visibleStep.isXml() || visibleStep.isMulti() || visibleStep.isSqlCommands() || visibleStep.isLotus())
				temp = genrap.ui.appLogic.mgrs.types.DataSourceStepOption.createNone();
			else
				throw ocean.common.Err.errM(visibleStep);
			return temp;
		}
		/// <summary>
		/// Maps the first-step kind to its step. History is resolved through the last chosen
		/// history entry, and None returns None so Next cannot proceed.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.DataSourceStepOption getFirstStepNext(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceKind chosen)
		{
			DataSourceCommandInvoker _this = this;
			genrap.ui.appLogic.mgrs.types.DataSourceStepOption temp;
			
			if (chosen.isDb2())
				temp = genrap.ui.appLogic.mgrs.types.DataSourceStepOption.createStep(genrap.ui.appLogic.mgrs.types.DataSourceStep.createDb2());
			else if (chosen.isHistory())
				temp = _this.getFirstStepNext(state.getFirstStepState().getLastHistoryChosen());
			else if (chosen.isMsSql())
				temp = genrap.ui.appLogic.mgrs.types.DataSourceStepOption.createStep(genrap.ui.appLogic.mgrs.types.DataSourceStep.createMssql());
			else if (chosen.isNone())
				temp = genrap.ui.appLogic.mgrs.types.DataSourceStepOption.createNone();
			else if (chosen.isOracle())
				temp = genrap.ui.appLogic.mgrs.types.DataSourceStepOption.createStep(genrap.ui.appLogic.mgrs.types.DataSourceStep.createOracle());
			else if (chosen.isXml())
				temp = genrap.ui.appLogic.mgrs.types.DataSourceStepOption.createStep(genrap.ui.appLogic.mgrs.types.DataSourceStep.createXml());
			else if (chosen.isLotus())
				temp = genrap.ui.appLogic.mgrs.types.DataSourceStepOption.createStep(genrap.ui.appLogic.mgrs.types.DataSourceStep.createLotus());
			else if (chosen.isMulti())
				temp = genrap.ui.appLogic.mgrs.types.DataSourceStepOption.createStep(genrap.ui.appLogic.mgrs.types.DataSourceStep.createMulti());
			else
				throw ocean.common.Err.errM(chosen);
			return temp;
		}
		/// <summary>
		/// Resolves a history entry to the step of its kind: a Server entry maps to the MSSQL step,
		/// and a None entry returns None.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.DataSourceStepOption getFirstStepNext(genrap.config.DatabaseServerOption lastHistoryChosen)
		{
			genrap.ui.appLogic.mgrs.types.DataSourceStepOption temp;
			
			if (lastHistoryChosen.isDb2())
				temp = genrap.ui.appLogic.mgrs.types.DataSourceStepOption.createStep(genrap.ui.appLogic.mgrs.types.DataSourceStep.createDb2());
			else if (lastHistoryChosen.isNone())
				temp = genrap.ui.appLogic.mgrs.types.DataSourceStepOption.createNone();
			else if (lastHistoryChosen.isOracle())
				temp = genrap.ui.appLogic.mgrs.types.DataSourceStepOption.createStep(genrap.ui.appLogic.mgrs.types.DataSourceStep.createOracle());
			else if (lastHistoryChosen.isServer())
				temp = genrap.ui.appLogic.mgrs.types.DataSourceStepOption.createStep(genrap.ui.appLogic.mgrs.types.DataSourceStep.createMssql());
			else if (lastHistoryChosen.isXml())
				temp = genrap.ui.appLogic.mgrs.types.DataSourceStepOption.createStep(genrap.ui.appLogic.mgrs.types.DataSourceStep.createXml());
			else if (lastHistoryChosen.isLotus())
				temp = genrap.ui.appLogic.mgrs.types.DataSourceStepOption.createStep(genrap.ui.appLogic.mgrs.types.DataSourceStep.createLotus());
			else if (lastHistoryChosen.isMulti())
				temp = genrap.ui.appLogic.mgrs.types.DataSourceStepOption.createStep(genrap.ui.appLogic.mgrs.types.DataSourceStep.createMulti());
			else
				throw ocean.common.Err.errM(lastHistoryChosen);
			return temp;
		}
		/// <summary>
		/// Moves back one step; on the first step getPrev returns None and this throws Err.err().
		/// After rebuild and the step switch, setSqlCommands copies the commands step's text back
		/// into the DB step being returned to, so edits made on the SQL-commands page carry over.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.types.DataSourceDialogState prevCmd(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			DataSourceCommandInvoker _this = this;
			genrap.ui.appLogic.mgrs.types.DataSourceDialogState beginState = state;
			genrap.ui.appLogic.mgrs.types.DataSourceStepOption dataSourceStep = _this.getPrev(state, state.getVisibleStep());
			if (dataSourceStep.isNone())
				throw ocean.common.Err.err();
			else if (dataSourceStep.isStep())
			{
				// isNext false skips updateSqlCommandsStep. That method would otherwise set the
				// commands step from the DB step's commands before setSqlCommands copies them
				// back, replacing edits made on the SQL-commands page.
				state = _this.rebuild(state, dataSourceStep.asStep(), deliverer, false);
				state = state.setVisibleStep(dataSourceStep.asStep());
				state = _this.setSqlCommands(state, dataSourceStep.asStep(), deliverer);
				state = _this.updateInitialFocus(state, deliverer);
			}
			else
				throw ocean.common.Err.errM(dataSourceStep);
			return _this.getChanges(beginState, state, deliverer);
		}
		/// <summary>
		/// Backward map: every source step returns to First, and SQL commands returns to the step
		/// of the last recorded server, which is the DB step it was reached from. First has no
		/// predecessor and returns None.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.DataSourceStepOption getPrev(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceStep visibleStep)
		{
			genrap.ui.appLogic.mgrs.types.DataSourceStepOption temp;
			
			if (visibleStep.isFirst())
				temp = genrap.ui.appLogic.mgrs.types.DataSourceStepOption.createNone();
			else if (visibleStep.isDb2() || visibleStep.isMssql() || visibleStep.isOracle() || visibleStep.isXml() || visibleStep.isMulti() || visibleStep.isLotus())
				temp = genrap.ui.appLogic.mgrs.types.DataSourceStepOption.createStep(genrap.ui.appLogic.mgrs.types.DataSourceStep.createFirst());
			else if (visibleStep.isSqlCommands())
			{
				var lastServer = state.getCommandsStepState().getLastServer();
				if (lastServer.isOracle())
					temp = genrap.ui.appLogic.mgrs.types.DataSourceStepOption.createStep(genrap.ui.appLogic.mgrs.types.DataSourceStep.createOracle());
				else if (lastServer.isMsSql())
					temp = genrap.ui.appLogic.mgrs.types.DataSourceStepOption.createStep(genrap.ui.appLogic.mgrs.types.DataSourceStep.createMssql());
				else if (lastServer.isDb2())
					temp = genrap.ui.appLogic.mgrs.types.DataSourceStepOption.createStep(genrap.ui.appLogic.mgrs.types.DataSourceStep.createDb2());
				else
					throw ocean.common.Err.errM(lastServer);
			}
			else
				throw ocean.common.Err.errM(visibleStep);
			return temp;
		}
		/// <summary>
		/// Stores the changes-enabled flag and updates the state that depends on it. The history
		/// list is enabled only when it has entries and changes are enabled, and buttons are
		/// recomputed for the visible step. For example, three history entries with b false gives
		/// history disabled, and zero entries with b true also gives disabled. getChanges then sees
		/// changesEnabled differ and runs changeEnabled to update the per-step control flags.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.types.DataSourceDialogState setChangesEnabledCmd(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, bool b, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			DataSourceCommandInvoker _this = this;
			genrap.ui.appLogic.mgrs.types.DataSourceDialogState beginState = state;
			state = state.setChangesEnabled(b);
			genrap.ui.appLogic.mgrs.types.DataSourceDialogState changedState = state;
			bool temp2;
			if (state.getCurrentHistory().size() != 0 && b)
				temp2 = true;
			else
				temp2 = false;
			state = changedState.setCurrentHistoryEnabled(temp2);
			// Every branch of getButtonInfo ANDs OK with changesEnabled, so OK is off on every
			// step while changes are disabled.
			state = state.setButtonInfo(_this.getButtonInfo(state, state.getVisibleStep()));
			return _this.getChanges(beginState, state, deliverer);
		}
		/// <summary>
		/// Loads the server history from the full config into the state. When the history is
		/// non-empty, its first entry is applied as if picked, but with withRadioButtonChange false
		/// so the first-step kind does not switch to History. An empty history leaves the earlier
		/// selections as they were.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.types.DataSourceDialogState setConfigCmd(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.config.FullConfig config, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			DataSourceCommandInvoker _this = this;
			genrap.ui.appLogic.mgrs.types.DataSourceDialogState beginState = state;
			state = state.setWholeHistory(_this.getWholeHistory(state, config));
			if (state.getWholeHistory().size() != 0)
				state = _this.chooseFromHistoryList(state, state.getWholeHistory().get(0), deliverer, false);
			return _this.getChanges(beginState, state, deliverer);
		}
		/// <summary>
		/// The state parameter is not read; the list comes only from converting the config's server
		/// history.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList getWholeHistory(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.config.FullConfig config)
		{
			var confHistory = config.getConfig().getServerHistory();
			return genrap.ui.appLogic.mgrs.helpers.ConfigHelper.convertHist(confHistory);
		}
		/// <summary>
		/// Prepares the dialog for moving to step before the visible step is switched. It sets
		/// buttons and the filtered history for the target, reloads inputs from history when the
		/// first step's kind is History, and on Next copies commands from a DB step. It then
		/// enables the history list only if it has entries and changes are enabled, syncs the first
		/// step's last history choice, and posts the header. The header comes last, so it reflects
		/// step errors produced while loading history inputs.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.DataSourceDialogState rebuild(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceStep step, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer, bool isNext)
		{
			DataSourceCommandInvoker _this = this;
			// Buttons come from the target step's state, because the visible step still names the
			// page being left.
			state = state.setButtonInfo(_this.getButtonInfo(state, step));
			state = state.setCurrentHistory(_this.getCurrentHistory(state, step));
			// Returning to the first step sets its kind from the last history entry, so the radio
			// button matches that entry.
			if (step.isFirst())
				state = _this.updateChosenKind(state, deliverer);
			else if (step.isDb2() || step.isMssql() || step.isOracle())
			{
				// History inputs are loaded into a DB step only when History was the chosen route;
				// choosing a kind directly keeps whatever the step already holds.
				if (state.getFirstStepState().getChosen().eq(genrap.ui.appLogic.mgrs.types.DataSourceKind.createHistory()))
					state = _this.updateDBStepInputs(state, step, deliverer);
				if (isNext)
					state = _this.updateSqlCommandsStep(state, step, deliverer);
			}
			else if (step.isXml())
			{
				if (state.getFirstStepState().getChosen().eq(genrap.ui.appLogic.mgrs.types.DataSourceKind.createHistory()))
					state = _this.updateXmlStepInputs(state, deliverer);
			}
			else if (step.isLotus())
			{
				if (state.getFirstStepState().getChosen().eq(genrap.ui.appLogic.mgrs.types.DataSourceKind.createHistory()))
					state = _this.updateLotusStepInputs(state, deliverer);
			}
			else if (step.isMulti())
			{
				if (state.getFirstStepState().getChosen().eq(genrap.ui.appLogic.mgrs.types.DataSourceKind.createHistory()))
					state = _this.updateMultiStepInputs(state, deliverer);
			}
			else if (!(step.isSqlCommands()))
			{
				throw ocean.common.Err.errM(step);
			}
			// Same rule as setChangesEnabledCmd: an empty filtered list or disabled changes turns
			// the history control off.
			state = state.setCurrentHistoryEnabled(state.getCurrentHistory().size() != 0 && state.getChangesEnabled());
			// Goes through firstStepCmd, so the change detection in getChanges also runs for this
			// update.
			state = _this.firstStepCmd(state, genrap.ui.appLogic.mgrs.types.DataSourceFirstStepCmd.createSetLastHistoryChosenCmd(_this.updateFirstStepLastHistoryChosen(state, step)), deliverer);
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createSetHeaderExtCmd(_this.getHeader(state, step)));
			return state;
		}
		/// <summary>
		/// Called only on Next. It copies the target DB step's stored commands into the commands
		/// step and records that step's server kind, which closeCmd, getPrev and getButtonInfo
		/// later read on the SQL-commands page. Non-DB steps pass through unchanged, and an unknown
		/// step throws.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.DataSourceDialogState updateSqlCommandsStep(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceStep step, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			if (step.isMssql())
			{
				state = sqlCommandsStepCmd(state, genrap.ui.appLogic.mgrs.types.SqlCommandsCmd.createSetSqlCommands(state.getMssqlStepState().getCommands()), deliverer);
				state = sqlCommandsStepCmd(state, genrap.ui.appLogic.mgrs.types.SqlCommandsCmd.createSetLastServer(genrap.ui.appLogic.mgrs.types.LastServer.createMsSql()), deliverer);
			}
			else if (step.isOracle())
			{
				state = sqlCommandsStepCmd(state, genrap.ui.appLogic.mgrs.types.SqlCommandsCmd.createSetSqlCommands(state.getOracleStepState().getCommands()), deliverer);
				state = sqlCommandsStepCmd(state, genrap.ui.appLogic.mgrs.types.SqlCommandsCmd.createSetLastServer(genrap.ui.appLogic.mgrs.types.LastServer.createOracle()), deliverer);
			}
			else if (step.isDb2())
			{
				state = sqlCommandsStepCmd(state, genrap.ui.appLogic.mgrs.types.SqlCommandsCmd.createSetSqlCommands(state.getDb2StepState().getCommands()), deliverer);
				state = sqlCommandsStepCmd(state, genrap.ui.appLogic.mgrs.types.SqlCommandsCmd.createSetLastServer(genrap.ui.appLogic.mgrs.types.LastServer.createDb2()), deliverer);
			}
			else if (!(step.isFirst() || step.isXml() || step.isMulti() || step.isSqlCommands() || step.isLotus()))
			{
				throw ocean.common.Err.errM(step);
			}
			return state;
		}
		/// <summary>
		/// Loads a Multi history entry into the multi-source step. Entries of any other known kind
		/// leave the state as is, and an unknown kind throws.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.DataSourceDialogState updateMultiStepInputs(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			genrap.config.DatabaseServerOption hist = state.getFirstStepState().getLastHistoryChosen();
			genrap.ui.appLogic.mgrs.types.DataSourceDialogState temp;
			
			if (hist.isMulti())
				temp = multiDSStepCmd(state, genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepCmd.createSetLastHistoryChosenCmd(hist), deliverer);
			else if (hist.isXml() || hist.isDb2() || hist.isNone() || hist.isServer() || hist.isOracle() || hist.isLotus())
				temp = state;
			else
				throw ocean.common.Err.errM(hist);
			return temp;
		}
		/// <summary>
		/// Loads an Xml history entry into the XML step. Every other known kind returns the state
		/// unchanged, and an unknown kind throws.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.DataSourceDialogState updateXmlStepInputs(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			genrap.config.DatabaseServerOption hist = state.getFirstStepState().getLastHistoryChosen();
			genrap.ui.appLogic.mgrs.types.DataSourceDialogState temp;
			
			if (hist.isXml())
				temp = xmlStepCmd(state, genrap.ui.appLogic.mgrs.types.DataSourceXmlStepCmd.createSetLastHistoryChosenCmd(hist), deliverer);
			else if (hist.isDb2() || hist.isNone() || hist.isServer() || hist.isOracle() || hist.isMulti() || hist.isLotus())
				temp = state;
			else
				throw ocean.common.Err.errM(hist);
			return temp;
		}
		/// <summary>
		/// Loads a Lotus history entry into the Lotus step. Every other known kind returns the
		/// state unchanged, and an unknown kind throws.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.DataSourceDialogState updateLotusStepInputs(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			genrap.config.DatabaseServerOption hist = state.getFirstStepState().getLastHistoryChosen();
			genrap.ui.appLogic.mgrs.types.DataSourceDialogState temp;
			
			if (hist.isLotus())
				temp = lotusStepCmd(state, genrap.ui.appLogic.mgrs.types.DataSourceLotusStepCmd.createSetLastHistoryChosenCmd(hist), deliverer);
			else if (hist.isDb2() || hist.isNone() || hist.isServer() || hist.isOracle() || hist.isMulti() || hist.isXml())
				temp = state;
			else
				throw ocean.common.Err.errM(hist);
			return temp;
		}
		/// <summary>
		/// Loads the history entry into the target step only when the entry's kind matches it, for
		/// example a Server entry with the MSSQL step or an Oracle entry with the Oracle step. A
		/// kind mismatch, or a None, XML or multi entry, returns the state unchanged, and an
		/// unknown kind throws.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.DataSourceDialogState updateDBStepInputs(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceStep step, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			genrap.config.DatabaseServerOption hist = state.getFirstStepState().getLastHistoryChosen();
			genrap.ui.appLogic.mgrs.types.DataSourceDialogState temp;
			
			if (hist.isXml())
				temp = state;
			else if (hist.isDb2())
			{
				if (step.eq(genrap.ui.appLogic.mgrs.types.DataSourceStep.createDb2()))
					temp = db2StepCmd(state, genrap.ui.appLogic.mgrs.types.DataSourceDBStepCmd.createSetLastHistoryChosenCmd(hist), deliverer);
				else
					temp = state;
			}
			else if (hist.isServer())
			{
				if (step.eq(genrap.ui.appLogic.mgrs.types.DataSourceStep.createMssql()))
					temp = mssqlStepCmd(state, genrap.ui.appLogic.mgrs.types.DataSourceDBStepCmd.createSetLastHistoryChosenCmd(hist), deliverer);
				else
					temp = state;
			}
			else if (hist.isOracle())
			{
				if (step.eq(genrap.ui.appLogic.mgrs.types.DataSourceStep.createOracle()))
					temp = oracleStepCmd(state, genrap.ui.appLogic.mgrs.types.OracleDBStepCmd.createSetLastHistoryChosenCmd(hist), deliverer);
				else
					temp = state;
			}
			else if (hist.isLotus())
			{
				if (step.eq(genrap.ui.appLogic.mgrs.types.DataSourceStep.createLotus()))
					temp = lotusStepCmd(state, genrap.ui.appLogic.mgrs.types.DataSourceLotusStepCmd.createSetLastHistoryChosenCmd(hist), deliverer);
				else
					temp = state;
			}
			else if (hist.isNone())
				temp = state;
			else if (hist.isMulti())
				temp = state;
			else
				throw ocean.common.Err.errM(hist);
			return temp;
		}
		/// <summary>
		/// Reads the last history choice kept by the target step's own state, so rebuild can sync
		/// the first step to it.
		/// </summary>
		private genrap.config.DatabaseServerOption updateFirstStepLastHistoryChosen(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceStep step)
		{
			genrap.config.DatabaseServerOption temp;
			
			if (step.isDb2())
				temp = state.getDb2StepState().getLastHistoryChosen();
			else if (step.isFirst())
				temp = state.getFirstStepState().getLastHistoryChosen();
			else if (step.isMssql())
				temp = state.getMssqlStepState().getLastHistoryChosen();
			else if (step.isLotus())
				temp = state.getLotusStepState().getLastHistoryChosen();
			else if (step.isOracle())
				temp = state.getOracleStepState().getLastHistoryChosen();
			else if (step.isXml())
				temp = state.getXmlStepState().getLastHistoryChosen();
			else if (step.isMulti())
				temp = state.getMultiDSStepState().getLastHistoryChosen();
			else if (step.isSqlCommands())
				temp = state.getOracleStepState().getLastHistoryChosen();
			else
				throw ocean.common.Err.errM(step);
			return temp;
		}
		/// <summary>
		/// Maps the last history entry back to a first-step kind (a Server entry becomes MsSql) and
		/// applies it through firstStepCmd. A None entry keeps the current kind, so returning from
		/// a step entered without history leaves the radio button as it was.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.DataSourceDialogState updateChosenKind(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			genrap.config.DatabaseServerOption hist = state.getFirstStepState().getLastHistoryChosen();
			genrap.ui.appLogic.mgrs.types.DataSourceKind temp;
			
			if (hist.isDb2())
				temp = genrap.ui.appLogic.mgrs.types.DataSourceKind.createDb2();
			else if (hist.isNone())
				temp = state.getFirstStepState().getChosen();
			else if (hist.isOracle())
				temp = genrap.ui.appLogic.mgrs.types.DataSourceKind.createOracle();
			else if (hist.isServer())
				temp = genrap.ui.appLogic.mgrs.types.DataSourceKind.createMsSql();
			else if (hist.isXml())
				temp = genrap.ui.appLogic.mgrs.types.DataSourceKind.createXml();
			else if (hist.isMulti())
				temp = genrap.ui.appLogic.mgrs.types.DataSourceKind.createMulti();
			else if (hist.isLotus())
				temp = genrap.ui.appLogic.mgrs.types.DataSourceKind.createLotus();
			else
				throw ocean.common.Err.errM(hist);
			return firstStepCmd(state, genrap.ui.appLogic.mgrs.types.DataSourceFirstStepCmd.createSetKindCmd(temp), deliverer);
		}
		/// <summary>
		/// History shown per step: the first step lists every entry, source steps and the
		/// SQL-commands step get a filtered list, and the multi-source step always gets an empty
		/// list.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList getCurrentHistory(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceStep step)
		{
			DataSourceCommandInvoker _this = this;
			genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList temp;
			
			if (step.isFirst())
				temp = state.getWholeHistory();
			else if (step.isDb2() || step.isMssql() || step.isOracle() || step.isXml() || step.isLotus())
				temp = _this.createSecondStepHist(state, step);
			else if (step.isMulti())
				temp = genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList.EMPTY;
			else if (step.isSqlCommands())
				temp = _this.createSecondStepHist(state, step);
			else
				throw ocean.common.Err.errM(step);
			return temp;
		}
		/// <summary>
		/// Filters the whole history down to entries whose kind matches step, keeping their order
		/// and storing each add result. For example, history [Oracle A, Server B, Oracle C] with
		/// the Oracle step gives [Oracle A, Oracle C].
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList createSecondStepHist(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceStep step)
		{
			DataSourceCommandInvoker _this = this;
			var wholeHistory = state.getWholeHistory();
			genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList empty = genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList.EMPTY;
			for (int i = 0; i < wholeHistory.size(); i++)
			{
				var option = wholeHistory.get(i);
				var lastItem = _this.tryGetHistoryServerForGivenStep(option, step);
				if (lastItem != null)
					empty = empty.add(lastItem);
			}
			return empty;
		}
		/// <summary>
		/// Returns the option when its kind matches step, and null otherwise. A None option is
		/// always null, and a step that no option kind maps to, such as SqlCommands, yields null
		/// for every option.
		/// </summary>
		private genrap.config.DatabaseServerOption tryGetHistoryServerForGivenStep(genrap.config.DatabaseServerOption option, genrap.ui.appLogic.mgrs.types.DataSourceStep step)
		{
			genrap.config.DatabaseServerOption temp;
			
			if (option.isDb2())
				temp = step.eq(genrap.ui.appLogic.mgrs.types.DataSourceStep.createDb2()) ? option : null;
			else if (option.isNone())
				temp = null;
			else if (option.isOracle())
				temp = step.eq(genrap.ui.appLogic.mgrs.types.DataSourceStep.createOracle()) ? option : null;
			else if (option.isLotus())
				temp = step.eq(genrap.ui.appLogic.mgrs.types.DataSourceStep.createLotus()) ? option : null;
			else if (option.isServer())
				temp = step.eq(genrap.ui.appLogic.mgrs.types.DataSourceStep.createMssql()) ? option : null;
			else if (option.isXml())
				temp = step.eq(genrap.ui.appLogic.mgrs.types.DataSourceStep.createXml()) ? option : null;
			else if (option.isMulti())
				temp = step.eq(genrap.ui.appLogic.mgrs.types.DataSourceStep.createMulti()) ? option : null;
			else
				throw ocean.common.Err.errM(option);
			return temp;
		}
		/// <summary>
		/// Computes the full button set for a step. First step: Next when a kind is chosen, no
		/// Prev, and OK only when changes are enabled and no kind is chosen. MSSQL, Oracle and DB2:
		/// Next when the step has no errors, Prev on, and OK when changes are enabled and there are
		/// no errors. XML, Lotus, multi-source and SQL commands: no Next, Prev on, and OK under the
		/// same error rule, with SQL commands using the last server's error count.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.DataSourceButtonInfo getButtonInfo(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceStep step)
		{
			bool canFinish = true;
			DataSourceCommandInvoker _this = this;
			genrap.ui.appLogic.mgrs.types.DataSourceButtonInfo temp;
			
			if (step.isFirst())
			{
				bool notNextEnabled;
				// canFinish is the constant true, so chosen==None != true is simply chosen !=
				// None, and the result goes in as the Next flag; for example, Oracle chosen gives
				// Next enabled.
				notNextEnabled = state.getFirstStepState().getChosen().eq(genrap.ui.appLogic.mgrs.types.DataSourceKind.createNone()) != canFinish;
				bool prevEnabled = false;
				bool finishEnabled;
				finishEnabled = state.getChangesEnabled() && state.getFirstStepState().getChosen().eq(genrap.ui.appLogic.mgrs.types.DataSourceKind.createNone());
				temp = genrap.ui.appLogic.mgrs.types.DataSourceButtonInfo.create(notNextEnabled, prevEnabled, finishEnabled);
			}
			else if (step.isDb2())
			{
				var stepErrors = state.getDb2StepState().getStepErrors();
				bool nonErrors;
				nonErrors = stepErrors.size() == 0;
				bool nextEnabled = nonErrors;
				bool prevEnabled = canFinish;
				bool finishEnabled;
				finishEnabled = state.getChangesEnabled() && nonErrors;
				temp = genrap.ui.appLogic.mgrs.types.DataSourceButtonInfo.create(nextEnabled, prevEnabled, finishEnabled);
			}
			else if (step.isMssql())
			{
				var stepErrors = state.getMssqlStepState().getStepErrors();
				bool nonErrors;
				nonErrors = stepErrors.size() == 0;
				bool nextEnabled = nonErrors;
				bool prevEnabled = canFinish;
				bool finishEnabled;
				finishEnabled = state.getChangesEnabled() && nonErrors;
				temp = genrap.ui.appLogic.mgrs.types.DataSourceButtonInfo.create(nextEnabled, prevEnabled, finishEnabled);
			}
			else if (step.isOracle())
			{
				var stepErrors = state.getOracleStepState().getStepErrors();
				bool nonErrors;
				nonErrors = stepErrors.size() == 0;
				bool nextEnabled = nonErrors;
				bool prevEnabled = canFinish;
				bool finishEnabled;
				finishEnabled = state.getChangesEnabled() && nonErrors;
				temp = genrap.ui.appLogic.mgrs.types.DataSourceButtonInfo.create(nextEnabled, prevEnabled, finishEnabled);
			}
			else if (step.isXml())
			{
				bool nextEnabled = false;
				bool prevEnabled = true;
				bool finishEnabled;
				finishEnabled = state.getChangesEnabled() && (state.getXmlStepState().getStepErrors().size() == 0);
				temp = genrap.ui.appLogic.mgrs.types.DataSourceButtonInfo.create(nextEnabled, prevEnabled, finishEnabled);
			}
			else if (step.isLotus())
			{
				bool nextEnabled = false;
				bool prevEnabled = true;
				bool finishEnabled;
				finishEnabled = state.getChangesEnabled() && (state.getLotusStepState().getStepErrors().size() == 0);
				temp = genrap.ui.appLogic.mgrs.types.DataSourceButtonInfo.create(nextEnabled, prevEnabled, finishEnabled);
			}
			else if (step.isMulti())
			{
				bool nextEnabled = false;
				bool prevEnabled = true;
				bool finishEnabled;
				finishEnabled = state.getChangesEnabled() && (state.getMultiDSStepState().getStepErrors().size() == 0);
				temp = genrap.ui.appLogic.mgrs.types.DataSourceButtonInfo.create(nextEnabled, prevEnabled, finishEnabled);
			}
			else if (step.isSqlCommands())
			{
				// The SQL-commands page has no error table of its own. It uses the error count of
				// the DB step recorded as the last server, so errors left on that step also block
				// OK here.
				var lastServer = state.getCommandsStepState().getLastServer();
				var stepErrors = _this.getStepErrors(state, lastServer);
				bool nextEnabled = false;
				bool prevEnabled = true;
				bool finishEnabled;
				finishEnabled = state.getChangesEnabled() && (stepErrors == 0);
				temp = genrap.ui.appLogic.mgrs.types.DataSourceButtonInfo.create(nextEnabled, prevEnabled, finishEnabled);
			}
			else
				throw ocean.common.Err.errM(step);
			return temp;
		}
		/// <summary>
		/// Returns the number of errors in the DB step named by lastServer; any other server kind
		/// throws.
		/// </summary>
		private int getStepErrors(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.LastServer lastServer)
		{
			int temp;
			
			if (lastServer.isOracle())
				temp = state.getOracleStepState().getStepErrors().size();
			else if (lastServer.isMsSql())
				temp = state.getMssqlStepState().getStepErrors().size();
			else if (lastServer.isDb2())
				temp = state.getDb2StepState().getStepErrors().size();
			else
				throw ocean.common.Err.errM(lastServer);
			return temp;
		}
		/// <summary>
		/// Chooses the header for a step: fixed messages for the first and SQL-commands steps; for
		/// the other steps, the step's error table decides between an error header and the step's
		/// normal message.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.DataSourceHeader getHeader(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceStep step)
		{
			DataSourceCommandInvoker _this = this;
			genrap.ui.appLogic.mgrs.types.DataSourceHeader temp;
			
			if (step.isFirst())
				temp = genrap.ui.appLogic.mgrs.types.DataSourceHeader.createNormal(genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader.createImportWizardChooseSource());
			else if (step.isDb2())
			{
				var stepErrors = state.getDb2StepState().getStepErrors();
				temp = _this.getSecondStepHeader(genrap.ui.appLogic.mgrs.types.DataSourceStep.createDb2(), stepErrors);
			}
			else if (step.isMssql())
			{
				var stepErrors = state.getMssqlStepState().getStepErrors();
				temp = _this.getSecondStepHeader(genrap.ui.appLogic.mgrs.types.DataSourceStep.createMssql(), stepErrors);
			}
			else if (step.isOracle())
			{
				var stepErrors = state.getOracleStepState().getStepErrors();
				temp = _this.getSecondStepHeader(genrap.ui.appLogic.mgrs.types.DataSourceStep.createOracle(), stepErrors);
			}
			else if (step.isXml())
			{
				var stepErrors = state.getXmlStepState().getStepErrors();
				temp = _this.getSecondStepHeader(genrap.ui.appLogic.mgrs.types.DataSourceStep.createXml(), stepErrors);
			}
			else if (step.isLotus())
			{
				var stepErrors = state.getLotusStepState().getStepErrors();
				temp = _this.getSecondStepHeader(genrap.ui.appLogic.mgrs.types.DataSourceStep.createLotus(), stepErrors);
			}
			else if (step.isMulti())
			{
				var stepErrors = state.getMultiDSStepState().getStepErrors();
				temp = _this.getSecondStepHeader(genrap.ui.appLogic.mgrs.types.DataSourceStep.createMulti(), stepErrors);
			}
			else if (step.isSqlCommands())
				temp = genrap.ui.appLogic.mgrs.types.DataSourceHeader.createNormal(genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader.createImportWizardSqlCommandsMsg());
			else
				throw ocean.common.Err.errM(step);
			return temp;
		}
		/// <summary>
		/// An error, when present, takes precedence over the normal message, and only the first
		/// entry is shown; with two errors, get(0) is displayed. The First and SqlCommands branches
		/// throw, and getHeader never passes those steps here because it handles them itself.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.DataSourceHeader getSecondStepHeader(genrap.ui.appLogic.mgrs.types.DataSourceStep step, genrap.ui.appLogic.mgrs.types.DataSourceErrorTable stepErrors)
		{
			genrap.ui.appLogic.mgrs.types.DataSourceHeader temp;
			
			if (stepErrors.size() != 0)
				temp = genrap.ui.appLogic.mgrs.types.DataSourceHeader.createError(stepErrors.get(0));
			else if (step.isDb2())
				temp = genrap.ui.appLogic.mgrs.types.DataSourceHeader.createNormal(genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader.createImportWizardDb2Msg());
			else if (step.isFirst())
				throw ocean.common.Err.err();
			else if (step.isMssql())
				temp = genrap.ui.appLogic.mgrs.types.DataSourceHeader.createNormal(genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader.createImportWizardMssqlMsg());
			else if (step.isOracle())
				temp = genrap.ui.appLogic.mgrs.types.DataSourceHeader.createNormal(genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader.createImportWizardOracleMsg());
			else if (step.isXml())
				temp = genrap.ui.appLogic.mgrs.types.DataSourceHeader.createNormal(genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader.createImportWizardXmlMsg());
			else if (step.isMulti())
				temp = genrap.ui.appLogic.mgrs.types.DataSourceHeader.createNormal(genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader.createImportWizardMultiDSMsg());
			else if (step.isLotus())
				temp = genrap.ui.appLogic.mgrs.types.DataSourceHeader.createNormal(genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader.createImportWizardLotusMsg());
			else if (step.isSqlCommands())
				throw ocean.common.Err.err();
			else
				throw ocean.common.Err.errM(step);
			return temp;
		}
		/// <summary>
		/// Posts the whole history list, the first step's last chosen entry and the history-enabled
		/// flag, whatever step is visible.
		/// </summary>
		private void setInitialHistories(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createSetCurrentHistoryExtCmd(state.getWholeHistory()));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createChooseFromHistoryListExtCmd(state.getFirstStepState().getLastHistoryChosen()));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createSetHistoryEnabledExtCmd(state.getCurrentHistoryEnabled()));
		}
		/// <summary>
		/// Posts every source step's stored inputs so each page shows its state before it is first
		/// visited, in the order MSSQL, Oracle, DB2, XML, Lotus, multi-source.
		/// </summary>
		private void setInitialInputs(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			DataSourceCommandInvoker _this = this;
			_this.setInitialMssqlInputs(state, deliverer);
			_this.setInitialOracleInputs(state, deliverer);
			_this.setInitialDB2Inputs(state, deliverer);
			_this.setInitialXMLInputs(state, deliverer);
			_this.setInitialLotusInputs(state, deliverer);
			_this.setInitialMultiInputs(state, deliverer);
		}
		/// <summary>
		/// Pushes the MSSQL database, server, user, password, trusted switch and user/password
		/// enabled flag as stored in state, without recomputing the enabled flag from the trusted
		/// switch.
		/// </summary>
		private void setInitialMssqlInputs(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMssqlStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepExtCmd.createSetDbNameExtCmd(state.getMssqlStepState().getInput().getDb())));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMssqlStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepExtCmd.createSetServerNameExtCmd(state.getMssqlStepState().getInput().getServer())));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMssqlStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepExtCmd.createSetUserNameExtCmd(state.getMssqlStepState().getInput().getUser())));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMssqlStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepExtCmd.createSetPasswordExtCmd(state.getMssqlStepState().getInput().getPassword())));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMssqlStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepExtCmd.createSwitchTrustedExtCmd(state.getMssqlStepState().getInput().getTrusted())));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMssqlStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepExtCmd.createSetUserPwdEnabledExtCmd(state.getMssqlStepState().getUserPwdEnabled())));
		}
		/// <summary>
		/// Posts the Oracle driver choice and descriptor choice first, each throwing on an unknown
		/// variant, then the text fields and the three control-enable flags as stored.
		/// </summary>
		private void setInitialOracleInputs(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			var oracleState = state.getOracleStepState();
			var inputs = oracleState.getInput();
			var driver = inputs.getDriver();
			if (driver.isNative())
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createOracleStepExtCmd(genrap.ui.appLogic.mgrs.types.OracleDBStepExtCmd.createSetNativeExtCmd()));
			else if (driver.isClient())
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createOracleStepExtCmd(genrap.ui.appLogic.mgrs.types.OracleDBStepExtCmd.createSetClientExtCmd()));
			else
				throw ocean.common.Err.errM(driver);
			var descriptor = inputs.getDescriptor();
			if (descriptor.isTnsname())
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createOracleStepExtCmd(genrap.ui.appLogic.mgrs.types.OracleDBStepExtCmd.createSetTnsnameDescrExtCmd()));
			else if (descriptor.isDetailed())
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createOracleStepExtCmd(genrap.ui.appLogic.mgrs.types.OracleDBStepExtCmd.createSetDetailedDescrExtCmd()));
			else
				throw ocean.common.Err.errM(descriptor);
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createOracleStepExtCmd(genrap.ui.appLogic.mgrs.types.OracleDBStepExtCmd.createSetTnsnameExtCmd(inputs.getTnsname())));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createOracleStepExtCmd(genrap.ui.appLogic.mgrs.types.OracleDBStepExtCmd.createSetDatabaseExtCmd(inputs.getDb())));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createOracleStepExtCmd(genrap.ui.appLogic.mgrs.types.OracleDBStepExtCmd.createSetServerExtCmd(inputs.getServer())));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createOracleStepExtCmd(genrap.ui.appLogic.mgrs.types.OracleDBStepExtCmd.createSetUserExtCmd(inputs.getUser())));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createOracleStepExtCmd(genrap.ui.appLogic.mgrs.types.OracleDBStepExtCmd.createSetPasswordExtCmd(inputs.getPassword())));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createOracleStepExtCmd(genrap.ui.appLogic.mgrs.types.OracleDBStepExtCmd.createSetDetailsEnabledExtCmd(oracleState.getDetailsEnabled())));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createOracleStepExtCmd(genrap.ui.appLogic.mgrs.types.OracleDBStepExtCmd.createSetTnsnameEnabledExtCmd(oracleState.getTnsnameEnabled())));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createOracleStepExtCmd(genrap.ui.appLogic.mgrs.types.OracleDBStepExtCmd.createSetTnsRadioButtonEnabledExtCmd(oracleState.getTnsRadioButtonEnabled())));
		}
		/// <summary>
		/// DB2 posts only database, server, user and password; there is no trusted switch or enable
		/// flag for it here.
		/// </summary>
		private void setInitialDB2Inputs(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createDb2StepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepExtCmd.createSetDbNameExtCmd(state.getDb2StepState().getInput().getDb())));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createDb2StepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepExtCmd.createSetServerNameExtCmd(state.getDb2StepState().getInput().getServer())));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createDb2StepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepExtCmd.createSetUserNameExtCmd(state.getDb2StepState().getInput().getUser())));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createDb2StepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepExtCmd.createSetPasswordExtCmd(state.getDb2StepState().getInput().getPassword())));
		}
		/// <summary>
		/// Posts the XML and XSD file names from the XML step's input.
		/// </summary>
		private void setInitialXMLInputs(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createXmlStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceXmlStepExtCmd.createSetXmlFileExtCmd(state.getXmlStepState().getInput().getXml())));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createXmlStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceXmlStepExtCmd.createSetXsdFileExtCmd(state.getXmlStepState().getInput().getXsd())));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createXmlStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceXmlStepExtCmd.createSetXmlFileExtCmd(state.getXmlStepState().getInput().getXml())));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createXmlStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceXmlStepExtCmd.createSetXsdFileExtCmd(state.getXmlStepState().getInput().getXsd())));
		}
		/// <summary>
		/// Posts the Lotus database file name and server from the Lotus step's input.
		/// </summary>
		private void setInitialLotusInputs(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createLotusStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceLotusStepExtCmd.createSetDBFileNameExtCmd(state.getLotusStepState().getInput().getDbFileName())));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createLotusStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceLotusStepExtCmd.createSetServerExtCmd(state.getLotusStepState().getInput().getServer())));
		}
		/// <summary>
		/// Posts all multi-source inputs, including the selected data source and parameter, then
		/// the two selection-editing enable flags as stored in state.
		/// </summary>
		private void setInitialMultiInputs(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMultiDSStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmd.createSetDatasources(state.getMultiDSStepState().getInput().getDatasources())));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMultiDSStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmd.createSetDSName(state.getMultiDSStepState().getInput().getDsName())));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMultiDSStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmd.createSetODBCDriverKind(state.getMultiDSStepState().getInput().getOdbcDriverKind())));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMultiDSStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmd.createSetODBCName(state.getMultiDSStepState().getInput().getOdbcName())));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMultiDSStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmd.createSetODBCParameters(state.getMultiDSStepState().getInput().getOdbcParameters())));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMultiDSStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmd.createSetSelectedDS(state.getMultiDSStepState().getInput().getSelectedDS())));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMultiDSStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmd.createSetSelectedParam(state.getMultiDSStepState().getInput().getSelectedParam())));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMultiDSStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmd.createSetSelDSChangesEnabledExtCmd(state.getMultiDSStepState().getSelDSChangesEnabled())));
			deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMultiDSStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmd.createSetSelParamChangesEnabledExtCmd(state.getMultiDSStepState().getSelParamChangesEnabled())));
		}
		/// <summary>
		/// Posts the focus command for the currently visible step and returns state unchanged, so
		/// callers must set the visible step first. The first step's focus command also carries its
		/// chosen kind.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.DataSourceDialogState updateInitialFocus(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			var step = state.getVisibleStep();
			
			if (step.isDb2())
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createDb2StepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepExtCmd.createRunDBStepInitialFocusExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBType.createDb2())));
			else if (step.isFirst())
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createFirstStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceFirstStepExtCmd.createRunFirstStepInitialFocusExtCmd(state.getFirstStepState().getChosen())));
			else if (step.isMssql())
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMssqlStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepExtCmd.createRunDBStepInitialFocusExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBType.createMssql())));
			else if (step.isLotus())
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createLotusStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceLotusStepExtCmd.createRunLotusStepInitialFocusExtCmd()));
			else if (step.isOracle())
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createOracleStepExtCmd(genrap.ui.appLogic.mgrs.types.OracleDBStepExtCmd.createRunOracleDBStepInitialFocusExtCmd()));
			else if (step.isXml())
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createXmlStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceXmlStepExtCmd.createRunXmlStepInitialFocusExtCmd()));
			else if (step.isMulti())
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMultiDSStepExtCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmd.createRunMultiDSStepInitialFocusExtCmd()));
			else if (step.isSqlCommands())
				deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createSqlCommandsExtCmd(genrap.ui.appLogic.mgrs.types.SqlCommandsExtCmd.createRunSqlCommnadsStepInitialFocusExtCmd()));
			else
				throw ocean.common.Err.errM(step);
			return state;
		}
		/// <summary>
		/// Pattern shared by every public *StepCmd below: apply the command to one sub-state
		/// through that step's invoker, store the result, and let getChanges recompute buttons and
		/// enable flags from the difference against the entry state.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.types.DataSourceDialogState firstStepCmd(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceFirstStepCmd value, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			DataSourceCommandInvoker _this = this;
			genrap.ui.appLogic.mgrs.types.DataSourceDialogState beginState = state;
			state = state.setFirstStepState(DataSourceFirstStepCommandInvoker.createInvoke(state.getFirstStepState(), value));
			return _this.getChanges(beginState, state, deliverer);
		}
		/// <summary>
		/// MSSQL and DB2 share DataSourceDBStepCommandInvoker and the DataSourceDBStepCmd type;
		/// they differ only in which sub-state they read and write.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.types.DataSourceDialogState mssqlStepCmd(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceDBStepCmd value, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			DataSourceCommandInvoker _this = this;
			genrap.ui.appLogic.mgrs.types.DataSourceDialogState beginState = state;
			state = state.setMssqlStepState(DataSourceDBStepCommandInvoker.createInvoke(state.getMssqlStepState(), value));
			return _this.getChanges(beginState, state, deliverer);
		}
		public virtual genrap.ui.appLogic.mgrs.types.DataSourceDialogState oracleStepCmd(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.OracleDBStepCmd value, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			DataSourceCommandInvoker _this = this;
			genrap.ui.appLogic.mgrs.types.DataSourceDialogState beginState = state;
			state = state.setOracleStepState(OracleDBStepCommandInvoker.createInvoke(state.getOracleStepState(), value));
			return _this.getChanges(beginState, state, deliverer);
		}
		public virtual genrap.ui.appLogic.mgrs.types.DataSourceDialogState db2StepCmd(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceDBStepCmd value, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			DataSourceCommandInvoker _this = this;
			genrap.ui.appLogic.mgrs.types.DataSourceDialogState beginState = state;
			state = state.setDb2StepState(DataSourceDBStepCommandInvoker.createInvoke(state.getDb2StepState(), value));
			return _this.getChanges(beginState, state, deliverer);
		}
		/// <summary>
		/// The XML, Lotus, multi-source and SQL-commands invokers also receive the deliverer,
		/// unlike the first-step, MSSQL, Oracle and DB2 ones.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.types.DataSourceDialogState xmlStepCmd(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceXmlStepCmd value, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			DataSourceCommandInvoker _this = this;
			genrap.ui.appLogic.mgrs.types.DataSourceDialogState beginState = state;
			state = state.setXmlStepState(DataSourceXmlStepCommandInvoker.createInvoke(state.getXmlStepState(), value, deliverer));
			return _this.getChanges(beginState, state, deliverer);
		}
		public virtual genrap.ui.appLogic.mgrs.types.DataSourceDialogState lotusStepCmd(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceLotusStepCmd value, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			DataSourceCommandInvoker _this = this;
			genrap.ui.appLogic.mgrs.types.DataSourceDialogState beginState = state;
			state = state.setLotusStepState(DataSourceLotusStepCommandInvoker.createInvoke(state.getLotusStepState(), value, deliverer));
			return _this.getChanges(beginState, state, deliverer);
		}
		public virtual genrap.ui.appLogic.mgrs.types.DataSourceDialogState multiDSStepCmd(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepCmd value, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			DataSourceCommandInvoker _this = this;
			genrap.ui.appLogic.mgrs.types.DataSourceDialogState beginState = state;
			state = state.setMultiDSStepState(DataSourceMultiDSStepCommandInvoker.createInvoke(state.getMultiDSStepState(), value, deliverer));
			return _this.getChanges(beginState, state, deliverer);
		}
		/// <summary>
		/// Toggles the retrieve-metadata flag: old != true is the negation of old, so true becomes
		/// false and false becomes true. getChanges does not compare this flag, so no handler runs
		/// for it.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.types.DataSourceDialogState flipRetrieveMetaDataCmd(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			bool caTrue = true;
			DataSourceCommandInvoker _this = this;
			genrap.ui.appLogic.mgrs.types.DataSourceDialogState beginState = state;
			bool old = state.getRetrieveMetaData();
			state = state.setRetrieveMetaData(old != caTrue);
			return _this.getChanges(beginState, state, deliverer);
		}
		/// <summary>
		/// The commands step is not among the sub-states getChanges compares, so editing commands
		/// alone never changes the buttons.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.types.DataSourceDialogState sqlCommandsStepCmd(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.SqlCommandsCmd value, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			DataSourceCommandInvoker _this = this;
			genrap.ui.appLogic.mgrs.types.DataSourceDialogState beginState = state;
			state = state.setCommandsStepState(SqlCommandsStepCommandInvoker.createInvoke(state.getCommandsStepState(), value, deliverer));
			return _this.getChanges(beginState, state, deliverer);
		}
		/// <summary>
		/// Used on Prev: copies the commands step's commands into the DB step being returned to,
		/// through the public step commands so each runs its own getChanges. Non-DB steps pass
		/// through unchanged, and an unknown step throws.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.DataSourceDialogState setSqlCommands(genrap.ui.appLogic.mgrs.types.DataSourceDialogState state, genrap.ui.appLogic.mgrs.types.DataSourceStep step, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
		{
			var commands = state.getCommandsStepState().getCommands();
			if (step.isDb2())
				state = db2StepCmd(state, genrap.ui.appLogic.mgrs.types.DataSourceDBStepCmd.createSetSqlCommands(commands), deliverer);
			else if (step.isMssql())
				state = mssqlStepCmd(state, genrap.ui.appLogic.mgrs.types.DataSourceDBStepCmd.createSetSqlCommands(commands), deliverer);
			else if (step.isOracle())
				state = oracleStepCmd(state, genrap.ui.appLogic.mgrs.types.OracleDBStepCmd.createSetSqlCommands(commands), deliverer);
			else if (!(step.isFirst() || step.isXml() || step.isMulti() || step.isSqlCommands() || step.isLotus()))
			{
				throw ocean.common.Err.errM(step);
			}
			return state;
		}
	}
}
