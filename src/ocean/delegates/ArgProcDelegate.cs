/*
 * Adapts an ArgProcHandler delegate to the ArgProc interface: run passes its argument straight to
 * the handler, which the constructor stores in a readonly field for the object's lifetime.
 */
using System;

using java.lang;
using ocean.common;

namespace ocean.delegates
  {

	public class ArgProcDelegate : ArgProc
	{
		private readonly ArgProcHandler handler;



		public ArgProcDelegate(ArgProcHandler handler)
		{
			this.handler = handler;
		}



		public virtual  void run(object o)
		{
			handler((Object)o);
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
