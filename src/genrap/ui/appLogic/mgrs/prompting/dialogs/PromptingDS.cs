/*
 * Caches prompt query results per parameter key and serves repeats from the cache instead of
 * asking the data source again. fetchData looks up the key under the monitor, queries the data
 * source outside the lock when needed, and stores successful data results. A listener on the
 * parameter model prunes entries whose keys leave the model's key set, and dispose detaches that
 * listener.
 */
namespace genrap.ui.appLogic.mgrs.prompting.dialogs
{
    using java.util;
    using ocean.common;
    using ocean.models;

    public class PromptingDS
    {

        private readonly genrap.odl.intf.ODDLDataSource dataSource;
        private readonly Disposable disp;
        /// <summary>
        /// Maps a parameter key string to its PromptQueryCacheEntry.
        /// </summary>
        private readonly HashMap map = new HashMap();
        /// <summary>
        /// Held only around map access, never during a data-source query, so a slow fetch does not
        /// block other callers.
        /// </summary>
        private readonly ocean.common.Monitor mapLock = new ocean.common.Monitor();

        public PromptingDS(genrap.odl.intf.ODDLDataSource dataSource, Model params_)
        {
            this.dataSource = dataSource;
            // Save the listener to remove it on dispose.
            disp = params_.addListener(new CacheRefresher(this, params_));
        }

        /// <summary>
        /// Walks the entries with the iterator's own remove. For example, with cached keys a and b
        /// and a key set holding only a, the entry for b is dropped.
        /// </summary>
        private void refreshCache(genrap.ui.appLogic.mgrs.prompting.types.ParameterKeySet keys)
        {
            lock (mapLock)
            {
                Iterator entries = this.map.entrySet().iterator();
                while (entries.hasNext())
                {
                    Map.Entry entry = (Map.Entry)entries.next();
                    string key = (string)entry.getKey();
                    if (!keys.hasKey(key))
                    {
                        entries.remove();
                    }
                }
            }
        }

        public virtual genrap.odl.intf.types.datatypes.LimitedTreeDataResult fetchData(
            genrap.ui.appLogic.mgrs.prompting.types.FetchDataQueryCmd cmd)
        {
            genrap.ui.appLogic.mgrs.prompting.types.PromptQueryCacheEntry cached;
            lock (mapLock)
            {
                cached = (genrap.ui.appLogic.mgrs.prompting.types.PromptQueryCacheEntry)map.get(cmd.getParamKey());
            }
            if (needReFetch(cmd, cached))
            {
                genrap.odl.intf.types.datatypes.LimitedTreeDataResult data = dataSource.fetchData(cmd.getSchema(), cmd.getQuery(), cmd.getArgs(), cmd.getLimit());
                // Cancelled or error results are returned to the caller uncached. A result that is
                // neither of these nor data is thrown as an error.
                if (!data.isCancel() && !data.isError())
                {
                    if (data.isData())
                    {
                        lock (mapLock)
                        {
                            map.put(cmd.getParamKey(), genrap.ui.appLogic.mgrs.prompting.types.PromptQueryCacheEntry.create(cmd, data.asData()));
                        }
                    }
                    else
                    {
                        throw Err.errM(data);
                    }
                }
                return data;
            }
            else
            {
                // A hit wraps the stored value in a fresh data result.
                return genrap.odl.intf.types.datatypes.LimitedTreeDataResult.createData(cached.getValue());
            }
        }

        private static bool needReFetch(
            genrap.ui.appLogic.mgrs.prompting.types.FetchDataQueryCmd cmd, 
            genrap.ui.appLogic.mgrs.prompting.types.PromptQueryCacheEntry entryOrNull)
        {
            // Refetches when there is no entry, or when the entry under this parameter key was
            // built from a command that cmd.eq rejects. The new result then replaces that entry.
            return entryOrNull != null && cmd.eq(entryOrNull.getKey()) ? false : true
;
        }

        public virtual void cancel()
        {
            dataSource.cancel();
        }

        /// <summary>
        /// Stops cache pruning but leaves the cached entries in place.
        /// </summary>
        public virtual void dispose()
        {
            disp.dispose();
        }

        
        
         /// <summary>
         /// Called by the parameter model on change. It reads the model's current value as the set
         /// of keys to keep.
         /// </summary>
         private class CacheRefresher : Proc
        {
            public CacheRefresher(PromptingDS enclosing_, Model params_)
            {
                this.enclosing_ = enclosing_;
                this.params_ = params_;
            }
            
            public virtual void run()
            {
                // Invalidate cache entries that are no longer referenced.
                enclosing_.refreshCache((genrap.ui.appLogic.mgrs.prompting.types.ParameterKeySet)params_.get());
            }
            
            private readonly PromptingDS enclosing_;
            
            private readonly Model params_;
        }
    }
}
