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
        public interface MMIntfST
        {
            /// <summary>
            /// Each method here corresponds to one variant; adding a variant means extending this
            /// interface and every dispatch chain together.
            /// </summary>
            void sqlCommandUp();
            void sqlCommandDown();
            void addSqlCommand();
            void removeSqlCommand();
            void setSqlCommand(String value);
            void setSelectedSqlCommand(SQLCommandEntryOption value);
            void setSqlCommands(SQLCommands value);
            void setLastServer(LastServer value);
        }
    }
}
