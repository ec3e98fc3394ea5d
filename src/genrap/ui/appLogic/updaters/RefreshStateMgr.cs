/*
 * Tracks a refresh step counter together with the state of the last started query and the last
 * cancelled probe, and answers whether a running query is out of date. Each method replaces the
 * whole state object while holding one monitor. The state starts at step 0 with no query and no
 * cancel recorded.
 */
using System;
using genrap.ui.appLogic.updaters.types;

using genrap.logic.intf.appliers;

namespace genrap.ui.appLogic.updaters {
	
	public class RefreshStateMgr {
		
		private readonly ocean.common.Monitor @lock;
		
		private genrap.ui.appLogic.updaters.types.RefreshState state;
		
		/// <summary>
		/// Only a running query can need cancelling. With no cancel recorded, the query is stale
		/// once step has moved past the step it started at: started at 3, then step() once, and 3
		/// &lt; 4 gives true. After a cancel, the result is also false when the probe equals the
		/// last cancelled one, so that probe does not ask for another cancel.
		/// </summary>
		public virtual bool needCancel(genrap.ui.appLogic.updaters.types.RefreshDataProbe probe) {
			bool _local_result;
			lock (this.@lock) {
				genrap.ui.appLogic.updaters.types.QueryState _local_query;
				_local_query = this.state.getQuery();
				if (_local_query.isEmpty()) {
					_local_result = false;
				} else if (_local_query.isRun()) {
					genrap.ui.appLogic.updaters.types.CancelState _local_cancel;
					_local_cancel = this.state.getCancel();
					if (_local_cancel.isEmpty()) {
						int _local_stepRun;
						_local_stepRun = _local_query.asRun();
						int _local_stepCur;
						_local_stepCur = this.state.getStep();
						_local_result = _local_stepRun < _local_stepCur;
					} else if (_local_cancel.isLast()) {
						int _local_stepRun;
						_local_stepRun = _local_query.asRun();
						int _local_stepCur;
						_local_stepCur = this.state.getStep();
						bool _local_laterUpdate;
						if (_local_stepRun >= _local_stepCur || _local_cancel.asLast().eq(probe)) {
							_local_laterUpdate = false;
						} else {
							_local_laterUpdate = true;
						}
						_local_result = _local_laterUpdate;
					} else {
						throw ocean.common.Err.errM(_local_cancel);
					}
				} else if (_local_query.isDone()) {
					_local_result = false;
				} else {
					throw ocean.common.Err.errM(_local_query);
				}
			}
			return _local_result;
		}
		
		public virtual void nextDone() {
			lock (this.@lock) {
				// Records the query as done at the current step, so needCancel returns false until
				// nextRun is called again.
				this.state = this.state.setQuery(genrap.ui.appLogic.updaters.types.QueryState.createDone(this.state.getStep()));
			}
		}
		
		public virtual void nextRun() {
			lock (this.@lock) {
				// Captures the current step, so any later step() call makes this query stale for
				// needCancel.
				this.state = this.state.setQuery(genrap.ui.appLogic.updaters.types.QueryState.createRun(this.state.getStep()));
			}
		}
		
		public virtual void step() {
			lock (this.@lock) {
				this.state = this.state.setStep(this.state.getStep() + 1);
			}
		}

		public virtual void cancelDone(genrap.ui.appLogic.updaters.types.RefreshDataProbe probe) {
			lock (this.@lock) {
				// No method here sets the cancel state back to empty, so once a cancel is
				// recorded, needCancel stays in its last-cancel branch.
				this.state = this.state.setCancel(genrap.ui.appLogic.updaters.types.CancelState.createLast(probe));
			}
		}
		
		public RefreshStateMgr() : base() {
			this.@lock = new ocean.common.Monitor();
			this.state = genrap.ui.appLogic.updaters.types.RefreshState.create(0, genrap.ui.appLogic.updaters.types.CancelState.createEmpty(), genrap.ui.appLogic.updaters.types.QueryState.createEmpty());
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
