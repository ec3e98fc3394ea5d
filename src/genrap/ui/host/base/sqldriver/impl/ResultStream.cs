/*
 * Single-result channel: put writes one value into an ObjectPipe and get reads it back, then
 * closes the pipe.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.ui.host.@base.sqldriver.impl;
using zalvoza.ocean.util;
using ocean.common;

namespace genrap.ui.host.@base.sqldriver.impl
{
	
	public class ResultStream
	{
		
		private readonly ObjectPipe pipe;
		
		public virtual void  put(System.Object result)
		{
			this.pipe.write(result);
		}
		
		/// <summary>
		/// Reads one value with tryRead, passes it to Err.errN, then closes the pipe, so the stream
		/// is finished after its first get.
		/// </summary>
		public virtual System.Object get()
		{
			System.Object result = this.pipe.tryRead();
			Err.errN(result);
			this.pipe.close();
			return result;
		}
		
		public ResultStream()
		{
			this.pipe = new ObjectPipe();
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
