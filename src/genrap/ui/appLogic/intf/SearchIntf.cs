/*
 * Declares a search test with direction, case and in-data flags; its boxed Boolean can also be
 * null.
 */
using System;

namespace genrap.ui.appLogic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface SearchIntf
	{
		java.lang.Boolean tryIsFound(System.String text, bool dirFwd, bool caseSens, bool searchInData);
	}
}
