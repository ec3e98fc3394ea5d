/*
 * Pairs one CloseableResourceStream with the waitable handle of the CloserThread that drains it,
 * giving the dispatcher a single unit to post to, measure and shut down.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.ui.host.@base.sqldriver.impl;
using genrap.ui.host.@base.sqldriver.intf;
using zalvoza.ocean.common;

namespace genrap.ui.host.@base.sqldriver.impl
{
	
	public class CloseJob
	{
		
		private readonly CloseableResourceStream stream;
		private readonly WaitableProc proc;
		
		public CloseJob(WaitableProc proc, CloseableResourceStream stream)
		{
			this.proc = proc;
			this.stream = stream;
		}
		
		public virtual int getLength()
		{
			int result = this.stream.getLength();
			return result;
		}
		
		/// <summary>
		/// Closes the stream before calling waitFor on the closer's handle; CloserThread leaves its
		/// loop only when a read yields null.
		/// </summary>
		public virtual void  close()
		{
			this.stream.close();
			this.proc.waitFor();
		}
		
		public virtual void  post(CloseableResource resource)
		{
			this.stream.write(resource);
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
