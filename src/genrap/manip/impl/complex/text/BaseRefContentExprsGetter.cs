/*
 * Collects, for a report-schema grid, the global variable references its content uses, keyed by
 * the grid's base iterator reference. Header and footer cells feed one builder and the detail
 * content of each column feeds another. Nested grids are walked recursively into their own result
 * and attached as children rather than merged into the parent's lists. Paragraph expressions that
 * resolve to globals become VarRefs, while local and error expressions and non-expression elements
 * add nothing; unknown kinds raise inconsistentSchema. Each builder is single-use: getExprs
 * finalizes it.
 */
using genrap.manip.impl.err;
using genrap.manip.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.reportschema.document;

namespace genrap.manip.impl.complex.text
{
	public class BaseRefContentExprsGetter
	{
		/// <summary>
		/// Accumulates distinct VarRefs and child results, then freezes them into a ContentExprs.
		/// Any call after getExprs throws internalError.
		/// </summary>
		private class BaseRefContentExprsBuilder
		{
			private VarRefArray contentExprs;

			private BaseRefContentExprsArray childs;

			private bool disposed;

			public BaseRefContentExprsBuilder()
			{
				contentExprs = VarRefArray.EMPTY;
				childs = BaseRefContentExprsArray.EMPTY;
				disposed = false;
			}

			public virtual BaseRefContentExprsGetter.BaseRefContentExprsBuilder addContentExpr(VarRef expr)
			{
				if (disposed)
				{
					throw ManipErrors.internalError();
				}
				// A ref is added only when find reports it absent (negative index), so a variable
				// used in several cells yields one entry.
				if (contentExprs.find(expr) < 0)
				{
					contentExprs = contentExprs.add(expr);
				}
				return this;
			}

			public virtual BaseRefContentExprsGetter.BaseRefContentExprsBuilder addChild(BaseRefContentExprs baseRef)
			{
				if (disposed)
				{
					throw ManipErrors.internalError();
				}
				// Children are deduplicated the same way as content expressions.
				if (childs.find(baseRef) < 0)
				{
					childs = childs.add(baseRef);
				}
				return this;
			}

			public virtual ContentExprs getExprs()
			{
				if (disposed)
				{
					throw ManipErrors.internalError();
				}
				// The builder is marked disposed before the result is built, so a second getExprs
				// call, or any later add, throws.
				disposed = true;
				return ContentExprs.create(contentExprs, childs);
			}
		}

		/// <summary>
		/// Only a grid can carry a base reference. Page breaks, paragraphs, tables and charts are
		/// recognised kinds that must not reach this point and raise internalError. Anything else
		/// is treated as a schema inconsistency.
		/// </summary>
		public static BaseRefContentExprs getBaseRefContentExprs(RSContentElem baseRefContent, ERSchema er)
		{
			BaseRefContentExprs result;
			if (baseRefContent.isGrid())
			{
				result = getBaseRefContentExprs(baseRefContent.asGrid());
			}
			else
			{
				if (baseRefContent.isPageBr() ||
					baseRefContent.isPar() ||
					baseRefContent.isTable() ||
					baseRefContent.isChart())
				{
					throw ManipErrors.internalError();
				}
				throw ManipErrors.inconsistentSchema();
			}
			return result;
		}

		private static BaseRefContentExprs getBaseRefContentExprs(RSGrid grid)
		{
			// The two builders keep detail content (builder) apart from header and footer content
			// (exprsBuilder) so the result can report them separately.
			BaseRefContentExprsGetter.BaseRefContentExprsBuilder builder = new BaseRefContentExprsGetter.BaseRefContentExprsBuilder();
			BaseRefContentExprsGetter.BaseRefContentExprsBuilder exprsBuilder = new BaseRefContentExprsGetter.BaseRefContentExprsBuilder();
			// The footer is walked before the header, so footer refs are added first. A missing
			// section leaves the builder unchanged.
			exprsBuilder = BaseRefContentExprsGetter.getContentExprs(grid.tryGetNormalFooter(), exprsBuilder);
			exprsBuilder = BaseRefContentExprsGetter.getContentExprs(grid.tryGetNormalHeader(), exprsBuilder);
			IterRef baseRef = grid.getBaseRef();
			RSGridColumns columns = grid.getColumns();
			for (int i = 0; i < columns.size(); i++)
			{
				RSContent content = columns.get(i).getDetail().getContent();
				builder = BaseRefContentExprsGetter.addExprs(content, builder);
			}
			// The header and footer expressions go in the second argument and the detail column
			// expressions in the third.
			return BaseRefContentExprs.create(baseRef, exprsBuilder.getExprs(), builder.getExprs());
		}

		private static BaseRefContentExprsGetter.BaseRefContentExprsBuilder getContentExprs(RSGridHeader headerOrNull, BaseRefContentExprsGetter.BaseRefContentExprsBuilder headerFooterWalker)
		{
			BaseRefContentExprsGetter.BaseRefContentExprsBuilder result;
			// A null section returns the incoming builder untouched, so the caller can chain both
			// sections without checks.
			if (headerOrNull == null)
			{
				result = headerFooterWalker;
			}
			else
			{
				RSCells cells = headerOrNull.getCells();
				for (int i = 0; i < cells.size(); i++)
				{
					headerFooterWalker = BaseRefContentExprsGetter.addExprs(cells.get(i).getContent(), headerFooterWalker);
				}
				result = headerFooterWalker;
			}
			return result;
		}

		private static BaseRefContentExprsGetter.BaseRefContentExprsBuilder addExprs(RSContent content, BaseRefContentExprsGetter.BaseRefContentExprsBuilder builder)
		{
			RSContentElems elems = content.getElems();
			for (int i = 0; i < elems.size(); i++)
			{
				builder =
					BaseRefContentExprsGetter.addExprs(elems.get(i), builder);
			}
			return builder;
		}

		private static BaseRefContentExprsGetter.BaseRefContentExprsBuilder addExprs(RSContentElem elem, BaseRefContentExprsGetter.BaseRefContentExprsBuilder builder)
		{
			BaseRefContentExprsGetter.BaseRefContentExprsBuilder result;
			if (elem.isPar())
			{
				result = BaseRefContentExprsGetter.addExprs(elem.asPar(), builder);
			}
			else
			if (elem.isTable())
			{
				result = BaseRefContentExprsGetter.addExprs(elem.asTable(), builder);
			}
			else
			if (elem.isGrid())
			{
				// A nested grid gets fresh builders through the recursive call. Its refs therefore
				// end up in the child result and not in this grid's lists.
				BaseRefContentExprs childBaseRefs = BaseRefContentExprsGetter.getBaseRefContentExprs(elem.asGrid());
				result = builder.addChild(childBaseRefs);
			}
			else
			if (elem.isPageBr())
			{
				// Page breaks and charts are accepted but contribute no expressions.
				result = builder;
			}
			else
			if (elem.isChart())
			{
				result = builder;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return result;
		}

		private static BaseRefContentExprsGetter.BaseRefContentExprsBuilder addExprs(RSTable table, BaseRefContentExprsGetter.BaseRefContentExprsBuilder builder)
		{
			RSTableRows rows = table.getRows();
			for (int i = 0; i < rows.size(); i++)
			{
				builder =
					BaseRefContentExprsGetter.addExprs(rows.get(i), builder);
			}
			return builder;
		}

		private static BaseRefContentExprsGetter.BaseRefContentExprsBuilder addExprs(RSTableRow row, BaseRefContentExprsGetter.BaseRefContentExprsBuilder builder)
		{
			RSTableCells cells = row.getCells();
			for (int i = 0; i < cells.size(); i++)
			{
				RSTableCellOption cell = cells.get(i);
				if (cell.isTableCell())
				{
					builder =
						BaseRefContentExprsGetter.addExprs(cell.asTableCell().getCell().getContent(), builder);
				}
				else
				{
					// Covered cells are skipped. Any other non-cell option is treated as a schema
					// inconsistency.
					if (cell.isCovered())
					{
						continue;
					}
					throw ManipErrors.inconsistentSchema();
				}
			}
			return builder;
		}

		private static BaseRefContentExprsGetter.BaseRefContentExprsBuilder addExprs(RSPar par, BaseRefContentExprsGetter.BaseRefContentExprsBuilder builder)
		{
			RSParElems elems = par.getElems();
			for (int i = 0; i < elems.size(); i++)
			{
				builder =
					BaseRefContentExprsGetter.addExprs(elems.get(i), builder);
			}
			return builder;
		}

		private static BaseRefContentExprsGetter.BaseRefContentExprsBuilder addExprs(RSParElem elem, BaseRefContentExprsGetter.BaseRefContentExprsBuilder builder)
		{
			RSParElemKind kind = elem.getKind();
			BaseRefContentExprsGetter.BaseRefContentExprsBuilder result;
			// Only expression elements can yield refs. Text, breaks, tabs, non-breaking spaces,
			// images, anchors and barcodes pass the builder through unchanged.
			if (kind.isExpr())
			{
				result = BaseRefContentExprsGetter.addExprs(kind.asExpr().getExpr(), builder);
			}
			else
			if (kind.isText() ||
				kind.isBr() ||
				kind.isHTab() ||
				kind.isNbsp() ||
				kind.isImage() ||
				kind.isAnchor() ||
				kind.isBarcode())
			{
				result = builder;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return result;
		}

		private static BaseRefContentExprsGetter.BaseRefContentExprsBuilder addExprs(Expr expr, BaseRefContentExprsGetter.BaseRefContentExprsBuilder builder)
		{
			VarRef varRefExpr = BaseRefContentExprsGetter.tryAsVarRef(expr);
			// A null from tryAsVarRef means the expression is local or an error, so nothing is
			// recorded.
			return (varRefExpr == null) ? builder : builder.addContentExpr(varRefExpr);
		}

		private static VarRef tryAsVarRef(Expr expr)
		{
			ExprKind expr2 = expr.getExpr();
			VarRef result;
			if (expr2.isGlobal())
			{
				// The VarRef pairs the expression's id with its global kind. Local and error kinds
				// return null, and any other kind throws.
				result = VarRef.create(expr.getId(), expr2.asGlobal());
			}
			else
			if (expr2.isLocal() || expr2.isError())
			{
				result = null;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return result;
		}
	}
}
