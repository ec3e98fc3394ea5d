/*
 * Cuts a selection out of a grid element in report content and returns the new report schema
 * together with a clipboard, expression dictionaries, a place and a caret or a removed selection.
 * The public static cut builds an instance, whose constructor resolves the selected grid, and the
 * private cut then picks one of four paths: remove the whole grid, clear parts before a paste, cut
 * a column range, or cut full-width rows through GridCutHelper. Each path reads the content with
 * ReportManip, edits it through ContentManip and GridManip, and writes it back with
 * changeRSContent. It then extracts expressions from the edited report and from the clip, and
 * packs everything through ResultHelper.
 */
namespace genrap.manip.impl.complex.cut
{
	public class GridCut
	{
		/// <summary>
		/// Schema used when building clipboard data and when extracting expressions from both the
		/// report and the clip.
		/// </summary>
		private readonly genrap.odl.intf.types.erschema.ERSchema schema;
		private readonly genrap.reportschema.document.ReportSchema report;
		/// <summary>
		/// May be null; each path maps it to the edited layout only when it is non-null, otherwise
		/// null is passed on unchanged.
		/// </summary>
		private readonly genrap.reportschema.selAndPtrs.RSPlace placeOrNull;
		/// <summary>
		/// When set, a partial selection takes the clear-before-paste path, which puts nothing on
		/// the clipboard.
		/// </summary>
		private readonly bool beforePaste;
		private readonly genrap.reportschema.selAndPtrs.RSGridSel sel;
		/// <summary>
		/// Resolved once in the constructor from the original report; the dispatch tests in the
		/// private cut measure the selection against it.
		/// </summary>
		private readonly genrap.reportschema.document.RSGrid grid;
		
		private GridCut(genrap.reportschema.selAndPtrs.RSGridSel sel, genrap.odl.intf.types.erschema.ERSchema schema, genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSPlace placeOrNull, bool beforePaste)
		{
			this.schema = schema;
			this.report = report;
			this.placeOrNull = placeOrNull;
			this.beforePaste = beforePaste;
			this.sel = sel;
			// Must run after report and sel are assigned, because getGrid reads both; it throws
			// unless the selected element is a grid.
			grid = this.getGrid();
		}
		
		/// <summary>
		/// Entry point; the instance exists only to share the arguments and the resolved grid
		/// across the helpers for this one call.
		/// </summary>
		public static genrap.manip.impl.types.CutResult cut(genrap.odl.intf.types.erschema.ERSchema schema, genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSGridSel sel, genrap.reportschema.selAndPtrs.RSPlace placeOrNull, bool beforePaste)
		{
			GridCut cut = new GridCut(sel, schema, report, placeOrNull, beforePaste);
			return cut.cut();
		}
		
		/// <summary>
		/// The order of the tests sets priority: a selection of the whole grid deletes the grid
		/// even when beforePaste is true, and the width test is reached only when beforePaste is
		/// false.
		/// </summary>
		private genrap.manip.impl.types.CutResult cut()
		{
			if (genrap.manip.impl.helpers.GridCutHelper.isSelectedAllGrid(sel.getBegin(), sel.getEnd(), grid))
			{
				return GridCut.cutAllGrid(sel, this.schema, report, placeOrNull);
			}
			else if (beforePaste)
			{
				return this.cutGridContentBeforePaste(sel, this.schema, report);
			}
			else if (!genrap.manip.impl.helpers.GridCutHelper.isWholeWidth(sel.getBegin(), sel.getEnd(), grid))
			{
				// The selection is narrower than the grid, so only the chosen columns are cut;
				// false is passed so cutParts runs in its normal mode.
				return this.cutGridContent(sel, this.schema, report, placeOrNull, false);
			}
			else
			{
				// The selection spans the full width, so GridCutHelper splits the grid into the
				// part that remains and the part that was cut.
				genrap.manip.impl.types.ElementsAfterGridCut info = 
					genrap.manip.impl.helpers.GridCutHelper.cut(sel.getBegin(), sel.getEnd(), grid);
				return GridCut.cut(sel, this.schema, report, placeOrNull, info, grid);
			}
		}
		
		/// <summary>
		/// Removes the selected columns in the selected row kinds and leaves the clipboard empty,
		/// so a following paste can fill the gap. The place is passed through unmapped and the
		/// selection is removed.
		/// </summary>
		private genrap.manip.impl.types.CutResult cutGridContentBeforePaste(genrap.reportschema.selAndPtrs.RSGridSel sel, genrap.odl.intf.types.erschema.ERSchema schema, genrap.reportschema.document.ReportSchema report)
		{
			genrap.reportschema.selAndPtrs.RSReportContPtr contPtr = sel.getGridPtr().getContent();
			int gridPtr = sel.getGridPtr().getPos();
			genrap.reportschema.document.RSContent content = 
				genrap.manip.impl.structmanip.ReportManip.getContent(report, contPtr);
			genrap.manip.impl.structmanip.ContentManip contentManip = 
				new genrap.manip.impl.structmanip.ContentManip(content, contPtr);
			genrap.manip.impl.structmanip.GridManip gridManipGridAfterManip = contentManip.getGridManip(gridPtr);
			int begin = sel.getBegin().getCol();
			int end = sel.getEnd().getCol();
			// Flags which row kinds (header, page header, details, page footer, footer) lie inside
			// the selection's row range, so that only those parts of the columns are cut.
			genrap.manip.impl.types.ConvertInfo convertInfo = this.getConvertInfo();
			// The last argument is true, which marks the before-paste mode of cutParts; note that
			// its flags come in the order details, footer, page footer.
			gridManipGridAfterManip.cutParts(begin, end, convertInfo.getIsHeader(), convertInfo.getIsPageHeader(), convertInfo.getIsDetails(), convertInfo.getIsFooter(), convertInfo.getIsPageFooter(), true);
			// The edited grid must be written back into ContentManip before getResult, or the
			// content would come back unchanged.
			contentManip.updateGrid(gridManipGridAfterManip);
			content = contentManip.getResult();
			genrap.reportschema.document.ReportSchema reportAfterManip = genrap.manip.impl.structmanip.ReportManip.changeRSContent(report, contPtr, content);
			genrap.odl.intf.types.query.ExprDict contentExpr = 
				genrap.manip.impl.common.ExpressionExtractor.extract(reportAfterManip, schema);
			// Nothing was copied, so the clip expressions are empty and only the content
			// expressions are recomputed.
			genrap.odl.intf.types.query.ExprDict clipExpr = genrap.odl.intf.types.query.ExprDict.EMPTY;
			genrap.reportschema.clipboard.RSClipboard clipboard = 
				genrap.reportschema.clipboard.RSClipboard.createEmpty();
			return genrap.manip.impl.helpers.ResultHelper.createWithClipbordAndPlaceRemoveSel(reportAfterManip, contentManip.getShape(), clipboard, placeOrNull, clipExpr, contentExpr);
		}
		
		/// <summary>
		/// Handles a full-width row cut. info carries the element that remains, the element that
		/// was cut and mapper info, which drive the grid edit, the place mapping and the modifiers
		/// that go on the clipboard.
		/// </summary>
		private static genrap.manip.impl.types.CutResult cut(genrap.reportschema.selAndPtrs.RSGridSel sel, genrap.odl.intf.types.erschema.ERSchema schema, genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSPlace placeOrNull, genrap.manip.impl.types.ElementsAfterGridCut info, genrap.reportschema.document.RSGrid grid)
		{
			genrap.manip.impl.types.GridCutMapperInfo mapperInfo = info.getMapperInfo();
			genrap.reportschema.selAndPtrs.RSContentElemPtr gridPtr = sel.getGridPtr();
			genrap.reportschema.document.RSContent content = 
				genrap.manip.impl.structmanip.ReportManip.getContent(report, gridPtr.getContent());
			genrap.reportschema.selAndPtrs.RSReportContPtr path = gridPtr.getContent();
			genrap.manip.impl.structmanip.ContentManip contentManip = 
				new genrap.manip.impl.structmanip.ContentManip(content, path);
			// Modifiers for the selection are taken before the grid is edited, so they are read
			// from the content as it was.
			genrap.reportschema.document.RSContentModifierArray mods = 
				contentManip.getCutGridCondSel(sel, mapperInfo);
			genrap.manip.impl.structmanip.GridManip gridManipGridAfterManip = contentManip.getGridManip(gridPtr.getPos());
			genrap.reportschema.document.RSContentElem remain = info.tryGetRemain();
			// updateInfo clears the flags for header and footer sections that the original grid
			// lacks, so the cut does not address rows that do not exist.
			gridManipGridAfterManip.cut(mapperInfo, GridCut.updateInfo(mapperInfo.getInfo(), grid), remain);
			// The content element is replaced only when a remaining element exists; its mapper and
			// shape come from the grid edit just made.
			if (remain != null)
			{
				contentManip.upadateElem(gridPtr.getPos(), remain, gridManipGridAfterManip.getMapper(), gridManipGridAfterManip.getShape());
			}
			content = contentManip.getResult();
			genrap.reportschema.selAndPtrs.RSPlace place = placeOrNull;
			if (placeOrNull != null)
			{
				// The place is remapped through the same adjusted flags and through the
				// remain-to-table mapping, so it matches the new grid layout.
				place = genrap.manip.impl.complex.common.PlaceMapper.mapPlaceAfterGridCut(placeOrNull, genrap.reportschema.selAndPtrs.RSContentElemPtr.create(path, gridPtr.getPos()), GridCut.updateInfo(mapperInfo.getInfo(), grid), mapperInfo.getRemainElemToTable());
			}
			// The clip holds the cut element alone, or empty content when nothing was cut; either
			// way it carries the modifiers taken earlier.
			genrap.reportschema.document.RSContentElem options = info.tryGetCuted();
			genrap.reportschema.document.RSContent clips = genrap.manip.impl.helpers.ContentHelper.createEmpty();
			if (options != null)
			{
				clips = GridCut.createWith(options);
			}
			clips = clips.setContentModifiers(mods);
			// The report parameter is replaced with the edited report, so the data context and
			// expressions below are read from the state after the cut.
			report = genrap.manip.impl.structmanip.ReportManip.changeRSContent(report, gridPtr.getContent(), content);
			genrap.manip.impl.types.DataContext dataContextCut = genrap.manip.impl.data.DataContextUtil.getDataContext(report, gridPtr.getContent());
			genrap.reportschema.clipboard.ContentClipboardExt contentClipboard = 
				genrap.manip.impl.complex.common.ClipboardMaker.createContentClipboard(schema, dataContextCut, clips, report, gridPtr.getContent());
			genrap.reportschema.clipboard.RSClipboard clipboard = 
				genrap.reportschema.clipboard.RSClipboard.createContent(contentClipboard);
			genrap.odl.intf.types.query.ExprDict contentExpr = genrap.manip.impl.common.ExpressionExtractor.extract(report, schema);
			genrap.odl.intf.types.query.ExprDict clipExpr = 
				genrap.manip.impl.common.ExpressionExtractor.extract(clips, schema, genrap.manip.impl.data.DataContextUtil.createInitialEnv(schema, dataContextCut));
			// The caret is placed at the start of the element at the grid's position in the edited
			// content.
			return genrap.manip.impl.helpers.ResultHelper.createWithClipbordAndPlace(report, contentManip.getShape(), genrap.reportschema.selAndPtrs.RSCaret.create(gridPtr.getContent(), genrap.manip.impl.helpers.CaretHelper.createSuffixAtBeginOfContentElem(content, gridPtr.getPos())), clipboard, place, clipExpr, contentExpr);
		}
		
		private static genrap.reportschema.document.RSContent createWith(genrap.reportschema.document.RSContentElem elem)
		{
			return genrap.manip.impl.helpers.ContentHelper.createWith(elem);
		}
		
		/// <summary>
		/// True when the selection's rows run from the grid's first row to its last, that is, the
		/// selected columns are taken over their full height.
		/// </summary>
		private static bool isSelectedGridCols(genrap.reportschema.document.RSGrid grid, genrap.reportschema.document.RSGridSelPtr beginPtr, genrap.reportschema.document.RSGridSelPtr endPtr)
		{
			int minRow = genrap.manip.impl.helpers.PosHelper.getBegin(grid);
			int maxRow = genrap.manip.impl.helpers.PosHelper.getEnd(grid);
			int beginRow = genrap.manip.impl.helpers.PosHelper.getGridPos(beginPtr.getRow());
			int endRow = genrap.manip.impl.helpers.PosHelper.getGridPos(endPtr.getRow());
			return minRow == beginRow && maxRow == endRow;
		}
		
		/// <summary>
		/// Cuts a column range narrower than the grid. It first copies the selected columns into
		/// cutGrid and builds the clip from that copy, then removes the parts from the real grid.
		/// </summary>
		private genrap.manip.impl.types.CutResult cutGridContent(genrap.reportschema.selAndPtrs.RSGridSel sel, genrap.odl.intf.types.erschema.ERSchema schema, genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSPlace placeOrNull, bool beforePaste)
		{
			genrap.reportschema.selAndPtrs.RSReportContPtr contPtr = sel.getGridPtr().getContent();
			int gridPtr = sel.getGridPtr().getPos();
			genrap.reportschema.document.RSContent content = 
				genrap.manip.impl.structmanip.ReportManip.getContent(report, contPtr);
			genrap.manip.impl.structmanip.ContentManip contentManip = 
				new genrap.manip.impl.structmanip.ContentManip(content, contPtr);
			genrap.manip.impl.structmanip.GridManip gridManipGridAfterManip = contentManip.getGridManip(gridPtr);
			int begin = sel.getBegin().getCol();
			int end = sel.getEnd().getCol();
			genrap.manip.impl.types.ConvertInfo convertInfo = this.getConvertInfo();
			genrap.reportschema.selAndPtrs.RSPlace place = placeOrNull;
			bool rowSelected = GridCut.isSelectedGridCols(gridManipGridAfterManip.getResult(), 
				sel.getBegin(), sel.getEnd());
			// Built from the grid before cutParts runs; reversing the order would copy the grid
			// after the columns are already gone.
			genrap.reportschema.document.RSGrid cutGrid = genrap.manip.impl.helpers.GridCutHelper.createCutGrid(gridManipGridAfterManip.getResult(), begin, end, convertInfo.getIsHeader(), convertInfo.getIsPageHeader(), convertInfo.getIsPageFooter(), convertInfo.getIsFooter());
			// The selection is rebased onto cutGrid: with begin 2 and end 4, gmsBegin is column 0
			// and gmsEnd is column 2 of the copy, with the same rows.
			genrap.reportschema.document.RSGridSelPtr gmsBegin = genrap.reportschema.document.RSGridSelPtr.create(0, sel.getBegin().getRow());
			genrap.reportschema.document.RSGridSelPtr gmsEnd = genrap.reportschema.document.RSGridSelPtr.create(end - begin, sel.getEnd().getRow());
			// Default used when the rebased selection covers all of cutGrid: both the remaining
			// and the cut element are the whole copy, with every flag false.
			genrap.manip.impl.types.ElementsAfterGridCut info = genrap.manip.impl.types.ElementsAfterGridCut.create(genrap.reportschema.document.RSContentElem.createGrid(cutGrid), genrap.reportschema.document.RSContentElem.createGrid(cutGrid), genrap.manip.impl.types.GridCutMapperInfo.create(false, false, genrap.manip.impl.types.ConvertInfo.create(false, false, false, false, false)));
			if (!genrap.manip.impl.helpers.GridCutHelper.isSelectedAllGrid(gmsBegin, gmsEnd, cutGrid))
			{
				// Otherwise the copy is narrowed to the selected rows, and the cut part becomes
				// the clip.
				info = genrap.manip.impl.helpers.GridCutHelper.cut(gmsBegin, gmsEnd, cutGrid);
			}
			// The place is remapped only when the selected columns span every row; with a partial
			// height it is passed on as given.
			if (rowSelected && placeOrNull != null)
			{
				place = genrap.manip.impl.complex.common.PlaceMapper.mapPlaceAfterGridColsCut(placeOrNull, genrap.reportschema.selAndPtrs.RSContentElemPtr.create(contPtr, gridPtr), begin, end);
			}
			genrap.reportschema.document.RSContentModifierArray mods = 
				contentManip.getCutGridCondSel(sel, info.getMapperInfo());
			genrap.reportschema.document.RSContentElem options = info.tryGetCuted();
			genrap.reportschema.document.RSContent clips = genrap.manip.impl.helpers.ContentHelper.createEmpty();
			if (options != null)
			{
				clips = GridCut.createWith(options);
			}
			clips = clips.setContentModifiers(mods);
			gridManipGridAfterManip.cutParts(begin, end, convertInfo.getIsHeader(), convertInfo.getIsPageHeader(), convertInfo.getIsDetails(), convertInfo.getIsFooter(), convertInfo.getIsPageFooter(), beforePaste);
			contentManip.updateGrid(gridManipGridAfterManip);
			content = contentManip.getResult();
			genrap.reportschema.document.ReportSchema reportAfterManip = genrap.manip.impl.structmanip.ReportManip.changeRSContent(report, contPtr, content);
			// The data context here comes from the edited report, while cutAllGrid takes it from
			// the report before the grid is deleted.
			genrap.manip.impl.types.DataContext dataContextCut = genrap.manip.impl.data.DataContextUtil.getDataContext(reportAfterManip, contPtr);
			genrap.reportschema.clipboard.ContentClipboardExt contentClipboard = 
				genrap.manip.impl.complex.common.ClipboardMaker.createContentClipboard(schema, dataContextCut, clips, reportAfterManip, contPtr);
			genrap.odl.intf.types.query.ExprDict contentExpr = 
				genrap.manip.impl.common.ExpressionExtractor.extract(reportAfterManip, schema);
			genrap.odl.intf.types.query.ExprDict clipExpr = genrap.manip.impl.common.ExpressionExtractor.extract(clips, schema, genrap.manip.impl.data.DataContextUtil.createInitialEnv(schema, dataContextCut));
			genrap.reportschema.clipboard.RSClipboard clipboard = 
				genrap.reportschema.clipboard.RSClipboard.createContent(contentClipboard);
			return genrap.manip.impl.helpers.ResultHelper.createWithClipbordAndPlaceRemoveSel(reportAfterManip, contentManip.getShape(), clipboard, place, clipExpr, contentExpr);
		}
		
		/// <summary>
		/// Deletes the grid element and puts the whole grid on the clipboard; the modifiers are
		/// taken with every row kind flagged.
		/// </summary>
		private static genrap.manip.impl.types.CutResult cutAllGrid(genrap.reportschema.selAndPtrs.RSGridSel sel, genrap.odl.intf.types.erschema.ERSchema schema, genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSPlace placeOrNull)
		{
			genrap.reportschema.selAndPtrs.RSContentElemPtr gridSel = sel.getGridPtr();
			genrap.reportschema.document.RSContent contentToCut = 
				genrap.manip.impl.structmanip.ReportManip.getContent(report, gridSel.getContent());
			// The grid is captured before deletion, because the clip is built from it afterwards.
			genrap.reportschema.document.RSGrid gridToCut = 
				contentToCut.getElems().get(gridSel.getPos()).asGrid();
			genrap.reportschema.selAndPtrs.RSReportContPtr contPtr = gridSel.getContent();
			genrap.manip.impl.structmanip.ContentManip contentManip = 
				new genrap.manip.impl.structmanip.ContentManip(contentToCut, contPtr);
			genrap.reportschema.document.RSContentModifierArray mods = contentManip.getCutGridCondSel(sel, genrap.manip.impl.types.GridCutMapperInfo.create(false, false, genrap.manip.impl.types.ConvertInfo.create(true, true, true, true, true)));
			// Begin and end are the same position, so this removes the grid element only.
			contentManip.deleteElements(gridSel.getPos(), gridSel.getPos());
			contentToCut = contentManip.getResult();
			genrap.reportschema.document.RSContent clips = GridCut.createWith(gridToCut);
			clips = clips.setContentModifiers(mods);
			// The element count after the cut decides where the caret goes.
			int elemsSizeAfterCut = contentToCut.getElems().size();
			genrap.manip.impl.types.DataContext dataContextCut = genrap.manip.impl.data.DataContextUtil.getDataContext(report, gridSel.getContent());
			genrap.reportschema.document.ReportSchema reportAfterManip = genrap.manip.impl.structmanip.ReportManip.changeRSContent(report, gridSel.getContent(), contentToCut);
			genrap.reportschema.clipboard.ContentClipboardExt contentClipboard = 
				genrap.manip.impl.complex.common.ClipboardMaker.createContentClipboard(schema, dataContextCut, clips, reportAfterManip, gridSel.getContent());
			genrap.reportschema.clipboard.RSClipboard clipboard = 
				genrap.reportschema.clipboard.RSClipboard.createContent(contentClipboard);
			genrap.odl.intf.types.query.ExprDict contentExpr = 
				genrap.manip.impl.common.ExpressionExtractor.extract(reportAfterManip, schema);
			genrap.odl.intf.types.query.ExprDict clipExpr = genrap.manip.impl.common.ExpressionExtractor.extract(clips, schema, genrap.manip.impl.data.DataContextUtil.createInitialEnv(schema, dataContextCut));
			genrap.reportschema.selAndPtrs.RSPlace place = placeOrNull;
			if (placeOrNull != null)
			{
				place = genrap.manip.impl.complex.common.PlaceMapper.tryCutPtrElem(gridSel, placeOrNull);
			}
			genrap.manip.impl.types.CutResult cutResult;
			// Caret placement, for example with three elements: if the grid was the only element,
			// the caret goes into the now empty content. If the grid sat at position 2, the size
			// becomes 2, so the caret goes to the end of element 1. If the grid sat at position 0,
			// the caret goes to the start of the element now at position 0.
			if (elemsSizeAfterCut == 0)
			{
				cutResult = genrap.manip.impl.helpers.ResultHelper.createWithClipbordAndPlace(reportAfterManip, contentManip.getShape(), genrap.reportschema.selAndPtrs.RSCaret.create(gridSel.getContent(), genrap.reportschema.selAndPtrs.RSCaretPtr.createEmptyContent(true)), clipboard, place, clipExpr, contentExpr);
			}
			else if (gridSel.getPos() == elemsSizeAfterCut)
			{
				cutResult = genrap.manip.impl.helpers.ResultHelper.createWithClipbordAndPlace(reportAfterManip, contentManip.getShape(), genrap.reportschema.selAndPtrs.RSCaret.create(gridSel.getContent(), genrap.manip.impl.helpers.CaretHelper.createSuffixAtEndOfContentElem(contentToCut, elemsSizeAfterCut - 1)), clipboard, place, clipExpr, contentExpr);
			}
			else
			{
				cutResult = genrap.manip.impl.helpers.ResultHelper.createWithClipbordAndPlace(reportAfterManip, contentManip.getShape(), genrap.reportschema.selAndPtrs.RSCaret.create(gridSel.getContent(), genrap.manip.impl.helpers.CaretHelper.createSuffixAtBeginOfContentElem(contentToCut, gridSel.getPos())), clipboard, place, clipExpr, contentExpr);
			}
			return cutResult;
		}
		
		/// <summary>
		/// Each flag is set when isBetweenOrEqual places that row kind between the selection's
		/// begin and end rows, ends included.
		/// </summary>
		private genrap.manip.impl.types.ConvertInfo getConvertInfo()
		{
			bool isHeaderSet = genrap.manip.impl.helpers.GridRowHelper.isBetweenOrEqual(genrap.reportschema.document.RSIterRow.createHeader(), sel.getBegin().getRow(), sel.getEnd().getRow());
			bool isPageHeaderSet = genrap.manip.impl.helpers.GridRowHelper.isBetweenOrEqual(genrap.reportschema.document.RSIterRow.createPageHeader(), sel.getBegin().getRow(), sel.getEnd().getRow());
			bool isDetailsSet = genrap.manip.impl.helpers.GridRowHelper.isBetweenOrEqual(genrap.reportschema.document.RSIterRow.createDetail(), sel.getBegin().getRow(), sel.getEnd().getRow());
			bool isPageFooterSet = genrap.manip.impl.helpers.GridRowHelper.isBetweenOrEqual(genrap.reportschema.document.RSIterRow.createPageFooter(), sel.getBegin().getRow(), sel.getEnd().getRow());
			bool isFooterSet = genrap.manip.impl.helpers.GridRowHelper.isBetweenOrEqual(genrap.reportschema.document.RSIterRow.createFooter(), sel.getBegin().getRow(), sel.getEnd().getRow());
			return genrap.manip.impl.types.ConvertInfo.create(isHeaderSet, isPageHeaderSet, isDetailsSet, isPageFooterSet, isFooterSet);
		}
		
		/// <summary>
		/// Wraps a grid as one-element content; used for the whole-grid clip.
		/// </summary>
		public static genrap.reportschema.document.RSContent createWith(genrap.reportschema.document.RSGrid grid)
		{
			return genrap.manip.impl.helpers.ContentHelper.createWith(genrap.reportschema.document.RSContentElem.createGrid(grid));
		}
		
		/// <summary>
		/// Accepts only a grid element. A paragraph, table, page break or chart throws wrongData,
		/// and any other element kind throws inconsistentSchema.
		/// </summary>
		private genrap.reportschema.document.RSGrid getGrid()
		{
			genrap.reportschema.document.RSContent content = 
				genrap.manip.impl.structmanip.ReportManip.getContent(report, sel.getGridPtr().getContent());
			genrap.reportschema.document.RSContentElem elem = content.getElems().get(sel.getGridPtr().getPos());
			genrap.reportschema.document.RSGrid grid;
			if (elem.isPar())
			{
				throw genrap.manip.impl.err.ManipErrors.wrongData();
			}
			else if (elem.isTable())
			{
				throw genrap.manip.impl.err.ManipErrors.wrongData();
			}
			else if (elem.isGrid())
			{
				grid = elem.asGrid();
			}
			else if (elem.isPageBr())
			{
				throw genrap.manip.impl.err.ManipErrors.wrongData();
			}
			else if (elem.isChart())
			{
				throw genrap.manip.impl.err.ManipErrors.wrongData();
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return grid;
		}
		
		/// <summary>
		/// Clears the header, page header, page footer and footer flags for sections the grid does
		/// not have; for example, isHeader true on a grid with no normal header becomes false. The
		/// details flag is left as given.
		/// </summary>
		private static genrap.manip.impl.types.ConvertInfo updateInfo(genrap.manip.impl.types.ConvertInfo info, genrap.reportschema.document.RSGrid grid)
		{
			if (grid.tryGetNormalHeader() == null)
			{
				info = info.setIsHeader(false);
			}
			if (grid.tryGetPageHeader() == null)
			{
				info = info.setIsPageHeader(false);
			}
			if (grid.tryGetPageFooter() == null)
			{
				info = info.setIsPageFooter(false);
			}
			if (grid.tryGetNormalFooter() == null)
			{
				info = info.setIsFooter(false);
			}
			return info;
		}
	}
}
