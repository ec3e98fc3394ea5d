/*
 * Runs database-step commands of the data-source dialog; each handler takes the step state and
 * returns the updated state. Input setters keep the step error table in sync, so an empty
 * database, server or non-trusted user adds its empty-field error once, and a non-empty value
 * removes it. Toggling trusted mode also enables or disables the user and password fields and
 * rechecks whether that authentication is supported. Loading a history entry calls the setters in
 * an order that keeps those errors consistent.
 */
namespace genrap.ui.appLogic.mgrs.dialogs.datasource.nianio
{
public class DataSourceDBStepCommandInvoker : genrap.ui.appLogic.mgrs.types.DataSourceDBStepCmd.NianioMMFunc
{
	public static genrap.ui.appLogic.mgrs.types.DataSourceDBStepState createInvoke(genrap.ui.appLogic.mgrs.types.DataSourceDBStepState state, genrap.ui.appLogic.mgrs.types.DataSourceDBStepCmd value)
	{
		
		// Binds the current state to a fresh handler; invoke runs the command against it and
		// getResult returns the resulting state.
		genrap.ui.appLogic.mgrs.types.DataSourceDBStepCmd.InvokerST invoker = genrap.ui.appLogic.mgrs.types.DataSourceDBStepCmd.InvokerST.create(state, new genrap.ui.appLogic.mgrs.dialogs.datasource.nianio.DataSourceDBStepCommandInvoker());
		invoker.getIntf().invoke(value);
		return invoker.getResult();
	}

	
	/// <summary>
	/// Loads a saved connection option into the inputs. For a SQL server entry, the database and
	/// server are set first, then trusted mode is set before the user so an empty trusted user adds
	/// no error; the saved commands are converted and stored. Oracle only records the choice. None,
	/// XML, Lotus and multi throw, and any other kind throws with the option attached.
	/// </summary>
	public virtual genrap.ui.appLogic.mgrs.types.DataSourceDBStepState setLastHistoryChosenCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepState state, genrap.config.DatabaseServerOption option, genrap.ui.appLogic.mgrs.types.DataSourceDBStepExtCmds.AccIntfFunc deliverer)
	{
		
		state = state.setLastHistoryChosen(option);
		if (option.isServer())
		{
			genrap.config.DatabaseServer server = option.asServer();
			state = this.setDbCmd(state, server.getDatabase(), deliverer);
			state = this.setServerCmd(state, server.getAddress(), deliverer);
			genrap.config.SQLLogin login = server.getLogin();
			genrap.config.SQLLogin userLogin = login;
			if ((login).isTrusted())
			{
				
				// Trusted login clears the empty-user error first, so the empty user stored next
				// skips validation.
				state = this.setTrustedAndUsrPwdEnabled(state, true);
				state = this.setUserCmd(state, "", deliverer);
			}
			else
			{
				
				if ((login).isUser())
				{
					
					// Setting non-trusted checks the previous user value and may add an empty-user
					// error; setUserCmd with the saved name then removes it if the name is not
					// empty.
					state = this.setTrustedAndUsrPwdEnabled(state, false);
					state = this.setUserCmd(state, userLogin.asUser(), deliverer);
				}
				else
				{
					
					throw ocean.common.Err.errM(login);
				}
			}
			// The saved entry's password is not restored; the field is always reset to empty.
			state = this.setPasswordCmd(state, "", deliverer);
			state = state.setCommands(genrap.ui.appLogic.mgrs.dialogs.datasource.nianio.DataSourceNianioHelperFunc.toSqlCommands(server.getCommands()));
			return state;
		}
		else
		{
			
			if (option.isDb2())
			{
				
				genrap.config.DB2DatabaseServer db2Server = option.asDb2();
				state = this.setDbCmd(state, db2Server.getDatabase(), deliverer);
				state = this.setServerCmd(state, db2Server.getAddress(), deliverer);
				// DB2 entries always use user/password login, so the saved user name goes through
				// the empty-user check.
				state = this.setTrustedAndUsrPwdEnabled(state, false);
				state = this.setUserCmd(state, db2Server.getUser(), deliverer);
				state = this.setPasswordCmd(state, "", deliverer);
				state = state.setCommands(genrap.ui.appLogic.mgrs.dialogs.datasource.nianio.DataSourceNianioHelperFunc.toSqlCommands(db2Server.getCommands()));
				return state;
			}
			else
			{
				
				if (option.isOracle())
				{
					
					return state;
				}
				else
				{
					
					if (option.isNone() || option.isXml() || option.isLotus() || option.isMulti())
					{
						
						throw ocean.common.Err.err();
					}
				}
			}
		}
		
		throw ocean.common.Err.errM(option);
	}

	
	/// <summary>
	/// Stored without validation; an empty password adds no error.
	/// </summary>
	public virtual genrap.ui.appLogic.mgrs.types.DataSourceDBStepState setPasswordCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepState state, string value, genrap.ui.appLogic.mgrs.types.DataSourceDBStepExtCmds.AccIntfFunc deliverer)
	{
		
		state = state.setInput(state.getInput().setPassword(value));
		return state;
	}

	
	/// <summary>
	/// The empty-user check runs only when trusted mode is off, so in trusted mode an empty user is
	/// stored with no error.
	/// </summary>
	public virtual genrap.ui.appLogic.mgrs.types.DataSourceDBStepState setUserCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepState state, string value, genrap.ui.appLogic.mgrs.types.DataSourceDBStepExtCmds.AccIntfFunc deliverer)
	{
		
		bool trusted = state.getInput().getTrusted();
		if (!(trusted))
		{
			
			state = this.setWizardValidState(state, value, genrap.ui.appLogic.mgrs.types.DataSourceErrorHeader.createEmptyUser());
		}
		state = state.setInput(state.getInput().setUser(value));
		return state;
	}

	
	public virtual genrap.ui.appLogic.mgrs.types.DataSourceDBStepState setDbCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepState state, string value, genrap.ui.appLogic.mgrs.types.DataSourceDBStepExtCmds.AccIntfFunc deliverer)
	{
		
		state = this.setWizardValidState(state, value, genrap.ui.appLogic.mgrs.types.DataSourceErrorHeader.createEmptyDb());
		state = state.setInput(state.getInput().setDb(value));
		return state;
	}

	
	/// <summary>
	/// Updates the empty-user error for the new mode, stores the flag, and enables the user and
	/// password fields only when the login is not trusted.
	/// </summary>
	private genrap.ui.appLogic.mgrs.types.DataSourceDBStepState setTrustedAndUsrPwdEnabled(genrap.ui.appLogic.mgrs.types.DataSourceDBStepState state, bool trusted)
	{
		
		state = this.setWizardTrustedValidState(state, trusted, genrap.ui.appLogic.mgrs.types.DataSourceErrorHeader.createEmptyUser());
		state = state.setInput(state.getInput().setTrusted(trusted));
		state = state.setUserPwdEnabled(!(trusted));
		
		// Must run after the flag is stored, because it reads the flag back from the input.
		state = this.checkIfAuthenticationSupported(state);
		
		return state;
	}

	/// <summary>
	/// Keeps at most one authentication-not-supported error. It is removed when the current mode is
	/// in the supported list and added when it is not. Example: with trusted on and only
	/// user/password supported, the error is added; switching trusted off removes it.
	/// </summary>
	private genrap.ui.appLogic.mgrs.types.DataSourceDBStepState checkIfAuthenticationSupported(genrap.ui.appLogic.mgrs.types.DataSourceDBStepState state)
	{
		genrap.ui.appLogic.mgrs.types.DataSourceErrorTable stepErrors = state.getStepErrors();
		genrap.ui.appLogic.mgrs.types.DataSourceErrorHeader errorHeader = genrap.ui.appLogic.mgrs.types.DataSourceErrorHeader.createAuthenticationNotSupported();
		int errorIndex = stepErrors.find(errorHeader);
		genrap.ui.appLogic.mgrs.types.SupportedAuthentications supportedAuthentications = state.getSupportedAuth();
		bool trusted = state.getInput().getTrusted();
		if (trusted)
		{
			bool trustedSupported = supportedAuthentications.find(genrap.ui.appLogic.mgrs.types.SupportedAuthentication.createTrusted()) != -1;
			if ((trustedSupported) && errorIndex != -1)
			{
				stepErrors = stepErrors.remove(errorIndex);
			}
			else
			{
				if (!(trustedSupported) && errorIndex == -1)
				{
					stepErrors = stepErrors.add(errorHeader);
				}
			}
		}
		else
		{
			bool usersPwdSupported = supportedAuthentications.find(genrap.ui.appLogic.mgrs.types.SupportedAuthentication.createUserpwd()) != -1;
			if ((usersPwdSupported) && errorIndex != -1)
			{
				stepErrors = stepErrors.remove(errorIndex);
			}
			else
			{
				if (!(usersPwdSupported) && errorIndex == -1)
				{
					stepErrors = stepErrors.add(errorHeader);
				}
			}
		}
		state = state.setStepErrors(stepErrors);
		return state;
	}

	
	public virtual genrap.ui.appLogic.mgrs.types.DataSourceDBStepState setServerCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepState state, string value, genrap.ui.appLogic.mgrs.types.DataSourceDBStepExtCmds.AccIntfFunc deliverer)
	{
		
		state = this.setWizardValidState(state, value, genrap.ui.appLogic.mgrs.types.DataSourceErrorHeader.createEmptyServer());
		state = state.setInput(state.getInput().setServer(value));
		return state;
	}

	
	/// <summary>
	/// tagExist is true when the header is absent. A non-empty value removes a present header and
	/// an empty value adds a missing one, so each header appears at most once. Example: "" on a
	/// clean table adds the empty-database error; a later "sales" removes it.
	/// </summary>
	private genrap.ui.appLogic.mgrs.types.DataSourceDBStepState setWizardValidState(genrap.ui.appLogic.mgrs.types.DataSourceDBStepState state, string value, genrap.ui.appLogic.mgrs.types.DataSourceErrorHeader header)
	{
		
		bool tagExist = this.getIndex(header, state.getStepErrors()) == -1;
		if (!(value.Equals("")))
		{
			if (!(tagExist))
			{
				state = state.setStepErrors(state.getStepErrors().remove(this.getIndex(header, state.getStepErrors())));
			}
		}
		else
		{
			if (tagExist)
			{
				state = state.setStepErrors(state.getStepErrors().add(header));
			}
		}
		return state;
	}

	
	/// <summary>
	/// Trusted mode removes the empty-user error outright. Leaving trusted mode adds it only when
	/// the stored user, which is still the previous value, is empty and the error is absent.
	/// </summary>
	private genrap.ui.appLogic.mgrs.types.DataSourceDBStepState setWizardTrustedValidState(genrap.ui.appLogic.mgrs.types.DataSourceDBStepState state, bool trusted, genrap.ui.appLogic.mgrs.types.DataSourceErrorHeader header)
	{
		
		string userValue = state.getInput().getUser();
		genrap.ui.appLogic.mgrs.types.DataSourceErrorTable stepErrors = state.getStepErrors();
		bool tagExist = this.getIndex(header, stepErrors) == -1;
		if (trusted)
		{
			if (!(tagExist))
			{
				state = state.setStepErrors(stepErrors.remove(this.getIndex(header, stepErrors)));
			}
		}
		else
		{
			if ((userValue.Equals("")) && tagExist)
			{
				state = state.setStepErrors(state.getStepErrors().add(header));
			}
		}
		return state;
	}

	
	/// <summary>
	/// Scans linearly with eq and returns the first match, or -1 when the table is empty or holds
	/// no match.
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

	
	/// <summary>
	/// Flips the trusted flag through the shared path, so the errors and field enabling follow the
	/// new mode.
	/// </summary>
	public virtual genrap.ui.appLogic.mgrs.types.DataSourceDBStepState switchTrustedCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepState state, genrap.ui.appLogic.mgrs.types.DataSourceDBStepExtCmds.AccIntfFunc deliverer)
	{
		
		bool trusted = state.getInput().getTrusted();
		state = this.setTrustedAndUsrPwdEnabled(state, !(trusted));
		return state;
	}

	
	/// <summary>
	/// Changes only the enabled flag; the trusted flag and the error table are left as they are.
	/// </summary>
	public virtual genrap.ui.appLogic.mgrs.types.DataSourceDBStepState setUserPwdEnabledCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepState state, bool value, genrap.ui.appLogic.mgrs.types.DataSourceDBStepExtCmds.AccIntfFunc deliverer)
	{
		
		state = state.setUserPwdEnabled(value);
		return state;
	}

	
	/// <summary>
	/// Replaces the commands as given, without the conversion that history loading applies.
	/// </summary>
	public virtual genrap.ui.appLogic.mgrs.types.DataSourceDBStepState setSqlCommands(genrap.ui.appLogic.mgrs.types.DataSourceDBStepState state, genrap.odl.intf.types.server.SQLCommands commands, genrap.ui.appLogic.mgrs.types.DataSourceDBStepExtCmds.AccIntfFunc deliverer)
	{
		
		state = state.setCommands(commands);
		return state;
	}
}
}
