/*
 * Adds gap detection to a grid in a report, either as an extra condition on the grid's base filter
 * or as a content modifier on a selection. The two static entry points do the same preparation:
 * they build a fallback result, find the grid from the caret, extract an expression dictionary
 * from the report, and inline the description's expression field. They then hand the work to an
 * instance that keeps the description, titles, manipulator, style, grid pointer and dictionary.
 * That instance remaps the base iteration, sets the grid's sort order, builds the gap expression,
 * optionally appends value and range columns, and then applies the filter or the modifier. Each
 * step returns a new ManipResult, and page breaks from the latest result replace the incoming ones
 * before the next step.
 */
using System;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using genrap.manip.impl.common.helpers;
using genrap.manip.intf.types;
using genrap.reportschema;
using genrap.manip.intf;
using genrap.manip.impl.common;
using genrap.manip.impl.err;
using genrap.ufn.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.manip.impl.analysis;

namespace genrap.manip.impl.analysis
{
	public class GapDetectionManip
	{
		public GapDetectionManip(GapDetectionDescExt desc, Manipulator manip, NewElemStyle style, RSContentElemPtr ptr, ExprDict dict)
		{
			this.desc=desc.getGapDetectionDesc();
			valueTitle=desc.getGapTitle();
			rangeTitle=desc.getGapRangeTitle();
			this.manip=manip;
			this.style=style;
			this.ptr=ptr;
			this.dict=dict;
		}

		/// <summary>
		/// Returns the unchanged result when the caret prefix does not resolve to a grid.
		/// </summary>
		public static ManipResult detectGapFilter(GapDetectionDescExt desc, RSCaret caret, ReportSchema report, RSLinePtrs breaks, ERSchema schema, RSDualCaretArray carets, Manipulator manip, NewElemStyle style)
		{
			// The result is built before any check, so every early return still carries the
			// original report, breaks, caret and carets.
			ManipResult res=ManipResult.create(report,breaks,CaretResult.createCaret(caret),carets, genrap.manip.intf.types.ExprResult.createFromSel());

			RSContentElemPtr ptr=AnalysisHelper.tryGetGridPtr(caret.getPrefix());
			if (ptr==null) return res;

			ExprDict dict=ExpressionExtractor.extract(report, schema);

			// Replaces the inner description with the inlined one before construction, so every
			// instance method sees the remapped field.
			desc=desc.setGapDetectionDesc(remap(desc.getGapDetectionDesc(),manip,schema));

			GapDetectionManip check=new GapDetectionManip(desc,manip,style,ptr,dict);
			return check.detectGapFilter(res, caret, breaks, schema);
		}


		/// <summary>
		/// Same preparation as detectGapFilter; the modifier and title are only passed through to
		/// the selection path.
		/// </summary>
		public static ManipResult detectGapSelect(GapDetectionDescExt desc, RSStyleModifier mod, String title, RSCaret caret, ReportSchema report, RSLinePtrs breaks, ERSchema schema, UFNames ufn, RSDualCaretArray carets, Manipulator manip, NewElemStyle style)
		{
			ManipResult res=ManipResult.create(report,breaks,CaretResult.createCaret(caret),carets, genrap.manip.intf.types.ExprResult.createFromSel());

			RSContentElemPtr ptr=AnalysisHelper.tryGetGridPtr(caret.getPrefix());
			if (ptr==null) return res;

			ExprDict dict=ExpressionExtractor.extract(report, schema);

			desc=desc.setGapDetectionDesc(remap(desc.getGapDetectionDesc(),manip,schema));

			GapDetectionManip check=new GapDetectionManip(desc,manip,style,ptr,dict);
			return check.detectGapSelect(res, mod, title, caret, breaks, schema, ufn);
		}

		private ManipResult detectGapSelect(ManipResult res, RSStyleModifier modifier, String title, RSCaret caret, RSLinePtrs breaks, ERSchema schema, UFNames ufn)
		{
			// Kept so that a missing selection discards the sort order and columns already added
			// below.
			ManipResult original=res;

			IterRef baseRef=tryRemap(res.getReport(), caret, schema);
			if (baseRef==null) return res;

			res=setSortOrder(baseRef, res, caret, breaks);

			ValueExpr gapValueExpr=GapDetectionExprMaker.createGapExpr(desc, baseRef);

			RSLinePtrs breakzzz;
			// Earlier steps may have produced new page breaks; without this refresh the next step
			// would work from stale breaks.
			if ((breakzzz=res.tryGetPageBreaks())!=null) breaks=breakzzz;

			res=createAdditionalColumns(res, gapValueExpr, caret, breaks, schema, baseRef);

			if ((breakzzz=res.tryGetPageBreaks())!=null) breaks=breakzzz;

			Expr expr=createGapExprSelect(gapValueExpr, schema, res.getReport(), baseRef);

			RSSel sel=manip.getSelManip().tryGetSelection(res.getReport(), ptr, caret);
			// Unlike the filter path, this returns the result from before setSortOrder and
			// createAdditionalColumns.
			if (sel==null) return original;

			return manip.getContentModifiersManip().add(res.getReport(), title, expr, modifier, sel, breaks, res.getCaretArray(), schema, ufn, java.lang.Boolean.TRUE);
		}

		/// <summary>
		/// Unlike the select path, a missing selection here returns the result with the sort order
		/// and columns already applied.
		/// </summary>
		private ManipResult detectGapFilter(ManipResult res, RSCaret caret, RSLinePtrs breaks, ERSchema schema)
		{
			IterRef baseRef=tryRemap(res.getReport(), caret, schema);
			if (baseRef==null) return res;

			res=setSortOrder(baseRef, res, caret, breaks);

			ValueExpr gapValueExpr=GapDetectionExprMaker.createGapExpr(desc, baseRef);

			RSLinePtrs breakzzz;
			if ((breakzzz=res.tryGetPageBreaks())!=null) breaks=breakzzz;

			res=createAdditionalColumns(res, gapValueExpr, caret, breaks, schema, baseRef);

			if ((breakzzz=res.tryGetPageBreaks())!=null) breaks=breakzzz;

			RSSel sel=manip.getSelManip().tryGetSelection(res.getReport(), ptr, caret);
			if (sel==null) return res;

			// The current base-ref filter is read so the gap condition is built together with it
			// rather than replacing it blindly.
			FilterExprOption flExpr=manip.getSelManip().getBaseRefFilterExpr(res.getReport(), sel, schema);

			ValueExpr newExpr=GapDetectionExprMaker.createGapExprFilter(desc, gapValueExpr, baseRef, flExpr);

			return manip.getSelManip().changeBaseRefFilterExpr(res.getReport(), sel, newExpr, breaks, res.getCaretArray());
		}

		/// <summary>
		/// Builds a sort expression from the description and base ref and applies it to the grid at
		/// ptr, using the newest page breaks.
		/// </summary>
		private ManipResult setSortOrder(IterRef baseRef, ManipResult res, RSCaret caret, RSLinePtrs breaks)
		{
			RSLinePtrs breakzzz;
			if ((breakzzz=res.tryGetPageBreaks())!=null) breaks=breakzzz;

			ValueExpr sortOrderExpr=GapDetectionExprMaker.createSortOrderExpr(desc, baseRef);

			return manip.getSelManip().changeSortOrder(res.getReport(), ptr, sortOrderExpr, breaks, res.getCaretArray());
		}

		/// <summary>
		/// Returns null when the caret has no base ref. Returns the base ref unchanged when there
		/// is no current filter environment; otherwise rewrites only the query's iteration.
		/// </summary>
		private IterRef tryRemap(ReportSchema report, RSCaret caret, ERSchema schema)
		{
			IterRef baseRef=manip.getSelManip().tryGetBaseRef(report, caret);
			if (baseRef==null) return null;

			ExtendedEnv env=manip.getSelManip().tryGetCurrentFilterExprEnv(report, RSSel.createCaret(caret), schema);
			if (env==null) return baseRef;

			ForExpr baseExpr=baseRef.getQuery().getExpr().getIter();
			return baseRef.setQuery(baseRef.getQuery().setExpr(baseRef.getQuery().getExpr().setIter(remap(baseExpr, schema, env))));
		}

		/// <summary>
		/// Entity, group-by and iter-group iterations get their filter inlined against env. Joins
		/// and error iterations come back unchanged, and any other kind throws inconsistentSchema.
		/// </summary>
		private ForExpr remap(ForExpr r, ERSchema schema, ExtendedEnv env)
		{
			ExpressionManip man=manip.getExpressionManip();

			if (r.isForEntity())
			{
				ForEntity r1=r.asForEntity();
				r1=r1.setFilter(man.inline(r1.getFilter(),env,schema));
				return ForExpr.createForEntity(r1);
			}
			else if (r.isForJoin())
			{
				return r;
			}
			else if (r.isGroupBy())
			{
				GroupByExpr r1=r.asGroupBy();
				r1=r1.setFilter(man.inline(r1.getFilter(),env,schema));
				return ForExpr.createGroupBy(r1);
			}
			else if (r.isIterGroup())
			{
				IterGroupExpr r1=r.asIterGroup();
				r1=r1.setFilter(man.inline(r1.getFilter(),env,schema));
				// The group reference is shifted by one after inlining, for example 2 becomes 3.
				r1=r1.setRef(r1.getRef()+1);
				return ForExpr.createIterGroup(r1);
			}
			else if (r.isError())
			{
				return r;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Expression fields are inlined in their own environment and then remapped onto the entity
		/// named in the data, using local env (1, 0) and an empty link path. Plain fields are kept
		/// as they are, and any other kind throws inconsistentSchema.
		/// </summary>
		private static GapDetectionDesc remap(GapDetectionDesc desc, Manipulator manip, ERSchema schema)
		{
			DetectionType field=desc.getField();
			if (field.isExpr())
			{
				ExprData ex=field.asExpr();
				ValueExpr inlined=manip.getExpressionManip().inline(ex.getExpr(), ex.getEnv(), schema);

				ex=ExprData.create(
					inlined,
					ex.getEntityName(),
					ex.getEnv(),
					manip.getExpressionManip().remapExpr(
						schema,
						ex.getEnv().getEnv(),
						inlined,
						EntityRef.create(ex.getEntityName()),
						EnvRef.createLocal(LocalEnvRef.create(1, 0)),
						LinkPath.EMPTY)
					);

				field=DetectionType.createExpr(ex);
			}
			else if (field.isField())
			{
				// intentionally left blank
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}

			return desc.setField(field);
		}

		/// <summary>
		/// When both options are on, the gap value column is appended before the range column,
		/// since each insert goes at the end of the grid.
		/// </summary>
		private ManipResult createAdditionalColumns(ManipResult res, ValueExpr gapValueExpr, RSCaret caret, RSLinePtrs breaks, ERSchema schema, IterRef baseRef)
		{
			if (desc.getAdditionalOptions().getShowGap())
			{
				FormatExpr fe=createGapExprValue(gapValueExpr, res.getReport(), schema, baseRef);
				RSContentElem val=AnalysisHelper.makePar(fe, style);
				res=addColumn(val, valueTitle, res, breaks);
			}

			if (desc.getAdditionalOptions().getShowGapRange())
			{
				// Calls the range overload below, which ignores gapValueExpr, report and schema.
				RSContentElem val=makePar(gapValueExpr, res.getReport(), schema, baseRef);
				res=addColumn(val, rangeTitle, res, breaks);
			}

			return res;
		}

		/// <summary>
		/// Inserts a column at the end of the grid at ptr, with value as the cell content and text
		/// wrapped in a paragraph as the header.
		/// </summary>
		private ManipResult addColumn(RSContentElem value, String text, ManipResult res, RSLinePtrs breaks)
		{
			RSLinePtrs breakzzz;
			if ((breakzzz=res.tryGetPageBreaks())!=null) breaks=breakzzz;

			return manip.getTableManip().insertColAtEndGrid(
					value,
					AnalysisHelper.makePar(text, style),
					res.getReport(), ptr, breaks, res.getCaretArray(), true);
		}

		/// <summary>
		/// Builds the range cell from three parts: the left bound, the dash, and the right bound.
		/// </summary>
		private RSContentElem makePar(ValueExpr gapValueExpr, ReportSchema report, ERSchema schema, IterRef baseRef)
		{
			FormatExpr gapExprLeft=createGapRangeLeftExprValue(baseRef);

			FormatExpr gapExprInside=createGapRangeInsideExprValue();

			FormatExpr gapExprRight=createGapRangeRightExprValue(baseRef);

			return makePar(gapExprLeft, gapExprInside, gapExprRight);
		}

		RSContentElem makePar(FormatExpr gapExprLeft, FormatExpr gapExprInside, FormatExpr gapExprRight)
		{
			// The innermost call adds the left part first, so the paragraph reads left, inside,
			// right.
			RSParElems par=AnalysisHelper.addParElem(
							AnalysisHelper.addParElem(
								AnalysisHelper.addParElem(RSParElems.EMPTY, gapExprLeft, style), gapExprInside, style), gapExprRight,style);
			
			RSContentElem val=AnalysisHelper.makePar(par, style);
			return val;
		}

		/// <summary>
		/// The condition name comes from selCondStr through the extracted dictionary, and only the
		/// expression is kept from the resulting FormatExpr.
		/// </summary>
		private Expr createGapExprSelect(ValueExpr gapValueExpr, ERSchema schema, ReportSchema report, IterRef baseRef)
		{
			String selCond=IdentGenerator.getSimilarIdent(selCondStr, dict);
			FormatExpr gapExprSelect=GapDetectionExprMaker.createGapExprSelect(desc, gapValueExpr, baseRef, selCond);
				
			return gapExprSelect.getExpr();
		}

		private FormatExpr createGapExprValue(ValueExpr gapValueExpr, ReportSchema report, ERSchema schema, IterRef baseRef)
		{
			// As with the other helpers, the identifier is derived from a constant prefix and dict
			// before the gap maker builds the formatted value.
			String gapValue=IdentGenerator.getSimilarIdent(gapValueStr, dict);
			FormatExpr gapExprValue=GapDetectionExprMaker.createGapValue(desc, gapValueExpr, baseRef, gapValue);
			return gapExprValue;
		}

		private FormatExpr createGapRangeLeftExprValue(IterRef baseRef)
		{
			String gapRangeIdent=IdentGenerator.getSimilarIdent(beginRangeStr, dict);
			FormatExpr gapExprLeft=GapDetectionExprMaker.createGapRangeLeftValue(desc, baseRef, gapRangeIdent);
			return gapExprLeft;
		}

		private FormatExpr createGapRangeInsideExprValue()
		{
			// Only the dash part depends on neither the description nor the base ref.
			String dashName=IdentGenerator.getSimilarIdent(dashStr, dict);
			FormatExpr gapExprInside=GapDetectionExprMaker.createGapRangeInsideValue(dashName);
			return gapExprInside;
		}

		private FormatExpr createGapRangeRightExprValue(IterRef baseRef)
		{
			String gapRangeIdent=IdentGenerator.getSimilarIdent(endRangeStr, dict);
			FormatExpr gapExprRight=GapDetectionExprMaker.createGapRangeRightValue(desc, baseRef, gapRangeIdent);
			return gapExprRight;
		}

		/// <summary>
		/// Base names given to IdentGenerator.getSimilarIdent together with dict, one for each
		/// generated expression.
		/// </summary>
		private const String selCondStr="detect_gap_selection_condition_";
		private const String beginRangeStr="detect_gap_begin_range";
		private const String endRangeStr="detect_gap_end_range";
		private const String gapValueStr="gap_value_str";
		private const String dashStr="const_detect_gap_dash";

		/// <summary>
		/// All fields are set once in the constructor; desc holds the inner description taken from
		/// the extended one.
		/// </summary>
		private readonly GapDetectionDesc desc;
		private readonly String valueTitle;
		private readonly String rangeTitle;
		private readonly Manipulator manip;
		private readonly NewElemStyle style;
		private readonly RSContentElemPtr ptr;
		private readonly ExprDict dict;
	}
}
