/*
 * Static entry points for base-reference work on a report schema. They change or read the sort
 * order and filter of a selected base reference, and build the query environments, expression
 * dictionary, entity stack and sortable fields at a selection, content pointer or drop place.
 * Every member except getExprDict hands its arguments unchanged to a BaseRefFunctions method and
 * returns that result. getExprDict calls ExpressionExtractor.extract instead. The class keeps no
 * fields, so its members share no state and can be called in any order.
 */
using genrap.manip.impl.common;
using genrap.manip.impl.complex.text;
using genrap.manip.impl.types;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using odl=genrap.odl;

namespace genrap.manip.impl.complex 
{
	/// <summary>
	/// Has only static members and no fields; each call stands alone.
	/// </summary>
	public class BaseRefManip
	{
		/// <summary>
		/// Takes the new order as SortOrderText, which is why it also needs the ER schema and
		/// UFNames. The overload below takes a ready ValueExpr and needs neither.
		/// </summary>
		public static NewManipResult changeBaseRefSortOrder(odl.intf.types.erschema.ERSchema schema, ReportSchema report, RSSel sel, odl.intf.types.query.SortOrderText order, genrap.ufn.intf.types.UFNames ufn)
		{
			return BaseRefFunctions.changeBaseRefSortOrder(schema, report, sel, order, ufn);
		}
		
		public static NewManipResult changeBaseRefSortOrder(ReportSchema report, RSSel sel, odl.intf.types.expr.ValueExpr sortExpr)
		{
			return BaseRefFunctions.changeBaseRefSortOrder(report, sel, sortExpr);
		}
		
		/// <summary>
		/// Finds the target by an RSContentElemPtr, not by a selection like the two overloads
		/// above.
		/// </summary>
		public static NewManipResult changeSortOrder(ReportSchema report, RSContentElemPtr ptr, odl.intf.types.expr.ValueExpr sortExpr)
		{
	        return BaseRefFunctions.changeSortOrder(report, ptr, sortExpr);
		}

		public static NewManipResult changeBaseRefFilterExpr(ReportSchema report, RSSel sel, odl.intf.types.expr.ValueExpr filter)
		{
			return BaseRefFunctions.changeBaseRefFilterExpr(report, sel, filter);
		}
		
		/// <summary>
		/// Finds the base reference from a selection. The overload below finds it from a report
		/// container pointer plus an explicit IterRef.
		/// </summary>
		public static odl.intf.types.query.SortOrderOption getBaseRefOrderExpr(ReportSchema report, RSSel sel, genrap.ufn.intf.types.UFNames ufn, odl.intf.types.erschema.ERSchema er)
		{
			return BaseRefFunctions.getBaseRefOrderExpr(report, sel, ufn, er);
		}

		public static odl.intf.types.query.SortOrderOption getBaseRefOrderExpr(ReportSchema report, RSReportContPtr ptr, IterRef iterRef, genrap.ufn.intf.types.UFNames ufn, odl.intf.types.erschema.ERSchema er)
		{
			return BaseRefFunctions.getBaseRefOrderExpr(report, ptr, iterRef, ufn, er);
		}
 		
		public static bool canFilter(ReportSchema rs, RSSel sel)
		{
			return BaseRefFunctions.canFilter(rs, sel);
		}
		
		public static genrap.manip.intf.types.FilterExprOption getBaseRefFilterExpr(genrap.reportschema.document.ReportSchema report, RSSel sel, odl.intf.types.erschema.ERSchema er)		
		{
 			return BaseRefFunctions.getBaseRefFilterExpr(report, sel, er);
		}
		
		public static genrap.manip.intf.types.BaseRefContentExprs tryGetBaseRefContextExprs(genrap.reportschema.document.ReportSchema report, RSSel sel, odl.intf.types.erschema.ERSchema er)
		{
			return BaseRefFunctions.tryGetBaseRefContextExprs(report, sel, er);
		}
		
		public static genrap.reportschema.document.VarRef tryGetCurrentExpr(ReportSchema report, RSSel sel, odl.intf.types.erschema.ERSchema er)
		{
		    return BaseRefFunctions.tryGetCurrentExpr(report, sel, er);
		}
		
		/// <summary>
		/// Returns a QueryEnv. The overload below returns an ExtendedEnv and also passes a
		/// detailInsert flag through.
		/// </summary>
		public static odl.intf.types.query.QueryEnv getCurrentExprEnv(odl.intf.types.erschema.ERSchema er, ReportSchema report, RSSel sel, bool isFolio)
		{
			return BaseRefFunctions.getCurrentExprEnv(er, report, sel, isFolio);
		}
		
		public static odl.intf.types.query.ExtendedEnv getCurrentExprEnv(odl.intf.types.erschema.ERSchema er, ReportSchema report, RSSel sel, bool isFolio, bool detailInsert)
		{
			return BaseRefFunctions.getCurrentExprEnv(er, report, sel, isFolio, detailInsert);
		}

		/// <summary>
		/// Finds the place by a report container pointer instead of a selection, so it needs no
		/// isFolio flag.
		/// </summary>
		public static odl.intf.types.query.ExtendedEnv getCurrentExprEnv(odl.intf.types.erschema.ERSchema schema, ReportSchema report, RSReportContPtr ptr)
		{
			odl.intf.types.query.ExtendedEnv env = BaseRefFunctions.getCurrentExprEnv(schema, report, ptr);
		    return env;
		}
		
		/// <summary>
		/// ExpressionExtractor.extract takes the report first and the schema second, the reverse of
		/// this method's parameter order. ContentLinks calls the same extractor directly to seed
		/// its expression ids.
		/// </summary>
		public static odl.intf.types.query.ExprDict getExprDict(odl.intf.types.erschema.ERSchema schema, ReportSchema report)
		{
		    return ExpressionExtractor.extract(report, schema);
		}
		
		/// <summary>
		/// isInside is passed through as given; the environment is found from an element pointer
		/// rather than a selection.
		/// </summary>
		public static odl.intf.types.query.ExtendedEnv getCurrentGridExprEnv(odl.intf.types.erschema.ERSchema schema, ReportSchema report, RSContentElemPtr ptr, bool isInside)
		{
		    odl.intf.types.query.ExtendedEnv grid = BaseRefFunctions.getCurrentGridExprEnv(schema, report, ptr, isInside);
			return grid;
		}
		
		public static odl.intf.types.query.ExtendedEnv tryGetCurrentGridEnv(odl.intf.types.erschema.ERSchema schema, ReportSchema report, RSSel sel, bool inside)
		{
		    return BaseRefFunctions.tryGetCurrentGridEnv(schema, report, sel, inside);
		}
		
		public static odl.intf.types.query.ExtendedEnv tryGetCurrentFilterExprEnv(odl.intf.types.erschema.ERSchema er, ReportSchema report, RSSel sel)
		{
			odl.intf.types.query.ExtendedEnv env = BaseRefFunctions.tryGetCurrentFilterExprEnv(er, report, sel);
		    return env;
		}
		
		public static odl.intf.types.query.EntityStack getCurrentEntityStack(odl.intf.types.erschema.ERSchema er, ReportSchema report, RSSel sel)
		{
		    return BaseRefFunctions.getCurrentEntityStack(er, report, sel);
		}
		
		/// <summary>
		/// Forwards to BaseRefFunctions.getSortAvailableFields, whose name differs from this
		/// member's.
		/// </summary>
		public static odl.intf.types.query.SortAvailableFields getAvailableSortFields(ReportSchema report, RSSel sel, odl.intf.types.erschema.ERSchema er)
		{
		    return BaseRefFunctions.getSortAvailableFields(report, sel, er);
		}
		    	
		public static RSContentElemPtr tryGetBaseRefElemPtr(ReportSchema report, RSSel sel)
		{
		    return BaseRefFunctions.tryGetBaseRefElemPtr(report, sel);
		}
		
		/// <summary>
		/// Builds the environment for a drop, using both the target place and the clipboard
		/// contents.
		/// </summary>
		public static odl.intf.types.query.ExtendedEnv getDropExprEnv(odl.intf.types.erschema.ERSchema schema, genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSPlace place, genrap.reportschema.clipboard.RSClipboard clipboard)
		{
			return BaseRefFunctions.getDropExprEnv(schema, report, place, clipboard);
		}
	}
}
