/*
 * Runs Runnables once a given absolute time, in milliseconds as read by currentTimeMillis, has
 * been reached. Posted Items sit in a TreeSet ordered by time and then id. doPost starts one
 * worker on ThreadPool when procRunning is false. The worker (invokeProc) repeatedly takes the
 * earliest Item, starts it once due or otherwise waits on setLock, and clears procRunning when the
 * set is empty. doPost and doRemove notify setLock so that the waiting worker re-reads the head.
 * The static post and remove methods route to the single INSTANCE.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using Monitor = global::ocean.common.Monitor;

namespace zalvoza.ocean.common
{
	public class TimerInvoker
	{
		[JavaInterfaces("1;java/util/Comparator;")]
		[JavaFlags(32)]
		[InnerAttribute]
		public class ItemComparator : java.util.Comparator
		{
			public ItemComparator()
			{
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
			/// <summary>
			/// Orders by time and breaks ties by id. Since TreeSet treats a compare result of 0 as
			/// a duplicate, the unique id lets two Items with the same time both stay in the set;
			/// for times 500 and 500 with ids 3 and 4, id 3 sorts first.
			/// </summary>
			public virtual int compare(object o1, object o2)
			{
				TimerInvoker.Item item = (TimerInvoker.Item)o1;
				TimerInvoker.Item item2 = (TimerInvoker.Item)o2;
				int result;
				if (item.time != item2.time)
				{
					result = ScmUtils.cmp(item.time, item2.time);
				}
				else
				{
					result = ScmUtils.cmp(item.id, item2.id);
				}
				return result;
			}
		}
		[JavaInterfaces("1;java/lang/Runnable;")]
		[JavaFlags(32)]
		[InnerAttribute]
		public class InvokeProcRunner : Runnable
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private TimerInvoker owner;
			public InvokeProcRunner(TimerInvoker owner):
				base()
			{
				this.owner = owner;
			}
			public virtual void run()
			{
				this.owner.invokeProc();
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
		[JavaFlags(41)]
		public class Item
		{
			[JavaFlags(18)]
			public readonly long time;
			[JavaFlags(18)]
			public readonly long id;
			[JavaFlags(18)]
			public readonly Runnable proc;
			/// <summary>
			/// time is an absolute millisecond value, not a delay. id comes from genId, so it is
			/// unique within INSTANCE.
			/// </summary>
			public Item(Runnable proc, long time, long id)
			{
				this.proc = proc;
				this.time = time;
				this.id = id;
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
		private static readonly java.util.Comparator ITEM_COMPARATOR = new TimerInvoker.ItemComparator();
		private static readonly TimerInvoker INSTANCE = new TimerInvoker();
		private readonly Monitor @lock;
		private long lastId;
		private readonly Monitor setLock;
		private readonly java.util.TreeSet @set;
		/// <summary>
		/// Read and written only while setLock is held. It is true while a worker started by doPost
		/// is inside invokeProc.
		/// </summary>
		private bool procRunning;
		private TimerInvoker()
		{
			this.@lock = new Monitor();
			this.setLock = new Monitor();
			this.@set = new java.util.TreeSet(TimerInvoker.ITEM_COMPARATOR);
		}
		private long genId()
		{
			object lockObj = this.@lock;
			System.Threading.Monitor.Enter(lockObj);
			try
			{
				this.lastId += 1L;
				long result = this.lastId;
				return result;
			}
			finally
			{
				System.Threading.Monitor.Exit(lockObj);
			}
		}
		public virtual TimerInvoker.Item doPost(long time, Runnable proc)
		{
			TimerInvoker.Item item = new TimerInvoker.Item(proc, time, this.genId());
			object lockObj = this.setLock;
			System.Threading.Monitor.Enter(lockObj);
			try
			{
				// This is a reference comparison. It is true only when the new Item sorts ahead of
				// every other Item. A sleeping worker is then woken, because it would otherwise
				// keep waiting for the later, old head.
				this.@set.add(item);
				if (!this.procRunning)
				{
					this.procRunning = true;
					ThreadPool.start(new TimerInvoker.InvokeProcRunner(this));
				}
				else
				{
					if (this.@set.first() == (object)item)
					{
						ObjectImpl.notify(this.setLock);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(lockObj);
			}
			return item;
		}
		public virtual bool doRemove(TimerInvoker.Item item)
		{
			object lockObj = this.setLock;
			System.Threading.Monitor.Enter(lockObj);
			bool result;
			try
			{
				bool flag = this.@set.remove(item);
				// Waking the worker when the set becomes empty lets its loop end now rather than
				// sleep until the removed Item's time. Returns false if the Item was already run
				// or removed.
				if (this.procRunning && this.@set.isEmpty())
				{
					ObjectImpl.notify(this.setLock);
				}
				result = flag;
			}
			finally
			{
				System.Threading.Monitor.Exit(lockObj);
			}
			return result;
		}
		private void invokeProc()
		{
			object lockObj = this.setLock;
			System.Threading.Monitor.Enter(lockObj);
			try
			{
				try
				{
					while (!this.@set.isEmpty())
					{
						TimerInvoker.Item item = (TimerInvoker.Item)this.@set.first();
						// For example, an Item posted for now+100 gives num=100, so the worker
						// waits. An Item whose time is already past gives num<=0 and is started at
						// once.
						long num = item.time - java.lang.System.currentTimeMillis();
						if (num <= 0L)
						{
							ThreadPool.start(item.proc);
							this.@set.remove(item);
						}
						else
						{
							item = null;
							// After the wait, by timeout or by notify, the loop re-reads the head.
							// A new, earlier Item or a removal is therefore picked up.
							this.setLock.waitFully(num);
						}
					}
				}
				finally
				{
					// procRunning is cleared before setLock is released. Any later doPost
					// therefore sees false and starts a new worker.
					this.procRunning = false;
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(lockObj);
			}
		}
		public static TimerInvoker.Item post(long time, Runnable proc)
		{
			return TimerInvoker.INSTANCE.doPost(time, proc);
		}
		public static bool @remove(TimerInvoker.Item item)
		{
			return TimerInvoker.INSTANCE.doRemove(item);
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
