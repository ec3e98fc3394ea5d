/*
 * Declares one check on whether a given name is unique.
 */
using System;


namespace genrap.ui.appLogic.metadataEditor
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface UserQueryUniqueChecker
	{
		bool isNameUnique(System.String name);
	}
}
