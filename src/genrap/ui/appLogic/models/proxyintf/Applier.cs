/*
 * Declares connecting to a subject object, getting its ModelMMSimple, and disposing, which returns
 * an object.
 */
using System;
using ocean.models;

namespace genrap.ui.appLogic.models.proxyintf
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface Applier
	{
		void connect(System.Object subject);
		genrap.ui.appLogic.models.proxyintf.ModelMMSimple getMM();
		System.Object dispose();
	}
}
