// ocean.common.Monitor: the lock object that callers lock, wait on and pulse.
using System;
using System.Threading;

namespace ocean.common
{
	/// <summary>
	/// A plain lock object. Callers take it with lock(...) and wake waiters with
	/// System.Threading.Monitor.Pulse/PulseAll on it; waitFully waits on this same object, so
	/// it must be called while holding the lock.
	/// </summary>
	public class Monitor
	{
		public Monitor()
		{
		}

		/// <summary>
		/// Releases the lock and waits until pulsed, then takes the lock back. An interrupt does
		/// not end the wait: it is swallowed and the wait goes on, so callers never see
		/// ThreadInterruptedException from here.
		/// </summary>
		public virtual void waitFully()
		{
			while (true)
			{
				try
				{
					System.Threading.Monitor.Wait(this);
					return;
				}
				catch (ThreadInterruptedException)
				{
					// The lock is held again here; the wait goes on as if nothing happened.
				}
			}
		}

		/// <summary>
		/// Like waitFully, but returns after at most millis milliseconds even without a pulse.
		/// A value of 0 or less returns at once; callers re-check their condition either way.
		/// </summary>
		public virtual void waitFully(long millis)
		{
			long end = DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond + millis;
			long left = millis;
			while (left > 0)
			{
				try
				{
					System.Threading.Monitor.Wait(this, TimeSpan.FromMilliseconds(left));
					return;
				}
				catch (ThreadInterruptedException)
				{
					left = end - DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond;
				}
			}
		}
	}
}
