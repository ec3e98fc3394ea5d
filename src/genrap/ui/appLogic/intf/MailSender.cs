/*
 * Declares sending a bug report with address, subject, default body and the Throwable concerned.
 */
using System;

namespace genrap.ui.appLogic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface MailSender
	{
		void sendBugReport(System.String address, System.String subject, System.String defaultBody, java.lang.Throwable t);
	}
}
