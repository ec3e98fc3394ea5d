/*
 * Size-bounded cache of Cacheable values under arbitrary object keys, stored as CacheEntry records
 * in a PrioHash. Each hit in tryGet lowers the entry's priority by one. When tryPut lacks room,
 * clean takes entries out through tryRemoveMax, subtracts their sizes and disposes them until
 * enough space is free. curSize holds the summed getSize() of the values currently counted as
 * stored.
 */
using java.lang;

using zalvoza.ocean.datatypes;
using genrap.ui.compLib.@base.impl;
using ocean.common;

namespace genrap.ui.compLib.@base
{
    public class GenericCache
    {

        private class CacheEntry : genrap.ui.compLib.@base.impl.PrioVal
        {
            private readonly Cacheable value;
            private long prio;
            public CacheEntry(Cacheable value)
            {
                this.value = value;
                this.prio = 0L;
            }

            public virtual long getPriority()
            {
                return this.prio;
            }

            public virtual void setPriority(long prio)
            {
                this.prio = prio;
            }

            public virtual object getValue()
            {
                return value;
            }
        }






        private GenericCache(int cacheSize)
        {
            this.cacheSize = cacheSize;
            this.curSize = 0;
            this.ph = PrioHashImpl.create();
        }

        public static GenericCache create(int cacheSize)
        {
            return new GenericCache(cacheSize);
        }

        public virtual Cacheable tryGet(object key)
        {
            GenericCache.CacheEntry ce = (GenericCache.CacheEntry)this.ph.tryGet(key);
            if (ce != null)
            {
                // Priority starts at 0 and drops by one per hit, so three hits leave -3.
                // ph.update(key) follows so the PrioHash is told of the change.
                ce.setPriority(ce.getPriority() - 1L);
                this.ph.update(key);
                return (Cacheable)ce.getValue();
            }
            return null;
        }

        public virtual Cacheable tryPut(object key, Cacheable value)
        {
            // An existing key is left as is and the stored value is returned in place of the
            // given one.
            Cacheable stored = this.tryGet(key);
            if (stored == null)
            {
                int desiredFreeSpace = this.cacheSize - this.curSize;
                // Eviction is tried only when free space falls short. If clean fails, the value is
                // handed back without being stored.
                if (desiredFreeSpace < value.getSize() && !this.clean(value.getSize()))
                    return value;
                if (this.ph.tryPut(key, new GenericCache.CacheEntry(value)) == null)
                    return null;
                this.curSize += value.getSize();
                return value;
            }
            return stored;
        }

        private bool clean(int desiredFreeSpace)
        {
            GenericCache.CacheEntry ce = null;
            // A request larger than the whole capacity fails at once without evicting anything,
            // for example capacity 100 and a value of size 120.
            if (desiredFreeSpace > this.cacheSize)
                return false;
            while (desiredFreeSpace > this.cacheSize - this.curSize)
            {
                ce = (GenericCache.CacheEntry)this.ph.tryRemoveMax();
                if (ce == null)
                    return false;
                this.curSize -= ((Cacheable)ce.getValue()).getSize();
                ((Cacheable)ce.getValue()).dispose();
            }
            return true;
        }
        private readonly int cacheSize;
        private readonly genrap.ui.compLib.@base.impl.PrioHash ph;
        private int curSize;
    }
}
