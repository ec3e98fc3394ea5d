/*
 * Picks one extended filter out of an ExtendedFilters list by id, serving as the
 * ocean.models.Filter that FiltersComp hands to FilterModel for each editor.
 */
using genrap.ui.appLogic.filter.types;

namespace genrap.ui.appLogic.filter
{
    public partial class FiltersComp
    {
        public class ExtendedFilterSelector : ocean.models.Filter
        {
            private FiltersComp owner;
            public readonly string id;
            public ExtendedFilterSelector(FiltersComp owner, string id)
            {
                this.owner = owner;
                this.id = id;
            }
            public virtual object filter(object o)
            {
                var filters = (ExtendedFilters)o;
                // This is a linear scan in which the first element with an equal id wins, and the
                // input must be an ExtendedFilters or the cast throws.
                for (var i = 0; i < filters.size(); i++)
                {
                    if (filters.get(i).getId().Equals(this.id)) { return filters.get(i); }
                }
                return FilterOperationHelper.DUMMY_EXT_FILTER;
            }
        }
    }
}
