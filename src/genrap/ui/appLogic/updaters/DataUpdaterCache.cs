/*
 * Decides whether a data refresh is needed. It remembers five values from the last refresh probe
 * (query, arguments, data limit, retrieving state and ODDL state) and compares each new probe
 * against them. testAndSet compares and then records the probe, set records a probe without
 * comparing, and the proc from getClearCacheProc restores every remembered value to its default.
 * All five fields are read and written only while holding one monitor, so for other callers a
 * comparison and the store that follows it happen as a single step.
 */
using System;
using genrap.logic.intf;
using genrap.logic.intf.appliers;
using genrap.odl.intf.types.query;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.updaters.types;
using ocean.common;

namespace genrap.ui.appLogic.updaters {

	public class DataUpdaterCache {
		
		/// <summary>
		/// Default remembered query: empty parameters, empty value parameters, and a root node with
		/// no variables and no iterators.
		/// </summary>
		private static readonly genrap.odl.intf.types.query.RSQuery EMPTY_QUERY = genrap.odl.intf.types.query.RSQuery.create(genrap.odl.intf.types.query.RSQueryParams.EMPTY, genrap.odl.intf.types.query.RSQueryValueParams.EMPTY, genrap.odl.intf.types.query.RSQueryNode.create(genrap.odl.intf.types.query.QueryVars.EMPTY, genrap.odl.intf.types.query.QueryIters.EMPTY));
		
		private static readonly genrap.odl.intf.types.query.RSQueryArgs EMPTY_ARGS = genrap.odl.intf.types.query.RSQueryArgs.EMPTY;
		
		private static readonly genrap.odl.intf.types.query.DataLimit DEFAULT_LIMIT = genrap.odl.intf.types.query.DataLimit.createFetchAll();
		
		private static readonly genrap.logic.intf.appliers.RetrievingState DEFAULT_RETR_STATE = genrap.logic.intf.appliers.RetrievingState.create(false);
		
		/// <summary>
		/// The default ODDL state is no-data-source, so after a reset a probe is compared against a
		/// no-data-source state rather than an online one.
		/// </summary>
		private static readonly genrap.logic.intf.appliers.ODDLState DEFAULT_ODDL_STATE = genrap.logic.intf.appliers.ODDLState.createNoDataSource();
		
		private genrap.odl.intf.types.query.RSQuery lastQuery;
		
		private genrap.odl.intf.types.query.RSQueryArgs lastArgs;
		
		private genrap.odl.intf.types.query.DataLimit lastDataLimit;
		
		private genrap.logic.intf.appliers.RetrievingState lastRetrState;
		
		private genrap.logic.intf.appliers.ODDLState lastOddlState;
		
		private readonly ocean.common.Monitor @lock;
		
		/// <summary>
		/// Starts from the same defaults that clearCache restores, so a new cache and a cleared
		/// cache behave the same on the next testAndSet.
		/// </summary>
		public DataUpdaterCache() : base() {
			this.@lock = new ocean.common.Monitor();
			this.lastQuery = EMPTY_QUERY;
			this.lastArgs = EMPTY_ARGS;
			this.lastDataLimit = DEFAULT_LIMIT;
			this.lastRetrState = DEFAULT_RETR_STATE;
			this.lastOddlState = DEFAULT_ODDL_STATE;
		}
		
		/// <summary>
		/// Reachable only through ClearCacheProc. After it runs, the next testAndSet compares
		/// against the defaults, so an online, error-free, enabled probe that differs from them in
		/// any of the five values reports that an update is needed.
		/// </summary>
		private void clearCache() {
			lock (this.@lock) {
				this.lastQuery = EMPTY_QUERY;
				this.lastArgs = EMPTY_ARGS;
				this.lastDataLimit = DEFAULT_LIMIT;
				this.lastRetrState = DEFAULT_RETR_STATE;
				this.lastOddlState = DEFAULT_ODDL_STATE;
			}
		}
		
		public virtual ocean.common.Proc getClearCacheProc() {
			ocean.common.Proc _local_proc;
			_local_proc = new DataUpdaterCache.ClearCacheProc(this);
			return _local_proc;
		}
		
		/// <summary>
		/// Returns true only when the probe's ODDL state is online without an error status, its
		/// retrieving state is enabled, and at least one of the five values differs from the
		/// remembered one. In every case that does not throw, the probe's values are stored before
		/// returning, so an offline or disabled probe also becomes the baseline for the next
		/// comparison.
		/// </summary>
		public virtual bool testAndSet(genrap.ui.appLogic.updaters.types.RefreshDataProbe probe) {
			bool _local_needUpdate;
			lock (this.@lock) {
				genrap.odl.intf.types.query.RSQueryArgs _local_newArgs;
				_local_newArgs = probe.getArgs();
				genrap.odl.intf.types.query.DataLimit _local_newLimit;
				_local_newLimit = probe.getLimit();
				genrap.odl.intf.types.query.RSQuery _local_newQuery;
				_local_newQuery = probe.getQuery();
				genrap.logic.intf.appliers.ServerState _local_newServerState;
				_local_newServerState = probe.getServerState();
				genrap.logic.intf.appliers.ODDLState _local_newOddlState;
				_local_newOddlState = _local_newServerState.getOddlState();
				genrap.logic.intf.appliers.RetrievingState _local_newRetrState;
				_local_newRetrState = _local_newServerState.getRetrState();
				_local_needUpdate = false;
				if (_local_newOddlState.isOnline()) {
					if (!(genrap.ui.appLogic.helpers.ODDLHelper.isErrorStatus(_local_newOddlState.asOnline()))) {
						if (_local_newRetrState.getEnabled()) {
							// Example: the previous probe matched in everything except the data
							// limit, so the limit check fails and the result is true; repeating
							// the same probe then finds all five values equal and returns false.
							if (!(genrap.ui.appLogic.updaters.RSQueryHelper.eq(_local_newQuery, this.lastQuery)) || !(_local_newArgs.eq(this.lastArgs)) || !(this.lastDataLimit.eq(_local_newLimit)) || !(_local_newRetrState.eq(this.lastRetrState)) || !(this.lastOddlState.eq(_local_newOddlState))) {
								_local_needUpdate = true;
							}
						}
					}
				} else if (!(_local_newOddlState.isOffline())) {
					if (!(_local_newOddlState.isRetrieving())) {
						if (!(_local_newOddlState.isNoDataSource())) {
							throw ocean.common.Err.err();
						}
					}
				}
				// Stored whether or not an update is needed, so the next call compares against
				// this probe, including an offline or disabled state.
				this.lastQuery = _local_newQuery;
				this.lastArgs = _local_newArgs;
				this.lastDataLimit = _local_newLimit;
				this.lastRetrState = _local_newRetrState;
				this.lastOddlState = _local_newOddlState;
				return _local_needUpdate;
			}
		}
		
		/// <summary>
		/// Records the probe unconditionally, with no online, error or enabled checks and no
		/// exception for other ODDL states, so the next testAndSet compares against it.
		/// </summary>
		public virtual void set(genrap.ui.appLogic.updaters.types.RefreshDataProbe probe) {
			lock (this.@lock) {
				genrap.odl.intf.types.query.RSQueryArgs _local_newArgs;
				_local_newArgs = probe.getArgs();
				genrap.odl.intf.types.query.DataLimit _local_newLimit;
				_local_newLimit = probe.getLimit();
				genrap.odl.intf.types.query.RSQuery _local_newQuery;
				_local_newQuery = probe.getQuery();
				genrap.logic.intf.appliers.ServerState _local_newServerState;
				_local_newServerState = probe.getServerState();
				genrap.logic.intf.appliers.ODDLState _local_newOddlState;
				_local_newOddlState = _local_newServerState.getOddlState();
				genrap.logic.intf.appliers.RetrievingState _local_newRetrState;
				_local_newRetrState = _local_newServerState.getRetrState();
				this.lastQuery = _local_newQuery;
				this.lastArgs = _local_newArgs;
				this.lastDataLimit = _local_newLimit;
				this.lastRetrState = _local_newRetrState;
				this.lastOddlState = _local_newOddlState;
			}
		}
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public virtual System.Object MemberwiseClone() {
			return base.MemberwiseClone();
		}
		
		public override System.String ToString() {
			return this.GetType().FullName;
		}
		
		/// <summary>
		/// Lets code outside this class reset the cache through a Proc, since clearCache itself is
		/// private; run takes the cache's lock through clearCache.
		/// </summary>
		public class ClearCacheProc : ocean.common.Proc {
			
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private DataUpdaterCache owner;
			
			public virtual void run() {
				owner.clearCache();
			}
			
			/// <summary>
			/// When owner is null, calling GetType on it throws at construction instead of later in
			/// run.
			/// </summary>
			public ClearCacheProc(DataUpdaterCache owner) : base() {
				this.owner = owner;
				if (owner == null) {
					System.Object _local_tmp;
					_local_tmp = owner;
					((System.Object) _local_tmp).GetType();
				}
			}
			
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			public virtual System.Object MemberwiseClone() {
				return base.MemberwiseClone();
			}
			
			public override System.String ToString() {
				return this.GetType().FullName;
			}
		}
	}
}
