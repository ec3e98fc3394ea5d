namespace genrap.ui.appLogic.mgrs.types
{
    public partial class SqlCommandsCmd
    {
        /**
         * Union type over multi method domains. Class SqlCommandsCmd represents a union type with variants: SqlCommandUp,
         * SqlCommandDown, AddSqlCommand, RemoveSqlCommand, SetSqlCommand, SetSelectedSqlCommand, SetSqlCommands, SetLastServer
         */
        public interface MMST
        {
            /// <summary>
            /// Single entry point; the implementation has to tell the variants apart itself,
            /// usually with the is* tests.
            /// </summary>
            void invoke(SqlCommandsCmd cmd);
        }
    }
}
