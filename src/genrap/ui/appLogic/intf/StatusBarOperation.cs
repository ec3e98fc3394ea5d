/*
 * Declares the status bar's entry points. It hands out StatusBarInformationInstance and
 * StatusBarOperationInstance objects and sets the server state and page information text.
 */
using System;
using genrap.logic.intf.appliers;

namespace genrap.ui.appLogic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface StatusBarOperation
	{
		genrap.ui.appLogic.intf.StatusBarInformationInstance getNewInfoInstance();
		genrap.ui.appLogic.intf.StatusBarOperationInstance getNewInstance();
		void setServerState(genrap.logic.intf.appliers.ServerState serverState);
		void setPageInfo(System.String info);
	}
}
