/*
 * Abstract access to a database, given by a file name and an optional server. tryReadMetadata
 * returns TableDesc entries that list views and their columns. One of those entries can then be
 * passed to tryFetchData, which returns the rows as RowData with ColumnData values. dispose ends
 * use of the instance.
 */
namespace genrap.ui.host.dotnet.lotusapi {
    public abstract class LotusApiIntf {

        public abstract bool isValidConnection(string dbFilename,
                                               string dbServerOrNull);

        public abstract TableDesc[] tryReadMetadata(string dbFilename,
                                                    string dbServerOrNull);

        public abstract RowData[] tryFetchData(string dbFilename,
                                               string dbServerOrNull,
                                               TableDesc meta,
                                               bool attachRowId,
                                               int limitOrNegative);

        public abstract bool dispose();

    }
}
