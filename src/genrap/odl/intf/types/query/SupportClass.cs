// Helper of the converted query types: Java's String.valueOf(Object) for their ToString methods ("null" for null).
using System;
using com.ms.vjsharp.lang;

namespace genrap.odl.intf.types.query
{
	public static class SupportClass
	{
		public static class StringSupport
		{
			public static String valueOf(Object obj)
			{
				return StringImpl.valueOf(obj);
			}
		}
	}
}
