// zalvoza.ocean.common.ListenerProcList: the listeners a Trackable calls on each change.
using System;
using java.lang;

namespace zalvoza.ocean.common
{
	/// <summary>
	/// Runnables to call back when something changes. run calls a snapshot of the list taken under
	/// the lock, so a listener may add or remove listeners while it runs.
	/// </summary>
	public class ListenerProcList
	{
		private readonly global::ocean.common.Monitor @lock = new global::ocean.common.Monitor();
		private Runnable[] listeners = new Runnable[0];

		public ListenerProcList()
		{
		}

		public virtual void add(Runnable r)
		{
			global::ocean.common.Err.errN(r);
			lock (@lock)
			{
				Runnable[] n = new Runnable[listeners.Length + 1];
				Array.Copy(listeners, n, listeners.Length);
				n[listeners.Length] = r;
				listeners = n;
			}
		}

		/// <summary>
		/// Removes one registration of r; false when r was not registered.
		/// </summary>
		public virtual bool remove(Runnable r)
		{
			lock (@lock)
			{
				int i = Array.IndexOf(listeners, r);
				if (i < 0)
				{
					return false;
				}
				Runnable[] n = new Runnable[listeners.Length - 1];
				Array.Copy(listeners, 0, n, 0, i);
				Array.Copy(listeners, i + 1, n, i, listeners.Length - i - 1);
				listeners = n;
				return true;
			}
		}

		public virtual void run()
		{
			Runnable[] copy;
			lock (@lock)
			{
				copy = listeners;
			}
			for (int i = 0; i < copy.Length; i++)
			{
				copy[i].run();
			}
		}
	}
}
