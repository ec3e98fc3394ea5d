/*
 * Declares the same single check as the metadataEditor interface of this name, but as a distinct
 * type, so neither substitutes for the other.
 */
using System;


namespace genrap.ui.appLogic.mgrs.dialogs.userquery
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface UserQueryUniqueChecker
	{
		bool isNameUnique(System.String name);
	}
}
