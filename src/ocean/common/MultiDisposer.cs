// ocean.common.MultiDisposer: a Disposable that disposes everything added to it.
using System;

namespace ocean.common
{
	/// <summary>
	/// Collects Disposables (listener registrations, handles, other MultiDisposers) and releases
	/// them all in one dispose call. After dispose the collector is empty and can be filled again.
	/// </summary>
	public class MultiDisposer : Disposable
	{
		private readonly Monitor @lock = new Monitor();
		private LinkedList list = new LinkedList();

		public MultiDisposer()
		{
		}

		public virtual void add(Disposable d)
		{
			Err.errN(d);
			lock (@lock)
			{
				list.add(d);
			}
		}

		/// <summary>
		/// Disposes in reverse order of adding, so a registration made later (which may depend on an
		/// earlier one) is released first. The list is swapped out under the lock and disposed
		/// outside it, so a dispose that adds to or disposes this collector does not deadlock.
		/// </summary>
		public virtual void dispose()
		{
			LinkedList toDispose;
			lock (@lock)
			{
				toDispose = list;
				list = new LinkedList();
			}
			while (toDispose.size() > 0)
			{
				((Disposable) toDispose.removeLast()).dispose();
			}
		}
	}
}
