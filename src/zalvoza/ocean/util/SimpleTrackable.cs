// zalvoza.ocean.util.SimpleTrackable: a Trackable whose progress is set from outside.
using System;
using zalvoza.ocean.common;

namespace zalvoza.ocean.util
{
	/// <summary>
	/// Progress between 0 and 1 and a ready flag, both set by the worker; listeners run after every
	/// change.
	/// </summary>
	public class SimpleTrackable : Trackable
	{
		private readonly global::ocean.common.Monitor @lock = new global::ocean.common.Monitor();
		private readonly ListenerProcList listeners = new ListenerProcList();
		private double progress;
		private bool ready;

		public SimpleTrackable()
		{
			progress = 0.0;
			ready = false;
		}

		public virtual double getProgress()
		{
			lock (@lock)
			{
				return progress;
			}
		}

		/// <summary>
		/// Values outside 0..1 are clamped.
		/// </summary>
		public virtual void setProgress(double p)
		{
			lock (@lock)
			{
				progress = p < 0.0 ? 0.0 : (p > 1.0 ? 1.0 : p);
			}
			listeners.run();
		}

		public virtual bool isReady()
		{
			lock (@lock)
			{
				return ready;
			}
		}

		/// <summary>
		/// Marks the work done; progress becomes 1.
		/// </summary>
		public virtual void makeReady()
		{
			lock (@lock)
			{
				ready = true;
				progress = 1.0;
			}
			listeners.run();
		}

		public virtual ListenerProcList getListeners()
		{
			return listeners;
		}
	}
}
