/*
 * Builds the editor component for one basic or extended filter from that filter's model and the
 * setter callback, and returns its handle.
 */
using genrap.ui.framework;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.filter
{
    public partial class FiltersComp
    {
        public interface FilterCompFactory
        {
            CompHandle createBasicFilter(Model filterM, ArgProc setter);
            CompHandle createExtendedFilter(Model filterM, ArgProc setter);
        }
    }
}
