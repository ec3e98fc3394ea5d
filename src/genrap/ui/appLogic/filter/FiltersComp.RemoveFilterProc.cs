/*
 * A Proc bound to a filter id and run by that filter's delete button: it asks the owner to remove
 * the filter, then runs the owner's current focus transfer.
 */
using ocean.common;

namespace genrap.ui.appLogic.filter
{
    public partial class FiltersComp
    {
        public class RemoveFilterProc : Proc
        {
            private FiltersComp owner;
            public readonly string id;
            public RemoveFilterProc(FiltersComp owner, string id)
            {
                this.owner = owner;
                this.id = id;
            }
            public virtual void run()
            {
                this.owner.removeFilter(this.id);
                this.owner.currentFocusTransfer.run();
            }
        }
    }
}
