/*
 * Wraps an ObjectPipe of CloseableResources with a running count that the dispatcher uses to
 * balance load.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.ui.host.@base.sqldriver.impl;
using genrap.ui.host.@base.sqldriver.intf;
using zalvoza.ocean.util;

namespace genrap.ui.host.@base.sqldriver.impl
{
	
	public class CloseableResourceStream
	{
		
		private readonly ObjectPipe pipe;
		/// <summary>
		/// Counts writes minus tryRead calls: each write adds one and each tryRead subtracts one,
		/// whatever it returns.
		/// </summary>
		private int length;
		
		public virtual CloseableResource tryRead()
		{
			CloseableResource read = (CloseableResource) this.pipe.tryRead();
			this.length--;
			return read;
		}
		
		public virtual void  write(CloseableResource res)
		{
			this.pipe.write(res);
			this.length++;
		}
		
		/// <summary>
		/// Only closes the pipe; length is left as it is.
		/// </summary>
		public virtual void  close()
		{
			this.pipe.close();
		}
		
		public virtual int getLength()
		{
			int result = this.length;
			return result;
		}
		
		public CloseableResourceStream()
		{
			this.pipe = new ObjectPipe();
			this.length = 0;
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
