/*
 * Replaces an aggregation expression at the caret with a grid built from it. expand checks the
 * caret and the expression under it, then runs a trial expansion on an empty selection at the
 * caret to learn what the expression becomes. If that is a for-expression, it builds a grid and
 * splits the surrounding paragraph so the grid takes the expression's place in the containing
 * content. canExpandAggregation answers the same caret and expression test without changing
 * anything. The static caret helpers walk suffix, element and paragraph pointers, throwing
 * wrongData for positions that exist but do not fit and inconsistentSchema for variant cases no
 * branch handles.
 */
namespace genrap.manip.impl
{
using com.ms.vjsharp;

	public class AggregationExpanderManipImpl
	{
		/// <summary>
		/// Returns an unchanged result when the caret or expression fails the test, or when the
		/// trial expansion yields a reference. Otherwise it returns the validated, converted result
		/// of doExpandGrid.
		/// </summary>
		public virtual genrap.manip.intf.types.ManipResult expand(genrap.odl.intf.types.erschema.ERSchema erschema, genrap.reportschema.document.ReportSchema report, genrap.ufn.intf.types.UFSchema ufs, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.manip.intf.types.RSDualCaretArray carets, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.NewElemStyle style)
		{
			AggregationExpanderManipImpl self = this;
			// Validation runs before any other read of the report or caret.
			genrap.manip.impl.validator.Validator.validate(report, breaks, caret);
			genrap.reportschema.document.FormatExpr expr = genrap.manip.impl.structmanip.ExprPtrHelper.tryGetCurrentExpr(report, caret);
			// The data context and the query environment are built from the caret prefix before
			// the guard, so they are computed even when nothing gets expanded.
			genrap.manip.impl.types.DataContext dataContext = genrap.manip.impl.data.DataContextUtil.getDataContext(report, caret.getPrefix());
			genrap.odl.intf.types.query.QueryEnv env = genrap.manip.impl.data.DataContextUtil.createInitialEnv(erschema, dataContext);
			genrap.manip.intf.types.ManipResult result;
			// This is the same test canExpandAggregation applies, so the check and the action
			// agree. A null expression fails validateExpr.
			if ((!self.validateCaret(caret) || !self.validateExpr(expr)))
			{
				// No-op result: the original report, breaks and carets, with the caret that was
				// passed in.
				result = genrap.manip.intf.types.ManipResult.create(report, breaks, genrap.manip.intf.types.CaretResult.createCaret(caret), carets, genrap.manip.intf.types.ExprResult.createFromSel());
			}
			else
			{
				genrap.reportschema.selAndPtrs.RSSel sel = mkSel(caret);
				// The report produced by the trial expansion is dropped. Only the expression read
				// back at the same caret is kept, and the grid is later built into the original
				// report.
				genrap.reportschema.document.FormatExpr newExpr = self.tryExpandExpr(report, erschema, sel, caret);
				if (newExpr == null)
				{
					throw genrap.manip.impl.err.ManipErrors.internalError();
				}
				// newExpr.getExpr().getExpr() is the ExprKind of the expanded expression, which
				// tryGetForExprVal maps to a for-expression, a reference or null.
				genrap.odl.intf.types.expr.ForExprVal newForExprVal = tryGetForExprVal(newExpr.getExpr().getExpr(), report, erschema, env);
				if ((newForExprVal == null || expr == null))
				{
					throw genrap.manip.impl.err.ManipErrors.internalError();
				}
				if (newForExprVal.isForExpr())
				{
					// The old expression supplies the grid's format. The shape result is converted
					// against breaks and carets and then validated again.
					result = genrap.manip.impl.validator.Validator.validate(genrap.manip.impl.shape.ResultConverter.convert(self.doExpandGrid(report, erschema, ufs, env, caret, style, newForExprVal.asForExpr(), newExpr.getExpr(), expr, sel), breaks, carets));
				}
				else
				{
					if (newForExprVal.isRef())
					{
						result = genrap.manip.intf.types.ManipResult.create(report, breaks, genrap.manip.intf.types.CaretResult.createCaret(caret), carets, genrap.manip.intf.types.ExprResult.createFromSel());
					}
					else
					{
						throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
					}
				}
			}
			return result;
		}

		private static genrap.reportschema.selAndPtrs.RSCaretInsidePtr getCaretAsInside(genrap.reportschema.selAndPtrs.RSCaret caret)
		{
			// An empty-content suffix counts as a wrong position, while a suffix that is neither
			// empty nor inside is a schema inconsistency.
			genrap.reportschema.selAndPtrs.RSCaretPtr sufix = caret.getSufix();
			if (sufix.isEmptyContent())
			{
				throw genrap.manip.impl.err.ManipErrors.wrongData();
			}
			genrap.reportschema.selAndPtrs.RSCaretInsidePtr result;
			if (sufix.isInside())
			{
				result = sufix.asInside();
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return result;
		}

		private static genrap.reportschema.selAndPtrs.RSCaretParPtr getCurrentParPtr(genrap.reportschema.selAndPtrs.RSCaret caret)
		{
			// A caret before or after an element is a wrong position, and the element must be a
			// paragraph.
			genrap.reportschema.selAndPtrs.RSCaretInsidePtr inside = getCaretAsInside(caret);
			genrap.reportschema.selAndPtrs.RSCaretElemPtr elem = inside.getElemPtr();
			if (elem.isBeforeElem())
			{
				throw genrap.manip.impl.err.ManipErrors.wrongData();
			}
			if (elem.isAfterElem())
			{
				throw genrap.manip.impl.err.ManipErrors.wrongData();
			}
			genrap.reportschema.selAndPtrs.RSCaretParPtr result;
			if (elem.isPar())
			{
				result = elem.asPar();
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return result;
		}

		/// <summary>
		/// Returns the caret's offset inside its paragraph. A caret at paragraph end throws
		/// wrongData here, even though mkSel accepts paragraph end.
		/// </summary>
		private static int getPosInPar(genrap.reportschema.selAndPtrs.RSCaret caret)
		{
			genrap.reportschema.selAndPtrs.RSCaretParPtr parPtr = getCurrentParPtr(caret);
			if (parPtr.isParEnd())
			{
				throw genrap.manip.impl.err.ManipErrors.wrongData();
			}
			int result;
			if (parPtr.isInside())
			{
				result = parPtr.asInside().getParPos();
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return result;
		}

		/// <summary>
		/// Builds an empty normal selection whose start and end are the same pointer at the caret.
		/// It uses the same content prefix, element index and paragraph position, and keeps
		/// paragraph end as paragraph end.
		/// </summary>
		private static genrap.reportschema.selAndPtrs.RSSel mkSel(genrap.reportschema.selAndPtrs.RSCaret caret)
		{
			genrap.reportschema.selAndPtrs.RSCaretInsidePtr inside = getCaretAsInside(caret);
			int pos = inside.getPos();
			genrap.reportschema.selAndPtrs.RSCaretParPtr parent = getCurrentParPtr(caret);
			genrap.reportschema.document.RSSelParPtr rsParPtr;
			if (parent.isParEnd())
			{
				rsParPtr = genrap.reportschema.document.RSSelParPtr.createParEnd();
			}
			else
			{
				if (parent.isInside())
				{
					rsParPtr = genrap.reportschema.document.RSSelParPtr.createOtherElem(parent.asInside().getParPos());
				}
				else
				{
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
			genrap.reportschema.document.RSSelPtr ptr = genrap.reportschema.document.RSSelPtr.create(pos, genrap.reportschema.document.RSSelElemPtr.createPar(rsParPtr));
			genrap.reportschema.selAndPtrs.RSReportContPtr prefix = caret.getPrefix();
			return genrap.reportschema.selAndPtrs.RSSel.createNormal(genrap.reportschema.selAndPtrs.RSNormalSel.create(prefix, ptr, ptr));
		}

		private genrap.reportschema.document.FormatExpr tryExpandExpr(genrap.reportschema.document.ReportSchema report, genrap.odl.intf.types.erschema.ERSchema erschema, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.selAndPtrs.RSCaret caret)
		{
			// Expander.expandInner works on the selection. The same caret is then read against the
			// new report without being adjusted.
			genrap.manip.impl.types.NewManipResult manipResult = genrap.manip.impl.complex.Expander.expandInner(sel, report, erschema);
			return genrap.manip.impl.structmanip.ExprPtrHelper.tryGetCurrentExpr(manipResult.getReport(), caret);
		}

		/// <summary>
		/// Replaces the expression with a grid in three steps on one ContentManip. First it splits
		/// the paragraph on the left at the caret's paragraph offset. Then it splits at offset 0,
		/// right side, of the element now at position. Finally it replaces that element with the
		/// grid. For example, with the caret in element 3 at paragraph offset 5, a cut keeps the
		/// earlier text in element 3 and position becomes 4, so element 4 is split at its start and
		/// then becomes the grid.
		/// </summary>
		private genrap.manip.impl.types.NewManipResult doExpandGrid(genrap.reportschema.document.ReportSchema report, genrap.odl.intf.types.erschema.ERSchema erschema, genrap.ufn.intf.types.UFSchema ufs, genrap.odl.intf.types.query.QueryEnv env, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.expr.ForExpr forExpr, genrap.reportschema.document.Expr ex, genrap.reportschema.document.FormatExpr oldExpr, genrap.reportschema.selAndPtrs.RSSel sel)
		{
			genrap.manip.impl.complex.GridCreator gridPreator = new genrap.manip.impl.complex.GridCreator();
			genrap.reportschema.document.RSGrid grid = gridPreator.createGridFromExpr(report, erschema, ufs, env, sel, style, forExpr, ex, oldExpr.getFormatting().getFormat(), caret);
			genrap.reportschema.document.RSContent rsContent = genrap.manip.impl.structmanip.ReportManip.getContent(report, caret.getPrefix());
			genrap.manip.impl.structmanip.ContentManip contentManip = new genrap.manip.impl.structmanip.ContentManip(rsContent, caret.getPrefix());
			int position = getExprPos(caret);
			genrap.manip.impl.types.SplitInfo info = contentManip.splitContent(genrap.reportschema.selAndPtrs.RSCaretPtr.createInside(genrap.reportschema.selAndPtrs.RSCaretInsidePtr.create(position, genrap.reportschema.selAndPtrs.RSCaretElemPtr.createPar(genrap.reportschema.selAndPtrs.RSCaretParPtr.createInside(genrap.reportschema.selAndPtrs.RSCaretElemPar.create(getPosInPar(caret), genrap.reportschema.selAndPtrs.RSParElemPtr.createOther(genrap.reportschema.selAndPtrs.Side.createLeft())))))), false);
			// A cut moves the part holding the caret's offset to the next element, so position
			// follows it; without a cut, position stays at the original element.
			if (info.getCut())
			{
				position++;
			}
			// position is not changed after this second split, so the grid replaces the element
			// that starts at the caret's old offset.
			info = contentManip.splitContent(genrap.reportschema.selAndPtrs.RSCaretPtr.createInside(genrap.reportschema.selAndPtrs.RSCaretInsidePtr.create(position, genrap.reportschema.selAndPtrs.RSCaretElemPtr.createPar(genrap.reportschema.selAndPtrs.RSCaretParPtr.createInside(genrap.reportschema.selAndPtrs.RSCaretElemPar.create(0, genrap.reportschema.selAndPtrs.RSParElemPtr.createOther(genrap.reportschema.selAndPtrs.Side.createRight())))))), false);
			contentManip.replaceContentElemWithoutMapping(genrap.reportschema.document.RSContentElem.createGrid(grid), position);
			// The conditional selection is deleted only after the grid is in place and before the
			// content is read back.
			contentManip.deleteCondSelection();
			rsContent = contentManip.getResult();
			// The caret goes to the start of the grid's last column in the detail row; with 3
			// columns that is column index 2.
			genrap.reportschema.selAndPtrs.RSCaret caretInChart = genrap.manip.impl.helpers.CaretHelper.createCaretAtBeginOfGridCell(caret.getPrefix(), rsContent, position, grid.getColumns().size() - 1, genrap.reportschema.document.RSIterRow.createDetail());
			return genrap.manip.impl.helpers.ResultHelper.createWithCaret(genrap.manip.impl.structmanip.ReportManip.changeRSContent(report, caret.getPrefix(), rsContent), contentManip.getShape(), caretInChart);
		}

		/// <summary>
		/// True only for a caret inside a paragraph element. A caret before or after an element, or
		/// in empty content, gives false instead of the throws the static helpers use, so expand
		/// can return a no-op result.
		/// </summary>
		private bool validateCaret(genrap.reportschema.selAndPtrs.RSCaret caret)
		{
			genrap.reportschema.selAndPtrs.RSCaretPtr ptr = caret.getSufix();
			bool result;
			if (ptr.isInside())
			{
				genrap.reportschema.selAndPtrs.RSCaretElemPtr selemPtr = ptr.asInside().getElemPtr();
				if (selemPtr.isBeforeElem())
				{
					result = false;
				}
				else
				{
					if (selemPtr.isAfterElem())
					{
						result = false;
					}
					else
					{
						if (selemPtr.isPar())
						{
							result = true;
						}
						else
						{
							throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
						}
					}
				}
			}
			else
			{
				if (ptr.isEmptyContent())
				{
					result = false;
				}
				else
				{
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
			return result;
		}

		public virtual bool canExpandAggregation(genrap.reportschema.selAndPtrs.RSCaret caret, genrap.reportschema.document.ReportSchema report)
		{
			AggregationExpanderManipImpl self = this;
			bool result;
			// The && skips fetching the expression when the caret has already failed.
			if ((self.validateCaret(caret) && self.validateExpr(genrap.manip.impl.structmanip.ExprPtrHelper.tryGetCurrentExpr(report, caret))))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Only global count-with-ref and aggregation-with-ref expressions pass. Exists-with-ref is
		/// rejected here even though tryGetForExprVal handles it, and local or error kinds give
		/// false. A global kind outside both lists throws inconsistentSchema.
		/// </summary>
		private bool validateExpr(genrap.reportschema.document.FormatExpr exprOrNull)
		{
			if (exprOrNull == null)
			{
				return false;
			}
			genrap.reportschema.document.ExprKind kind = exprOrNull.getExpr().getExpr();
			if (kind.isGlobal())
			{
				genrap.odl.intf.types.expr.ValueExpr inner = kind.asGlobal().getExpr();
				if (inner.isConstVal() || inner.isParentheses() || inner.isValueParam() || inner.isEmpty() || inner.isUnary() || inner.isBinaryExpr() || inner.isMultiExpr() || inner.isAttribute() || inner.isValueRef() || inner.isExprRef() || inner.isError() || inner.isSpecialSql() || inner.isExistsWithRef())
				{
					return false;
				}
				else
				{
					if (!(inner.isCountWithRef() || inner.isAggregationWithRef()))
					{
						throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
					}
				}
				return true;
			}
			else
			{
				if ((kind.isLocal() || kind.isError()))
				{
					return false;
				}
				else
				{
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
		}

		/// <summary>
		/// Returns the caret's element index within the content, the same value mkSel uses as pos.
		/// </summary>
		private static int getExprPos(genrap.reportschema.selAndPtrs.RSCaret caret)
		{
			genrap.reportschema.selAndPtrs.RSCaretPtr ptr = caret.getSufix();
			if (ptr.isEmptyContent())
			{
				throw genrap.manip.impl.err.ManipErrors.wrongData();
			}
			int result;
			if (ptr.isInside())
			{
				result = ptr.asInside().getPos();
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return result;
		}

		/// <summary>
		/// Returns null for global kinds that are not iterations and for local or error kinds. For
		/// an aggregation, its iteration is inlined by CutInliner using the query environment and
		/// the expressions extracted from the report and schema. Exists and count with ref are
		/// returned as they are, since they are already ForExprVal values.
		/// </summary>
		private static genrap.odl.intf.types.expr.ForExprVal tryGetForExprVal(genrap.reportschema.document.ExprKind exprKind, genrap.reportschema.document.ReportSchema report, genrap.odl.intf.types.erschema.ERSchema erschema, genrap.odl.intf.types.query.QueryEnv env)
		{
			genrap.reportschema.document.ExprKind selector = exprKind;
			genrap.odl.intf.types.expr.ForExprVal result;
			if (selector.isGlobal())
			{
				genrap.odl.intf.types.expr.ValueExpr globalInner = selector.asGlobal().getExpr();
				if (globalInner.isConstVal() || globalInner.isParentheses() || globalInner.isValueParam() || globalInner.isUnary() || globalInner.isEmpty() || globalInner.isBinaryExpr() || globalInner.isMultiExpr() || globalInner.isAttribute() || globalInner.isValueRef() || globalInner.isExprRef() || globalInner.isError() || globalInner.isSpecialSql())
				{
					result = null;
				}
				else if (globalInner.isAggregationWithRef())
				{
					result = genrap.manip.impl.common.CutInliner.inline(globalInner.asAggregationWithRef().getIter(), env, genrap.manip.impl.common.ExpressionExtractor.extract(report, erschema), erschema);
				}
				else if (globalInner.isExistsWithRef())
				{
					result = globalInner.asExistsWithRef();
				}
				else if (globalInner.isCountWithRef())
				{
					result = globalInner.asCountWithRef();
				}
				else
				{
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
			else if ((selector.isLocal() || selector.isError()))
			{
				result = null;
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return result;
		}

[com.ms.vjsharp.cor.JavaFlags(4227077)]
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]

		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

[com.ms.vjsharp.cor.JavaFlags(4227073)]

		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
