/*
 * Declares a status-bar slot that either shows an error text or shows none.
 */
using System;


namespace genrap.ui.appLogic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface StatusBarInformationInstance
	{
		void showError(System.String error);
		void showNone();
	}
}
