using genrap.manip.impl.common;
using genrap.manip.impl.complex.text;
using genrap.manip.impl.types;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using odl=genrap.odl;

namespace genrap.manip.impl.complex 
{
	/// <summary>
	/// Static entry points for sort order, filters and expression environments of repeating
	/// sections; every method forwards unchanged to BaseRefFunctions, so behaviour on null or
	/// unmatched selections is whatever that class does.
	/// </summary>
	public class BaseRefManip
	{
		/// <summary>
		/// Sort order given as text is resolved against the ER schema and the names in ufn; the
		/// overloads below take an already built expression instead.
		/// </summary>
		public static NewManipResult changeBaseRefSortOrder(odl.intf.types.erschema.ERSchema schema, ReportSchema report, RSSel sel, odl.intf.types.query.SortOrderText order, genrap.ufn.intf.types.UFNames ufn)
		{
			NewManipResult res = BaseRefFunctions.changeBaseRefSortOrder(schema, report, sel, order, ufn);
			return res;
		}
		
		public static NewManipResult changeBaseRefSortOrder(ReportSchema report, RSSel sel, odl.intf.types.expr.ValueExpr sortExpr)
		{
			NewManipResult res = BaseRefFunctions.changeBaseRefSortOrder(report, sel, sortExpr);
			return res;
		}
		
		/// <summary>
		/// Addresses the content element through a pointer rather than a selection, so the caller
		/// must already have located the element.
		/// </summary>
		public static NewManipResult changeSortOrder(ReportSchema report, RSContentElemPtr ptr, odl.intf.types.expr.ValueExpr sortExpr)
		{
	        NewManipResult res = BaseRefFunctions.changeSortOrder(report, ptr, sortExpr);
	        return res;
		}

		public static NewManipResult changeBaseRefFilterExpr(ReportSchema report, RSSel sel, odl.intf.types.expr.ValueExpr filter)
		{
			NewManipResult manipResult = BaseRefFunctions.changeBaseRefFilterExpr(report, sel, filter);
			return manipResult;
		}
		
		public static odl.intf.types.query.SortOrderOption getBaseRefOrderExpr(ReportSchema report, RSSel sel, genrap.ufn.intf.types.UFNames ufn, odl.intf.types.erschema.ERSchema er)
		{
			odl.intf.types.query.SortOrderOption res = BaseRefFunctions.getBaseRefOrderExpr(report, sel, ufn, er);
			return res;
		}

		public static odl.intf.types.query.SortOrderOption getBaseRefOrderExpr(ReportSchema report, RSReportContPtr ptr, IterRef iterRef, genrap.ufn.intf.types.UFNames ufn, odl.intf.types.erschema.ERSchema er)
		{
			odl.intf.types.query.SortOrderOption res = BaseRefFunctions.getBaseRefOrderExpr(report, ptr, iterRef, ufn, er);
			return res;
		}
 		
		/// <summary>
		/// Lets a caller check whether the selection allows a filter before offering or applying
		/// one.
		/// </summary>
		public static bool canFilter(ReportSchema rs, RSSel sel)
		{
			bool res = BaseRefFunctions.canFilter(rs, sel);
			return res;
		}
		
		public static genrap.manip.intf.types.FilterExprOption getBaseRefFilterExpr(genrap.reportschema.document.ReportSchema report, RSSel sel, odl.intf.types.erschema.ERSchema er)		
		{
 			genrap.manip.intf.types.FilterExprOption res = BaseRefFunctions.getBaseRefFilterExpr(report, sel, er);
 			return res;
		}
		
		/// <summary>
		/// The try prefix marks a result that may be absent when the selection has no enclosing
		/// repeating section.
		/// </summary>
		public static genrap.manip.intf.types.BaseRefContentExprs tryGetBaseRefContextExprs(genrap.reportschema.document.ReportSchema report, RSSel sel, odl.intf.types.erschema.ERSchema er)
		{
			genrap.manip.intf.types.BaseRefContentExprs result = BaseRefFunctions.tryGetBaseRefContextExprs(report, sel, er);
			return result;
		}
		
		public static genrap.reportschema.document.VarRef tryGetCurrentExpr(ReportSchema report, RSSel sel, odl.intf.types.erschema.ERSchema er)
		{
		    genrap.reportschema.document.VarRef result = BaseRefFunctions.tryGetCurrentExpr(report, sel, er);
		    return result;
		}
		
		/// <summary>
		/// The isFolio flag is passed through unchanged and selects which environment variant is
		/// built.
		/// </summary>
		public static odl.intf.types.query.QueryEnv getCurrentExprEnv(odl.intf.types.erschema.ERSchema er, ReportSchema report, RSSel sel, bool isFolio)
		{
			odl.intf.types.query.QueryEnv result = BaseRefFunctions.getCurrentExprEnv(er, report, sel, isFolio);
			return result;
		}
		
		/// <summary>
		/// Same as the overload above, plus detailInsert, and returns the extended environment
		/// rather than the plain query environment.
		/// </summary>
		public static odl.intf.types.query.ExtendedEnv getCurrentExprEnv(odl.intf.types.erschema.ERSchema er, ReportSchema report, RSSel sel, bool isFolio, bool detailInsert)
		{
			odl.intf.types.query.ExtendedEnv result = BaseRefFunctions.getCurrentExprEnv(er, report, sel, isFolio, detailInsert);
			return result;
		}

		public static odl.intf.types.query.ExtendedEnv getCurrentExprEnv(odl.intf.types.erschema.ERSchema schema, ReportSchema report, RSReportContPtr ptr)
		{
			odl.intf.types.query.ExtendedEnv env = BaseRefFunctions.getCurrentExprEnv(schema, report, ptr);
		    return env;
		}
		
		/// <summary>
		/// Collects every named expression already in the report, for callers that need to know
		/// which names are taken.
		/// </summary>
		public static odl.intf.types.query.ExprDict getExprDict(odl.intf.types.erschema.ERSchema schema, ReportSchema report)
		{
		    odl.intf.types.query.ExprDict exprs = ExpressionExtractor.extract(report, schema);
		    return exprs; 			
		}
		
		/// <summary>
		/// isInside is passed through unchanged and chooses whether the grid environment is taken
		/// from within the element or from around it.
		/// </summary>
		public static odl.intf.types.query.ExtendedEnv getCurrentGridExprEnv(odl.intf.types.erschema.ERSchema schema, ReportSchema report, RSContentElemPtr ptr, bool isInside)
		{
		    odl.intf.types.query.ExtendedEnv grid = BaseRefFunctions.getCurrentGridExprEnv(schema, report, ptr, isInside);
			return grid;
		}
		
		public static odl.intf.types.query.ExtendedEnv tryGetCurrentGridEnv(odl.intf.types.erschema.ERSchema schema, ReportSchema report, RSSel sel, bool inside)
		{
		    odl.intf.types.query.ExtendedEnv res = BaseRefFunctions.tryGetCurrentGridEnv(schema, report, sel, inside);
		    return res;
		}
		
		public static odl.intf.types.query.ExtendedEnv tryGetCurrentFilterExprEnv(odl.intf.types.erschema.ERSchema er, ReportSchema report, RSSel sel)
		{
			odl.intf.types.query.ExtendedEnv env = BaseRefFunctions.tryGetCurrentFilterExprEnv(er, report, sel);
		    return env;
		}
		
		public static odl.intf.types.query.EntityStack getCurrentEntityStack(odl.intf.types.erschema.ERSchema er, ReportSchema report, RSSel sel)
		{
		    odl.intf.types.query.EntityStack stack = BaseRefFunctions.getCurrentEntityStack(er, report, sel);
		    return stack;
		}
		
		public static odl.intf.types.query.SortAvailableFields getAvailableSortFields(ReportSchema report, RSSel sel, odl.intf.types.erschema.ERSchema er)
		{
		    odl.intf.types.query.SortAvailableFields fields = BaseRefFunctions.getSortAvailableFields(report, sel, er);
		    return fields;
		}
		    	
		public static RSContentElemPtr tryGetBaseRefElemPtr(ReportSchema report, RSSel sel)
		{
		    RSContentElemPtr ptr = BaseRefFunctions.tryGetBaseRefElemPtr(report, sel);
		    return ptr;
		}
		
		/// <summary>
		/// Builds the environment for dropping clipboard content at a place, so expressions can be
		/// checked against the target before they are pasted.
		/// </summary>
		public static odl.intf.types.query.ExtendedEnv getDropExprEnv(odl.intf.types.erschema.ERSchema schema, genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSPlace place, genrap.reportschema.clipboard.RSClipboard clipboard)
		{
			odl.intf.types.query.ExtendedEnv result = BaseRefFunctions.getDropExprEnv(schema, report, place, clipboard);
			return result;
		}
	}
}
