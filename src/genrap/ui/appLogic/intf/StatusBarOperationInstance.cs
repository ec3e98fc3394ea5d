/*
 * Declares an operation's status, setting its info text and marking it done.
 */
using System;
using genrap.logic.intf.appliers;

namespace genrap.ui.appLogic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface StatusBarOperationInstance
	{
		void setOperationInfo(System.String info);
		
		void setOperationDone();
	}
}
