/*
 * A Proc whose run does nothing, for callbacks that need no action.
 */
namespace genrap.ui.appLogic.filter
{
    public partial class FiltersComp
    {
        public class NoOpProc : ocean.common.Proc
        {
            public virtual void run()
            {
            }
        }
    }
}
