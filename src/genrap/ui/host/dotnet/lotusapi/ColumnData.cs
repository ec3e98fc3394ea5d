/*
 * Plain holder for one cell value; a null value is allowed.
 */
namespace genrap.ui.host.dotnet.lotusapi {
    public class ColumnData {

        public string valueOrNull;

    }
}
