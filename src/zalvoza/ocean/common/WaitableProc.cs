/*
 * Wraps a Runnable so that another thread can wait for it. run executes the wrapped proc and
 * closes the ClosableSem in a finally block, even when proc throws. waitFor calls waitSem on that
 * same semaphore.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ClosableSem = global::ocean.common.ClosableSem;

namespace zalvoza.ocean.common
{
	[JavaInterfaces("1;java/lang/Runnable;")]
	public class WaitableProc : Runnable
	{
		private readonly ClosableSem sem;
		private Runnable proc;
		public WaitableProc(Runnable proc):
			base()
		{
			this.sem = new ClosableSem();
			this.proc = proc;
		}
		public virtual void run()
		{
			try
			{
				this.proc.run();
				// Drops the reference only after a normal return.
				this.proc = null;
			}
			finally
			{
				this.sem.close();
			}
		}
		public virtual void waitFor()
		{
			this.sem.waitSem();
		}
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
