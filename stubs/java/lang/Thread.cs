// J# runtime replacement (stand-in for vjslib): java.lang.Thread over System.Threading.Thread, and java.lang.Runnable.
// Java threads are foreground unless setDaemon(true); an exception that escapes run() is printed, not fatal.
using System;
using System.Threading;

namespace java.lang
{
	public interface Runnable
	{
		void run();
	}

	public class Thread : Runnable
	{
		public const int MIN_PRIORITY = 1;
		public const int NORM_PRIORITY = 5;
		public const int MAX_PRIORITY = 10;

		[ThreadStatic]
		private static Thread current;
		private static int threadInitNumber;

		private readonly object stateLock = new object();
		private readonly Runnable target;
		private string name;
		private int priority = NORM_PRIORITY;
		private bool daemon;
		private global::System.Threading.Thread thread;

		public Thread() : this(null, null)
		{
		}

		public Thread(string name) : this(null, name)
		{
		}

		public Thread(Runnable target) : this(target, null)
		{
		}

		public Thread(Runnable target, string name)
		{
			this.target = target;
			this.name = name ?? ("Thread-" + (Interlocked.Increment(ref threadInitNumber) - 1));
		}

		// The wrapper for a thread that was not started through this class.
		private Thread(global::System.Threading.Thread existing)
		{
			this.thread = existing;
			this.name = existing.Name ?? (existing.ManagedThreadId == 1 ? "main" : "Thread-" + (Interlocked.Increment(ref threadInitNumber) - 1));
			this.daemon = existing.IsBackground;
		}

		public static Thread currentThread()
		{
			Thread t = current;
			if (t == null)
			{
				t = new Thread(global::System.Threading.Thread.CurrentThread);
				current = t;
			}
			return t;
		}

		public virtual void run()
		{
			if (target != null)
				target.run();
		}

		public virtual void start()
		{
			lock (stateLock)
			{
				if (thread != null)
					throw new IllegalThreadStateException();
				thread = new global::System.Threading.Thread(threadMain);
				thread.Name = name;
				thread.IsBackground = daemon;
				thread.Priority = netPriority(priority);
				thread.Start();
			}
		}

		private void threadMain()
		{
			current = this;
			try
			{
				run();
			}
			catch (ThreadAbortException)
			{
				throw;
			}
			catch (global::System.Exception e)
			{
				try
				{
					System.err.print("Exception in thread \"" + name + "\" ");
					com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(e).printStackTrace();
				}
				catch (global::System.Exception)
				{
				}
			}
		}

		public static void sleep(long millis)
		{
			if (millis < 0)
				throw new IllegalArgumentException("timeout value is negative");
			try
			{
				while (millis > int.MaxValue)
				{
					global::System.Threading.Thread.Sleep(int.MaxValue);
					millis -= int.MaxValue;
				}
				global::System.Threading.Thread.Sleep((int)millis);
			}
			catch (ThreadInterruptedException)
			{
				throw new InterruptedException();
			}
		}

		public void setPriority(int newPriority)
		{
			if (newPriority < MIN_PRIORITY || newPriority > MAX_PRIORITY)
				throw new IllegalArgumentException();
			lock (stateLock)
			{
				priority = newPriority;
				if (thread != null && thread.IsAlive)
					thread.Priority = netPriority(newPriority);
			}
		}

		private static ThreadPriority netPriority(int p)
		{
			if (p <= 2)
				return ThreadPriority.Lowest;
			if (p <= 4)
				return ThreadPriority.BelowNormal;
			if (p == NORM_PRIORITY)
				return ThreadPriority.Normal;
			if (p <= 7)
				return ThreadPriority.AboveNormal;
			return ThreadPriority.Highest;
		}

		public void setDaemon(bool on)
		{
			lock (stateLock)
			{
				if (thread != null && thread.IsAlive)
					throw new IllegalThreadStateException();
				daemon = on;
			}
		}

		public void setName(string name)
		{
			if (name == null)
				throw new NullPointerException();
			lock (stateLock)
			{
				this.name = name;
			}
		}

		// Java's clone() as the J# mapping names it; converted subclasses override it.
		public new virtual object MemberwiseClone()
		{
			return base.MemberwiseClone();
		}

		/// <summary>
		/// The group part is always the fixed text "main" in this stub, where Java writes the name
		/// of the thread's actual group.
		/// </summary>
		public override string ToString()
		{
			return "Thread[" + name + "," + priority + ",main]";
		}
	}
}
