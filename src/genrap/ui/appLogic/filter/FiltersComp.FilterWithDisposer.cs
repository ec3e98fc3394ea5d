/*
 * Pairs the disposer returned when a filter row joins the panel with that filter's id, so a row
 * can be found by id and disposed.
 */
using ocean.common;

namespace genrap.ui.appLogic.filter
{
    public partial class FiltersComp
    {
        private class FilterWithDisposer
        {
            public readonly Disposable disp;
            public readonly string id;
            public FilterWithDisposer(Disposable disp, string id)
            {
                this.disp = disp; this.id = id;
            }
        }
    }
}
