namespace genrap.ui.appLogic.mgrs.types
{
    public partial class SqlCommandsCmd
    {
        /**
         * Union type over multi method domains. Class SqlCommandsCmd represents a union type with variants: SqlCommandUp,
         * SqlCommandDown, AddSqlCommand, RemoveSqlCommand, SetSqlCommand, SetSelectedSqlCommand, SetSqlCommands, SetLastServer
         */
        public interface NianioFunc
        {
            /// <summary>
            /// Returns the next state instead of changing the one passed in; external commands go
            /// to the deliverer.
            /// </summary>
            SQLCommandsStepState invoke(SQLCommandsStepState state, SqlCommandsCmd cmd, SqlCommandsExtCmds.AccIntfFunc deliverer);
        }
    }
}
