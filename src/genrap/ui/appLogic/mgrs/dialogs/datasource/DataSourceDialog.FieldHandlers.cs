/*
 * Nested handler classes turn edits in the data source dialog's fields into commands and pass them
 * to the owning dialog through invokeNianioCmd. Most handlers are ArgProc callbacks: each casts
 * its argument to a string (or to an ODBCDriverKind for the driver selection), builds a
 * step-specific command for the ODBC multi-DS, Oracle, MSSQL, DB2, XML or Lotus step, and wraps
 * that in a DataSourceCmd. MssqlSwitchTrustedHandler is a parameterless Proc, and DialogArgHandler
 * forwards a command that is already built. OdbcDriverKindListFilter works the other way, turning
 * a driver kind into a list item labelled from the dialog's dictionary. Each class keeps only the
 * owning dialog, which its constructor sets.
 */
namespace genrap.ui.appLogic.mgrs.dialogs.datasource
{
    public partial class DataSourceDialog
    {
        /// <summary>
        /// Forwards the ODBC driver kind picked in the selection control; the argument must be an
        /// ODBCDriverKind, otherwise the cast throws before any command is sent.
        /// </summary>
        public class OdbcDriverKindSelectHandler : ocean.common.ArgProc
        {
            /// <summary>
            /// Owning dialog that receives every command this handler builds; it is set once in the
            /// constructor and never replaced, and the same holds for the dialog field of every
            /// class below.
            /// </summary>
            private DataSourceDialog dialog;
            public virtual void run(object param)
            {
                // The inner command says what changed (the selected driver kind), and the outer
                // DataSourceCmd routes it to the multi-DS step.
                dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createMultiDSStepCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepCmd.createSetSelectedODBCDriverKind((genrap.odl.intf.types.server.ODBCDriverKind) param)));
            }
            public OdbcDriverKindSelectHandler(DataSourceDialog owner) {
                dialog = owner;
            }
        }
        /// <summary>
        /// Supplies the display items for the ODBC driver kind list, one item per kind, with the
        /// label text taken from the dialog's dictionary.
        /// </summary>
        public class OdbcDriverKindListFilter : genrap.ui.compLib.@base.ListFilter
        {
            private DataSourceDialog dialog;
            /// <summary>
            /// Tests isDsn, then isDriver, then isFileDsn, and the first true test decides the
            /// label; for example, a kind whose isDsn is true gets the text stored under the
            /// ImportWizardOdbcTypeDsn key.
            /// </summary>
            public virtual genrap.ui.compLib.types.ListItem convert(object o)
            {
                genrap.odl.intf.types.server.ODBCDriverKind kind = (genrap.odl.intf.types.server.ODBCDriverKind) o;
                genrap.ui.compLib.types.ListItem item;
                if (kind.isDsn())
                {
                    // Only the label argument is filled; the other three ListItem fields stay null
                    // for every kind.
                    item = genrap.ui.compLib.types.ListItem.create((string) dialog.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getImportWizardOdbcTypeDsn()).get(), null, null, null);
                }
                else if (kind.isDriver())
                {
                    item = genrap.ui.compLib.types.ListItem.create((string) dialog.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getImportWizardOdbcTypeDriver()).get(), null, null, null);
                }
                else if (kind.isFileDsn())
                {
                    item = genrap.ui.compLib.types.ListItem.create((string) dialog.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getImportWizardOdbcTypeFileDsn()).get(), null, null, null);
                }
                else
                {
                    // A kind matching none of the three tests raises an error built from the kind
                    // itself, so a new kind needs its own branch here before it can be listed.
                    throw ocean.common.Err.errM((object) kind);
                }
                return item;
            }
            
            public OdbcDriverKindListFilter(DataSourceDialog owner) {
                dialog = owner;
            }
        }
        /// <summary>
        /// Oracle handlers for tnsname, server, database, user and password share one pattern: cast
        /// the field text to string, build the matching OracleDBStepCmd, and route it through
        /// createOracleStepCmd.
        /// </summary>
        public class OracleTnsnameHandler : ocean.common.ArgProc
        {
            private DataSourceDialog dialog;
            public virtual void run(object o)
            {
                // A non-string argument fails the cast and no command reaches the dialog.
                dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createOracleStepCmd(genrap.ui.appLogic.mgrs.types.OracleDBStepCmd.createSetTnsnameCmd((string) o)));
            }
            
            public OracleTnsnameHandler(DataSourceDialog owner) {
                dialog = owner;
            }
        }
        /// <summary>
        /// Sends the Oracle server text, using the same routing as the tnsname handler.
        /// </summary>
        public class OracleServerHandler : ocean.common.ArgProc
        {
            private DataSourceDialog dialog;
            public virtual void run(object o)
            {
                // createSetServerCmd is the Oracle step's own setter, separate from the setter of
                // the same name used by the MSSQL and DB2 handlers.
                dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createOracleStepCmd(genrap.ui.appLogic.mgrs.types.OracleDBStepCmd.createSetServerCmd((string) o)));
            }
            
            public OracleServerHandler(DataSourceDialog owner) {
                dialog = owner;
            }
        }
        public class OracleDatabaseHandler : ocean.common.ArgProc
        {
            private DataSourceDialog dialog;
            public virtual void run(object o)
            {
                dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createOracleStepCmd(genrap.ui.appLogic.mgrs.types.OracleDBStepCmd.createSetDatabaseCmd((string) o)));
            }
            
            public OracleDatabaseHandler(DataSourceDialog owner) {
                dialog = owner;
            }
        }
        public class OracleUserHandler : ocean.common.ArgProc
        {
            private DataSourceDialog dialog;
            public virtual void run(object o)
            {
                dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createOracleStepCmd(genrap.ui.appLogic.mgrs.types.OracleDBStepCmd.createSetUserCmd((string) o)));
            }
            
            public OracleUserHandler(DataSourceDialog owner) {
                dialog = owner;
            }
        }
        public class OraclePasswordHandler : ocean.common.ArgProc
        {
            private DataSourceDialog dialog;
            public virtual void run(object o)
            {
                // The password goes into the command as the plain string it arrives as.
                dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createOracleStepCmd(genrap.ui.appLogic.mgrs.types.OracleDBStepCmd.createSetPasswordCmd((string) o)));
            }
            
            public OraclePasswordHandler(DataSourceDialog owner) {
                dialog = owner;
            }
        }
        /// <summary>
        /// The MSSQL and DB2 handlers build the same DataSourceDBStepCmd inner commands, so only
        /// the outer factory (createMssqlStepCmd or createDb2StepCmd) decides which step is
        /// updated; wiring a handler to the wrong field would change the other database's settings.
        /// </summary>
        public class MssqlServerHandler : ocean.common.ArgProc
        {
            private DataSourceDialog dialog;
            public virtual void run(object o)
            {
                // Same inner command as Db2ServerHandler; createMssqlStepCmd sends it to the MSSQL
                // step.
                dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createMssqlStepCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepCmd.createSetServerCmd((string) o)));
            }
            
            public MssqlServerHandler(DataSourceDialog owner) {
                dialog = owner;
            }
        }
        public class Db2ServerHandler : ocean.common.ArgProc
        {
            private DataSourceDialog dialog;
            public virtual void run(object o)
            {
                dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createDb2StepCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepCmd.createSetServerCmd((string) o)));
            }
            
            public Db2ServerHandler(DataSourceDialog owner) {
                dialog = owner;
            }
        }
        public class MssqlDatabaseHandler : ocean.common.ArgProc
        {
            private DataSourceDialog dialog;
            public virtual void run(object o)
            {
                // The shared DB step uses createSetDbCmd, while the Oracle step names its setter
                // createSetDatabaseCmd.
                dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createMssqlStepCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepCmd.createSetDbCmd((string) o)));
            }
            
            public MssqlDatabaseHandler(DataSourceDialog owner) {
                dialog = owner;
            }
        }
        public class Db2DatabaseHandler : ocean.common.ArgProc
        {
            private DataSourceDialog dialog;
            public virtual void run(object o)
            {
                dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createDb2StepCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepCmd.createSetDbCmd((string) o)));
            }
            
            public Db2DatabaseHandler(DataSourceDialog owner) {
                dialog = owner;
            }
        }
        /// <summary>
        /// A Proc rather than an ArgProc: the control passes no value, so the command only asks to
        /// switch the trusted setting and this class keeps no flag of its own.
        /// </summary>
        public class MssqlSwitchTrustedHandler : ocean.common.Proc
        {
            private DataSourceDialog dialog;
            public virtual void run()
            {
                // Each call sends one switch command, so two calls send two switches.
                dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createMssqlStepCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepCmd.createSwitchTrustedCmd()));
            }
            
            public MssqlSwitchTrustedHandler(DataSourceDialog owner) {
                dialog = owner;
            }
        }
        public class MssqlUserHandler : ocean.common.ArgProc
        {
            private DataSourceDialog dialog;
            public virtual void run(object o)
            {
                // Sets the MSSQL user; Db2UserHandler sends the same inner command to the DB2
                // step.
                dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createMssqlStepCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepCmd.createSetUserCmd((string) o)));
            }
            
            public MssqlUserHandler(DataSourceDialog owner) {
                dialog = owner;
            }
        }
        public class Db2UserHandler : ocean.common.ArgProc
        {
            private DataSourceDialog dialog;
            public virtual void run(object o)
            {
                dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createDb2StepCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepCmd.createSetUserCmd((string) o)));
            }
            
            public Db2UserHandler(DataSourceDialog owner) {
                dialog = owner;
            }
        }
        public class MssqlPasswordHandler : ocean.common.ArgProc
        {
            private DataSourceDialog dialog;
            public virtual void run(object o)
            {
                dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createMssqlStepCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepCmd.createSetPasswordCmd((string) o)));
            }
            
            public MssqlPasswordHandler(DataSourceDialog owner) {
                dialog = owner;
            }
        }
        public class Db2PasswordHandler : ocean.common.ArgProc
        {
            private DataSourceDialog dialog;
            public virtual void run(object o)
            {
                // Sets the DB2 password through the shared DB step command, routed by
                // createDb2StepCmd.
                dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createDb2StepCmd(genrap.ui.appLogic.mgrs.types.DataSourceDBStepCmd.createSetPasswordCmd((string) o)));
            }
            
            public Db2PasswordHandler(DataSourceDialog owner) {
                dialog = owner;
            }
        }
        /// <summary>
        /// The XML data file and its XSD schema file are set by two handlers that feed the same XML
        /// step through different inner commands.
        /// </summary>
        public class XmlFileHandler : ocean.common.ArgProc
        {
            private DataSourceDialog dialog;
            public virtual void run(object o)
            {
                // The path arrives as a string and is passed on in the command without any check
                // here.
                dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createXmlStepCmd(genrap.ui.appLogic.mgrs.types.DataSourceXmlStepCmd.createSetXmlFileCmd((string) o)));
            }
            
            public XmlFileHandler(DataSourceDialog owner) {
                dialog = owner;
            }
        }
        public class XsdFileHandler : ocean.common.ArgProc
        {
            private DataSourceDialog dialog;
            public virtual void run(object o)
            {
                // Sets the schema file path for the XML step.
                dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createXmlStepCmd(genrap.ui.appLogic.mgrs.types.DataSourceXmlStepCmd.createSetXsdFileCmd((string) o)));
            }
            
            public XsdFileHandler(DataSourceDialog owner) {
                dialog = owner;
            }
        }
        public class LotusFileNameHandler : ocean.common.ArgProc
        {
            private DataSourceDialog dialog;
            public virtual void run(object o)
            {
                // Sets the Lotus file name through the Lotus step; the argument must be a string
                // like the other field handlers.
                dialog.invokeNianioCmd(genrap.ui.appLogic.mgrs.types.DataSourceCmd.createLotusStepCmd(genrap.ui.appLogic.mgrs.types.DataSourceLotusStepCmd.createSetFileNameFileCmd((string) o)));
            }
            
            public LotusFileNameHandler(DataSourceDialog owner) {
                dialog = owner;
            }
        }
        public partial class DialogArgHandler : ocean.common.ArgProc
        {
            /// <summary>
            /// Unlike the other handlers, this class builds nothing; the caller supplies the whole
            /// command.
            /// </summary>
            private DataSourceDialog dialog;
            /// <summary>
            /// Hands a ready-made command to the dialog, the way the step handlers above hand
            /// the commands they build.
            /// </summary>
            public virtual void run(object o)
            {
                // An argument that is not a DataSourceCmd fails this cast, and nothing is sent to
                // the dialog.
                dialog.invokeNianioCmd((genrap.ui.appLogic.mgrs.types.DataSourceCmd) o);
            }

            public DialogArgHandler(DataSourceDialog owner) {
                dialog = owner;
            }
        }
    }
}
