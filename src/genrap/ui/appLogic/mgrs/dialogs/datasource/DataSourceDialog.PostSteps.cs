/*
 * Turns commands sent to the data source dialog into changes of its state holders, focus moves,
 * file or parameter sub-dialogs, or closing the dialog. doPost tests the top-level command kind
 * and hands step commands to one post method per step: first, MSSQL, DB2, Oracle, XML, Lotus,
 * multi-source ODBC and SQL commands. Each post method tests its variants in turn and throws
 * through Err.errM when none matches. Nested Proc classes keep a reference to the dialog and send
 * dialog commands back through invokeNianioCmd, so UI actions and incoming commands meet in one
 * dialog. Boolean flags are wrapped in java.lang.Boolean before they are stored.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using ocean.common;
using ocean.models;

using genrap.lang.helpers;
using genrap.odl.intf.types.server;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;
using genrap.ui.framework.types;

namespace genrap.ui.appLogic.mgrs.dialogs.datasource {
public partial class DataSourceDialog {
            /// <summary>
            /// Each branch pairs an is* test with the matching as* unwrap, and the first test that
            /// matches wins. Any variant without a branch reaches the final throw, so each new
            /// command variant needs its own branch here. Step commands are only forwarded; their
            /// own variants are checked again inside the post method that receives them.
            /// </summary>
            private void doPost(DataSourceExtCmd cmd) {
        DataSourceDialog x_this = this;
        if (cmd.isChangeStepExtCmd()) {
            x_this.changeStep(cmd.asChangeStepExtCmd());
        }
        else if (cmd.isChooseFromHistoryListExtCmd()) {
            // The chosen history entry is stored exactly as the command carries it.
            this.historyChosenSM.set(cmd.asChooseFromHistoryListExtCmd());
        }
        else if (cmd.isCreateServerResultExtCmd()) {
            // This is a direct field assignment, not a set call on a state holder like the other
            // branches.
            this.serverResultOption = cmd.asCreateServerResultExtCmd();
        }
        else if (cmd.isDb2StepExtCmd()) {
            x_this.postDb2Step(cmd.asDb2StepExtCmd());
        }
        else if (cmd.isFirstStepExtCmd()) {
            x_this.postFirstStep(cmd.asFirstStepExtCmd());
        }
        else if (cmd.isMssqlStepExtCmd()) {
            x_this.postMssqlStep(cmd.asMssqlStepExtCmd());
        }
        else if (cmd.isOracleStepExtCmd()) {
            x_this.postOracleStep(cmd.asOracleStepExtCmd());
        }
        else if (cmd.isXmlStepExtCmd()) {
            x_this.postXmlStep(cmd.asXmlStepExtCmd());
        }
        else if (cmd.isLotusStepExtCmd()) {
            x_this.postLotusStep(cmd.asLotusStepExtCmd());
        }
        else if (cmd.isMultiDSStepExtCmd()) {
            x_this.postMultiDSStep(cmd.asMultiDSStepExtCmd());
        }
        else if (cmd.isSqlCommandsExtCmd()) {
            x_this.postSqlCommandsStep(cmd.asSqlCommandsExtCmd());
        }
        else if (cmd.isSetDefaultButtonExtCmd()) {
            x_this.setDefaultButton(cmd.asSetDefaultButtonExtCmd());
        }
        else if (cmd.isSetHeaderExtCmd()) {
            x_this.setHeader(cmd.asSetHeaderExtCmd());
        }
        else if (cmd.isSetHistoryEnabledExtCmd()) {
            // The raw boolean is wrapped before set; the other enabled flags below follow the same
            // pattern.
            this.histEnabledSM.set(new java.lang.Boolean(cmd.asSetHistoryEnabledExtCmd()));
        }
        else if (cmd.isSetNextEnabledExtCmd()) {
            this.nextEnabledSM.set(new java.lang.Boolean(cmd.asSetNextEnabledExtCmd()));
        }
        else if (cmd.isSetOkEnabledExtCmd()) {
            this.okEnabledSM.set(new java.lang.Boolean(cmd.asSetOkEnabledExtCmd()));
        }
        else if (cmd.isSetInitialFocusExtCmd()) {
            x_this.setInitialDialogFocus(cmd.asSetInitialFocusExtCmd());
        }
        else if (cmd.isSetPrevEnabledExtCmd()) {
            this.prevEnabledSM.set(new java.lang.Boolean(cmd.asSetPrevEnabledExtCmd()));
        }
        else if (cmd.isSetCurrentHistoryExtCmd()) {
            // The current history is kept twice, as received in historySM and as an array from
            // convertToArr in histArrSM. Both come from the same command in this order, so the two
            // copies agree after the branch.
            this.historySM.set(cmd.asSetCurrentHistoryExtCmd());
            this.histArrSM.set(convertToArr(cmd.asSetCurrentHistoryExtCmd()));
        }
        else if (cmd.isCloseDialogExtCmd()) {
            x_this.doClose();
        }
        else if (cmd.isSetChangesEnabledExtCmd()) {
            this.changesEnabledSM.set(new java.lang.Boolean(cmd.asSetChangesEnabledExtCmd()));
        }
        else if (cmd.isFlipRetrieveMetaDataExtCmd()) {
            // true becomes TRUE_OPT and false becomes FALSE_OPT. The check box built in
            // addMetaDataRetrieveComp reads its selection from this holder's model.
            this.retrieveMetaDataSM.set(cmd.asFlipRetrieveMetaDataExtCmd() ? DataSourceDialog.TRUE_OPT : DataSourceDialog.FALSE_OPT);
        }
        else {
            // An unknown command is an error, not something to ignore; the exception comes from
            // Err.errM with the command passed in.
            throw Err.errM(cmd);
        }
    }
    
        /// <summary>
        /// Handles the SQL commands step: the selection, the list, the editor text, the enabled
        /// state of the up, down and remove buttons, and the initial focus.
        /// </summary>
        private void postSqlCommandsStep(SqlCommandsExtCmd cmd) {
        DataSourceDialog x_this = this;
        if (cmd.isSetSelectedSqlCommand()) {
            // Selection changes go through setSelectedSqlCommand, so the option is turned into an
            // ObjectOption and not stored raw.
            x_this.setSelectedSqlCommand(cmd.asSetSelectedSqlCommand());
        }
        else if (cmd.isSetSqlCommands()) {
            // The list goes through setSqlCommands, which rebuilds the displayed entries with
            // their positions.
            x_this.setSqlCommands(cmd.asSetSqlCommands());
        }
        else if (cmd.isSetSqlCommandText()) {
            // The command text goes into sqlCommandText. Unlike the other targets here, it is
            // reached through x_this.
            x_this.sqlCommandText.set(cmd.asSetSqlCommandText());
        }
        else if (cmd.isSetUpSqlCommandEnabled()) {
            this.upSqlCommandEnabledSM.set(new java.lang.Boolean(cmd.asSetUpSqlCommandEnabled()));
        }
        else if (cmd.isSetDownSqlCommandEnabled()) {
            this.downSqlCommandEnabledSM.set(new java.lang.Boolean(cmd.asSetDownSqlCommandEnabled()));
        }
        else if (cmd.isSetRemoveSqlCommandEnabled()) {
            this.removeSqlCommandEnabledSM.set(new java.lang.Boolean(cmd.asSetRemoveSqlCommandEnabled()));
        }
        else if (cmd.isRunSqlCommnadsStepInitialFocusExtCmd()) {
            // The focus transfer runs only when this command arrives, not when the step is
            // entered.
            this.sqlCommandsInitialFocusTransfer.run();
        }
        else {
            throw Err.errM(cmd);
        }
    }
    
        /// <summary>
        /// Turns the command's selection option into the list's ObjectOption. A command becomes
        /// createValue of that command and none becomes createNone, which leaves nothing selected.
        /// Any other variant throws.
        /// </summary>
        private void setSelectedSqlCommand(SQLCommandEntryOption option) {
        if (option.isCommand()) {
            // The whole command object is wrapped, not its index.
            this.selectedSqlCommnadSM.set(genrap.ui.compLib.@base.ObjectOption.createValue(option.asCommand()));
        }
        else if (option.isNone()) {
            this.selectedSqlCommnadSM.set(genrap.ui.compLib.@base.ObjectOption.createNone());
        }
        else {
            throw Err.errM(option);
        }
    }
    
        /// <summary>
        /// Builds one display entry per command, numbered by position. For three commands, entries
        /// are created with 0, 1 and 2 and the first command gets 0. An empty list gives an empty
        /// array, and the list shows nothing.
        /// </summary>
        private void setSqlCommands(SQLCommands commands) {
        int cnt = commands.size();
        SQLCommandEntry[] arr = new SQLCommandEntry[cnt];
        for(int i = 0; i < cnt; i++) {
            arr[i] = SQLCommandEntry.create(i, commands.get(i));
        }
        // The array is built new on every call and replaces the old one whole, so the positions
        // always match the current order.
        this.sqlCommands.set(arr);
    }
    
        /// <summary>
        /// Handles the XML step: the XML and XSD file choosers, the two file path inputs, and the
        /// initial focus.
        /// </summary>
        private void postXmlStep(DataSourceXmlStepExtCmd cmd) {
        DataSourceDialog x_this = this;
        if (cmd.isOpenXmlFileChooserExtCmd()) {
            // The chooser command is passed through unchanged, so doShowXmlFileDialog receives the
            // command's own value.
            x_this.doShowXmlFileDialog(cmd.asOpenXmlFileChooserExtCmd());
        }
        else if (cmd.isOpenXsdFileChooserExtCmd()) {
            x_this.doShowXsdFileDialog(cmd.asOpenXsdFileChooserExtCmd());
        }
        else if (cmd.isRunXmlStepInitialFocusExtCmd()) {
            this.xmlInitialFocusTransfer.run();
        }
        else if (cmd.isSetXmlFileExtCmd()) {
            this.xmlFileInputSM.set(cmd.asSetXmlFileExtCmd());
        }
        else if (cmd.isSetXsdFileExtCmd()) {
            this.xsdFileInputSM.set(cmd.asSetXsdFileExtCmd());
        }
        else {
            throw Err.errM(cmd);
        }
    }
    
        /// <summary>
        /// Handles the Oracle step: driver choice, descriptor style, connection fields,
        /// credentials, enabled states of the details, TNS name and TNS radio button, and the
        /// initial focus.
        /// </summary>
        private void postOracleStep(OracleDBStepExtCmd cmd) {
        if (cmd.isSetNativeExtCmd()) {
            // The native and client branches replace the driver value. The command itself carries
            // no data for these two.
            this.oracleDriverInputSM.set(OracleDBDriver.createNative());
        }
        else if (cmd.isSetClientExtCmd()) {
            this.oracleDriverInputSM.set(OracleDBDriver.createClient());
        }
        else if (cmd.isSetTnsnameDescrExtCmd()) {
            // The two descriptor branches set both holders at once, one true and one false, so
            // exactly one descriptor style is marked after either command.
            this.oracleTnsnameDescriptorInputSM.set(BoolOption.createTrue());
            this.oracleDetailedDescriptorInputSM.set(BoolOption.createFalse());
        }
        else if (cmd.isSetDetailedDescrExtCmd()) {
            this.oracleTnsnameDescriptorInputSM.set(BoolOption.createFalse());
            this.oracleDetailedDescriptorInputSM.set(BoolOption.createTrue());
        }
        else if (cmd.isSetTnsnameExtCmd()) {
            // The TNS name, server, database, user and password holders take the command's values
            // unchanged.
            this.oracleTnsnameInputSM.set(cmd.asSetTnsnameExtCmd());
        }
        else if (cmd.isSetServerExtCmd()) {
            this.oracleServerInputSM.set(cmd.asSetServerExtCmd());
        }
        else if (cmd.isSetDatabaseExtCmd()) {
            this.oracleDbInputSM.set(cmd.asSetDatabaseExtCmd());
        }
        else if (cmd.isSetUserExtCmd()) {
            this.oracleUserInputSM.set(cmd.asSetUserExtCmd());
        }
        else if (cmd.isSetPasswordExtCmd()) {
            this.oraclePasswordInputSM.set(cmd.asSetPasswordExtCmd());
        }
        else if (cmd.isRunOracleDBStepInitialFocusExtCmd()) {
            this.oracleInitialFocusTransfer.run();
        }
        else if (cmd.isSetDetailsEnabledExtCmd()) {
            // These three enabled flags only change what the user can edit; they do not touch the
            // stored values.
            this.oracleDetailsEnabledSM.set(new java.lang.Boolean(cmd.asSetDetailsEnabledExtCmd()));
        }
        else if (cmd.isSetTnsnameEnabledExtCmd()) {
            this.oracleTnsnameEnabledSM.set(new java.lang.Boolean(cmd.asSetTnsnameEnabledExtCmd()));
        }
        else if (cmd.isSetTnsRadioButtonEnabledExtCmd()) {
            this.oracleTnsRadioButtonEnabledSM.set(new java.lang.Boolean(cmd.asSetTnsRadioButtonEnabledExtCmd()));
        }
        else {
            throw Err.errM(cmd);
        }
    }
    
        /// <summary>
        /// Handles the MSSQL step: database, server, user, password, the trusted switch, and
        /// whether user and password can be edited.
        /// </summary>
        private void postMssqlStep(DataSourceDBStepExtCmd cmd) {
        if (cmd.isRunDBStepInitialFocusExtCmd()) {
            this.mssqlInitialFocusTransfer.run();
        }
        else if (cmd.isSetDbNameExtCmd()) {
            this.mssqlDbInputSM.set(cmd.asSetDbNameExtCmd());
        }
        else if (cmd.isSetPasswordExtCmd()) {
            this.mssqlPasswordInputSM.set(cmd.asSetPasswordExtCmd());
        }
        else if (cmd.isSwitchTrustedExtCmd()) {
            // BoolOptionHelper.getOption turns the command's boolean into the BoolOption kind this
            // holder stores.
            this.mssqlTrustedInputSM.set(BoolOptionHelper.getOption(cmd.asSwitchTrustedExtCmd()));
        }
        else if (cmd.isSetServerNameExtCmd()) {
            this.mssqlServerInputSM.set(cmd.asSetServerNameExtCmd());
        }
        else if (cmd.isSetUserNameExtCmd()) {
            this.mssqlUserInputSM.set(cmd.asSetUserNameExtCmd());
        }
        else if (cmd.isSetUserPwdEnabledExtCmd()) {
            // The user and password enabled flag is set apart from the trusted switch. The command
            // sender decides when the two change together.
            this.mssqlUserPwdEnabledSM.set(new java.lang.Boolean(cmd.asSetUserPwdEnabledExtCmd()));
        }
        else {
            throw Err.errM(cmd);
        }
    }
    
        /// <summary>
        /// Handles the Lotus step: the database file and server inputs, the browse button state,
        /// the file chooser, and the initial focus.
        /// </summary>
        private void postLotusStep(DataSourceLotusStepExtCmd cmd) {
        DataSourceDialog x_this = this;
        if (cmd.isRunLotusStepInitialFocusExtCmd()) {
            x_this.lotusInitialFocusTransfer.run();
        }
        else if (cmd.isSetDBFileNameExtCmd()) {
            this.lotusFileInputSM.set(cmd.asSetDBFileNameExtCmd());
        }
        else if (cmd.isSetServerExtCmd()) {
            this.lotusServerInputSM.set(cmd.asSetServerExtCmd());
        }
        else if (cmd.isSetBrowseButtonDisable()) {
            // The disable flag is negated before it is stored in the enabled model.
            x_this.lotusFileChooserEnabledSM.set(new java.lang.Boolean(!cmd.asSetBrowseButtonDisable()));
        }
        else if (cmd.isOpenFileChooserExtCms()) {
            // The variant name ends in "Cms", and both its test and its unwrap use that spelling.
            x_this.doShowLotusFileDialog(cmd.asOpenFileChooserExtCms());
        }
        else {
            throw Err.errM(cmd);
        }
    }
    
        /// <summary>
        /// Uses the same command type as postMssqlStep, but writes only to the db2 holders, so both
        /// steps can share one command shape with separate state.
        /// </summary>
        private void postDb2Step(DataSourceDBStepExtCmd cmd) {
        if (cmd.isRunDBStepInitialFocusExtCmd()) {
            // The DB2 focus transfer is separate from the MSSQL one, even though the command
            // variant is the same.
            this.db2InitialFocusTransfer.run();
        }
        else if (cmd.isSetDbNameExtCmd()) {
            this.db2DbInputSM.set(cmd.asSetDbNameExtCmd());
        }
        else if (cmd.isSetPasswordExtCmd()) {
            this.db2PasswordInputSM.set(cmd.asSetPasswordExtCmd());
        }
        else if (cmd.isSwitchTrustedExtCmd()) {
        }
        else if (cmd.isSetServerNameExtCmd()) {
            this.db2ServerInputSM.set(cmd.asSetServerNameExtCmd());
        }
        else if (cmd.isSetUserNameExtCmd()) {
            this.db2UserInputSM.set(cmd.asSetUserNameExtCmd());
        }
        else if (cmd.isSetUserPwdEnabledExtCmd()) {
        }
        else {
            throw Err.errM(cmd);
        }
    }
    
        /// <summary>
        /// Handles the multi-source step: the data source and parameter lists and their selections,
        /// the names, the ODBC driver kind, the enabled flags, and the ODBC parameter and DSN file
        /// sub-dialogs.
        /// </summary>
        private void postMultiDSStep(DataSourceMultiDSStepExtCmd cmd) {
        DataSourceDialog x_this = this;
        if (cmd.isRunMultiDSStepInitialFocusExtCmd()) {
            x_this.multiInitialFocusTransfer.run();
        }
        else if (cmd.isOpenODBCParametrEdit()) {
            // Edit and add open the same parameter dialog. The last argument is false here to edit
            // the given parameter and true below to add one.
            x_this.doShowODBCParamsDialog(cmd.asOpenODBCParametrEdit(), false);
        }
        else if (cmd.isOpenODBCParametrAdd()) {
            x_this.doShowODBCParamsDialog(cmd.asOpenODBCParametrAdd(), true);
        }
        else if (cmd.isOpenDsnFileChooser()) {
            x_this.doShowOpenDsnFileChooser(cmd.asOpenDsnFileChooser());
        }
        else if (cmd.isSetDatasources()) {
            // Only the collection from getAll is stored, not the wrapper object the command
            // carries.
            this.datasourcesSM.set(cmd.asSetDatasources().getAll());
        }
        else if (cmd.isSetSelectedDS()) {
            x_this.setSelectedDS(cmd.asSetSelectedDS());
        }
        else if (cmd.isSetSelectedParam()) {
            x_this.setSelectedParam(cmd.asSetSelectedParam());
        }
        else if (cmd.isSetDSName()) {
            this.dsNameSM.set(cmd.asSetDSName());
        }
        else if (cmd.isSetODBCName()) {
            this.odbcNameSM.set(cmd.asSetODBCName());
        }
        else if (cmd.isSetODBCDriverKind()) {
            // The driver kind changes more than one holder, so it goes through setSelectedType.
            ODBCDriverKind odbcDriverKind = cmd.asSetODBCDriverKind();
            x_this.setSelectedType(odbcDriverKind);
        }
        else if (cmd.isSetODBCParameters()) {
            // The parameter list is replaced whole from getAll, in the same way as the data source
            // list above.
            this.parametersSM.set(cmd.asSetODBCParameters().getAll());
        }
        else if (cmd.isSetSelDSChangesEnabledExtCmd()) {
            // The selected data source and selected parameter have separate enabled flags, so
            // either editor can be locked alone.
            this.selectedDSEnabledSM.set(new java.lang.Boolean(cmd.asSetSelDSChangesEnabledExtCmd()));
        }
        else if (cmd.isSetSelParamChangesEnabledExtCmd()) {
            this.selectedParamEnabledSM.set(new java.lang.Boolean(cmd.asSetSelParamChangesEnabledExtCmd()));
        }
        else {
            throw Err.errM(cmd);
        }
    }
    
        /// <summary>
        /// Stores the driver kind first and then picks how the name is entered. DSN and driver both
        /// use the drop-down constraint and fill namesSM with the DSN list or the driver list. A
        /// file DSN uses the name-with-button constraint and leaves namesSM as it was.
        /// </summary>
        private void setSelectedType(ODBCDriverKind odbcDriverKind) {
        // The kind is stored before it is checked, so an unknown kind is already stored when the
        // throw below runs.
        this.selectedTypeSM.set(odbcDriverKind);
        if (odbcDriverKind.isDsn()) {
            this.odbcNameConstrain.set(DataSourceDialog.CONSTAIN_DROP_DOWN_NAME);
            this.namesSM.set(this.odbcDsnList);
        }
        else if (odbcDriverKind.isDriver()) {
            this.odbcNameConstrain.set(DataSourceDialog.CONSTAIN_DROP_DOWN_NAME);
            this.namesSM.set(this.odbcDriverList);
        }
        else if (odbcDriverKind.isFileDsn()) {
            this.odbcNameConstrain.set(DataSourceDialog.CONSTAIN_NAME_WITH_BUTTON);
        }
        else {
            throw Err.errM(odbcDriverKind);
        }
    }
    
        /// <summary>
        /// None becomes createNone and a parameter becomes createValue of that parameter. Any other
        /// variant throws.
        /// </summary>
        private void setSelectedParam(SelectedODBCParamOption selectedParam) {
        if (selectedParam.isNone()) {
            this.selectedParamSM.set(genrap.ui.compLib.@base.ObjectOption.createNone());
        }
        else if (selectedParam.isParam()) {
            this.selectedParamSM.set(genrap.ui.compLib.@base.ObjectOption.createValue(selectedParam.asParam()));
        }
        else {
            throw Err.errM(selectedParam);
        }
    }
    
        /// <summary>
        /// Works the same way as setSelectedParam, for the selected data source.
        /// </summary>
        private void setSelectedDS(SelectedDSOption selectedDS) {
        if (selectedDS.isNone()) {
            this.selectedDSSM.set(genrap.ui.compLib.@base.ObjectOption.createNone());
        }
        else if (selectedDS.isDs()) {
            this.selectedDSSM.set(genrap.ui.compLib.@base.ObjectOption.createValue(selectedDS.asDs()));
        }
        else {
            throw Err.errM(selectedDS);
        }
    }
    
        /// <summary>
        /// The first step takes only two commands: an initial focus request, passed on with its
        /// value, and a selection change.
        /// </summary>
        private void postFirstStep(DataSourceFirstStepExtCmd cmd) {
        DataSourceDialog x_this = this;
        if (cmd.isRunFirstStepInitialFocusExtCmd()) {
            x_this.runFirstStepFocusTransfer(cmd.asRunFirstStepInitialFocusExtCmd());
        }
        else if (cmd.isSetSelectedExtCmd()) {
            x_this.setSelected(cmd.asSetSelectedExtCmd());
        }
        else {
            throw Err.errM(cmd);
        }
    }
    
                /// <summary>
                /// A new FlipRetrieveMetaDataProc bound to this dialog is made on every call.
                /// </summary>
                private Proc getFlipRetrieveMetaDataProc() {
        return new FlipRetrieveMetaDataProc(this);
    }
    
                /// <summary>
                /// Adds the metadata section to the panel: a divider with the metadata subtitle,
                /// then a check box for automatic metadata retrieval, each placed through
                /// NewGridLayout.createConstrain.
                /// </summary>
                private void addMetaDataRetrieveComp(genrap.ui.framework.Panel panel) {
        DataSourceDialog x_this = this;
        Proc flipRetrieveMetaDataProc = x_this.getFlipRetrieveMetaDataProc();
        // The action runs the flip proc, takes its enabled state from changesEnabledSM, its label
        // from the dictionary, and its checked state from retrieveMetaDataSM. A
        // SetChangesEnabledExtCmd therefore also locks this check box, and a
        // FlipRetrieveMetaDataExtCmd updates its check mark.
        genrap.ui.compLib.@base.Action acFlipRetrieveMetaDataCh = x_this.createAction(flipRetrieveMetaDataProc, x_this.changesEnabledSM.getModel(), dictionary.get(OtherlabelDictLabelKeys.getMetadataAutoRetrieving()), x_this.retrieveMetaDataSM.getModel());
        panel.add(this.cFactory.createDivider(dictionary.get(OtherlabelDictLabelKeys.getMetadataSubtitle())), NewGridLayout.createConstrain(0, 4, 10, 11, LayoutConstsFunc.DIVIDER_INSETS, 1d, 0d));
        // CompsHelper builds the check box from the action, so the check box has no state of its
        // own.
        panel.add(CompsHelper.createCheckBox(this.cFactory, acFlipRetrieveMetaDataCh), NewGridLayout.createConstrain(0, 3, 11, 12, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_GROUP_INSETS, 0d, 0d));
    }
    
            /// <summary>
            /// ObjectImpl.clone is called first and its result is discarded. The shallow copy from
            /// base.MemberwiseClone is what gets returned.
            /// </summary>
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
    public override string ToString() {
        // The text comes from ObjectImpl.jloToString, not from any field of the dialog.
        return ObjectImpl.jloToString(this);
    }
    
        /// <summary>
        /// A close handler whose close returns true on every call, so it never refuses a close.
        /// </summary>
        [JavaInterfaces("1;genrap/ui/compLib/base/CloseHandler;")]
        [JavaFlags(34)]
        [InnerAttribute()]
                private class MyCloseHandler : CloseHandler {
                
        /// <summary>
        /// Stored by the constructor but not read by close.
        /// </summary>
        private DataSourceDialog parent;
    
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [JavaFlags(32770)]
        private DataSourceDialog outerDialog;
    
                    /// <summary>
                    /// Takes two dialog references and keeps each in its own field; close uses
                    /// neither of them.
                    /// </summary>
                    public MyCloseHandler(DataSourceDialog outerDialog, DataSourceDialog parent)
        {
        this.outerDialog = outerDialog;
        if (outerDialog == null)
        ObjectImpl.getClass(outerDialog);
        this.parent = parent;
    }
    
        public virtual bool close() {
            return true;
        }
    
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString() {
        return ObjectImpl.jloToString(this);
    }
    
        }
    
        /// <summary>
        /// Run by the OK action. It sends a close command whose result is OK.
        /// </summary>
        [JavaInterfaces("1;ocean/common/Proc;")]
        [JavaFlags(32)]
        [InnerAttribute()]
                public class OkProc : Proc {
                
        /// <summary>
        /// The dialog that receives the command; it is set once by the constructor.
        /// </summary>
        [JavaFlags(32770)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private DataSourceDialog dialog;
    
        public virtual void run() {
            dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createCloseCmd(genrap.ui.appLogic.dialog.types.DialogResult.createOK()));
        }
    
                    public OkProc(DataSourceDialog dialog)
        {
        this.dialog = dialog;
        if (dialog == null)
        ObjectImpl.getClass(dialog);
    }
    
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString() {
        return ObjectImpl.jloToString(this);
    }
    
        }
    
        /// <summary>
        /// Run by the Cancel action. It sends the same close command as OkProc, but with a CANCEL
        /// result.
        /// </summary>
        [JavaInterfaces("1;ocean/common/Proc;")]
        [InnerAttribute()]
        [JavaFlags(32)]
                public class CancelProc : Proc {
                
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [JavaFlags(32770)]
        private DataSourceDialog dialog;
    
        public virtual void run() {
            dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createCloseCmd(genrap.ui.appLogic.dialog.types.DialogResult.createCANCEL()));
        }
    
                    public CancelProc(DataSourceDialog dialog)
        {
        this.dialog = dialog;
        if (dialog == null)
        ObjectImpl.getClass(dialog);
    }
    
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString() {
        return ObjectImpl.jloToString(this);
    }
    
        }
    
        /// <summary>
        /// Sends the previous-step command. Which step comes before is decided by whoever handles
        /// invokeNianioCmd.
        /// </summary>
        [JavaInterfaces("1;ocean/common/Proc;")]
        [InnerAttribute()]
        [JavaFlags(32)]
                public class PrevProc : Proc {
                
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [JavaFlags(32770)]
        private DataSourceDialog dialog;
    
        public virtual void run() {
            dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createPrevCmd());
        }
    
                    public PrevProc(DataSourceDialog dialog)
        {
        this.dialog = dialog;
        if (dialog == null)
        ObjectImpl.getClass(dialog);
    }
    
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString() {
        return ObjectImpl.jloToString(this);
    }
    
        }
    
        /// <summary>
        /// Sends the next-step command; like PrevProc, it carries no data.
        /// </summary>
        [JavaFlags(32)]
        [JavaInterfaces("1;ocean/common/Proc;")]
        [InnerAttribute()]
                public class NextProc : Proc {
                
        [JavaFlags(32770)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private DataSourceDialog dialog;
    
        public virtual void run() {
            dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createNextCmd());
        }
    
                    public NextProc(DataSourceDialog dialog)
        {
        this.dialog = dialog;
        if (dialog == null)
        ObjectImpl.getClass(dialog);
    }
    
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString() {
        return ObjectImpl.jloToString(this);
    }
    
        }
    
        /// <summary>
        /// Sends the current value of enabledModel as a set-changes-enabled command.
        /// </summary>
        [JavaFlags(32)]
        [InnerAttribute()]
        [JavaInterfaces("1;ocean/common/Proc;")]
                public class SetChangesEnabledProc : Proc {
                
        [JavaFlags(32770)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private DataSourceDialog dialog;
    
                [JavaFlags(16)]
        public readonly Model enabledModel;
    
        public virtual void run() {
            // The value is read when run is called, not when the proc is built. The model must
            // then hold a java.lang.Boolean, or the cast or the booleanValue call fails.
            dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createSetChangesEnabledCmd(((java.lang.Boolean)this.enabledModel.@get()).booleanValue()));
        }
    
                    public SetChangesEnabledProc(DataSourceDialog dialog, Model enabledModel)
        {
        this.dialog = dialog;
        if (dialog == null)
        ObjectImpl.getClass(dialog);
        this.enabledModel = enabledModel;
    }
    
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString() {
        return ObjectImpl.jloToString(this);
    }
    
        }
    
        /// <summary>
        /// Sends the dialog's current configuration as a set-config command.
        /// </summary>
        [JavaFlags(32)]
        [InnerAttribute()]
        [JavaInterfaces("1;ocean/common/Proc;")]
                public class SetConfigProc : Proc {
                
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [JavaFlags(32770)]
        private DataSourceDialog dialog;
    
        public virtual void run() {
            // configM is read at run time and cast to FullConfig, so it must hold a FullConfig
            // whenever the proc runs.
            dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createSetConfigCmd((genrap.config.FullConfig)dialog.configM.@get()));
        }
    
                    public SetConfigProc(DataSourceDialog dialog)
        {
        this.dialog = dialog;
        if (dialog == null)
        ObjectImpl.getClass(dialog);
    }
    
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString() {
        return ObjectImpl.jloToString(this);
    }
    
        }
    
        /// <summary>
        /// Sends a command that was fixed at construction. The same command object is sent again on
        /// every run.
        /// </summary>
        [JavaFlags(32)]
        [JavaInterfaces("1;ocean/common/Proc;")]
        [InnerAttribute()]
                public class InvokeCmdProc : Proc {
                
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [JavaFlags(32770)]
        private DataSourceDialog dialog;
    
                [JavaFlags(16)]
        public readonly genrap.ui.appLogic.mgrs.types.DataSourceCmd cmd;
    
        public virtual void run() {
            dialog.invokeNianioCmd(this.cmd);
        }
    
                    public InvokeCmdProc(DataSourceDialog dialog, genrap.ui.appLogic.mgrs.types.DataSourceCmd cmd)
        {
        this.dialog = dialog;
        if (dialog == null)
        ObjectImpl.getClass(dialog);
        this.cmd = cmd;
    }
    
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString() {
        return ObjectImpl.jloToString(this);
    }
    
        }
    
        [InnerAttribute()]
        [JavaInterfaces("1;ocean/common/Proc;")]
        [JavaFlags(32)]
                public partial class SqlCommandUpProc : Proc {
                
        /// <summary>
        /// The dialog this proc belongs to; it is set only by the constructor.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [JavaFlags(32770)]
        private DataSourceDialog dialog;
    }
}
}
