/*
 * Describes one view by its name and the columns it exposes.
 */
namespace genrap.ui.host.dotnet.lotusapi {
    public class TableDesc {

        public string viewName;
        public ColumnDesc[] columns;

    }
}
