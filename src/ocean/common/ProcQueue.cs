// ocean.common.ProcQueue: a dispatcher running posted procs one by one on its own thread.
using System;
using System.Threading;

namespace ocean.common
{
	/// <summary>
	/// Runs posted procs in posting order, one at a time, on a single background thread named by
	/// the caller. The thread starts with the first post and ends once the queue is disposed and
	/// has nothing left to run.
	/// </summary>
	public class ProcQueue : ProcDispatcher
	{
		private readonly Monitor @lock;
		private readonly string name;
		private readonly bool lowPriority;
		private readonly LinkedList waiting;
		private Thread thread;
		private bool disposed;

		public ProcQueue(Monitor @lock, string name) : this(@lock, false, name)
		{
		}

		/// <summary>
		/// lock guards the queue and is the object the worker waits on. With lowPriority the worker
		/// runs below normal priority.
		/// </summary>
		public ProcQueue(Monitor @lock, bool lowPriority, string name)
		{
			Err.errN(@lock);
			this.@lock = @lock;
			this.lowPriority = lowPriority;
			this.name = name;
			this.waiting = new LinkedList();
			this.thread = null;
			this.disposed = false;
		}

		/// <summary>
		/// Returns at once. A proc posted after dispose is dropped.
		/// </summary>
		public virtual void postProc(Proc proc)
		{
			Err.errN(proc);
			lock (@lock)
			{
				if (disposed)
				{
					return;
				}
				waiting.addLast(proc);
				if (thread == null)
				{
					thread = new Thread(new ThreadStart(work));
					thread.Name = name;
					thread.IsBackground = true;
					if (lowPriority)
					{
						thread.Priority = ThreadPriority.BelowNormal;
					}
					thread.Start();
				}
				else
				{
					System.Threading.Monitor.PulseAll(@lock);
				}
			}
		}

		/// <summary>
		/// Accepts no more procs; those already posted still run, then the thread ends. Does not
		/// wait for them, so it may be called from inside a running proc.
		/// </summary>
		public virtual void dispose()
		{
			lock (@lock)
			{
				disposed = true;
				System.Threading.Monitor.PulseAll(@lock);
			}
		}

		/// <summary>
		/// Like dispose, but the procs still waiting are dropped; only a proc already running
		/// finishes.
		/// </summary>
		public virtual void disposeNow()
		{
			lock (@lock)
			{
				disposed = true;
				waiting.clear();
				System.Threading.Monitor.PulseAll(@lock);
			}
		}

		private void work()
		{
			while (true)
			{
				Proc proc;
				lock (@lock)
				{
					while (waiting.isEmpty() && !disposed)
					{
						@lock.waitFully();
					}
					if (waiting.isEmpty())
					{
						// Disposed and drained.
						thread = null;
						return;
					}
					proc = (Proc) waiting.removeFirst();
				}
				// Runs outside the lock, so the proc may post further procs; a failure is logged
				// and the next proc still runs.
				try
				{
					proc.run();
				}
				catch (System.Exception e)
				{
					Err.info(e, "ProcQueue " + name + " task failed");
				}
			}
		}
	}
}
