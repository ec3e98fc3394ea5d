/*
 * Runnable that takes resources from one CloseableResourceStream and closes each one in arrival
 * order on its own thread.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.ui.host.@base.sqldriver.impl;
using genrap.ui.host.@base.sqldriver.intf;
using java.lang;

namespace genrap.ui.host.@base.sqldriver.impl
{
	
	[JavaInterfaces("1;java/lang/Runnable;")]
	public class CloserThread : java.lang.Runnable
	{
		
		private readonly CloseableResourceStream stream;
		
		public CloserThread(CloseableResourceStream stream)
		{
			this.stream = stream;
		}
		
		public virtual void  run()
		{
			// Ends at the first null from tryRead; an exception from res.close() is not caught
			// here, so it leaves run and this thread closes none of the resources still queued.
			while (true)
			{
				CloseableResource res = this.stream.tryRead();
				if (res == null)
				{
					break;
				}
				res.close();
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
	}
}
