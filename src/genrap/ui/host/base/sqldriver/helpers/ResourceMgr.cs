/*
 * Keeps a list of id-tagged boxes, each holding at most one CloseableResource, and passes every
 * resource it gives up to a CloseJobDispatcher, so the resource is closed on a closer thread and
 * not on the caller's thread. create registers an empty slot, store fills or replaces it,
 * tryRestore reads it without removing it, and close removes the slot and queues its resource.
 * create, close, tryRestore, store and dispose each hold the one lock for their whole body,
 * including their calls into the dispatcher. dispose drains all slots and then shuts the
 * dispatcher down.
 */
using System;
using com.ms.vjsharp.lang;
using ocean.common;
using java.util;
using genrap.ui.host.@base.sqldriver.intf;
using genrap.ui.host.@base.sqldriver.impl;
using genrap.ui.host.@base.sqldriver.helpers;
using com.ms.vjsharp.cor;

namespace genrap.ui.host.@base.sqldriver.helpers
{
	
	public class ResourceMgr
	{
		
		/// <summary>
		/// Guards list; the public methods take it so that lookups and edits of the list never
		/// interleave.
		/// </summary>
		private readonly ocean.common.Monitor @lock;
		private readonly ocean.common.LinkedList list;
		private readonly CloseJobDispatcher closeMgr;
		
		/// <summary>
		/// There is no duplicate check: a second create with the same id appends another box, and
		/// every lookup finds the earlier one first.
		/// </summary>
		public virtual void create(int id)
		{
			ResourceMgr.ObjectBox box;
			Object syncRoot = this.@lock;
			System.Threading.Monitor.Enter(syncRoot);
			try
			{
				box = new ResourceMgr.ObjectBox(id);
				this.list.add((Object) box);
			}
			finally
			{
				{
					System.Threading.Monitor.Exit(syncRoot);
				}
			}
		}
		
		/// <summary>
		/// An unknown id throws via Err.err(); a box that never got a resource is removed without
		/// posting anything.
		/// </summary>
		public virtual void close(int id)
		{
			ResourceMgr self = this;
			ResourceMgr.ObjectBox box;
			CloseableResource res;
			Object syncRoot = this.@lock;
			System.Threading.Monitor.Enter(syncRoot);
			try
			{
				box = self.tryRemoveBoxById(id);
				if (box == null)
				{
					throw Err.err();
				}
				res = box.resOrNull;
				if (res == null)
				{
					return ;
				}
				self.post(res);
			}
			finally
			{
				{
					System.Threading.Monitor.Exit(syncRoot);
				}
			}
		}
		
		private void  post(CloseableResource res)
		{
			this.closeMgr.post(res);
		}
		
		/// <summary>
		/// Linear scan in insertion order that removes and returns the first box whose id matches,
		/// or returns null.
		/// </summary>
		private ResourceMgr.ObjectBox tryRemoveBoxById(int id)
		{
			{
				Iterator it = this.list.iterator();
				while (it.hasNext())
				{
					ResourceMgr.ObjectBox box = (ResourceMgr.ObjectBox) it.next();
					Err.errN(box);
					if (box.id == id)
					{
						it.remove();
						return box;
					}
				}
				return null;
			}
		}
		
		private ResourceMgr.ObjectBox tryFindBoxByIx(int id)
		{
			{
				Iterator it = this.list.iterator();
				while (it.hasNext())
				{
					ResourceMgr.ObjectBox box = (ResourceMgr.ObjectBox) it.next();
					Err.errN(box);
					if (box.id == id)
					{
						return box;
					}
				}
				return null;
			}
		}
		
		/// <summary>
		/// Returns null both for an unknown id and for a slot with nothing stored; the box stays in
		/// the list.
		/// </summary>
		public virtual CloseableResource tryRestore(int id)
		{
			ResourceMgr.ObjectBox box;
			Object syncRoot = this.@lock;
			System.Threading.Monitor.Enter(syncRoot);
			try
			{
				box = this.tryFindBoxByIx(id);
				if (box == null)
				{
					return null;
				}
				return box.resOrNull;
			}
			finally
			{
				{
					System.Threading.Monitor.Exit(syncRoot);
				}
			}
		}
		
		/// <summary>
		/// Ownership of res passes to this class in every case: for an unknown id it is queued for
		/// closing at once and false is returned. Example: after create(4), store(4, a) returns
		/// true; store(4, b) queues a and keeps b; store(9, c) queues c and returns false.
		/// </summary>
		public virtual bool store(int id, CloseableResource res)
		{
			ResourceMgr self = this;
			ResourceMgr.ObjectBox box;
			CloseableResource old;
			Object syncRoot = this.@lock;
			System.Threading.Monitor.Enter(syncRoot);
			try
			{
				box = self.tryFindBoxByIx(id);
				if (box == null)
				{
					self.post(res);
					return false;
				}
				old = box.resOrNull;
				if (old != null)
				{
					self.post(old);
				}
				box.setResource(res);
				return true;
			}
			finally
			{
				{
					System.Threading.Monitor.Exit(syncRoot);
				}
			}
		}
		
		public virtual void  dispose()
		{
			ResourceMgr self = this;
			ResourceMgr.ObjectBox box;
			CloseableResource res;
			Object syncRoot = this.@lock;
			System.Threading.Monitor.Enter(syncRoot);
			try
			{
				// Boxes are drained first so that each resource is written to a job's stream
				// before closeMgr.close closes those streams and waits on their closer threads.
				while (!this.list.isEmpty())
				{
					box = (ResourceMgr.ObjectBox) this.list.removeFirst();
					res = box.tryGetResource();
					if (res != null)
					{
						self.post(res);
					}
				}
				this.closeMgr.close();
			}
			finally
			{
				{
					System.Threading.Monitor.Exit(syncRoot);
				}
			}
		}
		
		public ResourceMgr()
		{
			this.@lock = new ocean.common.Monitor();
			this.list = new ocean.common.LinkedList();
			this.closeMgr = new CloseJobDispatcher();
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
		
		[JavaFlags(58)]
		private sealed class ObjectBox
		{
			[JavaFlags(18)]
			public readonly int id;
			[JavaFlags(2)]
			public CloseableResource resOrNull;
			
			public ObjectBox(int id)
			{
				resOrNull = null;
				this.id = id;
			}
			
			public CloseableResource tryGetResource()
			{
				return this.resOrNull;
			}
			
			public void  setResource(CloseableResource resource)
			{
				this.resOrNull = resource;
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
	}
}
