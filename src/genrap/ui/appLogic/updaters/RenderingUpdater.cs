/*
 * Runs view rendering on a background thread and feeds the results back into the logic. The
 * constructor creates a render automaton from fms, starts RenderThread, and listens to the
 * rendering state derived from elstateM through RenderingStateFilter and a CachedModel. On each
 * notification StateChangedProc hands the current ELState to the thread only while rendering is in
 * progress. The thread renders the newest state it has been given and applies the resulting step,
 * or resets rendering when no step is produced; dispose detaches the listener first and then stops
 * the thread.
 */
using System;
using genrap.logic.factory;
using genrap.logic.intf;
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.ui.appLogic.models.proxyintf;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.updaters {
	
	public class RenderingUpdater : ocean.common.Disposable {
		
		private readonly ocean.models.Model elstateM;
		
		private readonly LogicCmd.MMIntf logicMM;
		
		private readonly ocean.common.Disposable disposer;
		
		private readonly RenderingUpdater.RenderThread renderer;
		
		private readonly ErrorHandler handler;
		
		/// <summary>
		/// The thread is started before the listener is attached, so it is already running when the
		/// first state change arrives.
		/// </summary>
		public RenderingUpdater(ErrorHandler errorHandler, ocean.models.Model elStateM, LogicCmd.MMIntf logicMM, FontMS fms) : base() {
			RenderingUpdater _local_renderingUpdater = this;
			this.elstateM = elStateM;
			this.logicMM = logicMM;
			this.handler = errorHandler;
			genrap.logic.intf.RenderAutomatonIntf _local_render;
			_local_render = LogicFactory.createRenderAutomaton(fms);
			this.renderer = new RenderingUpdater.RenderThread(this, _local_render);
			this.renderer.start();
			this.disposer = _local_renderingUpdater.cachedStateModel(this.elstateM).addListener(_local_renderingUpdater.updateProc());
		}
		
		private ocean.common.Proc updateProc() {
			ocean.common.Proc _local_proc;
			_local_proc = new RenderingUpdater.StateChangedProc(this);
			return _local_proc;
		}
		
		/// <summary>
		/// The listener sees only the rendering state part of elstateM, with "no logic" mapped to
		/// RenderingState.createNo(0), wrapped in a CachedModel that uses the equals comparator.
		/// </summary>
		private ocean.models.Model cachedStateModel(ocean.models.Model elstateM) {
			ocean.models.Filter _local_filter;
			_local_filter = new RenderingUpdater.RenderingStateFilter(this);
			ocean.models.Model _local_model;
			_local_model = new ocean.models.CachedModel(new ocean.models.FilterModel(elstateM, _local_filter), ocean.common.Comparators.getEqualsComparator());
			return _local_model;
		}

		/// <summary>
		/// Removing the listener first means no further update reaches the thread after it has been
		/// told to stop.
		/// </summary>
		public virtual void dispose() {
			this.disposer.dispose();
			this.renderer.dispose();
		}
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public virtual System.Object MemberwiseClone() {
			return base.MemberwiseClone();
		}
		
		public override System.String ToString() {
			return this.GetType().FullName;
		}
		
		/// <summary>
		/// Keeps only the most recent state handed to it; sleep, kill and stateOrNull are shared
		/// with update and dispose and are touched only while holding the lock.
		/// </summary>
		private class RenderThread : java.lang.Thread {
			
			private readonly ocean.common.Monitor @lock;
			
			private readonly genrap.logic.intf.RenderAutomatonIntf render;
			
			private bool sleep;
			
			private bool kill;
			
			private genrap.logic.intf.types.ELState stateOrNull;
 			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private RenderingUpdater owner;
			
			public RenderThread(RenderingUpdater owner, genrap.logic.intf.RenderAutomatonIntf render) : base() {
				this.owner = owner;
				if (owner == null) {
					System.Object _local_tmp;
					_local_tmp = owner;
					((System.Object) _local_tmp).GetType();
				}
				this.@lock = new ocean.common.Monitor();
				this.sleep = true;
				this.kill = false;
				// Rendering runs at the lowest thread priority, so it yields to the UI and other
				// work.
				this.setPriority(MIN_PRIORITY);
				this.setName("RenderingUpdater");
				this.render = render;
			}
			
			/// <summary>
			/// Each pass waits under the lock until update or dispose clears sleep, checks kill
			/// again after waking, takes the latest state and sets sleep back to true. Rendering
			/// runs outside the lock so update can be called meanwhile. If update(A) and update(B)
			/// both arrive before the thread wakes, only B is rendered; if an update arrives during
			/// rendering, sleep is already false, so the next pass skips the wait.
			/// </summary>
			public override void run() {
				RenderingUpdater.RenderThread _local_renderThread = this;
				genrap.logic.intf.types.ELState _local_state;
				_local_state = null;
				while(true) {
					lock (@lock) {
						if (this.kill) {
							return ;
						}
						if (this.sleep) {
							try {
								// An interrupt during the wait ends the thread, just as kill does.
								com.ms.vjsharp.lang.ObjectImpl.wait(@lock);
							}
							catch (java.lang.InterruptedException) {
								return ;
							}
						}
						if (this.kill) {
							return ;
						}
						_local_state = this.stateOrNull;
						this.sleep = true;
					}
					if (_local_state != null) {
						genrap.logic.intf.types.RenderingStep _local_step;
						_local_step = null;
						try {
							_local_step = this.render.updateView(_local_state);
						}
						catch (System.Exception _local_e) {
							java.lang.Throwable _local_t = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(_local_e);
							ocean.common.Err.info(_local_t);
							_local_renderThread.notifyBugReport(_local_t);
						}
						finally {
							// Runs after a failure too, so a failed pass still calls
							// resetRendering.
							_local_renderThread.applyStep(_local_step);
						}
					}
				}
			}
			
			private void applyStep(genrap.logic.intf.types.RenderingStep stepOrNull) {
				// A null step covers both a failed updateView and one that returned null; either
				// way rendering is reset.
				if (stepOrNull != null) {
					owner.logicMM.applyRenderingStep(stepOrNull);
				} else {
					owner.logicMM.resetRendering();
				}
			}
			
			/// <summary>
			/// Overwrites any state not yet taken rather than queueing it, and wakes the thread.
			/// </summary>
			public virtual void update(genrap.logic.intf.types.ELState state) {
				lock (@lock) {
					this.sleep = false;
					this.stateOrNull = state;
					com.ms.vjsharp.lang.ObjectImpl.notify(@lock);
				}
			}
			
			/// <summary>
			/// A render already under way finishes and applies its step before the loop sees kill
			/// and returns.
			/// </summary>
			public virtual void dispose() {
				lock (@lock) {
					this.sleep = false;
					this.kill = true;
					com.ms.vjsharp.lang.ObjectImpl.notify(@lock);
				}
			}
			
			/// <summary>
			/// Forwards to the owner's error handler only when a throwable is present.
			/// </summary>
			private void notifyBugReport(java.lang.Throwable tOrNull) {
				if (tOrNull != null) {
					owner.handler.notifyBugReport(tOrNull);
				}
			}
			
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			public override System.Object MemberwiseClone() {
				return base.MemberwiseClone();
			}
		}
		
		public class StateChangedProc : ocean.common.Proc {
			
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private RenderingUpdater owner;
			
			/// <summary>
			/// Reads elstateM directly rather than the filtered value, because the thread needs the
			/// whole ELState. No logic, and the rendering states No, Ignore and ToBeStarted, are
			/// all ignored; only InProgress starts a render, and any other variant throws.
			/// </summary>
			public virtual void run() {
				genrap.logic.intf.appliers.DocumentLogicState _local_logicState;
				_local_logicState = (genrap.logic.intf.appliers.DocumentLogicState) owner.elstateM.get();
				if (_local_logicState.isNone()) {
				} else if (_local_logicState.isLogic()) {
					genrap.logic.intf.types.ELState _local_elstate;
					_local_elstate = _local_logicState.asLogic();
					genrap.logic.intf.types.RenderingState _local_renderingState;
					_local_renderingState = _local_elstate.getRendering();
					if (_local_renderingState.isNo() || _local_renderingState.isIgnore() || _local_renderingState.isToBeStarted()) {
					} else if (_local_renderingState.isInProgress()) {
						owner.renderer.update(_local_elstate);
					} else {
						throw ocean.common.Err.errM(_local_renderingState);
					}
				} else {
					throw ocean.common.Err.errM(_local_logicState);
				}
			}
			
			public StateChangedProc(RenderingUpdater owner) : base() {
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
		
		public class RenderingStateFilter : ocean.models.Filter {
			
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private RenderingUpdater owner;
			
			/// <summary>
			/// Maps "no logic" to a No rendering state with argument 0, which StateChangedProc
			/// ignores like any other No state. A logic state yields its own rendering state, and
			/// any other variant throws.
			/// </summary>
			public virtual System.Object filter(System.Object o) {
				genrap.logic.intf.appliers.DocumentLogicState _local_logicOption;
				_local_logicOption = (genrap.logic.intf.appliers.DocumentLogicState) o;
				System.Object _temp_local_result;
				if (_local_logicOption.isNone()) {
					_temp_local_result = genrap.logic.intf.types.RenderingState.createNo(0);
				} else if (_local_logicOption.isLogic()) {
					_temp_local_result = _local_logicOption.asLogic().getRendering();
				} else {
					throw ocean.common.Err.errM(_local_logicOption);
				}
				return _temp_local_result;
			}
			
			public RenderingStateFilter(RenderingUpdater owner) : base() {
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
