/*
 * Wraps an object pipe as an untyped command queue: callers write commands, one worker reads them,
 * and close is passed straight to the pipe.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.ui.host.@base.sqldriver.impl;
using zalvoza.ocean.util;

namespace genrap.ui.host.@base.sqldriver.impl
{
	
	/// <summary>
	/// Command queue feeding one worker thread; a null read after close ends that worker.
	/// </summary>
	public class CmdStream
	{
		
		private readonly ObjectPipe pipe;
		
		public virtual void  write(System.Object cmd)
		{
			this.pipe.write(cmd);
		}
		
		/// <summary>
		/// The result is untyped; the worker casts each read to its command type, so anything else
		/// written here fails in that cast.
		/// </summary>
		public virtual System.Object tryRead()
		{
			return this.pipe.tryRead();
		}
		
		public virtual void  close()
		{
			this.pipe.close();
		}
		
		public CmdStream()
		{
			this.pipe = new ObjectPipe();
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
