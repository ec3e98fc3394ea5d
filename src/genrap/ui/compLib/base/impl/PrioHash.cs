/*
 * Keyed store of PrioVal entries supporting lookup, removal by key or of the maximum, and update.
 */
namespace genrap.ui.compLib.@base.impl {
    public interface PrioHash {

        PrioVal tryPut(object key, PrioVal val);
        PrioVal tryGet(object key);
        PrioVal tryRemove(object key);
        PrioVal tryRemoveMax();
        bool isEmpty();
        void update(object key);
    }
}
