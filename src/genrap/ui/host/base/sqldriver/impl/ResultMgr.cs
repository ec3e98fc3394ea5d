/*
 * Hands out one-shot ResultStreams keyed by request id and routes each finished result into the
 * matching stream. get registers a new stream and returns it; put, called from a worker thread,
 * finds the first registered stream with that id, unregisters it and writes the result. Both
 * methods hold the same lock.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.ui.host.@base.sqldriver.impl;
using java.util;
using ocean.common;

namespace genrap.ui.host.@base.sqldriver.impl
{
	
	public class ResultMgr
	{
		[JavaFlags(50)]
		[Inner]
		private sealed class ResultStreamBox
		{
			private readonly int id;
			private readonly ResultStream stream;
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private ResultMgr owner;
			
			public ResultStreamBox(ResultMgr owner, int id, ResultStream stream)
			{
				InitBlock(owner);
				this.id = id;
				this.stream = stream;
			}
			
			public int getId()
			{
				int result = this.id;
				return result;
			}
			
			public ResultStream getStream()
			{
				return this.stream;
			}
			
			private void  InitBlock(ResultMgr enclosingInstance)
			{
				owner = enclosingInstance;
				if (enclosingInstance == null)
				{
					ObjectImpl.getClass((System.Object) enclosingInstance);
				}
			}
			
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public System.Object MemberwiseClone()
			{
				ObjectImpl.clone((System.Object) this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString((System.Object) this);
			}
		}
		
		/// <summary>
		/// Guards list; put is reached from the pool threads that WorkerThread starts.
		/// </summary>
		private readonly ocean.common.Monitor @lock;
		private readonly ocean.common.LinkedList list;
		
		/// <summary>
		/// Always creates and registers a new stream, even if the id is already present, so it must
		/// run before the matching put for the result to arrive.
		/// </summary>
		public virtual ResultStream get(int id)
		{
			Object syncRoot = this.@lock;
			System.Threading.Monitor.Enter(syncRoot);
			try
			{
				ResultMgr.ResultStreamBox box = new ResultMgr.ResultStreamBox(this, id, new ResultStream());
				this.list.add((Object) box);
				return box.getStream();
			}
			finally
			{
				{
					System.Threading.Monitor.Exit(syncRoot);
				}
			}
		}
		
		/// <summary>
		/// If no box has the id, the result is dropped without error. Example: after get(7), put(7,
		/// r) writes r and removes the box; a later put(7, r2) finds nothing.
		/// </summary>
		public virtual void  put(int id, System.Object result)
		{
			Object syncRoot = this.@lock;
			System.Threading.Monitor.Enter(syncRoot);
			try
			{
				{
					Iterator it = this.list.iterator();
					while (it.hasNext())
					{
						ResultMgr.ResultStreamBox box = (ResultMgr.ResultStreamBox) it.next();
						Err.errN(box);
						if (box.getId() == id)
						{
							// Removing the box before writing means each registered stream
							// receives at most one result.
							it.remove();
							box.getStream().put(result);
							return ;
						}
					}
				}
			}
			finally
			{
				{
					System.Threading.Monitor.Exit(syncRoot);
				}
			}
		}
		
		public ResultMgr()
		{
			this.@lock = new ocean.common.Monitor();
			this.list = new ocean.common.LinkedList();
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString((System.Object) this);
		}
	}
}
