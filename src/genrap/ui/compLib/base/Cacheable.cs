/*
 * Contract for a cache entry that reports its size, possibly yields a value, and can be disposed.
 */
namespace genrap.ui.compLib.@base {
    using ocean.common;

    public interface Cacheable {

        int getSize();
        object tryGetValue();
        void dispose();
    }
}
