/*
 * Adapts the data source dialog's list, text and selection widgets to commands on the owning
 * dialog. The procedures turn a user action, and its argument where there is one, into a step
 * command: a SQL command list step, an Oracle driver step or a multi data source step. Each is
 * wrapped in a DataSourceCmd and passed to dialog.invokeNianioCmd. The list filters turn list
 * elements into display rows, and ODBCNameParser checks typed ODBC names. Every nested class gets
 * the owning dialog through its constructor and keeps no other state, so instances can be created
 * in any order.
 */
namespace genrap.ui.appLogic.mgrs.dialogs.datasource {
    public partial class DataSourceDialog {
        public partial class SqlCommandUpProc : ocean.common.Proc {
            /// <summary>
            /// Moves the selected SQL command one position up. SqlCommandDownProc is its counterpart
            /// that moves it down.
            /// </summary>
            public virtual void run() {
                // The command carries no index or entry, so it acts on the selection the dialog
                // side already holds, which SqlCommandSelectProc sends whenever the list selection
                // changes.
                dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createSqlCommandsStepCmd(genrap.ui.appLogic.mgrs.types.SqlCommandsCmd.createSqlCommandUp()));
            }
            public SqlCommandUpProc(DataSourceDialog owner) {
                // The owner must be set before run is called, because run dereferences it.
                dialog = owner;
            }
        }

        /// <summary>
        /// Same shape as SqlCommandUpProc, with the down step in place of the up step.
        /// </summary>
        public class SqlCommandDownProc : ocean.common.Proc {
            /// <summary>
            /// EditorBrowsable(Never) only hides the field from editor completion lists and has no
            /// effect at runtime.
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private DataSourceDialog dialog;
            public virtual void run() {
                // Same wrapping as the up procedure, so both moves reach the dialog as the same
                // SqlCommandsStepCmd kind and differ only in the inner command.
                dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createSqlCommandsStepCmd(genrap.ui.appLogic.mgrs.types.SqlCommandsCmd.createSqlCommandDown()));
            }
            public SqlCommandDownProc(DataSourceDialog owner) {
                dialog = owner;
            }
        }

        public class AddSqlCommandProc : ocean.common.Proc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private DataSourceDialog dialog;
            public virtual void run() {
                // Adds a new SQL command. RemoveSqlCommandProc removes the selected one. Both act
                // through the dialog's command pipeline rather than editing the list directly.
                dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createSqlCommandsStepCmd(genrap.ui.appLogic.mgrs.types.SqlCommandsCmd.createAddSqlCommand()));
            }
            public AddSqlCommandProc(DataSourceDialog owner) {
                dialog = owner;
            }
        }

        public class RemoveSqlCommandProc : ocean.common.Proc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private DataSourceDialog dialog;
            public virtual void run() {
                // Like the move procedures, this takes no argument and relies on the selection
                // held on the dialog side to say which command is removed.
                dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createSqlCommandsStepCmd(genrap.ui.appLogic.mgrs.types.SqlCommandsCmd.createRemoveSqlCommand()));
            }
            public RemoveSqlCommandProc(DataSourceDialog owner) {
                dialog = owner;
            }
        }

        /// <summary>
        /// Builds one display row per SQL command for the command list widget.
        /// </summary>
        public class SqlCommandListFilter : genrap.ui.compLib.@base.ListFilter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private DataSourceDialog dialog;
            public virtual genrap.ui.compLib.types.ListItem convert(object o) {
                // The list must hold only SQLCommandEntry objects, because anything else makes
                // this cast throw InvalidCastException.
                genrap.ui.appLogic.mgrs.types.SQLCommandEntry entry = ((genrap.ui.appLogic.mgrs.types.SQLCommandEntry)(o));
                // The row shows DataSourceDialog.getShortCommand of the command text, not the full
                // text, so the editor that SetSqlCommandProc feeds stays the only place where the
                // whole command is visible.
                return genrap.ui.compLib.types.ListItem.create(DataSourceDialog.getShortCommand(entry.getCommand()), ((string)(null)), ((string)(null)), ((java.lang.Integer)(null)));
            }
            public SqlCommandListFilter(DataSourceDialog owner) {
                dialog = owner;
            }
        }

        /// <summary>
        /// Receives the list selection as an ObjectOption and forwards it as a
        /// SetSelectedSqlCommand step.
        /// </summary>
        public class SqlCommandSelectProc : ocean.common.ArgProc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private DataSourceDialog dialog;
            public virtual void run(object param) {
                genrap.ui.compLib.@base.ObjectOption option = ((genrap.ui.compLib.@base.ObjectOption)(param));
                // The option has three cases: a value carrying the entry, none for no selection,
                // and anything else, which is rejected.
                if (option.isValue()) {
                    genrap.ui.appLogic.mgrs.types.SQLCommandEntry entry = ((genrap.ui.appLogic.mgrs.types.SQLCommandEntry)(option.asValue()));
                    // The chosen entry is rewrapped from the widget's ObjectOption into the typed
                    // SQLCommandEntryOption that the command expects.
                    dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createSqlCommandsStepCmd(genrap.ui.appLogic.mgrs.types.SqlCommandsCmd.createSetSelectedSqlCommand(genrap.ui.appLogic.mgrs.types.SQLCommandEntryOption.createCommand(entry))));
                }
                else  if (option.isNone()) {
                    // An explicit none is sent rather than skipping the call, so clearing the
                    // selection reaches the dialog and the up, down and remove steps no longer act
                    // on the previous entry.
                    dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createSqlCommandsStepCmd(genrap.ui.appLogic.mgrs.types.SqlCommandsCmd.createSetSelectedSqlCommand(genrap.ui.appLogic.mgrs.types.SQLCommandEntryOption.createNone())));
                }
                else {
                    // An option that is neither value nor none stops here with the error built by
                    // Err.errM, and no command is sent.
                    throw ocean.common.Err.errM(option);
                }
            }
            public SqlCommandSelectProc(DataSourceDialog owner) {
                dialog = owner;
            }
        }

        /// <summary>
        /// Forwards edited SQL text as a SetSqlCommand step.
        /// </summary>
        public class SetSqlCommandProc : ocean.common.ArgProc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private DataSourceDialog dialog;
            public virtual void run(object param) {
                // The text goes through unchanged. A null argument passes the string cast as null,
                // while a non-string argument throws InvalidCastException before any command is
                // built.
                dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createSqlCommandsStepCmd(genrap.ui.appLogic.mgrs.types.SqlCommandsCmd.createSetSqlCommand((string)param)));
            }
            public SetSqlCommandProc(DataSourceDialog owner) {
                dialog = owner;
            }
        }

        /// <summary>
        /// Turns each Oracle driver variant into a row labelled from the dialog's dictionary.
        /// </summary>
        public class OracleDriverListFilter : genrap.ui.compLib.@base.ListFilter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private DataSourceDialog dialog;
            public virtual genrap.ui.compLib.types.ListItem convert(object o) {
                genrap.ui.appLogic.mgrs.types.OracleDBDriver driver = ((genrap.ui.appLogic.mgrs.types.OracleDBDriver)(o));
                genrap.ui.compLib.types.ListItem item;
                // The labels come from dialog.dictionary by key rather than from the variant
                // itself, so the row text follows whatever the dictionary holds for that key.
                if (driver.isNative()) {
                    item = genrap.ui.compLib.types.ListItem.create((string)((object)dialog.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getDriverNative()).get()), ((string)(null)), ((string)(null)), ((java.lang.Integer)(null)));
                }
                else  if (driver.isClient()) {
                    item = genrap.ui.compLib.types.ListItem.create((string)((object)dialog.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getDriverClient()).get()), ((string)(null)), ((string)(null)), ((java.lang.Integer)(null)));
                }
                else {
                    // Only the native and client variants have labels, and any other variant
                    // throws instead of producing a row.
                    throw ocean.common.Err.errM(driver);
                }
                return item;
            }
            public OracleDriverListFilter(DataSourceDialog owner) {
                dialog = owner;
            }
        }

        /// <summary>
        /// Translates the chosen driver into the matching Oracle step command. Its branches mirror
        /// OracleDriverListFilter, so a new driver variant needs a case in both classes.
        /// </summary>
        public class SetOracleDriverProc : ocean.common.ArgProc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private DataSourceDialog dialog;
            public virtual void run(object o) {
                genrap.ui.appLogic.mgrs.types.OracleDBDriver driver = ((genrap.ui.appLogic.mgrs.types.OracleDBDriver)(o));
                if (driver.isNative()) {
                    // Native maps to SetNativeCmd and client to SetClientCmd, both wrapped as an
                    // Oracle step rather than a multi data source step.
                    dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createOracleStepCmd(genrap.ui.appLogic.mgrs.types.OracleDBStepCmd.createSetNativeCmd()));
                }
                else  if (driver.isClient()) {
                    dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createOracleStepCmd(genrap.ui.appLogic.mgrs.types.OracleDBStepCmd.createSetClientCmd()));
                }
                else {
                    // As in OracleDriverListFilter, an unknown variant throws and sends nothing.
                    throw ocean.common.Err.errM(driver);
                }
            }
            public SetOracleDriverProc(DataSourceDialog owner) {
                dialog = owner;
            }
        }

        /// <summary>
        /// Checks text typed into the ODBC name field.
        /// </summary>
        public class ODBCNameParser : genrap.ui.compLib.@base.TextInputParser {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private DataSourceDialog dialog;
            /// <summary>
            /// Returns null for empty input and the text itself otherwise.
            /// </summary>
            public virtual object tryGetParserResult(string item) {
                object result;
                // The check is for the exact empty string with no trimming: "" yields null, while
                // " " yields " " and is accepted as a name.
                if (item.Equals("")) {
                    result = null;
                }
                else {
                    result = item;
                }
                return result;
            }
            public ODBCNameParser(DataSourceDialog owner) {
                dialog = owner;
            }
        }

        /// <summary>
        /// Sends the typed ODBC name with the flag false. SetODBCNameProc sends exactly the same
        /// command, so a change to one should be mirrored in the other.
        /// </summary>
        public class SetODBCNameFromComboProc : ocean.common.ArgProc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private DataSourceDialog dialog;
            public virtual void run(object param) {
                // The second argument of SetODBCNameCmd.create is always false here, and the typed
                // text is passed through unchanged.
                dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createMultiDSStepCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepCmd.createSetODBCNameCmd(genrap.ui.appLogic.mgrs.types.SetODBCNameCmd.create((string)param, false))));
            }
            public SetODBCNameFromComboProc(DataSourceDialog owner) {
                dialog = owner;
            }
        }

        /// <summary>
        /// Shows each ODBC name as its own row text.
        /// </summary>
        public class ODBCNameListFilter : genrap.ui.compLib.@base.ListFilter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private DataSourceDialog dialog;
            public virtual genrap.ui.compLib.types.ListItem convert(object o) {
                // The list elements must be strings; the cast throws for any other type, and the
                // name is displayed exactly as stored.
                return genrap.ui.compLib.types.ListItem.create((string)o, ((string)(null)), ((string)(null)), ((java.lang.Integer)(null)));
            }
            public ODBCNameListFilter(DataSourceDialog owner) {
                dialog = owner;
            }
        }

        /// <summary>
        /// Same value-or-none pattern as SqlCommandSelectProc, for the selected ODBC parameter.
        /// </summary>
        public class ODBCParamSelectProc : ocean.common.ArgProc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private DataSourceDialog dialog;
            /// <summary>
            /// Unlike SqlCommandSelectProc, this first resolves the option into a
            /// SelectedODBCParamOption and then makes a single call after the branches.
            /// </summary>
            public virtual void run(object param) {
                genrap.ui.compLib.@base.ObjectOption option = ((genrap.ui.compLib.@base.ObjectOption)(param));
                genrap.ui.appLogic.mgrs.types.SelectedODBCParamOption selected;
                if (option.isValue()) {
                    // The value must be an ODBCParameter, or the cast throws InvalidCastException.
                    selected = genrap.ui.appLogic.mgrs.types.SelectedODBCParamOption.createParam(((genrap.odl.intf.types.server.ODBCParameter)(option.asValue())));
                }
                else  if (option.isNone()) {
                    selected = genrap.ui.appLogic.mgrs.types.SelectedODBCParamOption.createNone();
                }
                else {
                    // Throwing here means the shared invocation below only ever runs with a value
                    // or none.
                    throw ocean.common.Err.errM(option);
                }
                dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createMultiDSStepCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepCmd.createSetSelectedODBCParamCmd(selected)));
            }
            public ODBCParamSelectProc(DataSourceDialog owner) {
                dialog = owner;
            }
        }

        /// <summary>
        /// Renders an ODBC parameter as one key=value row.
        /// </summary>
        public class ODBCParamListFilter : genrap.ui.compLib.@base.ListFilter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private DataSourceDialog dialog;
            public virtual genrap.ui.compLib.types.ListItem convert(object o) {
                genrap.odl.intf.types.server.ODBCParameter parameter = ((genrap.odl.intf.types.server.ODBCParameter)(o));
                // The key and value are joined with "=" and nothing else: key "Timeout" with value
                // "30" shows as "Timeout=30", with no quoting or escaping.
                return genrap.ui.compLib.types.ListItem.create(((new java.lang.StringBuffer().append(parameter.getKey()).append("=").append(parameter.getValue()))).ToString(), ((string)(null)), ((string)(null)), ((java.lang.Integer)(null)));
            }
            public ODBCParamListFilter(DataSourceDialog owner) {
                dialog = owner;
            }
        }

        /// <summary>
        /// Forwards the edited data source name as a SetDSName multi data source step.
        /// </summary>
        public class SetDSNameProc : ocean.common.ArgProc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private DataSourceDialog dialog;
            public virtual void run(object param) {
                // As with the other string procedures, the argument must be a string or null, or
                // the cast throws.
                dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createMultiDSStepCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepCmd.createSetDSNameCmd((string)param)));
            }
            public SetDSNameProc(DataSourceDialog owner) {
                dialog = owner;
            }
        }

        /// <summary>
        /// Same value-or-none pattern as ODBCParamSelectProc, for the selected data source. The
        /// value must be a DataSource.
        /// </summary>
        public class DSSelectProc : ocean.common.ArgProc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private DataSourceDialog dialog;
            public virtual void run(object param) {
                genrap.ui.compLib.@base.ObjectOption option = ((genrap.ui.compLib.@base.ObjectOption)(param));
                genrap.ui.appLogic.mgrs.types.SelectedDSOption selected;
                if (option.isValue()) {
                    selected = genrap.ui.appLogic.mgrs.types.SelectedDSOption.createDs(((genrap.odl.intf.types.server.DataSource)(option.asValue())));
                }
                else  if (option.isNone()) {
                    selected = genrap.ui.appLogic.mgrs.types.SelectedDSOption.createNone();
                }
                else {
                    throw ocean.common.Err.errM(option);
                }
                // One invocation covers both a chosen source and an explicit none, so clearing the
                // list selection is also reported.
                dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createMultiDSStepCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepCmd.createSetSelectedDSCmd(selected)));
            }
            public DSSelectProc(DataSourceDialog owner) {
                dialog = owner;
            }
        }

        /// <summary>
        /// Shows each data source by its name.
        /// </summary>
        public class DSListFilter : genrap.ui.compLib.@base.ListFilter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private DataSourceDialog dialog;
            public virtual genrap.ui.compLib.types.ListItem convert(object o) {
                genrap.odl.intf.types.server.DataSource source = ((genrap.odl.intf.types.server.DataSource)(o));
                // Only the name is shown, so two data sources with the same name produce identical
                // rows, and the rows can only be told apart by position.
                return genrap.ui.compLib.types.ListItem.create(source.getName(), ((string)(null)), ((string)(null)), ((java.lang.Integer)(null)));
            }
            public DSListFilter(DataSourceDialog owner) {
                dialog = owner;
            }
        }

        public class SetODBCNameProc : ocean.common.ArgProc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private DataSourceDialog dialog;
            public virtual void run(object param) {
                // The same SetODBCNameCmd with false as in SetODBCNameFromComboProc, so the combo
                // and this procedure reach the dialog as indistinguishable commands.
                dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createMultiDSStepCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepCmd.createSetODBCNameCmd(genrap.ui.appLogic.mgrs.types.SetODBCNameCmd.create((string)param, false))));
            }
            public SetODBCNameProc(DataSourceDialog owner) {
                dialog = owner;
            }
        }
    }
}
