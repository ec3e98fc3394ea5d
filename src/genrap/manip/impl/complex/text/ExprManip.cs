/*
 * Rewrites expressions held inside a report schema and builds new expression content for the
 * clipboard. The changeExpr path locates an expression by id and follows its pointer down through
 * content, paragraphs, charts, grids, links and modifiers. It parses the new text in a query
 * environment taken from the data context at that spot, then rebuilds each level with its put/set
 * methods and writes the result back up into the report. It may then rename the expression id.
 * Other entry points change the format of the expression at a caret, rename parameters with a
 * walker visitor, and wrap a UF expression in a paragraph with an iteration stack derived from a
 * link path.
 */
using System;

namespace genrap.manip.impl.complex.text
{
	using genrap.manip.impl.expr;
	using genrap.reportschema.document;
	using genrap.manip.impl.common;
	using ExpressionExtractor = genrap.manip.impl.common.ExpressionExtractor;
	using DataWalker = genrap.manip.impl.common.DataWalker;
	using ExpressionExtractorVisitor = genrap.manip.impl.common.visitors.ExpressionExtractorVisitor;
	using IdChangeVisitor = genrap.manip.impl.common.visitors.IdChangeVisitor;
	using ParamsNamesChangerVisitor = genrap.manip.impl.common.visitors.ParamsNamesChangerVisitor;
	using genrap.reportschema.selAndPtrs;
	using ChartLoc = genrap.reportschema.selAndPtrs.ChartExprPtr;
	using RSExprPtr = genrap.reportschema.selAndPtrs.RSExprPtr;
	using RSSel = genrap.reportschema.selAndPtrs.RSSel;
	using EntityRef = genrap.odl.intf.types.expr.EntityRef;
	using genrap.odl.helpers;
	using Expr = genrap.reportschema.document.Expr;
	using ForExpr = genrap.odl.intf.types.expr.ForExpr;
	using genrap.odl.intf.types.expr;
	using NamesDict = genrap.manip.intf.types.NamesDict;
	using RSClipboard = genrap.reportschema.clipboard.RSClipboard;
	using ReportManip = genrap.manip.impl.structmanip.ReportManip;
	using DataContext = genrap.manip.impl.types.DataContext;
	using RSIterRefArray = genrap.manip.impl.types.RSIterRefArray;
	using NewManipResult = genrap.manip.impl.types.NewManipResult;
	using ManipShape = genrap.manip.impl.types.ManipShape;
	using genrap.reportschema.clipboard;
	using ClipboardMaker = genrap.manip.impl.complex.common.ClipboardMaker;
	using genrap.odl.intf.types.erschema;
	using IdentGenerator = genrap.manip.impl.common.helpers.IdentGenerator;
	using ExprParser = genrap.manip.impl.expr.ExprParser;
	using ExprParserHelpers = genrap.manip.impl.expr.ExprParserHelpers;
	using DataContextUtil = genrap.manip.impl.data.DataContextUtil;
	using GridEnvExtractor = genrap.manip.impl.data.GridEnvExtractor;
	using NewElemStyle = genrap.manip.intf.types.NewElemStyle;
	using genrap.odl.intf.types.query;
	using RSQueryVarRef = genrap.odl.intf.types.query.RSQueryVarRef;

	public class ExprManip
	{
        /// <summary>
        /// Constant boolean-true value used by mkIterRef as the filter of every iteration it
        /// builds, so those iterations apply no restricting condition to their domain.
        /// </summary>
        static private readonly ValueExpr TRUE_FILTER = ValueExpr.createConstVal(genrap.odl.intf.types.datatypes.TypedValue.create(genrap.odl.intf.support.TypeConsts.BOOLEAN_TRUE, genrap.odl.intf.types.datatypes.DataType.createBoolean()));

		/// <summary>
		/// Walks the whole report once to collect every expression into a dictionary, and derives
		/// the grid environment for the given container. It then parses the text and turns the
		/// parse result into an Expr with the id idText.
		/// </summary>
		static private Expr getExpr(
			String expr,
			ERSchema schema,
			QueryEnv env,
			ReportSchema report,
			ufn.intf.types.UFNames ufn,
			RSReportContPtr context,
			String idText) 
		{
			DataWalker walker = new DataWalker(null);
			ExpressionExtractorVisitor visitor = new ExpressionExtractorVisitor();
			walker.walk(env, report, visitor);
			QueryEnv gridEnv = GridEnvExtractor.getGridEnv(schema, env, report, context);
			ExprDict exprDict = visitor.getResult();
			ExprParser parser = new ExprParser(schema, env, gridEnv, ufn, exprDict);
			// The parser was already built with the full dictionary; only toExpr receives the
			// dictionary with idText removed.
			exprDict = exprDict.remove(idText);
			// parse and toExpr both receive the raw text, so toExpr can use it together with the
			// parse result when building the Expr.
			return (ExprParserHelpers.toExpr(parser.parse(expr), exprDict, expr, idText)).getExpr();
		}

		/// <summary>
		/// Uses the same setup as getExpr but returns the parser's attempt to read the text as a
		/// for-expression; changeExpr for IterRef treats a null result as "not a loop" and keeps
		/// the old iteration.
		/// </summary>
		static private ForExpr tryGetForExpr(
			String expr,
			ERSchema schema,
			QueryEnv env,
			ReportSchema report,
			ufn.intf.types.UFNames ufn,
			RSReportContPtr context) 
		{

			DataWalker walker = new DataWalker(null);
			ExpressionExtractorVisitor visitor = new ExpressionExtractorVisitor();
			walker.walk(env, report, visitor);
			QueryEnv gridEnv = GridEnvExtractor.getGridEnv(schema, env, report, context);
			ExprParser parser = new ExprParser(schema, env, gridEnv, ufn, visitor.getResult());
			return parser.tryParseForExpr(expr);
		}

		/// <summary>
		/// Swaps only the iterator part of the iteration's ordered query, so whatever else
		/// OrderedForExpr carries is kept, and then wraps the result back as a base reference.
		/// </summary>
		static private IterRef setBaseRef(IterRef iterRef, ForExpr forExpr) 
		{
			OrderedForExpr queryExpr = iterRef.getQuery().getExpr();
			queryExpr = queryExpr.setIter(forExpr);
			return iterRef.setQuery(RSQueryBaseRef.create(queryExpr));
		}

		/// <summary>
		/// Public entry point: when no expression with baseExprId exists in the report, the report
		/// comes back unchanged in an empty result.
		/// </summary>
		static public NewManipResult changeExpr(
			ERSchema schema,
			String exprText,
			ReportSchema report,
			String baseExprId,
			String newExprId,
			ufn.intf.types.UFNames ufn) 
		{

			// ptr gives both the container holding the expression (content pointer) and the path
			// inside it (element pointer).
			RSExprPtr ptr = ExpressionSearcher.tryFindExpr(baseExprId, report);
			return ptr == null
				? genrap.manip.impl.helpers.ResultHelper.createEmpty(report)
				: doChangeExpr(schema, exprText, report, baseExprId, newExprId, ufn, ptr);
		}

		/// <summary>
		/// The rewrite runs in a fixed order: read the container, rewrite inside it, store it back,
		/// and only then rename. That way tryGetNewId and changeExprId work on the report that
		/// already holds the new expression.
		/// </summary>
		static private NewManipResult doChangeExpr(
			ERSchema schema,
			String exprText,
			ReportSchema report,
			String baseExprId,
			String newExprId,
			ufn.intf.types.UFNames ufn,
			RSExprPtr ptr) 
		{

			RSReportContPtr ptrMain = ptr.getContentPtr();
			RSContent content = ReportManip.getContent(report, ptrMain);
			content = changeExpr(schema, exprText, report, content, ufn, ptr.getElemPtr(), ptrMain);
			report = ReportManip.changeRSContent(report, ptrMain, content);
			// A null here means the id stays as it is: the new id equals the old one or is not a
			// legal id.
			String newExprIdFinal = tryGetNewId(newExprId, baseExprId, report);
			if (newExprIdFinal != null) {
				report = changeExprId(report, baseExprId, newExprIdFinal);
			}
			// The result carries the original pointer, not the renamed id.
			return genrap.manip.impl.helpers.ResultHelper.createEmpty(report).setExprResult(
				genrap.manip.intf.types.ExprResult.createExpr(ptr));
		}

		/// <summary>
		/// Picks the branch by pointer kind: a positioned element in the content or a content-level
		/// part (modifiers, links); any other kind is reported as an inconsistent schema.
		/// </summary>
		static private RSContent changeExpr(
			ERSchema schema,
			String exprText,
			ReportSchema report,
			RSContent content,
			ufn.intf.types.UFNames ufn,
			RSExprElemPtr elemPtr,
			RSReportContPtr contentPtr)
		{

			if (elemPtr.isRegularElem()) {
				return changeExpr(schema, exprText, report, content, ufn, elemPtr.asRegularElem(), contentPtr);
			} else if (elemPtr.isContent()) {
				return changeExpr(schema, exprText, report, content, ufn, elemPtr.asContent(), contentPtr);
			} else {
				throw err.ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Replaces only the element at the pointer's position and leaves all other elements of the
		/// content as they were.
		/// </summary>
		static private RSContent changeExpr(
			ERSchema schema,
			String exprText,
			ReportSchema report,
			RSContent content,
			ufn.intf.types.UFNames ufn,
			RSRegularElemPtr ptr,
			RSReportContPtr contentPtr) 
		{

			int pos = ptr.getPos();
			RSContentElems elems = content.getElems();
			return content.setElems(elems.put(pos, changeExpr(schema, exprText, report, elems.get(pos), ufn, ptr.getElemBody(), contentPtr)));
		}

		/// <summary>
		/// Element and pointer body must name the same kind for a change to happen. When a
		/// paragraph, chart or grid is paired with a pointer of another of those three kinds, the
		/// element is returned unchanged. Page breaks and tables are never changed. Any other
		/// pairing throws.
		/// </summary>
		static private RSContentElem changeExpr(
			ERSchema schema,
			String exprText,
			ReportSchema report,
			RSContentElem elem,
			ufn.intf.types.UFNames ufn,
			RSRegularElemPtrBody elemBody,
			RSReportContPtr contentPtr) {
			if (elem.isPar()) {
				if (elemBody.isPar()) {
					return RSContentElem.createPar(changeExpr(schema, exprText, report, elem.asPar(), ufn, elemBody.asPar(), contentPtr));
				} else if (elemBody.isChart() || elemBody.isGrid()) {
					return elem;
				} else {
					throw err.ManipErrors.inconsistentSchema();
				}
			} else if (elem.isChart()) {
				if (elemBody.isChart()) {
					return RSContentElem.createChart(genrap.manip.impl.complex.text.ExprManip.changeExpr(schema, exprText, report, elem.asChart(), ufn, elemBody.asChart(), contentPtr));
				} else if (elemBody.isPar() || elemBody.isGrid()) {
					return elem;
				} else {
					throw err.ManipErrors.inconsistentSchema();
				}
			} else if (elem.isGrid()) {
				if (elemBody.isGrid()) {
					RSGrid grid = elem.asGrid();
					// In a grid only the base iteration can change; the text replaces it only if
					// it parses as a for-expression.
					return RSContentElem.createGrid(grid.setBaseRef(genrap.manip.impl.complex.text.ExprManip.changeExpr(schema, exprText, report, grid.getBaseRef(), ufn, contentPtr)));
				} else if (elemBody.isChart() || elemBody.isPar()) {
					return elem;
				} else {
					throw err.ManipErrors.inconsistentSchema();
				}
			} else if (elem.isPageBr() || elem.isTable()) {
				return elem;
			} else {
				throw err.ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Builds the environment from the data context at the container, outside the iteration
		/// being changed, and reads the text as a loop. Non-loop text leaves baseRef unchanged
		/// rather than failing.
		/// </summary>
		static private IterRef changeExpr(
			ERSchema schema,
			String exprText,
			ReportSchema report,
			IterRef baseRef,
			ufn.intf.types.UFNames ufn,
			RSReportContPtr contentPtr) 
		{

			QueryEnv env = DataContextUtil.createInitialEnv(
				schema,
				DataContextUtil.getDataContext(report, contentPtr));
			ForExpr forExpr = tryGetForExpr(exprText, schema, env, report, ufn, contentPtr);
			return forExpr != null ? setBaseRef(baseRef, forExpr) : baseRef;
		}

		/// <summary>
		/// Main replaces the chart's iteration. Modifiers, series and x-labels are parsed with the
		/// chart's current base reference, so their text can refer to what the chart iterates over.
		/// Each branch changes one part only and the chart is rebuilt from it.
		/// </summary>
		static private RSChart changeExpr(
			ERSchema schema,
			String exprText,
			ReportSchema report,
			RSChart chart,
			ufn.intf.types.UFNames ufn,
			ChartLoc ptr,
			RSReportContPtr contentPtr) 
		{

			if (ptr.isMain()) {
				chart = chart.setBaseRef(genrap.manip.impl.complex.text.ExprManip.changeExpr(schema, exprText, report, chart.getBaseRef(), ufn, contentPtr));
			} else if (ptr.isModifier()) {
				GeneralExprPtr modifierPtr = ptr.asModifier();
				// The index selects one modifier; the inner pointer then says which part of that
				// modifier's expression is changed.
				int idxm = modifierPtr.getIdx();
				RSChartModifierArray modifiers = chart.getModifiers();
				chart = chart.setModifiers(
					modifiers.put(idxm, changeExpr(
											schema,
											exprText,
											report,
											modifiers.get(idxm),
											ufn,
											modifierPtr.getInnerExprPtr(),
											contentPtr,
											chart.getBaseRef())));
			} else if (ptr.isSeries()) {
				GeneralExprPtr seriesPtr = ptr.asSeries();
				int idxs = seriesPtr.getIdx();
				RSChartSerieArray series = chart.getSeries();
				chart = chart.setSeries(
					series.put(idxs, changeExpr(
										 schema,
										 exprText,
										 report,
										 series.get(idxs),
										 ufn,
										 seriesPtr.getInnerExprPtr(),
										 contentPtr,
										 chart.getBaseRef())));
			} else if (ptr.isLabels()) {
				chart = chart.setXLabels(
					changeExpr(
						schema,
						exprText,
						report,
						chart.getXLabels(),
						ufn,
						ptr.asLabels(),
						contentPtr,
						chart.getBaseRef()));
			} else {
				throw err.ManipErrors.inconsistentSchema();
			}
			return chart;
		}

		/// <summary>
		/// Labels hold a single expression, which is changed with the chart's iteration in scope.
		/// </summary>
		static private RSChartLabels changeExpr(
			ERSchema schema,
			String exprText,
			ReportSchema report,
			RSChartLabels labels,
			ufn.intf.types.UFNames ufn,
			InnerExprPtr innerExprPtr,
			RSReportContPtr contentPtr,
			IterRef baseRef) 
		{

			return labels.setExpr(
				changeExpr(
					schema,
					exprText,
					report,
					labels.getExpr(),
					ufn,
					innerExprPtr,
					contentPtr,
					baseRef));
		}

		/// <summary>
		/// Only the expression inside the series' FormatExpr is replaced; its formatting is kept.
		/// </summary>
		static private RSChartSerie changeExpr(
			ERSchema schema,
			String exprText,
			ReportSchema report,
			RSChartSerie serie,
			ufn.intf.types.UFNames ufn,
			InnerExprPtr innerExprPtr,
			RSReportContPtr contentPtr,
			IterRef baseRef) 
		{

			FormatExpr expr = serie.getExpr();
			expr = expr.setExpr(changeExpr(schema, exprText, report, expr.getExpr(), ufn, innerExprPtr, contentPtr, baseRef));
			return serie.setExpr(expr);
		}

		static private RSChartModifier changeExpr(
			ERSchema schema,
			String exprText,
			ReportSchema report,
			RSChartModifier modifier,
			ufn.intf.types.UFNames ufn,
			InnerExprPtr innerExprPtr,
			RSReportContPtr contentPtr,
			IterRef baseRef) {
			return modifier.setExpr(
				changeExpr(
					schema,
					exprText,
					report,
					modifier.getExpr(),
					ufn,
					innerExprPtr,
					contentPtr,
					baseRef));
		}

		/// <summary>
		/// Replaces only the paragraph element at the pointer's index; the other elements and
		/// paragraph properties are kept.
		/// </summary>
		static private RSPar changeExpr(
			ERSchema schema,
			String exprText,
			ReportSchema report,
			RSPar par,
			ufn.intf.types.UFNames ufn,
			GeneralExprPtr ptr,
			RSReportContPtr contentPtr) 
		{

			int pos = ptr.getIdx();
			RSParElems elems = par.getElems();
			return par.setElems(
				elems.put(pos, changeExpr(schema, exprText, report, elems.get(pos), ufn, ptr.getInnerExprPtr(), contentPtr)));
		}

		/// <summary>
		/// Expression and barcode elements are parsed without an extra base reference, so only the
		/// container's data context applies. Text, breaks, tabs, non-breaking spaces, images and
		/// anchors hold no expression and are kept unchanged.
		/// </summary>
		static private RSParElem changeExpr(
			ERSchema schema,
			String exprText,
			ReportSchema report,
			RSParElem elem,
			ufn.intf.types.UFNames ufn,
			InnerExprPtr innerExprPtr,
			RSReportContPtr contentPtr)
		{
			RSParElemKind kind = elem.getKind();
			if (kind.isExpr()) {
				FormatExpr expr = kind.asExpr();
				expr = expr.setExpr(changeExpr(schema, exprText, report, expr.getExpr(), ufn, innerExprPtr, contentPtr, null));
				kind = RSParElemKind.createExpr(expr);
			} else if (kind.isBarcode()) {
				RSBarcode barcode = kind.asBarcode();
				barcode = barcode.setExpr(changeExpr(schema, exprText, report, barcode.getExpr(), ufn, innerExprPtr, contentPtr, null));
				kind = RSParElemKind.createBarcode(barcode);
			} else if (kind.isText() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isAnchor()) {
				;
			} else {
				throw err.ManipErrors.inconsistentSchema();
			}
			return elem.setKind(kind);
		}

		/// <summary>
		/// Content-level expressions live either in the content modifiers or in the links; each
		/// branch replaces that one collection.
		/// </summary>
		static private RSContent changeExpr(
			ERSchema schema,
			String exprText,
			ReportSchema report,
			RSContent content,
			ufn.intf.types.UFNames ufn,
			ContentExprPtr ptr,
			RSReportContPtr contentPtr)
		{

			if (ptr.isModifier()) {
				return content.setContentModifiers(changeExpr(schema, exprText, report, content.getContentModifiers(), ufn, ptr.asModifier(), contentPtr));
			} else if (ptr.isLink()) {
				return content.setLinks(
						   changeExpr(
							   schema,
							   exprText,
							   report,
							   content.getLinks(),
							   ufn,
							   ptr.asLink(),
							   contentPtr));
			} else {
				throw err.ManipErrors.inconsistentSchema();
			}
		}

		static private RSContentLinks changeExpr(
			ERSchema schema,
			String exprText,
			ReportSchema report,
			RSContentLinks links,
			ufn.intf.types.UFNames ufn,
			LinkPtr ptr,
			RSReportContPtr contentPtr) 
		{

			int idx = ptr.getIdx();
			return links.put(
				idx,
				changeExpr(
					schema,
					exprText,
					report,
					links.get(idx),
					ufn,
					ptr.getBody(),
					contentPtr));
		}

		/// <summary>
		/// Destination and pointer body must agree (repository with repository, external with
		/// external); a mismatch between these two returns the link unchanged. Repository links
		/// change one parameter, while external links change the destination expression itself.
		/// </summary>
		static private RSContentLink changeExpr(
			ERSchema schema,
			String exprText,
			ReportSchema report,
			RSContentLink link,
			ufn.intf.types.UFNames ufn,
			LinkPtrBody body,
			RSReportContPtr contentPtr)
		{

			RSContentLinkDest dest = link.getLinkDest();
			if (dest.isRepository()) {
				RepositoryLink repLink = dest.asRepository();
				if (body.isRepository()) {
					dest = RSContentLinkDest.createRepository(
							changeExpr(schema, exprText, report, repLink, ufn, body.asRepository(), contentPtr));
				} else if (body.isExternal()) {
					return link;
				} else {
					throw err.ManipErrors.inconsistentSchema();
				}
			} else if (dest.isExternal()) {
				if (body.isRepository()) {
					return link;
				} else if (body.isExternal()) {
					Expr expr = changeExpr(schema, exprText, report, dest.asExternal(), ufn, body.asExternal(), contentPtr, null);
					dest = RSContentLinkDest.createExternal(expr);
				} else {
					throw err.ManipErrors.inconsistentSchema();
				}
			} else {
				throw err.ManipErrors.inconsistentSchema();
			}
			return link.setLinkDest(dest);
		}

		/// <summary>
		/// A main pointer reparses the whole expression, keeping its id. Other pointers must
		/// address a wordy part (value, minor or major text). Such a pointer changes something only
		/// when the expression is a local wordy one. Global and error expressions and other local
		/// kinds (page, row and folio values) come back unchanged.
		/// </summary>
		static private Expr changeExpr(
			ERSchema schema,
			String exprText,
			ReportSchema report,
			Expr expr,
			ufn.intf.types.UFNames ufn,
			InnerExprPtr ptr,
			RSReportContPtr contentPtr,
			IterRef baseRefOrNull) 
		{

			ExprKind kind = expr.getExpr();
			if (ptr.isMain()) {
				return changeExpr(schema, exprText, report, expr.getId(), ufn, contentPtr, baseRefOrNull);
			} else {
				if (ptr.isWordyValue() || ptr.isWordyMinor() || ptr.isWordyMajor()) {
					;
				} else {
					throw err.ManipErrors.inconsistentSchema();
				}
				if (kind.isGlobal() || kind.isError()) {
					;
				} else if (kind.isLocal()) {
					NewLocalExpr local = kind.asLocal();
					if (local.isFolioSum() || local.isPageNr() || local.isPagesCount() || local.isRowNr() || local.isRowsCount() || local.isEvenRow() || local.isOddRow()) {
						;
					} else if (local.isWordy()) {
						Wordy wordy = local.asWordy();
						return changeExpr(schema, exprText, report, expr.getId(), ufn, ptr, contentPtr, baseRefOrNull, wordy);
					} else {
						throw err.ManipErrors.inconsistentSchema();
					}
				} else {
					throw err.ManipErrors.inconsistentSchema();
				}
			}
			return expr;
		}

		/// <summary>
		/// Parses the text once for the wordy part the pointer names, using that part's own
		/// identifier as the id. The part is replaced only when the parse yields a global query
		/// reference. A local or error result leaves it as it was. The rebuilt Expr keeps the
		/// original id.
		/// </summary>
		static private Expr changeExpr(
			ERSchema schema,
			String exprText,
			ReportSchema report,
			String id,
			ufn.intf.types.UFNames ufn,
			InnerExprPtr ptr,
			RSReportContPtr contentPtr,
			IterRef baseRefOrNull,
			Wordy wordy) 
		{

			if (ptr.isMain()) {
				return changeExpr(schema, exprText, report, id, ufn, contentPtr, baseRefOrNull);
			} else {
				if (ptr.isWordyValue()) {
					RSQueryVarRef value = tryAsValueExpr(changeExpr(schema, exprText, report, wordy.getValue().getIdent(), ufn, contentPtr, baseRefOrNull));
					if (value != null) {
						wordy = wordy.setValue(wordy.getValue().setQuery(value));
					}
				} else if (ptr.isWordyMinor()) {
					RSQueryVarRef minor = tryAsValueExpr(changeExpr(schema, exprText, report, wordy.getMinorText().getIdent(), ufn, contentPtr, baseRefOrNull));
					if (minor != null) {
						wordy = wordy.setMinorText(wordy.getMinorText().setQuery(minor));
					}
				} else if (ptr.isWordyMajor()) {
					RSQueryVarRef major = tryAsValueExpr(changeExpr(schema, exprText, report, wordy.getMajorText().getIdent(), ufn, contentPtr, baseRefOrNull));
					if (major != null) {
						wordy = wordy.setMajorText(wordy.getMajorText().setQuery(major));
					}
				} else {
					throw err.ManipErrors.inconsistentSchema();
				}
				return Expr.create(id, ExprKind.createLocal(NewLocalExpr.createWordy(wordy)));
			}
		}
		/// <summary>
		/// Returns the query reference of a global expression and null for local or error ones; the
		/// wordy code uses the null to skip an update.
		/// </summary>
		static private RSQueryVarRef tryAsValueExpr(Expr expr) 
		{
			ExprKind kind = expr.getExpr();
			if (kind.isGlobal()) {
				return kind.asGlobal();
			} else if (kind.isLocal() || kind.isError()) {
				return null;
			} else {
				throw err.ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Replaces the link parameter at the pointer's index and keeps the other parameters.
		/// </summary>
		static private RepositoryLink changeExpr(
			ERSchema schema,
			String exprText,
			ReportSchema report,
			RepositoryLink repLink,
			ufn.intf.types.UFNames ufn,
			GeneralExprPtr ptr,
			RSReportContPtr contentPtr) 
		{

			RSLinkParams prms = repLink.getParams();
			int pos = ptr.getIdx();
			return repLink.setParams(
				prms.put(pos, changeExpr(schema, exprText, report, prms.get(pos), ufn, ptr.getInnerExprPtr(), contentPtr)));
		}

		/// <summary>
		/// Wraps the parameter in a temporary Expr with the parameter's id so the shared Expr logic
		/// can be reused. An ident parameter enters as an error-kind placeholder and a value
		/// parameter as its value. The result is always stored back as a value expression, so an
		/// ident parameter becomes a value parameter once changed.
		/// </summary>
		static private RSLinkParam changeExpr(
			ERSchema schema,
			String exprText,
			ReportSchema report,
			RSLinkParam param,
			ufn.intf.types.UFNames ufn,
			InnerExprPtr innerExprPtr,
			RSReportContPtr contentPtr)
		{

			Expr expr;
			RSLinkParamExpr pexpr = param.getExpr();
			if (pexpr.isIdentExpr()) {
				expr = Expr.create(param.getId(), ExprKind.createError(""));
			} else if (pexpr.isValueExpr()) {
				expr = Expr.create(param.getId(), pexpr.asValueExpr());
			} else {
				throw err.ManipErrors.inconsistentSchema();
			}
			Expr newExpr = changeExpr(schema, exprText, report, expr, ufn, innerExprPtr, contentPtr, null);
			return param.setExpr(RSLinkParamExpr.createValueExpr(newExpr.getExpr()));
		}

		/// <summary>
		/// With a base reference the environment also includes that iteration (chart parts),
		/// without one only the container's data context. Both then go through getExpr with the
		/// given id.
		/// </summary>
		static private Expr changeExpr(
			ERSchema schema,
			String exprText,
			ReportSchema report,
			String id,
			ufn.intf.types.UFNames ufn,
			RSReportContPtr contentPtr,
			IterRef baseRefOrNull)
		{
			QueryEnv env;
			if (baseRefOrNull == null)
			{
				env = DataContextUtil.createInitialEnv(schema,
					DataContextUtil.getDataContext(report, contentPtr)
				);
			} else {
				env = DataContextUtil.createInitialEnv(schema,
					DataContextUtil.getDataContext(report, contentPtr, baseRefOrNull)
				);
			}
			return getExpr(exprText, schema, env, report, ufn, contentPtr, id);
		}

		/// <summary>
		/// Replaces the content modifier at the pointer's index and keeps the others.
		/// </summary>
		static private RSContentModifierArray changeExpr(
			ERSchema schema,
			String exprText,
			ReportSchema report,
			RSContentModifierArray contentModifiers,
			ufn.intf.types.UFNames ufn,
			GeneralExprPtr ptr,
			RSReportContPtr contentPtr)
		{

			int pos = ptr.getIdx();
			return contentModifiers.put(pos, changeExpr(schema, exprText, report, contentModifiers.get(pos), ufn, ptr.getInnerExprPtr(), contentPtr));
		}

		/// <summary>
		/// Content modifiers are parsed without a base reference, like paragraph expressions.
		/// </summary>
		static private RSContentModifier changeExpr(
			ERSchema schema,
			String exprText,
			ReportSchema report,
			RSContentModifier modifier,
			ufn.intf.types.UFNames ufn,
			InnerExprPtr innerExprPtr,
			RSReportContPtr contentPtr) {
			return modifier.setExpr(
				changeExpr(
					schema,
					exprText,
					report,
					modifier.getExpr(),
					ufn,
					innerExprPtr,
					contentPtr,
					null));
		}

		/// <summary>
		/// Only a caret selection can change a format. Grid, normal and table selections are
		/// accepted but leave the report unchanged, and any other selection kind throws.
		/// </summary>
		static public NewManipResult changeExprFromat(
			ExprFormat format,
			ReportSchema report,
			RSSel sel) 
		{

			if (sel.isCaret()) {
				return changeExprFormat(format, report, sel.asCaret());
			} else if (sel.isGrid() || sel.isNormal() || sel.isTable()) {
				return genrap.manip.impl.helpers.ResultHelper.createEmpty(report);
			} else {
				throw err.ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Acts only when the caret is inside a paragraph on an expression. Empty content,
		/// positions before or after an element, and paragraphs with no expression at the caret
		/// return the report unchanged. On success the content is stored back and the same caret is
		/// returned with an empty shape.
		/// </summary>
		static private NewManipResult changeExprFormat(
			ExprFormat format,
			ReportSchema report,
			RSCaret caret) 
		{

			RSContent content = ReportManip.getContent(report, caret.getPrefix());
			RSCaretPtr pos = caret.getSufix();
			if (pos.isEmptyContent()) {
				return genrap.manip.impl.helpers.ResultHelper.createEmpty(report);
			} else if (pos.isInside()) {
				RSCaretInsidePtr caretInside = pos.asInside();
				RSCaretElemPtr posElem = caretInside.getElemPtr();
				if (posElem.isBeforeElem() || posElem.isAfterElem()) {
					return genrap.manip.impl.helpers.ResultHelper.createEmpty(report);
				} else if (posElem.isPar()) {
					// PtrConverter resolves the paragraph the caret sits in; setExprPar later
					// writes it back at the same content position.
					RSPar par = PtrConverter.getExprPar(content, pos.asInside());
					FormatExpr formatExpr = tryGetFormatExpr(par, posElem.asPar());
					if (formatExpr != null) {
						formatExpr = formatExpr.setFormatting(Formatting.create(format));
						par = changeFormatExprInPar(par, posElem.asPar(), formatExpr);
						content = setExprPar(content, pos.asInside(), par);
						return genrap.manip.impl.helpers.ResultHelper.createWithCaret(
							ReportManip.changeRSContent(report, caret.getPrefix(), content),
							ManipShape.EMPTY,
							caret);
					} else {
						return genrap.manip.impl.helpers.ResultHelper.createEmpty(report);
					}
				} else {
					throw err.ManipErrors.inconsistentSchema();
				}
			} else {
				throw err.ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Returns null when the caret is not on an expression. A barcode yields a new FormatExpr
		/// with plain format and no break symbol around the barcode's expression, so the caller
		/// gets one type to restyle.
		/// </summary>
		static private FormatExpr tryGetFormatExpr(
			RSPar par,
			RSCaretParPtr ptr) 
		{

			// -1 from getExprIdx means no expression element at the caret.
			int ireloc = ExprInfoManip.getExprIdx(par, ptr);
			if (ireloc == -1) {
				return null;
			}
			RSParElemKind kind = par.getElems().get(ireloc).getKind();
			if (kind.isExpr()) {
				return kind.asExpr();
			} else if (kind.isBarcode()) {
				FormatExpr formatExpr1 = FormatExpr.create(kind.asBarcode().getExpr(), Formatting.create(
					ExprFormat.create(ExprFormatKind.createPlain(), BreakSymbolFormat.createNone())));
				return formatExpr1;
			} else if (kind.isText() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isAnchor()) {
				return null;
			} else {
				throw err.ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Looks up the expression index again and writes the element as an expression kind. The
		/// caller must have found an expression at the caret first, otherwise this throws
		/// wrongData. Because the kind is always rebuilt as an expression, a barcode at the caret
		/// is stored back as a formatted expression element.
		/// </summary>
		static private RSPar changeFormatExprInPar(
			RSPar par,
			RSCaretParPtr ptr,
			FormatExpr expr) 
		{

			int idx = ExprInfoManip.getExprIdx(par, ptr);
			if (idx == -1) {
				throw err.ManipErrors.wrongData();
			}
			RSParElems elems = par.getElems();
			RSParElem elem = elems.get(idx);
			elems = elems.put(idx, elem.setKind(RSParElemKind.createExpr(expr)));
			return par.setElems(elems);
		}

		/// <summary>
		/// Only a paragraph pointer may be written back here; any other kind is an internal error
		/// because the caller already checked for a paragraph.
		/// </summary>
		static private RSContent setExprPar(
			RSContent content,
			RSCaretInsidePtr ptr,
			RSPar par) 
		{

			if (ptr.getElemPtr().isPar()) {
				RSContentElems elems = content.getElems();
				elems = elems.put(ptr.getPos(), RSContentElem.createPar(par));
				return content.setElems(elems);
			} else {
				throw err.ManipErrors.internalError();
			}
		}

		/// <summary>
		/// Returns the id to rename to, or null to keep the old one. When newId is free in the
		/// report it is used as given. When it is taken, the old id is first dropped from the
		/// dictionary so it does not block the choice, and a similar unused identifier is generated
		/// from newId.
		/// </summary>
		static private String tryGetNewId(String newId, String oldId, ReportSchema report) 
		{
			// String equality here is ordinal and case-sensitive, so "Total" and "total" count as
			// different ids.
			if (newId.Equals(oldId)) {
				return null;
			} else if (!genrap.manip.impl.common.helpers.IdHelper.isIdLegal(newId)) {
				return null;
			}
			// A null schema is passed, and the dictionary holds the ids of the already rewritten
			// report.
			ExprDict exprDict = genrap.manip.impl.common.ExpressionExtractor.extract(report, null);
			if (!exprDict.hasKey(newId)) {
				return newId;
			}
			exprDict = exprDict.remove(oldId);
			return IdentGenerator.getSimilarIdent(newId, exprDict);
		}

		/// <summary>
		/// Needs two walks over the report with the same environment built from the report's
		/// parameters: the first collects all expressions, the second applies a one-entry
		/// old-to-new mapping. The IdChangeVisitor receives the collected expressions together with
		/// the mapping.
		/// </summary>
		static private ReportSchema changeExprId(
			ReportSchema report,
			String oldExprId,
			String newExprId) 
		{

			DataWalker walker = new DataWalker(null);
			ExpressionExtractorVisitor visitor = new ExpressionExtractorVisitor();
			QueryEnv env = genrap.manip.impl.common.helpers.DataEnvHelpers.createEmpty(report.getEntityParams(), report.getValueParams());
			walker.walk(env, report, visitor);
			IdDict dict = genrap.odl.intf.types.query.IdDict.EMPTY.put(oldExprId, newExprId);
			IdChangeVisitor visitor1 = new IdChangeVisitor(dict, visitor.getResult());
			return walker.walk(env, report, visitor1);
		}

		/// <summary>
		/// One walk with a visitor holding both rename dictionaries (entity and value parameters);
		/// the result carries the rewritten report.
		/// </summary>
		static public NewManipResult changeParamsNames(
			ReportSchema report,
			NamesDict entNames,
			NamesDict valNames) 
		{

			DataWalker walker = new DataWalker(null);
			ParamsNamesChangerVisitor visitor = new ParamsNamesChangerVisitor(entNames, valNames);
			QueryEnv env = genrap.manip.impl.common.helpers.DataEnvHelpers.createEmpty(report.getEntityParams(), report.getValueParams());
			report = walker.walk(env, report, visitor);
			return genrap.manip.impl.helpers.ResultHelper.createEmpty(report);
		}

		/// <summary>
		/// Builds a one-paragraph content holding the UF expression as a global expression, with an
		/// identifier made from the attribute key and unused among the report's expressions. The
		/// format is plain with no break symbol unless the UF expression supplies one. The
		/// paragraph takes the given element style. The content is placed at the root of the main
		/// content, with a data context whose iteration stack follows the tail's root path, and is
		/// packed as a cut-paragraph clipboard.
		/// </summary>
		static public RSClipboard tryGetUFExprContent(
			ufn.intf.types.UFExpr expr,
			EntityTail tail,
			ReportSchema report,
			ERSchema schema,
			NewElemStyle elemStyle) 
		{

			ExprDict dict = genrap.manip.impl.common.ExpressionExtractor.extract(report, schema);
			String expr_ident = genrap.manip.impl.common.helpers.IdentGenerator.getIdent(expr.getAttr().getKey(), dict);
			Expr expression = Expr.create(expr_ident, ExprKind.createGlobal(RSQueryVarRef.create(expr.getExpr())));
			ExprFormat format = ExprFormat.create(ExprFormatKind.createPlain(), BreakSymbolFormat.createNone());
			ufn.intf.types.ExprFormat exprFormat = expr.tryGetFormat();
			if (exprFormat != null) {
				format = ExprManipHelper.convert(exprFormat);
			}
			RSParElem parElem = RSParElem.create(elemStyle.getFont(), RSParElemKind.createExpr(FormatExpr.create(expression, Formatting.create(format))));
			RSPar par = RSPar.create(elemStyle.getFont(), RSHTabPosArray.EMPTY, elemStyle.getMargin(), elemStyle.getBorder(),
				elemStyle.getTextAlign(), elemStyle.getDirection(), elemStyle.getLineSpacing(), elemStyle.getIndent(), RSParElems.EMPTY.add(parElem), elemStyle.getAddBorderThickness(), elemStyle.getBackgroundStyle());
			RSContent content = genrap.manip.impl.helpers.ContentHelper.createWith(RSContentElem.createPar(par));
			RSReportContPtr position = RSReportContPtr.create(ReportElemPtr.createMainContent(), RSContentPtr.EMPTY);
			DataContext context = DataContext.create(report.getEntityParams(), report.getValueParams(), getStack(schema, expr.getEntity(), tail.getRootPath()));
			return RSClipboard.createContent(ClipboardMaker.createCutParClipboard(schema, context, content, report, position));
		}

		/// <summary>
		/// Walks the root path from its last link to its first. Each link adds an iteration over
		/// that link from the innermost environment slot, and the current entity moves across the
		/// relationship. The stack ends with an iteration over all instances of the entity reached
		/// last. Example: path [a, b] from entity E adds link(b), moves to E1, adds link(a), moves
		/// to E2, then adds all(E2). If a relationship cannot be found, the stack holds only
		/// all(E). An empty path gives the same single-entry stack.
		/// </summary>
		static private RSIterRefArray getStack(ERSchema schema, EntityRef entity, LinkPath rootPath) 
		{
			RSIterRefArray stack = RSIterRefArray.EMPTY;
			RSIterRefArray entityOnlyStack = stack.add(mkIterRef(
									   genrap.odl.intf.types.expr.DomainExpr.createAll(entity)));
			for (int i = rootPath.size() - 1; i >= 0; --i) {
				EntityRef nextEntity = tryGetNextEntity(schema, entity, rootPath.get(i));
				if (nextEntity == null) {
					return entityOnlyStack;
				}
				genrap.odl.intf.types.expr.DomainExpr dExpr = genrap.odl.intf.types.expr.DomainExpr.mkLink(EnvRef.mkLocal(0, 0), LinkPath.EMPTY.add(rootPath.get(i)));
				stack = stack.add(
					mkIterRef(dExpr));
				entity = nextEntity;
			}
			return stack.add(
				mkIterRef(genrap.odl.intf.types.expr.DomainExpr.createAll(entity)));
		}

		/// <summary>
		/// Every iteration built here has an empty name, the always-true filter and no sort order.
		/// </summary>
		static private IterRef mkIterRef(genrap.odl.intf.types.expr.DomainExpr dExpr) 
		{
			return IterRef.create("", RSQueryBaseRef.create(OrderedForExpr.create(ForExpr.mkForEntity(dExpr, TRUE_FILTER), SortOrder.EMPTY)));
		}

		/// <summary>
		/// Returns null when the link names no relationship in the schema. Otherwise it returns the
		/// from-entity for a forward link and the to-entity for a backward one.
		/// </summary>
		static private EntityRef tryGetNextEntity(ERSchema schema, EntityRef entity, RelLink relLink) 
		{
			Relationship rel = RelLinkHelper.tryGetRelationship(relLink, schema.getRels());
			if (rel == null) {
				return null;
			}
			return relLink.getForward() ? rel.getEntFrom() : rel.getEntTo();
		}
	} // @class ExprManip
} // @namespace genrap.manip.impl.complex.text
