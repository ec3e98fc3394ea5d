/*
 * Runs a Runnable on its own .NET thread: the constructor only creates the thread, start launches
 * it, join waits until run returns, and stop aborts it.
 */
using System.Threading;
using ocean.common;


namespace ocean.common{
	public class NativeThread
	{
		private readonly Thread thread;
		private readonly java.lang.Runnable r;

		public NativeThread(java.lang.Runnable r)
		{
			this.r=r;
			ThreadStart ts = new ThreadStart(ThreadStart);
			this.thread=new Thread(ts);
		}

		private void ThreadStart(){
			r.run();
		}

		public virtual void setPriorityBelowNormal(){
			thread.Priority=ThreadPriority.BelowNormal;
		}

		public virtual void start(){
			thread.Start();
		}

		public virtual void stop(){
			thread.Abort();
		}

		public virtual void join(){
			thread.Join();
		}

	}

}
