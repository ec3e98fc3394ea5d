/*
 * Declares queries on the selection: whether a location is inside it or on a special place, and
 * its clipboard content and context. It also covers chart descriptions, the environment for a base
 * reference, the anchor, font availability and split information. The yes/no queries return boxed
 * java.lang.Boolean, so a result can be null as well as true or false and must be checked before
 * unboxing.
 */
using System;

namespace genrap.ui.appLogic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface SelIntf
	{
		java.lang.Boolean tryIsInside(genrap.logic.intf.types.Loc location);
		java.lang.Boolean tryIsOnSepcialPlace(genrap.logic.intf.types.Loc location);
		
		genrap.reportschema.clipboard.RSClipboard tryGetSelection();
		
		
		
		java.lang.Boolean tryIsInsideGridOrIter();
		java.lang.Boolean tryIsGridSelected();
		genrap.logic.intf.types.RSClipboardData tryGetClipboardData(bool asRtf);
		genrap.reportschema.ClipContextOption tryGetClipboardDataContext();
		
		genrap.reportschema.document.ChartDesc tryGetCurrentChartDesc();
		genrap.reportschema.document.ChartDesc tryCreateChartDescFromGrid();
		genrap.odl.intf.types.query.ExtendedEnv tryGetExprEnvForBaseRef(System.String baseRef);
		genrap.reportschema.document.RSAnchorData tryGetAnchor();
		
		java.lang.Boolean tryGetIsFontAvailable();
		genrap.logic.intf.types.SplitInfo tryGetSplitInfo();
	}
}
