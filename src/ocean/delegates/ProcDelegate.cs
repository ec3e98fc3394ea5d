/*
 * Adapts a parameterless ProcHandler delegate to the Proc interface, so run just invokes the
 * handler that the constructor stored in a readonly field.
 */
using System;

using java.lang;
using ocean.common;

namespace ocean.delegates
  {

	public class ProcDelegate : Proc
	{
		private readonly ProcHandler handler;



		public ProcDelegate(ProcHandler handler)
		{
			this.handler = handler;
		}



		public virtual  void run()
		{
			handler();
		}


		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((Object) this);
			return base.MemberwiseClone();
		}
		public override String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
