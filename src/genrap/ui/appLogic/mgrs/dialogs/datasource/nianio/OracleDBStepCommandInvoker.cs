/*
 * Applies Oracle database wizard step commands to an immutable step state, and each handler
 * returns a new state. createInvoke runs one command through an InvokerST and returns its result.
 * Driver and descriptor handlers switch the input and the enabled flags of the TNS radio button,
 * the TNS name field and the detail fields, while field handlers store one text value. All of
 * these, and the history handler, end with validate, which updates the step error list from the
 * current inputs. The last group of setters changes flags or SQL commands alone and does not
 * revalidate.
 */
using genrap.ui.appLogic.mgrs.types;
using genrap.odl.intf.types.server;

using ocean.common;

using genrap.config;

using com.ms.vjsharp.lang;
using OracleClientDescriptor = genrap.config.OracleClientDescriptor;
using OracleClientDetailedDescriptor = genrap.config.OracleClientDetailedDescriptor;
using SQLCommands = genrap.odl.intf.types.server.SQLCommands;

namespace genrap.ui.appLogic.mgrs.dialogs.datasource.nianio {
    
    public class OracleDBStepCommandInvoker: OracleDBStepCmd.NianioMMFunc {
        
        /// <summary>
        /// Unlike the XML step, no external commands are read back from the InvokerST here.
        /// </summary>
        public static OracleDBStepState createInvoke(OracleDBStepState state,OracleDBStepCmd value) {
            OracleDBStepCmd.InvokerST invokerST=OracleDBStepCmd.InvokerST.create(state,new OracleDBStepCommandInvoker());
            invokerST.getIntf().invoke(value);
            OracleDBStepState result=invokerST.getResult();
            return result;
        }

        /// <summary>
        /// The native driver is paired only with the detailed descriptor here: it forces that
        /// descriptor, disables both TNS controls and enables the detail fields before validating.
        /// </summary>
        public virtual OracleDBStepState setNativeCmd(OracleDBStepState state,OracleDBStepExtCmds.AccIntfFunc deliverer) {
            OracleDBStepCommandInvoker far_this=this;
            state=state.setInput(state.getInput().setDriver(OracleDBDriver.createNative()));
            state=state.setInput(state.getInput().setDescriptor(OracleDBDescriptor.createDetailed()));
            state=state.setTnsRadioButtonEnabled(false);
            state=state.setTnsnameEnabled(false);
            state=state.setDetailsEnabled(true);
            state=far_this.validate(state);
            OracleDBStepState result=state;
            return result;
        }

        /// <summary>
        /// Switching to the client driver only enables the TNS radio button. The current descriptor
        /// and field flags stay as they were, so validate checks whichever descriptor was already
        /// chosen.
        /// </summary>
        public virtual OracleDBStepState setClientCmd(OracleDBStepState state,OracleDBStepExtCmds.AccIntfFunc deliverer) {
            OracleDBStepCommandInvoker far_this=this;
            state=state.setInput(state.getInput().setDriver(OracleDBDriver.createClient()));
            state=state.setTnsRadioButtonEnabled(true);
            state=far_this.validate(state);
            OracleDBStepState result=state;
            return result;
        }

        /// <summary>
        /// Selecting TNS name mode enables the TNS name field and disables the details; validate
        /// then checks the TNS name and drops any empty server or database errors.
        /// </summary>
        public virtual OracleDBStepState setTnsnameDescrCmd(OracleDBStepState state,OracleDBStepExtCmds.AccIntfFunc deliverer) {
            OracleDBStepCommandInvoker far_this=this;
            state=state.setInput(state.getInput().setDescriptor(OracleDBDescriptor.createTnsname()));
            state=state.setTnsnameEnabled(true);
            state=state.setDetailsEnabled(false);
            state=far_this.validate(state);
            OracleDBStepState result=state;
            return result;
        }

        public virtual OracleDBStepState setDetailedDescrCmd(OracleDBStepState state,OracleDBStepExtCmds.AccIntfFunc deliverer) {
            OracleDBStepCommandInvoker far_this=this;
            state=state.setInput(state.getInput().setDescriptor(OracleDBDescriptor.createDetailed()));
            state=state.setTnsnameEnabled(false);
            state=state.setDetailsEnabled(true);
            state=far_this.validate(state);
            OracleDBStepState result=state;
            return result;
        }

        /// <summary>
        /// Each single-field setter stores the text and revalidates at once, so the error list
        /// reflects the latest typed value.
        /// </summary>
        public virtual OracleDBStepState setTnsnameCmd(OracleDBStepState state,string value,OracleDBStepExtCmds.AccIntfFunc deliverer) {
            OracleDBStepCommandInvoker far_this=this;
            state=state.setInput(state.getInput().setTnsname(value));
            state=far_this.validate(state);
            OracleDBStepState result=state;
            return result;
        }

        public virtual OracleDBStepState setServerCmd(OracleDBStepState state,string value,OracleDBStepExtCmds.AccIntfFunc deliverer) {
            OracleDBStepCommandInvoker far_this=this;
            state=state.setInput(state.getInput().setServer(value));
            state=far_this.validate(state);
            OracleDBStepState result=state;
            return result;
        }

        public virtual OracleDBStepState setDatabaseCmd(OracleDBStepState state,string value,OracleDBStepExtCmds.AccIntfFunc deliverer) {
            OracleDBStepCommandInvoker far_this=this;
            state=state.setInput(state.getInput().setDb(value));
            state=far_this.validate(state);
            OracleDBStepState result=state;
            return result;
        }

        public virtual OracleDBStepState setUserCmd(OracleDBStepState state,string value,OracleDBStepExtCmds.AccIntfFunc deliverer) {
            OracleDBStepCommandInvoker far_this=this;
            state=state.setInput(state.getInput().setUser(value));
            state=far_this.validate(state);
            OracleDBStepState result=state;
            return result;
        }

        public virtual OracleDBStepState setPasswordCmd(OracleDBStepState state,string value,OracleDBStepExtCmds.AccIntfFunc deliverer) {
            OracleDBStepCommandInvoker far_this=this;
            state=state.setInput(state.getInput().setPassword(value));
            state=far_this.validate(state);
            OracleDBStepState result=state;
            return result;
        }

        /// <summary>
        /// Rebuilds the whole input from a stored history entry. Non-Oracle options return the
        /// state untouched, without even recording the option. For Oracle, the descriptor picks the
        /// branch: a JDBC thin descriptor maps to the native driver with detailed fields, and a
        /// client descriptor maps to the client driver with either a TNS name or detailed fields.
        /// The user comes from the server entry, and unset text slots are empty strings.
        /// </summary>
        public virtual OracleDBStepState setLastHistoryChosenCmd(OracleDBStepState state,DatabaseServerOption option,OracleDBStepExtCmds.AccIntfFunc deliverer) {
            OracleDBStepCommandInvoker far_this=this;
            OracleDBInputs inputs;
            OracleDatabaseServer server;
            OracleDatabaseServerDescriptor descriptor;
            OracleJdbcThinDatabaseServerDescriptor jdbcThinDescriptor;
            OracleClientDescriptor clientDescriptor;
            OracleClientDetailedDescriptor detailedDescriptor;
            OracleDBStepState result;
            if (option.isNone() || option.isServer() || option.isDb2() || option.isXml() || option.isMulti() || option.isLotus()) {
                result=state;
            } else { if (option.isOracle()) {
                server=option.asOracle();
                descriptor=server.getDescriptor();
                if (descriptor.isJdbcThin()) {
                    jdbcThinDescriptor=descriptor.asJdbcThin();
                    // Address and database fill the detail slots; the TNS radio button is disabled
                    // because this is the native driver.
                    inputs=OracleDBInputs.create(OracleDBDriver.createNative(),OracleDBDescriptor.createDetailed(),"",jdbcThinDescriptor.getAddress(),jdbcThinDescriptor.getDatabase(),server.getUser(),"");
                    state=state.setDetailsEnabled(true);
                    state=state.setTnsnameEnabled(false);
                    state=state.setTnsRadioButtonEnabled(false);
                    state=state.setCommands(DataSourceNianioHelperFunc.toSqlCommands(server.getCommands()));
                } else { if (descriptor.isOracleClient()) {
                            clientDescriptor=descriptor.asOracleClient();
                            if (clientDescriptor.isTnsname()) {
                                inputs=OracleDBInputs.create(OracleDBDriver.createClient(),OracleDBDescriptor.createTnsname(),clientDescriptor.asTnsname(),"","",server.getUser(),"");
                                state=state.setDetailsEnabled(false);
                                state=state.setTnsnameEnabled(true);
                            } else {
                                if (clientDescriptor.isDetailed()) {
                                    detailedDescriptor=clientDescriptor.asDetailed();
                                    inputs=OracleDBInputs.create(OracleDBDriver.createClient(),OracleDBDescriptor.createDetailed(),"",detailedDescriptor.getAddress(),detailedDescriptor.getDatabase(),server.getUser(),"");
                                    state=state.setDetailsEnabled(true);
                                    state=state.setTnsnameEnabled(false);
                                } else {
                                    throw Err.errM(clientDescriptor);
                                }
                            }
                            // Both client branches enable the TNS radio button and load the stored
                            // SQL commands, as the JDBC thin branch does.
                            state=state.setTnsRadioButtonEnabled(true);
                            state=state.setCommands(DataSourceNianioHelperFunc.toSqlCommands(server.getCommands()));
                        } else {
                            throw Err.errM(descriptor);
                        } } 
                // Every path that reaches here has assigned inputs, because the other branches
                // throw. Validation runs last so the errors reflect the replayed values, including
                // any slots left empty.
                state=state.setInput(inputs);
                state=state.setLastHistoryChosen(option);
                state=far_this.validate(state);
                result=state;
            } else {
                throw Err.errM(option);
            } }
            return result;
        }

        /// <summary>
        /// Updates errors in place on the existing table instead of rebuilding it, so error headers
        /// not handled here survive. The order is driver support first, then the mode-specific
        /// fields, then user and password, which are checked in every mode. Example: detailed mode
        /// with server "h", db "" and a stale EmptyTnsName error removes EmptyTnsName, adds no
        /// EmptyServer, adds EmptyDb, then checks user and password.
        /// </summary>
        private OracleDBStepState validate(OracleDBStepState state) {
            OracleDBStepCommandInvoker far_this=this;
            DataSourceErrorHeader emptyTnsName=DataSourceErrorHeader.createEmptyTnsName();
            DataSourceErrorHeader emptyServer=DataSourceErrorHeader.createEmptyServer();
            DataSourceErrorHeader emptyDb=DataSourceErrorHeader.createEmptyDb();
            DataSourceErrorHeader emptyUser=DataSourceErrorHeader.createEmptyUser();
            DataSourceErrorHeader emptyPassword=DataSourceErrorHeader.createEmptyPassword();
            OracleDBInputs currentInput=state.getInput();
            DataSourceErrorTable stepErrors=state.getStepErrors();
            SupportedOracleDrivers supportedDrivers=state.getSupportedDrivers();
            OracleDBDriver driver=currentInput.getDriver();
            if (driver.isNative()) {
                stepErrors=far_this.validateDriver(stepErrors,supportedDrivers,SupportedOracleDriver.createNative());
            } else { if (driver.isClient()) {
                stepErrors=far_this.validateDriver(stepErrors,supportedDrivers,SupportedOracleDriver.createClient());
            } else {
                throw Err.errM(driver);
            } }
            OracleDBDescriptor descriptor=currentInput.getDescriptor();
            // Only the fields shown in the active mode are checked; the other mode's empty-field
            // errors are removed so a mode switch cannot leave stale errors.
            if (descriptor.isTnsname()) {
                stepErrors=far_this.validateField(stepErrors,currentInput.getTnsname(),emptyTnsName);
                stepErrors=far_this.removeError(stepErrors,emptyServer);
                stepErrors=far_this.removeError(stepErrors,emptyDb);
            } else { if (descriptor.isDetailed()) {
                stepErrors=far_this.removeError(stepErrors,emptyTnsName);
                stepErrors=far_this.validateField(stepErrors,currentInput.getServer(),emptyServer);
                stepErrors=far_this.validateField(stepErrors,currentInput.getDb(),emptyDb);
            } else {
                throw Err.errM(descriptor);
            } }
            stepErrors=far_this.validateField(stepErrors,currentInput.getUser(),emptyUser);
            stepErrors=far_this.validateField(stepErrors,currentInput.getPassword(),emptyPassword);
            state=state.setStepErrors(stepErrors);
            OracleDBStepState result=state;
            return result;
        }

        /// <summary>
        /// Adds or removes the single DriverNotSupported header depending on whether the driver is
        /// in the supported list. A supported driver with the error present removes it. An
        /// unsupported driver with the error absent inserts it at position 0, so it heads the list.
        /// The other two cases leave the table as it is, which keeps the header from being
        /// duplicated.
        /// </summary>
        private DataSourceErrorTable validateDriver(DataSourceErrorTable errors,SupportedOracleDrivers supportedDrivers,SupportedOracleDriver driver) {
            DataSourceErrorHeader driverNotSupported=DataSourceErrorHeader.createDriverNotSupported();
            int index=errors.find(driverNotSupported);
            int driverIndex=supportedDrivers.find(driver);
            if (driverIndex!=-1 && index!=-1) {
                errors=errors.remove(index);
            } else {
                if (driverIndex==-1 && index==-1) {
                    errors=errors.insert(0,driverNotSupported);
                }
            }
            DataSourceErrorTable result=errors;
            return result;
        }

        /// <summary>
        /// Keeps at most one copy of error. An empty field with the error absent appends it, a
        /// non-empty field with the error present removes it, and otherwise nothing changes.
        /// Example: [EmptyUser] with field "u" becomes [].
        /// </summary>
        private DataSourceErrorTable validateField(DataSourceErrorTable errors,string field,DataSourceErrorHeader error) {
            int index=errors.find(error);
            if (StringImpl.equals(field,"") && index==-1) {
                errors=errors.add(error);
            } else {
                if (!StringImpl.equals(field,"") && index!=-1) {
                    errors=errors.remove(index);
                }
            }
            DataSourceErrorTable result=errors;
            return result;
        }

        /// <summary>
        /// Clears error whenever it is present; used for fields the current mode does not show.
        /// </summary>
        private DataSourceErrorTable removeError(DataSourceErrorTable errors,DataSourceErrorHeader error) {
            int index=errors.find(error);
            if (index!=-1) {
                errors=errors.remove(index);
            }
            DataSourceErrorTable result=errors;
            return result;
        }

        /// <summary>
        /// These flag setters change only the named flag and skip validate, so the error list is
        /// left as it was.
        /// </summary>
        public virtual OracleDBStepState setTnsnameEnabledCmd(OracleDBStepState state,bool value,OracleDBStepExtCmds.AccIntfFunc deliverer) {
            OracleDBStepState result=state.setTnsnameEnabled(value);
            return result;
        }

        public virtual OracleDBStepState setTnsRadioButtonEnabledCmd(OracleDBStepState state,bool value,OracleDBStepExtCmds.AccIntfFunc deliverer) {
            OracleDBStepState result=state.setTnsRadioButtonEnabled(value);
            return result;
        }

        public virtual OracleDBStepState setDetailsEnabledCmd(OracleDBStepState state,bool value,OracleDBStepExtCmds.AccIntfFunc deliverer) {
            OracleDBStepState result=state.setDetailsEnabled(value);
            return result;
        }

        /// <summary>
        /// Replaces the SQL commands without touching inputs or errors.
        /// </summary>
        public virtual OracleDBStepState setSqlCommands(OracleDBStepState state,SQLCommands commands,OracleDBStepExtCmds.AccIntfFunc deliverer) {
            OracleDBStepState result=state.setCommands(commands);
            return result;
        }

        public OracleDBStepCommandInvoker() {
        }
    }
}
