/*
 * Maps integer ids to CmdStreams held in a linked list of boxes. create makes a fresh CmdStream
 * and appends it, get looks one up and remove drops it; get and remove both fail through Err.err()
 * when no box has the id. Unlike ResultMgr and ResourceMgr, none of these methods takes a lock.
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
	
	public class CmdStreamMgr
	{
		/// <summary>
		/// Immutable pairing of an id with its stream; the owner reference ties it to the manager
		/// that made it.
		/// </summary>
		[Inner]
		[JavaFlags(50)]
		private sealed class CmdStreamBox
		{
			private readonly int id;
			private readonly CmdStream stream;
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private CmdStreamMgr owner;
			
			public CmdStreamBox(CmdStreamMgr owner, int id, CmdStream stream)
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
			
			public CmdStream getStream()
			{
				return this.stream;
			}
			
			/// <summary>
			/// Stores the enclosing manager; the getClass call is reached only when that manager is
			/// null.
			/// </summary>
			private void  InitBlock(CmdStreamMgr enclosingInstance)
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
		
		private readonly ocean.common.LinkedList list;
		
		public virtual CmdStream get(int id)
		{
			CmdStreamMgr.CmdStreamBox box = this.tryFindStreamById(id);
			if (box == null)
			{
				throw Err.err();
			}
			return box.getStream();
		}
		
		public virtual void  remove(int id)
		{
			CmdStreamMgr.CmdStreamBox box = this.tryRemoveStreamById(id);
			if (box == null)
			{
				throw Err.err();
			}
		}
		
		/// <summary>
		/// Duplicate ids are not checked; with two boxes for one id, get and remove both act on the
		/// earlier one, so the newer stream can be reached only after the first is removed.
		/// </summary>
		public virtual CmdStream create(int id)
		{
			CmdStreamMgr.CmdStreamBox box = new CmdStreamMgr.CmdStreamBox(this, id, new CmdStream());
			this.list.add((Object) box);
			return box.getStream();
		}
		
		/// <summary>
		/// Linear scan in insertion order that returns the first box with a matching id, or null.
		/// </summary>
		private CmdStreamMgr.CmdStreamBox tryFindStreamById(int id)
		{
			{
				Iterator it = this.list.iterator();
				while (it.hasNext())
				{
					CmdStreamMgr.CmdStreamBox box = (CmdStreamMgr.CmdStreamBox) it.next();
					Err.errN(box);
					if (box.getId() == id)
					{
						return box;
					}
				}
				return null;
			}
		}
		
		/// <summary>
		/// Same scan as tryFindStreamById, but unlinks the match through the iterator so the list
		/// is not changed behind the iterator's back.
		/// </summary>
		private CmdStreamMgr.CmdStreamBox tryRemoveStreamById(int id)
		{
			{
				Iterator it = this.list.iterator();
				while (it.hasNext())
				{
					CmdStreamMgr.CmdStreamBox box = (CmdStreamMgr.CmdStreamBox) it.next();
					Err.errN(box);
					if (box.getId() == id)
					{
						it.remove();
						return box;
					}
				}
				return null;
			}
		}
		
		public CmdStreamMgr()
		{
			this.list = new ocean.common.LinkedList();
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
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
