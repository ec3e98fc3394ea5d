// zalvoza.ocean.common.ThreadPool: starts runnables on background threads.
using System;
using System.Threading;
using Runnable = java.lang.Runnable;

namespace zalvoza.ocean.common
{
	/// <summary>
	/// Runs each started Runnable on a background thread of its own, so a long or blocking task
	/// (an accept loop, a timer loop) never holds up another. A failure is logged and ends only its
	/// own thread.
	/// </summary>
	public class ThreadPool
	{
		private ThreadPool()
		{
		}

		public static void start(Runnable r)
		{
			global::ocean.common.Err.errN(r);
			Thread thread = new Thread(new ThreadStart(new ThreadPool.Starter(r).run));
			thread.Name = "ThreadPool";
			thread.IsBackground = true;
			thread.Start();
		}

		/// <summary>
		/// Starts r and returns the handle whose waitFor blocks until r has ended, normally or not.
		/// </summary>
		public static WaitableProc startWaitable(Runnable r)
		{
			WaitableProc proc = new WaitableProc(r);
			start(proc);
			return proc;
		}

		/// <summary>
		/// Sleeps millis milliseconds; an interrupt ends the sleep early and is not passed on.
		/// </summary>
		public static void sleep(long millis)
		{
			if (millis <= 0)
			{
				return;
			}
			try
			{
				Thread.Sleep(TimeSpan.FromMilliseconds(millis));
			}
			catch (ThreadInterruptedException)
			{
			}
		}

		private class Starter
		{
			private readonly Runnable r;

			public Starter(Runnable r)
			{
				this.r = r;
			}

			public virtual void run()
			{
				try
				{
					r.run();
				}
				catch (System.Exception e)
				{
					global::ocean.common.Err.info(e, "ThreadPool task failed");
				}
			}
		}
	}
}
