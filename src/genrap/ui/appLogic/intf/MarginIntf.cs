
/*
 * Declares margin queries: the common margin of a cell selection and the maximum table grid margin
 * on each axis.
 */
namespace genrap.ui.appLogic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface MarginIntf
	{
		genrap.logic.intf.types.CommonMargin tryGetCellSelCommonMargin();
		genrap.reportschema.@base.Length tryGetMaxTableGridXMargin();
		genrap.reportschema.@base.Length tryGetMaxTableGridYMargin();
	}
}
