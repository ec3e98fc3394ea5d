/*
 * Plain holder for the name of one column in a table description.
 */
namespace genrap.ui.host.dotnet.lotusapi {
    public class ColumnDesc {
        public string columnName;
    }
}
