/*
 * Declares the per-variant form of a state step. There is one method for each SqlCommandsCmd
 * variant, and each takes the current SQLCommandsStepState and a deliverer and returns the next
 * state. Payload variants get their value as an extra argument. NianioConvFunc converts between
 * this form and the single-method NianioFunc, and InvokerST accepts either form.
 */
using System;
using genrap.odl.intf.types.server;

namespace genrap.ui.appLogic.mgrs.types
{
    public partial class SqlCommandsCmd
    {
        /**
         * Union type over multi method domains. Class SqlCommandsCmd represents a union type with variants: SqlCommandUp,
         * SqlCommandDown, AddSqlCommand, RemoveSqlCommand, SetSqlCommand, SetSelectedSqlCommand, SetSqlCommands, SetLastServer
         */
        public interface NianioMMFunc
        {
            SQLCommandsStepState sqlCommandUp(SQLCommandsStepState state, SqlCommandsExtCmds.AccIntfFunc deliverer);
            SQLCommandsStepState sqlCommandDown(SQLCommandsStepState state, SqlCommandsExtCmds.AccIntfFunc deliverer);
            SQLCommandsStepState addSqlCommand(SQLCommandsStepState state, SqlCommandsExtCmds.AccIntfFunc deliverer);
            SQLCommandsStepState removeSqlCommand(SQLCommandsStepState state, SqlCommandsExtCmds.AccIntfFunc deliverer);
            /// <summary>
            /// When this is reached through NianioConvFunc, value comes from a SqlCommandsCmd,
            /// whose constructor rejects null.
            /// </summary>
            SQLCommandsStepState setSqlCommand(SQLCommandsStepState state, String value, SqlCommandsExtCmds.AccIntfFunc deliverer);
            SQLCommandsStepState setSelectedSqlCommand(SQLCommandsStepState state, SQLCommandEntryOption value, SqlCommandsExtCmds.AccIntfFunc deliverer);
            SQLCommandsStepState setSqlCommands(SQLCommandsStepState state, SQLCommands value, SqlCommandsExtCmds.AccIntfFunc deliverer);
            SQLCommandsStepState setLastServer(SQLCommandsStepState state, LastServer value, SqlCommandsExtCmds.AccIntfFunc deliverer);
        }
    }
}
