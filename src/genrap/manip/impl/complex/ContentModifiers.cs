/*
 * Manages the list of content modifiers attached to a report content, where each modifier holds a
 * title, an expression, a conditional selection and a style modifier. Each public operation finds
 * the target content through a content pointer, builds a new modifier array, sets it on the
 * content, stores the content back with ReportManip.changeRSContent and returns
 * ResultHelper.createEmpty around the resulting report. An index that is too large leaves the
 * report unchanged rather than failing. Expression strings are parsed against a query environment
 * chosen from the selection kind and the grid-cells flag, either the content's own data context or
 * that of a grid element.
 */
using System;
using com.ms.vjsharp;
using genrap.ufn.intf.types;
using genrap.reportschema;
using genrap.manip.impl.types;
using genrap.odl.intf.types.erschema;
using genrap.reportschema.selAndPtrs;
using genrap.manip.intf.types;
using genrap.manip.impl.common;
using genrap.manip.impl.structmanip;
using genrap.reportschema.document;
using genrap.manip.impl.helpers;
using genrap.manip.impl.expr;
using genrap.manip.impl.common.visitors;
using genrap.manip.impl.data;
using genrap.manip.impl.err;
using genrap.odl.intf.types.query;


namespace genrap.manip.impl.complex {
public class ContentModifiers
{
	/// <summary>
	/// Name given to an expression parsed by the string form of add; change keeps the existing
	/// expression's id instead.
	/// </summary>
	private const String COND_SEL_EXPR_NAME = "conditional_sel_expr_name";

	public static NewManipResult add(ERSchema schema, ReportSchema report, String title, String exprStr, RSStyleModifier smod, RSSel sel, UFNames ufn, java.lang.Boolean gridCells)
	{
		// A null result means the selection cannot carry a condition, so the report is returned as
		// it was.
		RSCondSel cond = SelHelper.tryConvertSelToCondSel(sel, gridCells);
		if (cond == null)
			return ResultHelper.createEmpty(report);

		RSReportContPtr content_ptr = ContentSel.getContentPtr(sel);
		RSContent content = ReportManip.getContent(report, content_ptr);
		QueryEnv env = getQueryEnv(sel, content_ptr, gridCells, content, schema, report);
		// The same dictionary of report expressions is given to the parser and to the conversion
		// step, so the new expression is resolved against the expressions already present.
		ExprDict dict = ExpressionExtractor.extract(report, schema);
		QueryEnv grid_env = GridEnvExtractor.getGridEnv(schema, env, report, content_ptr);
		ExprParser parser = new ExprParser(schema, env, grid_env, ufn, dict);
		ExprConvertRes expr_conv = ExprParserHelpers.toExpr(parser.parse(exprStr), dict, exprStr, COND_SEL_EXPR_NAME);
		Expr expr = expr_conv.getExpr();

		/* You cannot use addSel here because adding contModifier does not modify the number of contents. */
		RSContentModifier cont_mod = RSContentModifier.create(title, expr, cond, smod);
		content = content.setContentModifiers(content.getContentModifiers().add(cont_mod));

		report = ReportManip.changeRSContent(report, content_ptr, content);
		return ResultHelper.createEmpty(report);
	}

	/// <summary>
	/// Picks the data context for parsing a new modifier's expression. When gridCells is false, or
	/// the selection is a caret, normal or table selection, the whole content's context is used.
	/// Only a grid selection with gridCells true uses the context of the grid element itself. Any
	/// other combination throws.
	/// </summary>
	private static QueryEnv getQueryEnv(RSSel sel, RSReportContPtr ptr, java.lang.Boolean gridCells, RSContent content, ERSchema schema, ReportSchema report)
	{
		QueryEnv env;
		bool grid = true;
		// grid is fixed at true, so grid_cells is simply the unboxed flag.
		bool grid_cells = gridCells.booleanValue() == grid;
		if (!grid_cells || sel.isCaret() || sel.isNormal() || sel.isTable()) {
			DataContext context = DataContextUtil.getDataContext(report, ptr);
			env = DataContextUtil.createInitialEnv(schema, context);
		} else if (sel.isGrid()) {
			// The grid pointer's position indexes the content's elements to reach the grid
			// element.
			int pos = sel.asGrid().getGridPtr().getPos();
			RSContentElem grid_elem = content.getElems().get(pos);
			DataContext context = DataContextUtil.getElemDataContext(report, grid_elem, ptr);
			env = DataContextUtil.createInitialEnv(schema, context);
		} else
			throw ManipErrors.inconsistentSchema();
		return env;
	}

	/// <summary>
	/// Same as the string form, but takes an expression that is already built, so no environment or
	/// parsing is needed.
	/// </summary>
	public static NewManipResult add(ERSchema schema, ReportSchema report, String title, Expr uexpr, RSStyleModifier smod, RSSel sel, UFNames ufn, java.lang.Boolean gridCells)
	{
		RSCondSel cond = SelHelper.tryConvertSelToCondSel(sel, gridCells);
		if (cond == null)
			return ResultHelper.createEmpty(report);

		RSReportContPtr content_ptr = ContentSel.getContentPtr(sel);
		RSContent content = ReportManip.getContent(report, content_ptr);

		RSContentModifier cont_mod = RSContentModifier.create(title, uexpr, cond, smod);
		content = content.setContentModifiers(content.getContentModifiers().add(cont_mod));

		report = ReportManip.changeRSContent(report, content_ptr, content);
		return ResultHelper.createEmpty(report);
	}

	/** This method does not change the expressions in exprDict. */

	public static NewManipResult remove(ReportSchema report, RSSel sel, int ix, int ixx)
	{
		// ixx picks one content among those covered by sel and ix picks one of its modifiers. If
		// either index is too large, nothing changes.
		RSContentStrArray content_array = getContentArray(report, sel);
		if (ixx < content_array.size()) {
			RSContent content = content_array.get(ixx).getContent();
			RSReportContPtr ptr = content_array.get(ixx).getPtr();
			RSContentModifierArray cont_mods = content.getContentModifiers();
			if (ix < cont_mods.size()) {
				content = content.setContentModifiers(cont_mods.remove(ix));
				report = ReportManip.changeRSContent(report, ptr, content);
			}
		}
		return ResultHelper.createEmpty(report);
	}


	/// <summary>
	/// Reorders by removing and then inserting, so to counts positions in the shortened array. With
	/// [A,B,C], from 0 and to 2, removal gives [B,C] and inserting A at 2 gives [B,C,A]. Both
	/// indexes are checked against the original size.
	/// </summary>
	public static NewManipResult move(ReportSchema report, RSSel sel, int from, int to, int ixx)
	{
		RSContentStrArray content_array = getContentArray(report, sel);
		if (ixx < content_array.size()) {
			RSContent content = content_array.get(ixx).getContent();
			RSReportContPtr ptr = content_array.get(ixx).getPtr();
			RSContentModifierArray cont_mods = content.getContentModifiers();
			if (from < cont_mods.size() && to < cont_mods.size()) {
				// The modifier is read before removal so it can be reinserted.
				RSContentModifier cont_mod = cont_mods.get(from);
				content = content.setContentModifiers(cont_mods.remove(from).insert(to, cont_mod));
				report = ReportManip.changeRSContent(report, ptr, content);
			}
		}
		return ResultHelper.createEmpty(report);
	}

 	/** Nothing is changed for NULL parameters. */

	public static NewManipResult change(ERSchema schema, ReportSchema report, RSSel sel, int ix, int ixx, CondSelModifierInfo mod, UFNames ufn)
	{
		// Rebuilds the chosen modifier. Each non-null part of mod replaces the matching part, and
		// each null part keeps the current value.
		RSContentStrArray content_array = getContentArray(report, sel);
		if (ixx < content_array.size()) {
			RSContent content = content_array.get(ixx).getContent();
			RSReportContPtr ptr = content_array.get(ixx).getPtr();
			RSContentModifierArray cont_mods = content.getContentModifiers();
			if (ix < cont_mods.size()) {
				RSContentModifier cont_mod = cont_mods.get(ix);
				String title = cont_mod.getTitle();
				Expr expr = cont_mod.getExpr();
				RSStyleModifier style = cont_mod.getModifier();
				if (mod.tryGetTitle() != null)
					title = mod.tryGetTitle();
				// The expression is reparsed only when a new string is supplied. Otherwise the
				// stored expression is kept as is.
				String exprStr = mod.tryGetExpr();
				if (exprStr != null) {
					// The environment comes from the stored selection and the requested grid-cells
					// flag, before the selection itself is switched below.
					QueryEnv env = getQueryEnv(ptr, cont_mod.getSelection(), mod.tryGetGridCells(), content, schema, report);
					// The new expression reuses the old one's id, so it keeps its name.
					String exprName = content.getContentModifiers().get(ix).getExpr().getId();
					// Here the expression dictionary is collected by walking the report data with
					// an extracting visitor.
					DataWalker dw = new DataWalker(null);
					ExpressionExtractorVisitor visitor = new ExpressionExtractorVisitor();
					dw.walk(env, report, visitor);
					QueryEnv grid_env = GridEnvExtractor.getGridEnv(schema, env, report, ptr);
					ExprDict dict = visitor.getResult();
					ExprParser parser = new ExprParser(schema, env, grid_env, ufn, dict);
					// The parser keeps the full dictionary, while the conversion gets it without
					// the old entry under exprName.
					dict = dict.remove(exprName);
					ExprConvertRes expr_conv = ExprParserHelpers.toExpr(parser.parse(exprStr), dict, exprStr, exprName);
					expr = expr_conv.getExpr();
				}
				if (mod.tryGetModifier() != null)
					style = mod.tryGetModifier();
				RSCondSel selection = cont_mod.getSelection();
				java.lang.Boolean gridCellsOrNull = mod.tryGetGridCells();
				// The selection switches between grid and grid-cells form only when a flag is
				// given.
				if (gridCellsOrNull != null)
					selection = changeGridCells(cont_mod.getSelection(), gridCellsOrNull.booleanValue());
				cont_mod = RSContentModifier.create(title, expr, selection, style);
				// put replaces the modifier in place, so its position in the list is kept.
				content = content.setContentModifiers(content.getContentModifiers().put(ix, cont_mod));
				report = ReportManip.changeRSContent(report, ptr, content);
			}
		}
		return ResultHelper.createEmpty(report);
	}

	/// <summary>
	/// Picks the parse context for a changed modifier. Normal and table selections use the
	/// content's context. A grid selection uses the element context only when the flag is
	/// explicitly true. A grid-cells selection uses it unless the flag is explicitly false, so a
	/// null flag keeps each kind's current behaviour, which matches what changeGridCells produces.
	/// </summary>
	private static QueryEnv getQueryEnv(RSReportContPtr ptr, RSCondSel selection, java.lang.Boolean gridCellsOrNull, RSContent content, ERSchema schema, ReportSchema report)
	{
		QueryEnv env;
		bool grid = true;
		if (selection.isNormal()) {
			DataContext context = DataContextUtil.getDataContext(report, ptr);
			env = DataContextUtil.createInitialEnv(schema, context);
		} else if (selection.isGrid()) {
			int pos = selection.asGrid().getPos();
			if (gridCellsOrNull != null && gridCellsOrNull.booleanValue() == grid) {
				RSContentElem grid_elem = content.getElems().get(pos);
				DataContext context = DataContextUtil.getElemDataContext(report, grid_elem, ptr);
				env = DataContextUtil.createInitialEnv(schema, context);
			} else {
				DataContext context_parent = DataContextUtil.getDataContext(report, ptr);
				env = DataContextUtil.createInitialEnv(schema, context_parent);
			}
		} else if (selection.isTable()) {
			DataContext context = DataContextUtil.getDataContext(report, ptr);
			env = DataContextUtil.createInitialEnv(schema, context);
		} else if (selection.isGridCells()) {
			int pos = selection.asGridCells().getPos();
			if (gridCellsOrNull == null || gridCellsOrNull.booleanValue() == grid) {
				RSContentElem grid_elem = content.getElems().get(pos);
				DataContext context = DataContextUtil.getElemDataContext(report, grid_elem, ptr);
				env = DataContextUtil.createInitialEnv(schema, context);
			} else {
				DataContext context_parent = DataContextUtil.getDataContext(report, ptr);
				env = DataContextUtil.createInitialEnv(schema, context_parent);
			}
		} else
			throw ManipErrors.inconsistentSchema();
		return env;
	}

	/// <summary>
	/// Converts grid to grid cells when gridCells is true and grid cells to grid when it is false.
	/// Normal and table selections, and a grid kind that already matches the flag, are returned
	/// unchanged. Any other kind throws.
	/// </summary>
	private static RSCondSel changeGridCells(RSCondSel sel, bool gridCells)
	{
		if (sel.isGrid()) {
			if (gridCells)
				return RSCondSel.createGridCells(sel.asGrid());
		} else if (sel.isGridCells()) {
			if (!gridCells)
				return RSCondSel.createGrid(sel.asGridCells());
		} else if (!sel.isNormal() && !sel.isTable())
			throw ManipErrors.inconsistentSchema();
		return sel;
	}

	private static RSContentStrArray getContentArray(ReportSchema report, RSSel sel)
	{
		return ContentSel.getContentArray(report, sel);
	}

	/// <summary>
	/// Returns null when the content index or the modifier index is out of range. Otherwise it
	/// returns the expression environment for that modifier's selection.
	/// </summary>
	public static ExtendedEnv tryGetCurrentExtendedEnv(ERSchema schema, ReportSchema report, ContentSelPtr selPtr)
	{
		RSContentStr content_str = tryGetContent(report, selPtr.getSel(), selPtr.getContentIndex());
		if (content_str == null)
			return null;

		RSContentModifier mod = tryGetContentModifier(content_str, selPtr.getSelIndex());
		if (mod == null)
			return null;

		return getCurrentExtendedEnv(content_str.getPtr(), schema, report, mod);
	}

	/// <summary>
	/// Normal and table selections get the content-level environment. Grid and grid-cells
	/// selections get the environment of the element at their position, with the last argument
	/// false or true respectively. Other kinds throw.
	/// </summary>
	private static ExtendedEnv getCurrentExtendedEnv(RSReportContPtr ptr, ERSchema schema, ReportSchema report, RSContentModifier mod)
	{
		RSCondSel selection = mod.getSelection();
		if (selection.isNormal())
			return BaseRefManip.getCurrentExprEnv(schema, report, ptr);
		if (selection.isGrid())
			return BaseRefManip.getCurrentGridExprEnv(schema, report, RSContentElemPtr.create(ptr, selection.asGrid().getPos()), false);
		if (selection.isTable())
			return BaseRefManip.getCurrentExprEnv(schema, report, ptr);
		if (selection.isGridCells())
			return BaseRefManip.getCurrentGridExprEnv(schema, report, RSContentElemPtr.create(ptr, selection.asGridCells().getPos()), true);
		throw ManipErrors.inconsistentSchema();
	}

	/// <summary>
	/// Only the upper bound is checked.
	/// </summary>
	private static RSContentStr tryGetContent(ReportSchema report, RSSel sel, int selIndex)
	{
		RSContentStrArray array = ContentSel.getContentArray(report, sel);
		if (selIndex >= array.size())
			return null;
		return array.get(selIndex);
	}

	/// <summary>
	/// Only the upper bound is checked.
	/// </summary>
	private static RSContentModifier tryGetContentModifier(RSContentStr contentStr, int contentIndex)
	{
		RSContentModifierArray array = contentStr.getContent().getContentModifiers();
		if (contentIndex >= array.size())
			return null;
		return array.get(contentIndex);
	}
}

}
