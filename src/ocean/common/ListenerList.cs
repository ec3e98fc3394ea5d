/*
 * Registers Proc callbacks and runs them in registration order. Each add stores the Proc in an
 * immutable ListObjectArray and returns a ListenerRegistration whose dispose takes it out again. A
 * per-instance lock guards the list, and a static lock guards a count of live registrations across
 * all instances. Both add and dispose take the instance lock first and the static lock inside it.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.@lang;

namespace ocean.common
{
	
	public class ListenerList : System.Object
	{
		[JavaFlags(42)]
		private class Elem : System.Object
		{
			public readonly Proc proc;
			
			public Elem(Proc proc):base()
			{
				Err.errN(proc);
				this.proc = proc;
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
		
		private static readonly Monitor listnersLock = new Monitor();
		/// <summary>
		/// Rises on each add and falls on each dispose, summed over every ListenerList.
		/// </summary>
		private static int listnersCount;
		private ListObjectArray list;
		private readonly Monitor @lock = new Monitor();
		
		public ListenerList():base()
		{
			list = ListObjectArray.ZERO;
		}
		
		public static int getListenerCount()
		{
			object __lockobj = listnersLock;
			System.Threading.Monitor.Enter(__lockobj);
			try
			{
				int _jvm_c = ListenerList.listnersCount;
				int _jvm__ret_18 = _jvm_c;
				return _jvm__ret_18;
			}
			finally
			{
				System.Threading.Monitor.Exit(__lockobj);
			}
		}
		
		public virtual Disposable add(Proc proc)
		{
			object __lockobj = @lock;
			System.Threading.Monitor.Enter(__lockobj);
			try
			{
				list = list.add(proc);
				object __lockobj_3 = ListenerList.listnersLock;
				System.Threading.Monitor.Enter(__lockobj_3);
				try
				{
					ListenerList.listnersCount++;
				}
				finally
				{
					System.Threading.Monitor.Exit(__lockobj_3);
				}
				
				// The registration keeps the same Proc reference that was stored, and dispose
				// later searches for exactly that value.
				return new ListenerList.ListenerRegistration(this, proc);
			}
			finally
			{
				System.Threading.Monitor.Exit(__lockobj);
			}
		}
		
		private void  remove(Proc proc)
		{
			// find matches by Equals, so if one Proc was added twice, each dispose removes the
			// earliest remaining copy.
			int i = list.find(proc);
			if (i == - 1)
			{
				Err.err("Trying to dispose Proc that doesn't exist in the queue!!");
				return ;
			}
			
			list = list.remove(i);
		}
		
		public virtual void  run()
		{
			object __lockobj = @lock;
			System.Threading.Monitor.Enter(__lockobj);
			try
			{
				// ListObjectArray never changes in place, so this snapshot is unaffected when a
				// callback on this thread adds or disposes listeners during the run. Such changes
				// take effect from the next run.
				ListObjectArray listCopy = list;
				for (int i = 0, s = listCopy.size(); i < s; ++i)
				{
					Proc proc = (Proc) listCopy.get(i);
					// The instance lock stays held during every callback. Other threads calling
					// add, dispose or run on this list wait until all callbacks finish.
					proc.run();
				}
				
				return ;
			}
			finally
			{
				System.Threading.Monitor.Exit(__lockobj);
			}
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
		
		[JavaFlags(32)][JavaInterfaces("1;ocean/common/Disposable;")]
		[InnerAttribute()]
		public class ListenerRegistration : Disposable
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private ListenerList owner;
			[JavaFlags(16)]
			public readonly Proc proc;
			
			public virtual void  dispose()
			{
				object __lockobj = this.owner.@lock;
				System.Threading.Monitor.Enter(__lockobj);
				try
				{
					// remove returns without changing the list when the Proc is not found. The
					// count below still falls by one in that case.
					this.owner.remove(this.proc);
					object __lockobj_4 = ListenerList.listnersLock;
					System.Threading.Monitor.Enter(__lockobj_4);
					try
					{
						ListenerList.listnersCount--;
					}
					finally
					{
						System.Threading.Monitor.Exit(__lockobj_4);
					}
					
					return ;
				}
				finally
				{
					System.Threading.Monitor.Exit(__lockobj);
				}
			}
			
			public ListenerRegistration(ListenerList owner, Proc proc):base()
			{
				if (owner == null)
				{
					ObjectImpl.getClass((System.Object) owner);
				}
				
				this.owner = owner;
				this.proc = proc;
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
}
