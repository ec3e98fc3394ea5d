// ocean.common.RunnableList: a first-in first-out list of waiting procs.
using System;

namespace ocean.common
{
	/// <summary>
	/// Procs waiting to be run, handed out in the order they were put. Not synchronized: callers
	/// guard it with their own lock.
	/// </summary>
	public class RunnableList
	{
		private readonly LinkedList list;

		public RunnableList()
		{
			list = new LinkedList();
		}

		public virtual void put(Proc proc)
		{
			Err.errN(proc);
			list.addLast(proc);
		}

		/// <summary>
		/// Removes and returns the oldest proc; the list must not be empty.
		/// </summary>
		public virtual Proc get()
		{
			Err.errB(list.isEmpty());
			return (Proc) list.removeFirst();
		}

		public virtual bool empty()
		{
			return list.isEmpty();
		}
	}
}
