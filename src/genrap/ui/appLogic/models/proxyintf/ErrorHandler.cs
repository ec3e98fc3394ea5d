/*
 * Declares error notification by message or by Throwable for a bug report, and disposal.
 */
using System;
using ocean.models;

namespace genrap.ui.appLogic.models.proxyintf
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface ErrorHandler
	{
		void notify(System.String error);
		void notifyBugReport(java.lang.Throwable t);
		void dispose();
	}
}
