/*
 * Runs procs one after another on a wrapped dispatcher through a single pending list, posting a
 * Worker there only when none is active. The Worker drains the list in arrival order. A proc
 * posted while the same reference is still pending is not added twice. postProc and the Worker
 * share the list and the working flag under one lock, and each proc runs outside that lock, so a
 * running proc may post more procs. dispose is forwarded to the wrapped dispatcher.
 */
namespace ocean.common {

	using System;
	
	public class CachedProcQueue : ProcDispatcher {
		
		private readonly Monitor @lock = new Monitor();
		private readonly ProcDispatcher queue;
		private readonly CachedProcQueue.ProcList list;
		/// <summary>
		/// True from the moment a Worker is posted until that Worker finds the list empty; it keeps
		/// postProc from posting a second Worker meanwhile.
		/// </summary>
		private bool working = false;
		
		public CachedProcQueue(ProcDispatcher queue) {
			Err.errN(queue);
			this.queue = queue;
			list = new CachedProcQueue.ProcList();
		}

		public virtual void  postProc(Proc proc) {
						lock (@lock) {
			        list.insertWithCache(proc);
			        if (! working) {
			                working = true;
			                queue.postProc(new CachedProcQueue.Worker(this));
			        }
			}
		}
		
		public virtual void  dispose() {
			queue.dispose();
		}

		private class Worker : Proc {
			private readonly CachedProcQueue parent;
			
			public Worker(CachedProcQueue parent) {
				this.parent = parent;
			}
			
			public virtual void  run() {
			        while (true) {
			                Proc proc = null;
			                // The empty check and clearing working happen in one locked step. A
			                // racing postProc either lands before the check and is run by this
			                // Worker, or sees working false and posts a new Worker.
			                lock (parent.@lock) {
			                        if (parent.list.empty()) {
			                                parent.working = false;
			                                break;
			                        } else {
			                                proc = parent.list.next();
			                        }
			                }
			
			                // A failing proc is logged and skipped, so the rest of the list still
			                // runs.
			                try {
			                        proc.run();
			                } catch (System.Exception e) {
			                        java.lang.Throwable x = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(e);
			                        Err.info(x, "CachedProcQueue task failed");
			                }
			        }
			}
		}
		
		/// <summary>
		/// Pending procs: curProc is the head and cd chains the rest; a null curProc means empty.
		/// </summary>
		private class ProcList {
			private Proc curProc;
			private CachedProcQueue.ProcItem cd;

			public ProcList() {
				curProc = null;
				cd = null;
			}
			
			public virtual bool empty() {
			        return curProc == null;
			}
			
			/// <summary>
			/// Removes and returns the head. Once taken, a proc is no longer pending, so posting it
			/// again while it runs queues it anew.
			/// </summary>
			public virtual Proc next() {
				Proc anext = curProc;
				if (cd == null) {
				        curProc = null;
				} else {
				        curProc = cd.proc;
				        cd = cd.next;
				}
				return anext;
			}
			
			/// <summary>
			/// Appends proc unless the same reference is already pending: with A and B pending,
			/// posting A again leaves A, B. The walk leaves previteam on the last item, and a null
			/// previteam means cd was empty.
			/// </summary>
			public virtual void insertWithCache(Proc proc) {
			        if (curProc == null) {
			                curProc = proc;
			        } else if (((System.Object) curProc) != ((System.Object) proc)) {
			                CachedProcQueue.ProcItem previteam = null;
			                for (CachedProcQueue.ProcItem titem = cd; titem != null; titem = titem.next) {
			                        if (((System.Object) titem.proc) == ((System.Object) proc)) {
			                                return;
			                        }
			                        previteam = titem;
				        }
			                if (previteam == null) {
			                        cd = new CachedProcQueue.ProcItem(proc);
				        } else {
			                        previteam.next = new CachedProcQueue.ProcItem(proc);
			                }
			        }
			}
		}
		
		private class ProcItem {	
			public CachedProcQueue.ProcItem next = null;
			public readonly Proc proc;

			public ProcItem(Proc proc) {
				this.proc = proc;
			}
		}
	}
}
