/*
 * Runs each posted procedure on its own newly started thread, named after the dispatcher and set
 * to the lowest thread priority. Nothing is queued: posted procedures may run at the same time and
 * finish in any order. dispose stops nothing that is already running. DispatchRunnable only wraps
 * a Proc so that it can be handed to a Thread.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean.common;

#pragma warning disable 108,114

namespace genrap.ui.appLogic.api.impl
{
	[JavaInterfaces("1;ocean/common/ProcDispatcher;")]
	public class SimpleProcDispatcher : ProcDispatcher
	{
		[JavaFlags(32)]
		[JavaInterfaces("1;java/lang/Runnable;")]
		[Inner]
		public class DispatchRunnable : Runnable
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private SimpleProcDispatcher owner;

			[JavaFlags(16)]
			public readonly Proc proc;

			public virtual void run()
			{
				this.proc.run();
			}

			public DispatchRunnable(SimpleProcDispatcher owner, Proc proc) : base()
			{
				this.owner = owner;
				if (owner == null)
				{
					ObjectImpl.getClass(owner);
				}
				this.proc = proc;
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

		private string name;

		private readonly int priority;

		public SimpleProcDispatcher(string name) : base()
		{
			this.name = name;
			// Every thread this dispatcher starts gets this minimum priority.
			this.priority = Thread.MIN_PRIORITY;
		}

		public virtual void postProc(Proc proc)
		{
			// Every thread from one dispatcher gets the same name, so its threads cannot be told
			// apart by name.
			Thread thread = new Thread(new DispatchRunnable(this, proc), this.name);
			thread.setPriority(this.priority);
			thread.start();
		}

		/// <summary>
		/// Does nothing. Threads already started keep running, and later postProc calls still start
		/// new ones.
		/// </summary>
		public virtual void dispose()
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
	}
}
