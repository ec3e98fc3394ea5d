/*
 * Adds, removes and toggles the header and footer rows of a grid that a selection points into, and
 * returns the changed report. Each public entry finds the grid's enclosing content and the grid's
 * index in it from the selection. It edits the grid through a ContentManip and its GridManip,
 * writes the content back with ReportManip.changeRSContent, and wraps the report and the
 * ContentManip shape in a result with no selection. A new normal header or footer is copied from
 * the matching page header or footer, and a new page header or footer is copied from the matching
 * normal row. When there is no source row, an empty row is built from the grid's column detail
 * cells. Copied cells have their named expressions collected, and their content passes through an
 * identifier-changing visitor before it is reused.
 */
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using genrap.reportschema.@base;
using genrap.manip.impl.helpers;
using genrap.manip.impl.err;
using genrap.manip.impl.structmanip;
using genrap.manip.impl.types;
using genrap.manip.impl.data;
using genrap.manip.impl.common;
using genrap.manip.impl.common.visitors;
using genrap.manip.impl.common.helpers;
using genrap.odl.intf.types.query;

namespace genrap.manip.impl.complex.headers
{
	/// <summary>
	/// Stateless holder of static operations; every method takes the report or grid and returns a
	/// new value instead of keeping state.
	/// </summary>
	public class																							 //:198
		GridHeadersManipFunc																				 //:198,198-199,21
	{																						 //:199
		/// <summary>
		/// Returns the grid at the selection's grid position, or null when that element is a page
		/// break, paragraph, table or chart. The callers use null to return an empty result instead
		/// of failing.
		/// </summary>
		private static RSGrid tryGetGrid(																	 //:201
			ReportSchema report, RSSel sel																 //:201
			)																							 //:201
		{																						 //:201
			RSReportContPtr gridUcc = SelHelper.tryGetGridSuperContext(											 //:202
				sel																							 //:202
				);																						 //:202
			// A selection that is not inside a grid context is reported as wrong data.
			if (gridUcc == null) throw ManipErrors.wrongData();												 //:203
																										 //:204
			RSContent content = ReportManip.getContent(													 //:205
				report, gridUcc																				 //:205
				);																						 //:205

			java.lang.Integer gridCellIx = SelHelper.tryGetGridSuperPos(sel);										 //:206
			// Here a missing index is an internal error, while showHeader and removeHeader report
			// the same case as wrong data.
			if (gridCellIx == null) throw ManipErrors.internalError();										 //:207
																										 //:208
			RSContentElem elem = content.getElems().get(											 //:209
				gridCellIx.intValue()																		 //:209
				);																						 //:209
			RSGrid grid;																					 //:211
			// Only a grid element yields a value. The four other known kinds give null, and any
			// other kind means the schema is inconsistent.
			if (elem.isGrid())																				 //:211
			{																				 //:211
				grid = elem.asGrid();																		 //:212
			}																	//:212
			else if (elem.isPageBr())																		 //:213
			{																	 //:213
				grid = null;																		 //:214
			}																	//:214
			else if (elem.isPar())																			 //:215
			{																	 //:215
				grid = null;																		 //:216
			}																	//:216
			else if (elem.isTable())																		 //:217
			{																	 //:217
				grid = null;																		 //:218
			}																	//:218
			else if (elem.isChart())																		 //:219
			{																	 //:219
				grid = null;																		 //:220
			}																	//:220
			else																							 //:221
			{																	 //:221
				throw ManipErrors.inconsistentSchema();													 //:222
			}																						 //:223
			return grid;																					 //:224
		}																						 //:224
																										 //:224
		public static NewManipResult showHeader(														 //:226
			ReportSchema report, RSSel sel,																 //:226
			RSIterEdge row																				 //:226
			)																							 //:226
		{																						 //:226
			// Adds one header or footer row to the selected grid. If the element is not a grid,
			// the result is empty and the report is unchanged.
			RSGrid grid = GridHeadersManipFunc.tryGetGrid(												 //:227
				report, sel																					 //:227
				);																						 //:227
			NewManipResult result;																			 //:228
			if (grid == null)																				 //:228
			{																				 //:228
				result = ResultHelper.createEmpty(													 //:229
					report																					 //:229
					);																				 //:229
			}																	//:229
			else																							 //:230
			{																	 //:230
				// The context and index are looked up again because tryGetGrid returns only the
				// grid itself.
				RSReportContPtr gridUcc = SelHelper.tryGetGridSuperContext(											 //:231
					sel																						 //:231
					);																					 //:231
				if (gridUcc == null) throw ManipErrors.wrongData();											 //:232
																										 //:233
				RSContent content = ReportManip.getContent(												 //:234
					report, gridUcc																			 //:234
					);																					 //:234

				java.lang.Integer gridCellIx = SelHelper.tryGetGridSuperPos(sel);									 //:235
				if (gridCellIx == null) throw ManipErrors.wrongData();										 //:236
																										 //:237
				ContentManip cm = new ContentManip(													 //:238
					content, gridUcc																		 //:239
					);																				 //:239
				GridManip gm = cm.getGridManip(gridCellIx.intValue());										 //:241
				// The grid that is edited comes from the GridManip, not from tryGetGrid's return
				// value.
				RSGrid result2 = gm.getResult();											 //:242
				// Passes false as allways, so any page header or footer created here gets that
				// flag.
				result2 = GridHeadersManipFunc.showHeader(result2, row, gridUcc, report, false);  //:243
				// The whole element at the grid's index is swapped for the rebuilt grid.
				cm.replaceContentElemWithoutMapping(													 //:244
					RSContentElem.createGrid(result2),													 //:244,245
					gridCellIx.intValue()																	 //:245
					);																				 //:245
				// The returned report replaces the local one, and apply wraps that updated report
				// together with the ContentManip's shape.
				report = ReportManip.changeRSContent(													 //:246
					report, gridUcc, cm.getResult()														 //:247
					);																				 //:247
				result = GridHeadersManipFunc.apply(report, cm.getShape());							 //:248
			}																						 //:249
			return result;																					 //:250
		}																						 //:250
																										 //:250
		public static NewManipResult removeHeader(														 //:252
			ReportSchema report, RSSel sel,																 //:252
			RSIterEdge row																				 //:252
			)																							 //:252
		{																						 //:252
			// Removes the normal header, normal footer, page header or page footer, chosen by the
			// row edge. Removing a detail row fails as wrong data, and an unknown edge kind fails
			// as an inconsistent schema.
			RSGrid grid = GridHeadersManipFunc.tryGetGrid(												 //:253
				report, sel																					 //:253
				);																						 //:253
			RSReportContPtr gridUcc = SelHelper.tryGetGridSuperContext(													 //:254
				sel																							 //:254
				);																						 //:254
			if (gridUcc == null) throw ManipErrors.wrongData();													 //:255
																										 //:256
			RSContent content = ReportManip.getContent(													 //:257
				report, gridUcc																				 //:257
				);																						 //:257
			java.lang.Integer gridCellIx = SelHelper.tryGetGridSuperPos(sel);											 //:258
			if (gridCellIx == null) throw ManipErrors.wrongData();												 //:259
																										 //:260
			ContentManip cm = new ContentManip(														 //:261
				content, gridUcc																			 //:262
				);																					 //:262
			GridManip gm = cm.getGridManip(gridCellIx.intValue());												 //:264
			NewManipResult result;																			 //:265
			// Same rule as showHeader: when the element at the index is not a grid, the report
			// comes back unchanged.
			if (grid == null)																				 //:265
			{																				 //:265
				result = ResultHelper.createEmpty(														 //:266
					report																					 //:266
					);																				 //:266
			}																	//:266
			else																							 //:267
			{																	 //:267
				if (row.isHeader())																			 //:268
				{																	 //:268
					gm.cutNormalHeader();																	 //:269
				}																	//:269
				else if (row.isFooter())																	 //:270
				{																	 //:270
					gm.cutNormalFooter();																	 //:271
				}																	//:271
				else if (row.isPageHeader())																 //:272
				{																	 //:272
					gm.cutPageHeader();																		 //:273
				}																	//:273
				else if (row.isPageFooter())																 //:274
				{																	 //:274
					gm.cutPageFooter();																		 //:275
				}																	//:275
				else if (row.isDetail())																	 //:276
				{																	 //:276
					throw ManipErrors.wrongData();														 //:277
				}																	//:277
				else																						 //:278
				{																	 //:278
					throw ManipErrors.inconsistentSchema();												 //:279
				}																					 //:280
				// updateGrid must run after the cut so that cm.getResult and cm.getShape include
				// the removal.
				cm.updateGrid(gm);																			 //:281
				content = cm.getResult();																	 //:282
				report = ReportManip.changeRSContent(													 //:283
					report, gridUcc, content															 //:284
					);																				 //:284
				result = GridHeadersManipFunc.apply(report, cm.getShape());							 //:285
			}																						 //:286
			return result;																					 //:287
		}																						 //:287
																										 //:287
		private static NewManipResult apply(															 //:289
			ReportSchema report, genrap.manip.impl.types.ManipShape shape									 //:289,289-290,57
			)																							 //:289
		{																						 //:289
			// Result without a selection, so after any header edit the caller gets no selection
			// back.
			NewManipResult result = ResultHelper.createWithoutSel(										 //:290
				report, shape																				 //:290
				);																						 //:290
			return result;																					 //:291
		}																						 //:291
																										 //:291
		public static NewManipResult showHideFirstPageHeader(											 //:293
			ReportSchema report, RSSel sel																 //:293
			)																							 //:293
		{																						 //:293
			// Toggles the first-page header by calling showHide with first set to true.
			NewManipResult newManipResult												 //:294
				= GridHeadersManipFunc.showHide(report, sel, true);								 //:294
			return newManipResult;																			 //:296
		}																						 //:296
																										 //:296
		public static NewManipResult showHideLastPageFooter(											 //:298
			ReportSchema report, RSSel sel																 //:298
			)																							 //:298
		{																						 //:298
			// Toggles the last-page footer by calling showHide with first set to false.
			NewManipResult newManipResult												 //:299
				= GridHeadersManipFunc.showHide(report, sel, false);							 //:299
			return newManipResult;																			 //:301
		}																						 //:301
																										 //:301
		private static NewManipResult showHide(														 //:303
			ReportSchema report, RSSel sel,																 //:303
			bool first																				 //:303
			)																							 //:303
		{																						 //:303
			// Unlike showHeader and removeHeader, this path does not call tryGetGrid, so it never
			// returns an empty result for a non-grid element. A missing context or index both fail
			// as wrong data.
			RSReportContPtr gridUcc = SelHelper.tryGetGridSuperContext(											 //:305
				sel																							 //:305
				);																						 //:305
			if (gridUcc == null) throw ManipErrors.wrongData();													 //:306
																										 //:307
			RSContent content = ReportManip.getContent(													 //:308
				report, gridUcc																				 //:308
				);																						 //:308
			java.lang.Integer gridCellIx = SelHelper.tryGetGridSuperPos(sel);											 //:309
			if (gridCellIx == null) throw ManipErrors.wrongData();												 //:310
																										 //:311
			ContentManip cm = new ContentManip(														 //:312
				content, gridUcc																			 //:313
				);																					 //:313
			GridManip gm = cm.getGridManip(gridCellIx.intValue());												 //:315
			// Exactly one of the two toggles runs per call, and the first flag selects which.
			if (first)																						 //:316
			{																	 //:316
				gm.showHideFirstPageHeader();															 //:317
			}																	//:317
			else																							 //:318
			{																	 //:318
				gm.showHideLastPageFooter();															 //:319
			}																						 //:320
			cm.updateGrid(gm);																				 //:321
			content = cm.getResult();																		 //:322
			report = ReportManip.changeRSContent(														 //:323
				report, gridUcc, content																	 //:324
				);																					 //:324
			NewManipResult result												 //:325
				= GridHeadersManipFunc.apply(report, cm.getShape());						 //:325
			return result;																					 //:327
		}																						 //:327

		/// <summary>
		/// Returns the grid with the requested row added, but only if that row is absent; otherwise
		/// the grid comes back unchanged. The new row copies its counterpart: the normal header
		/// from the page header, the normal footer from the page footer, the page header from the
		/// normal header, and the page footer from the normal footer. When the counterpart is
		/// missing, an empty row is used. allways is stored only in new page headers and footers.
		/// Example: showing a page header on a grid that has a normal header but no page header
		/// copies the normal header's cells and wraps them with allways.
		/// </summary>
		public static RSGrid showHeader(																 //:329
			RSGrid grid, RSIterEdge row, RSReportContPtr context,										 //:329
			ReportSchema report,																		 //:329
			bool allways																				 //:330
			)																							 //:330
		{																						 //:330
			if (row.isHeader())																				 //:331
			{																	 //:331
				grid = GridHeadersManipFunc.insertNormalHeader(												 //:332
					GridHeadersManipFunc.createCopy(grid, grid.tryGetPageHeader(),							 //:333,333-334,77
						context, report															 //:334
						), grid																			 //:334
					);																				 //:334
			}																	//:334
			else if (row.isFooter())																		 //:335
			{																	 //:335
				grid = GridHeadersManipFunc.insertNormalFooter(												 //:336
					GridHeadersManipFunc.createCopy(grid, grid.tryGetPageFooter(),							 //:337,337-338,77
						context, report															 //:338
						), grid																			 //:338
					);																				 //:338
			}																	//:338
			else if (row.isPageHeader())																	 //:339
			{																	 //:339
				grid = GridHeadersManipFunc.insertPageHeader(												 //:340
					RSGridPageHeader.create(allways,											 //:341,341-342,12
						GridHeadersManipFunc.createCopy(grid, grid.tryGetNormalHeader(),						 //:342,342-343,77
							context, report														 //:343
							)																		 //:343
						), grid																			 //:343
					);																				 //:343
			}																	//:343
			else if (row.isPageFooter())																	 //:344
			{																	 //:344
				// Page footers are wrapped with RSGridPageHeader.create as well, the same type
				// used for page headers.
				grid = GridHeadersManipFunc.insertPageFooter(												 //:345
					RSGridPageHeader.create(allways,											 //:346,346-347,12
						GridHeadersManipFunc.createCopy(grid, grid.tryGetNormalFooter(),						 //:347,347-348,77
							context, report														 //:348
							)																		 //:348
						), grid																			 //:348
					);																				 //:348
			}																	//:348
			else if (row.isDetail())																		 //:349
			{																	 //:349
				// Detail rows cannot be added this way.
				throw ManipErrors.wrongData();															 //:350
			}																	//:350
			else																							 //:351
			{																	 //:351
				throw ManipErrors.inconsistentSchema();													 //:352
			}																						 //:353
			return grid;																					 //:354
		}																						 //:354
																										 //:354
		private static RSGridHeader createCopy(															 //:356
			RSGrid gr, RSGridPageHeader headerOrNull,										 //:356,357-358,118
			RSReportContPtr context, ReportSchema report										 //:358
			)																							 //:356
		{																						 //:356
			// Copies the inner header of a page header or footer, leaving its allways flag behind.
			// With no page row, it builds an empty row sized to the grid's columns.
			RSGridHeader result;																			 //:358
			if (headerOrNull == null)																		 //:358
			{																	 //:358
				result = GridHeadersManipFunc.createEmpty(gr);										 //:359
			}																	//:359
			else																							 //:360
			{																	 //:360
				result = GridHeadersManipFunc.createCopy(													 //:361
					headerOrNull.getHeader(), context, report											 //:362,362-363,118
					);																				 //:363
			}																						 //:364
			return result;																					 //:365
		}																						 //:365
																										 //:365
		private static RSGridHeader createCopy(															 //:367
			RSGrid gr, RSGridHeader headerOrNull,											 //:367,368-369,108
			RSReportContPtr context, ReportSchema report										 //:369
			)																							 //:367
		{																						 //:367
			// Same null fallback for a normal header or footer, which is copied directly.
			RSGridHeader result;																			 //:369
			if (headerOrNull == null)																		 //:369
			{																	 //:369
				result = GridHeadersManipFunc.createEmpty(gr);										 //:370
			}																	//:370
			else																							 //:371
			{																	 //:371
				result = GridHeadersManipFunc.createCopy(													 //:372
					headerOrNull, context, report														 //:372,372-373,118
					);																				 //:373
			}																						 //:374
			return result;																					 //:375
		}																						 //:375
																										 //:375
		private static RSGridHeader createCopy(															 //:377
			RSGridHeader header, RSReportContPtr context, ReportSchema report							 //:377,377-378,38
			)																							 //:377
		{																						 //:377
			// Copies a header in two passes. The first pass collects the named expressions of
			// every cell's content into one dictionary. The second pass rewrites each cell's
			// content with an identifier-changing visitor. Borders are taken from the source
			// header unchanged.
			RSCells cells = header.getCells();															 //:378
			RSCells newCells = RSCells.EMPTY;															 //:379
			ExprDict exprDict = ExprDict.EMPTY;															 //:381
			for (int cellIx = 0; cellIx < cells.size(); cellIx++)										 //:383
			{																	 //:383
				RSCell cell = cells.get(cellIx);														 //:384
				exprDict = GridHeadersManipFunc.update(													 //:384
						exprDict, cell.getContent(), context, report			 //:384
					);																					 //:384
			}																						 //:384
			// The whole report's expression dictionary and the copied cells' dictionary are both
			// given to IdentMaker to build the visitor, together with an empty IdDict.
			ExprDict newExprDict = ExpressionExtractor.extract(report, null);	 //:386
			IdChangeVisitor icd = IdentMaker.getIdChangeVisitor(newExprDict,										 //:387
				exprDict,																				 //:387
				IdDict.EMPTY																				 //:387
				);																						 //:387
			// A single query environment serves every cell, because all cells share the same
			// context.
			QueryEnv env = GridHeadersManipFunc.getEnv(report, context);			 //:388
																										 //:389
			for (int cellIx = 0; cellIx < cells.size(); cellIx++)										 //:390
			{																	 //:390
				RSCell cell = cells.get(cellIx);														 //:391
				RSContent newContent = IdentMaker.makeIdents(icd,										 //:392
					env, cell.getContent()																	 //:392
					);																					 //:392
				// Each new cell keeps the source cell's vertical alignment, margin and background
				// and gets only the rewritten content. RSCells.add returns a collection that must
				// be reassigned, and the order of the cells is preserved.
				newCells = newCells.add(RSCell.create(													 //:393
						cell.getVAlign(), cell.tryGetMargin(),				 //:393
						newContent, cell.getBackgroundStyle()				 //:393
					)																					 //:393
					);																				 //:393
			}																						 //:393
																										 //:394
			RSGridHeader answer =									 //:395
				RSGridHeader.create(													 //:395
				newCells, header.getHorizBorders(),									 //:395
				header.getVertBorders()												 //:395
				);																					 //:395
			return answer;																					 //:396
		}																						 //:396
																										 //:396
		private static QueryEnv getEnv(																	 //:398
			ReportSchema report, RSReportContPtr ptr										 //:398
			)																							 //:398
		{																						 //:398
			// Builds a query environment that holds only the params and vparams of the data
			// context at ptr.
			DataContext context = DataContextUtil.getDataContext(										 //:399
				report, ptr																				 //:399
				);																						 //:399
			QueryEnv result = DataEnvHelpers.createEmpty(												 //:400
				context.getParams(), context.getVparams()											 //:401
				);																					 //:401
			return result;																					 //:402
		}																						 //:402
																										 //:402
		private static ExprDict update(																	 //:404
			ExprDict dict, RSContent content,												 //:404,405,33
			RSReportContPtr ptr, ReportSchema report											 //:405
			)																							 //:404
		{																						 //:404
			// Resolves the data context on every call, so a header of n cells resolves it n times
			// during the first pass of createCopy. The environment is built the same way as in
			// getEnv.
			DataContext context = DataContextUtil.getDataContext(										 //:406
				report, ptr																				 //:406
				);																						 //:406
			QueryEnv env = DataEnvHelpers.createEmpty(												 //:407
				context.getParams(), context.getVparams()											 //:408
				);																					 //:408
			// Extracts the named expressions of this one content and merges them into the running
			// dictionary.
			ExprDict newDict = ExpressionExtractor.extract(content, null, env);						 //:409
			ExprDict result = GridHeadersManipFunc.update(dict, newDict);					 //:410
			return result;																					 //:411
		}																						 //:411
																										 //:411
		private static ExprDict update(																	 //:413
			ExprDict dict, ExprDict newDict													 //:413,414-415,33
			)																							 //:413
		{																						 //:413
			// Null entries are skipped, and each other expression goes in through put, whose
			// return value replaces dict.
			foreach(NamedExpr expr in newDict.getAll())													 //:414
			{																	 //:414
				if (expr != null)																		 //:414
				{																	 //:414
					dict = dict.put(expr);																 //:415
				}																	//:415
			}																						 //:415
			return dict;																					 //:416
		}																						 //:416
																										 //:416
		private static RSGridHeader createEmpty(RSGrid gr)											 //:418
		{																						 //:418
			// Builds a header with one empty cell per column, n horizontal border lines and n + 1
			// vertical ones, where n is the column count. Example: a 3-column grid gets 3 cells, 3
			// horizontal lines and 4 vertical lines. A grid with no columns gets no cells, no
			// horizontal lines and 1 vertical line.
			RSGridHeader result =										 //:419
				RSGridHeader.create(														 //:419
					GridHeadersManipFunc.createCells(gr),								 //:420
					GridHeadersManipFunc.createBorders(gr.getColumns().size()),			 //:421
				GridHeadersManipFunc.createBorders(											 //:422
					gr.getColumns().size() + 1											 //:422
					)																				 //:422
				);																					 //:423
			return result;																					 //:424
		}																						 //:424
																										 //:424
		private static RSBorderLines createBorders(int size)										 //:426
		{																						 //:426
			// Each line has no style, a width of 0 pt and a transparent color. A size of 0 returns
			// RSBorderLines.EMPTY.
			RSBorderLines result = RSBorderLines.EMPTY;													 //:427
			for (int i = 0; i < size; i++)																 //:429
			{																	 //:429
				result = result.add(RSBorderLine.create(												 //:430
						LineStyle.createNone(), LengthHelper.createPt(0.0),						 //:431
						Color.createTransparent()													 //:432
					)																				 //:432
					);																				 //:432
			}																						 //:432

			return result;																					 //:433
		}																						 //:433

		private static RSCells createCells(RSGrid gr)												 //:435
		{																						 //:435
			// Each cell copies its alignment, margin and background from the column's detail cell,
			// so the empty row matches the detail styling while its content is empty.
			int size = gr.getColumns().size();															 //:436
			RSCells result = RSCells.EMPTY;																 //:437
			for (int i = 0; i < size; i++)																 //:439
			{																	 //:439
				RSCell cell = gr.getColumns().get(i).getDetail();										 //:440
				result = result.add(RSCell.create(														 //:441
						cell.getVAlign(), cell.tryGetMargin(),									 //:442
						GridHeadersManipFunc.getEmpty(), cell.getBackgroundStyle()				 //:443
					)																					 //:443
					);																				 //:443
			}																						 //:443
			return result;																					 //:444
		}																						 //:444
																										 //:444
		private static RSContent getEmpty()															 //:446
		{																						 //:446
			RSContent result = ContentHelper.createEmpty();												 //:447
			return result;																					 //:448
		}																						 //:448
																										 //:448
		private static RSGrid insertNormalHeader(RSGridHeader header, RSGrid grid)					 //:450
		{																						 //:450
			// A normal header is set only when none exists, so showing a header that is already
			// present leaves the grid as it was.
			if (grid.tryGetNormalHeader() == null)														 //:450
			{																	 //:450
				grid = grid.setNormalHeader(header);													 //:451
			}																						 //:451
			return grid;																					 //:452
		}																						 //:452
																										 //:452
		private static RSGrid insertNormalFooter(RSGridHeader header, RSGrid grid)					 //:454
		{																						 //:454
			// A normal footer is set only when none exists.
			if (grid.tryGetNormalFooter() == null)														 //:454
			{																	 //:454
				grid = grid.setNormalFooter(header);													 //:455
			}																						 //:455
			return grid;																					 //:456
		}																						 //:456
																										 //:456
		private static RSGrid insertPageHeader(RSGridPageHeader header, RSGrid grid)					 //:458
		{																						 //:458
			// A page header is set only when none exists, so the allways value of an existing one
			// is kept.
			if (grid.tryGetPageHeader() == null)														 //:458
			{																	 //:458
				grid = grid.setPageHeader(header);														 //:459
			}																						 //:459
			return grid;																					 //:460
		}																						 //:460
																										 //:460
		private static RSGrid insertPageFooter(RSGridPageHeader header, RSGrid grid)				 //:462
		{																						 //:462
			// A page footer is set only when none exists.
			if (grid.tryGetPageFooter() == null)														 //:462
			{																	 //:462
				grid = grid.setPageFooter(header);														 //:463
			}																						 //:463
			return grid;																					 //:464
		}																						 //:464
	}																							 //:465
}																								 //:466
