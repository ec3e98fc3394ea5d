// zalvoza.ocean.util.BoundedObjectPipe: a blocking FIFO hand-off of at most max objects.
using System;
using global::ocean.common;

namespace zalvoza.ocean.util
{
	/// <summary>
	/// A thread hand-off holding at most max objects: write blocks while it is full, read blocks
	/// while it is empty. close releases every blocked reader and writer.
	/// </summary>
	public class BoundedObjectPipe
	{
		/// <summary>
		/// readSem counts queued objects, writeSem free places.
		/// </summary>
		private readonly ClosableSem readSem;
		private readonly ClosableSem writeSem;
		private readonly Monitor @lock = new Monitor();
		private readonly LinkedList queue = new LinkedList();

		public BoundedObjectPipe(int max)
		{
			Err.errB(max <= 0);
			readSem = new ClosableSem();
			writeSem = new ClosableSem(max);
		}

		/// <summary>
		/// Null is rejected because read uses null to mean closed. False when the pipe was closed,
		/// in which case o was not queued.
		/// </summary>
		public virtual bool write(System.Object o)
		{
			Err.errB(o == null);
			if (!writeSem.waitSem())
			{
				return false;
			}
			lock (@lock)
			{
				queue.add(o);
			}
			readSem.release();
			return true;
		}

		/// <summary>
		/// The oldest object, or null once the pipe is closed.
		/// </summary>
		public virtual System.Object read()
		{
			if (!readSem.waitSem())
			{
				return null;
			}
			System.Object ret;
			lock (@lock)
			{
				ret = queue.removeFirst();
			}
			writeSem.release();
			return ret;
		}

		public virtual void close()
		{
			readSem.close();
			writeSem.close();
		}
	}
}
