/*
 * Declares the receiver to which proxies forward each intercepted method and its arguments.
 */
using System;

using java.lang;

namespace ocean.reflect
{
	public interface ProxyHandler
	{
		void invoke(OceanMethod method, Object[] args);
	}
}
