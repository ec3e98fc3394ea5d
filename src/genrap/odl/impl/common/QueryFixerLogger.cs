/*
 * Records the first fixer error reported, tagged with the innermost location on a stack that
 * callers push and pop around nested work, and keeps core errors apart from ordinary ones.
 */
using genrap.odl.intf.types.fixer;
using ocean.common;

namespace genrap.odl.impl.common
{
    public class QueryFixerLogger
    {
        private genrap.odl.intf.types.fixer.FixerErrorInfo lastOrNull;
        private genrap.odl.intf.types.fixer.FixerErrorInfo coreOrNull;
        private genrap.odl.intf.types.fixer.FixerErrorLocations locs;

		public QueryFixerLogger()
		{
            locs = FixerErrorLocations.EMPTY;
		}


        /// <summary>
        /// Only the first message is kept, and later calls are ignored until tryGetLastMsg clears
        /// it; a location must have been pushed before this is called.
        /// </summary>
        public virtual void addMsg(QueryFixerMsg msg)
        {
            FixerErrorLocation loc = peekLocation();
            lastOrNull = lastOrNull != null ? lastOrNull : FixerErrorInfo.create(msg, loc);
        }


        public virtual void addCoreMsg(QueryFixerMsg msg)
        {
            FixerErrorLocation loc = peekLocation();
            coreOrNull = coreOrNull != null ? coreOrNull : FixerErrorInfo.create(msg, loc);
        }


        public virtual void pushLocation(FixerErrorLocation loc)
        {
            locs = locs.insert(0, loc);
        }



        public virtual void popLocation()
        {
            Err.ensure(locs.size() > 0);
            locs = locs.remove(0);
        }

        private FixerErrorLocation peekLocation()
        {
            Err.ensure(locs.size() > 0);
            return locs.get(0);
        }


        /// <summary>
        /// A core message takes precedence and is not cleared here, so once it is set it is
        /// returned by every later call.
        /// </summary>
        public virtual FixerErrorInfo tryGetLastMsg()
        {
            FixerErrorInfo ret1 = lastOrNull;
            FixerErrorInfo ret2 = coreOrNull;
            lastOrNull = null;
            return ret2 != null ? ret2 : ret1;
        }

    }
}
