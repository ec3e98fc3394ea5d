/*
 * Declares a single command entry point that takes any object.
 */
using System;

namespace genrap.ui.appLogic.models.proxyintf
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface ModelMMSimple
	{
		void invoke(System.Object cmd);
	}
}
