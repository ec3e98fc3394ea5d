/*
 * Adapts a FilterHandler delegate to the Filter interface: filter passes its argument to the
 * handler stored at construction and returns whatever that handler returns.
 */
using System;

using java.lang;
using ocean.models;

namespace ocean.delegates
  {

	public class FilterDelegate : Filter
	{
		private readonly FilterHandler handler;



		public FilterDelegate(FilterHandler handler)
		{
			this.handler = handler;
		}



		public virtual  Object filter(Object o)
		{
			return handler((Object)o);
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
