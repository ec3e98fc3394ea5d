/*
 * Runs one background daemon thread that wakes every poll interval and hands the current time to
 * each registered per-statement timeout, which decides for itself whether to cancel its statement.
 * Timeouts join and leave through addTimeout and removeTimeout, which share the knownTimeouts
 * array and count with the poller under this object's monitor. The poller copies the array under
 * that monitor and then calls out without holding it, so registration waits only for the copy and
 * not for a cancel. The interval is read once, at construction.
 */
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;

namespace oracle.jdbc.driver
{
	[JavaFlags(32)]
	internal partial class OracleTimeoutPollingThread : java.lang.Thread
	{
		[JavaFlags(28)]
		protected internal static readonly string threadName;

		public static readonly string pollIntervalProperty;

		public static readonly string pollIntervalDefault;

		/// <summary>
		/// Slots may be null after removals; count tracks the non-null slots, not the highest used
		/// index.
		/// </summary>
		private OracleTimeoutThreadPerVM[] knownTimeouts;

		private int count;

		private long sleepMillis;

		public OracleTimeoutPollingThread() : base("OracleTimeoutPollingThread")
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleTimeoutPollingThread.OracleTimeoutPollingThread()");
			}
			// As a daemon this endless thread does not keep the VM from exiting; 10 is the Java
			// maximum priority.
			setDaemon(true);
			setPriority(10);
			this.knownTimeouts = new OracleTimeoutThreadPerVM[2];
			count = 0;
			// A non-numeric property value makes Long.parseLong throw, so construction fails.
			sleepMillis = java.lang.Long.parseLong(OracleDriver.getSystemProperty("oracle.jdbc.TimeoutPollInterval", "1000"));
			// Started last, so run sees the array and interval already set.
			start();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void addTimeout(OracleTimeoutThreadPerVM timeout)
		{
			int num;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleTimeoutPollingThread.addTimeout(" + timeout + ")");
			}
			num = 0;
			// The array is full only when count equals its length. Growth is fourfold (2, 8, 32,
			// ...), and the scan then starts at the first new slot because every old slot is
			// taken. Otherwise the scan starts at 0 and reuses the first hole left by
			// removeTimeout.
			if (count >= this.knownTimeouts.Length)
			{
				if (OracleLog.TRACE)
				{
					OracleLog.print(this, 1, 16, 16, "OracleTimeoutPollingThread.addTimeout:growing knownTimeouts--new size = " + knownTimeouts.Length * 4);
				}
				OracleTimeoutThreadPerVM[] array = new OracleTimeoutThreadPerVM[4 * knownTimeouts.Length];
				java.lang.System.arraycopy(knownTimeouts, 0, array, 0, knownTimeouts.Length);
				num = knownTimeouts.Length;
				this.knownTimeouts = array;
			}
			while (num < knownTimeouts.Length)
			{
				if (knownTimeouts[num] == null)
				{
					knownTimeouts[num] = timeout;
					count++;
					if (OracleLog.TRACE)
					{
						OracleLog.print(this, 1, 16, 16, "OracleTimeoutPollingThread.addTimeout:added at " + num);
					}
					break;
				}
				num++;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void removeTimeout(OracleTimeoutThreadPerVM timeout)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleTimeoutPollingThread.removeTimeout(" + timeout + ")");
			}
			int num = 0;
			// Clears only the first slot holding this exact reference; removing an unregistered
			// timeout leaves count unchanged.
			while (num < knownTimeouts.Length)
			{
				if (knownTimeouts[num] == timeout)
				{
					knownTimeouts[num] = null;
					count--;
					if (OracleLog.TRACE)
					{
						OracleLog.print(this, 1, 16, 16, "OracleTimeoutPollingThread.removeTimeout:removed from " + num);
					}
					break;
				}
				num++;
			}
		}

		/// <summary>
		/// One pass over the registered timeouts: each is handed the current time and interrupts
		/// its statement when that statement has run past its limit. Empty slots (removed
		/// timeouts) are skipped.
		/// </summary>
		private void pollOnce()
		{
			OracleTimeoutThreadPerVM[] timeouts;
			lock (this)
			{
				// Copying under the lock lets interruptIfAppropriate run without this monitor; a
				// timeout removed after the copy may still be polled once.
				timeouts = (OracleTimeoutThreadPerVM[]) this.knownTimeouts.Clone();
			}
			// One timestamp for the whole pass, so every timeout is judged against the same
			// instant.
			long now = java.lang.System.currentTimeMillis();
			for (int i = 0; i < timeouts.Length; i++)
			{
				if (timeouts[i] != null)
				{
					timeouts[i].interruptIfAppropriate(now);
				}
			}
		}

		public override void run()
		{
			while (true)
			{
				try
				{
					// An interrupt only cuts the sleep short and brings the next poll forward; the
					// loop never ends.
					java.lang.Thread.sleep(sleepMillis);
				}
				catch (java.lang.InterruptedException)
				{
				}
				pollOnce();
			}
		}

		static OracleTimeoutPollingThread()
		{
			// Forces java.lang.Thread's static initializer to run before this class's fields are
			// set.
			RuntimeHelpers.RunClassConstructor(typeof(java.lang.Thread).TypeHandle);
			threadName = "OracleTimeoutPollingThread";
			pollIntervalProperty = "oracle.jdbc.TimeoutPollInterval";
			pollIntervalDefault = "1000";
		}
	}
}
