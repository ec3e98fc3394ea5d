/*
 * A value paired with a mutable long priority, as held by PrioHash.
 */
namespace genrap.ui.compLib.@base.impl {
    public interface PrioVal {

        long getPriority();
        void setPriority(long prio);
        object getValue();
    }
}
