// ocean.common.Stopper: a stopwatch started when it is made.
using System;
using System.Diagnostics;

namespace ocean.common
{
	/// <summary>
	/// Measures time from its construction, in milliseconds.
	/// </summary>
	public class Stopper
	{
		private readonly Stopwatch watch;

		public Stopper()
		{
			watch = Stopwatch.StartNew();
		}

		/// <summary>
		/// Milliseconds since the stopper was made.
		/// </summary>
		public virtual long getTime()
		{
			return watch.ElapsedMilliseconds;
		}

		/// <summary>
		/// Rate of count events over the time so far, per second: 5000 events after 2 s gives 2500.
		/// Before the first millisecond has passed the time counts as one millisecond.
		/// </summary>
		public virtual double getPerSecond(long count)
		{
			long t = getTime();
			if (t <= 0)
			{
				t = 1;
			}
			return count * 1000.0 / t;
		}
	}
}
