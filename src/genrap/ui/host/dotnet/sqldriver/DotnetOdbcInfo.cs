/*
 * Offers a fixed list of four ODBC driver names, built by appending to the empty string array in
 * order. The DSN list is always empty, since no data sources are enumerated.
 */
using genrap.odl.intf;
using genrap.odl.intf.types.datatypes;

namespace genrap.ui.host.dotnet.sqldriver
{
    public class DotnetOdbcInfo : OdbcInfo
    {
        public StringArray getDriverList()
        {
            return StringArray.EMPTY.add("Microsoft Access Driver (*.mdb)")
                                .add("Microsoft Excel Driver (*.xls)")
                                .add("Microsoft Text Driver (*.txt; *.csv)")
                                .add("SQL Server");
        }

        public StringArray getDsnList()
        {
            return StringArray.EMPTY;
        }
    }
}
