/*
 * One fetched row: its column values and an optional row id.
 */
namespace genrap.ui.host.dotnet.lotusapi {
    public class RowData {

        public ColumnData[] values;
        public string idOrNull;

    }
}
