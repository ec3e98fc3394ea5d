/*
 * Walks a report schema's data-bearing parts and lets a DataWalkerVisitor rewrite each expression
 * it finds, returning a schema rebuilt only where something changed. The public walk methods go
 * down a fixed path: body content, then report headers and footers, then prompting settings.
 * Content goes down to elements, cell modifiers and links, and elements go down to grids,
 * paragraphs, tables and charts, whose cells hold nested content again. Each level compares the
 * walked child with the original, mostly by reference, and calls the matching set method only on a
 * difference, so untouched branches keep their original objects. When a schema is given, grids and
 * charts push their base reference onto the query environment before their inner expressions are
 * walked.
 */
using System;

using genrap.manip.impl.common.visitors;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.erschema;
using genrap.reportschema.document;
using genrap.manip.impl.err;
using genrap.manip.impl.common.helpers;
using ocean.common;

namespace genrap.manip.impl.common
{
	/// <summary>
	/// Provides custom visiting pattern using DataWalkerVisitor (walk/act approach).
	/// </summary>
	public class DataWalker : System.Object
	{
		/// <summary>
		/// May be null; when null, grids, charts and grid-cell modifiers walk with the unchanged
		/// environment instead of one pushed from their base reference.
		/// </summary>
		private readonly ERSchema schemaOrNull;

		public DataWalker(ERSchema schemaOrNull)
		{
			this.schemaOrNull = schemaOrNull;
		}		
		
		/// <summary>
		/// Walks content, then headers, then optional prompting settings, reassigning rs after each
		/// step so later steps start from the already updated schema.
		/// </summary>
		public virtual ReportSchema walk(QueryEnv env, ReportSchema rs, DataWalkerVisitor visitor)
		{
			RSContent content = rs.getContent();
			RSContent newContent = walk(env, content, visitor);
			if (content != newContent)
				rs = rs.setContent(newContent);

			RSReportHeaders headers = rs.getHeaders();
			RSReportHeaders newHeaders = walk(env, headers, visitor);
			if (headers != newHeaders)
				rs = rs.setHeaders(newHeaders);

			// Prompting settings are optional; a null result skips this step and leaves rs as it
			// is.
			ParameterPrompts prompts = rs.tryGetPromptingSettings();
			if(prompts != null)
			{
				ParameterPrompts newPrompts = walkPromptingSettings(env, prompts, visitor);	

				if (prompts != newPrompts)
					rs = rs.setPromptingSettings(newPrompts);
			}
			return rs;
		}

		/// <summary>
		/// Builds a new collection from EMPTY, putting each prompt returned by visitor.walkPrompt
		/// in getAll order, rather than patching the old one.
		/// </summary>
		private ParameterPrompts walkPromptingSettings(QueryEnv env, ParameterPrompts oldSettings, DataWalkerVisitor visitor)
		{
			ParameterPrompts newSettings = ParameterPrompts.EMPTY;
			foreach(ParamPrompt prompt in oldSettings.getAll())
			{
				Err.errN(prompt);
				ParamPrompt np = visitor.walkPrompt(env, prompt);
				newSettings = newSettings.put(np);
			}
			return newSettings;
		}

		/// <summary>
		/// Top-level content uses the same environment as both the data environment and the folio
		/// environment.
		/// </summary>
		public virtual RSContent walk(QueryEnv env, RSContent content, DataWalkerVisitor visitor)
		{
			return walkContent(env, env, content, visitor);
		}

		/// <summary>
		/// The normal header/footer is always walked; the first and last ones are optional and are
		/// walked only when tryGet returns non-null.
		/// </summary>
		private RSReportHeaders walk(QueryEnv env, RSReportHeaders headers, DataWalkerVisitor visitor)
		{
			RSReportHeaders result = headers;
			HeaderFooter hf = result.getNormal();
			HeaderFooter wHf = walk(env, hf, visitor);
			if(hf != wHf)
				result = result.setNormal(wHf);
			
			HeaderFooter f = result.tryGetFirst();
			if(f != null)
			{
				HeaderFooter wf = walk(env, f, visitor);
				if(f != wf)
					result = result.setFirst(wf);
			}
			HeaderFooter l = result.tryGetLast();
			if(l != null)
			{
				HeaderFooter wl = walk(env, l, visitor);
				if(l != wl)
					result = result.setLast(wl);
			}
			return result;
		}

		/// <summary>
		/// Walks header content and then footer content with the same environment.
		/// </summary>
		private HeaderFooter walk(QueryEnv env, HeaderFooter hf, DataWalkerVisitor visitor)
		{
			RSContent header = hf.getHeader();
			RSContent wHeader = walk(env, header, visitor);
			if(header != wHeader)
				hf = hf.setHeader(wHeader);
				
			RSContent footer = hf.getFooter();
			RSContent wFooter = walk(env, footer, visitor);
			HeaderFooter result = footer == wFooter ? hf : hf.setFooter(wFooter);
			
			return result;
		}

		/// <summary>
		/// env is the data environment for expressions and folioEnv is passed separately; grids
		/// replace both with their own pushed environment for columns.
		/// </summary>
		private RSContent walkContent(QueryEnv env, QueryEnv folioEnv, RSContent content, DataWalkerVisitor visitor)
		{			
			RSContentElems elems = content.getElems();
			
			// welems keeps the original reference, so after the loop a reference comparison tells
			// whether any element was replaced.
			RSContentElems welems = elems;
			for(int i = 0; i < elems.size(); ++i)
			{
				RSContentElem elem = elems.get(i);
				RSContentElem welem = walkContentElem(env, folioEnv, elem, visitor);
				if(elem != welem)
					elems = elems.put(i, welem);
			}
			if(welems != elems)
				content = content.setElems(elems);

			RSContentModifierArray mods = content.getContentModifiers();

			
			// Receives the already walked elements, so a grid-cell modifier resolves its grid
			// position against the updated list.
			RSContentModifierArray wMods = walkContentModifiers(env, folioEnv, mods, visitor, elems);
			if(mods != wMods)
				content = content.setContentModifiers(wMods);
			
			RSContentLinks links = content.getLinks();
			RSContentLinks wLinks = walkContentLinks(env, folioEnv, links, visitor);
			if(links != wLinks)
				content = content.setLinks(wLinks);
			
			return content;
		}

		/// <summary>
		/// Unlike most collections here, a link is replaced only when its destination differs by eq
		/// rather than by reference.
		/// </summary>
		private RSContentLinks walkContentLinks(QueryEnv env, QueryEnv folioEnv,
			RSContentLinks links, DataWalkerVisitor visitor)
		{
			RSContentLinks wLinks = links;
			for(int i = 0; i < links.size(); ++i)
			{
				RSContentLink link = links.get(i);
				RSContentLinkDest d = link.getLinkDest();
				RSContentLinkDest wd = walkLinkDest(env, folioEnv, d, visitor);
				if(!d.eq(wd))
					wLinks = wLinks.put(i, link.setLinkDest(wd));
			}
			return wLinks;
		}

		/// <summary>
		/// A destination is either a repository link, whose parameters are walked, or an external
		/// expression walked with the Other origin; any other kind is thrown as an error built from
		/// the destination.
		/// </summary>
		private RSContentLinkDest walkLinkDest(QueryEnv env, QueryEnv folioEnv, RSContentLinkDest linkDest,
			DataWalkerVisitor visitor)
		{
			RSContentLinkDest result;
			if(linkDest.isRepository())
			{
				RepositoryLink rld = linkDest.asRepository();
				RSLinkParams rlps = rld.getParams();
				RSLinkParams wRlps = walkLinkParams(env, folioEnv, rlps, visitor);
				if(!rlps.eq(wRlps))
					result = RSContentLinkDest.createRepository(rld.setParams(wRlps));
				else
					result = linkDest;
			}
			else if(linkDest.isExternal())
			{
				Expr rld = linkDest.asExternal();
				Expr wRld = visitor.walkExpr(env, folioEnv, rld, ExprOrigin.createOther());
				if(!rld.eq(wRld))
					result = RSContentLinkDest.createExternal(wRld);
				else
					result = linkDest;
			}
			else
				throw Err.errM(linkDest);
			
			return result;
		}

		/// <summary>
		/// Each parameter is replaced at its own index, so the order and count of parameters are
		/// kept.
		/// </summary>
		private RSLinkParams walkLinkParams(QueryEnv env, QueryEnv folioEnv, RSLinkParams @params, DataWalkerVisitor visitor)
		{
			RSLinkParams result = @params;
			for(int i = 0; i < @params.size(); ++i)
			{
				RSLinkParam param = @params.get(i);
				RSLinkParam m = walkLinkParam(env, folioEnv, param, visitor);
				if(param != m)
					result = result.put(i, m);
			}
			return result;
		}

		/// <summary>
		/// Identifier expressions use the visitor overload that takes the parameter id; value
		/// expressions are wrapped together with that id into an Expr so the general overload can
		/// walk them.
		/// </summary>
		private RSLinkParam walkLinkParam(QueryEnv env, QueryEnv folioEnv,
			RSLinkParam param, DataWalkerVisitor visitor)
		{
			RSLinkParamExpr expr = param.getExpr();
			if(expr.isIdentExpr())
			{
				IdentExpr ie = expr.asIdentExpr();
				IdentExpr wie = visitor.walkExpr(env, param.getId(), ie);
				if(wie != ie)
					param = param.setExpr(RSLinkParamExpr.createIdentExpr(wie));
			}
			else if(expr.isValueExpr())
			{
				ExprKind type = expr.asValueExpr();
				Expr fakeExpr = Expr.create(param.getId(), type);
				Expr wVal = visitor.walkExpr(env, folioEnv, fakeExpr, ExprOrigin.createOther());
				// Both the value expression and the id are copied back, since the visitor may
				// change either; for example, if only the id changes, setExpr still writes the
				// unchanged kind and setId writes the new id.
				if(!fakeExpr.eq(wVal))
				{
					param = param.setExpr(RSLinkParamExpr.createValueExpr(wVal.getExpr()));
					param = param.setId(wVal.getId());
				}
			}
			else
				throw Err.errM(expr);
			
			return param;
		}

		
		/// <summary>
		/// Walks each modifier in order and replaces it at the same index when the walked one is a
		/// different object.
		/// </summary>
		private RSContentModifierArray walkContentModifiers(QueryEnv env, QueryEnv folioEnv, 
			RSContentModifierArray mods, DataWalkerVisitor visitor, RSContentElems elems)
		{
			for(int i = 0; i < mods.size(); ++i)
			{
				RSContentModifier mod = mods.get(i);
				RSContentModifier wMod = walkContentModifier(env, folioEnv, mod, visitor, elems);
				if(mod != wMod)
					mods = mods.put(i, wMod);
			}
			return mods;
		}

		/// <summary>
		/// Chart modifiers are walked with the environments passed in by walkChart, not with the
		/// chart's pushed environment.
		/// </summary>
		private RSChartModifierArray walkChartModifiers(QueryEnv env, QueryEnv folioEnv, 
			RSChartModifierArray mods, DataWalkerVisitor visitor)
		{
			for(int i = 0; i < mods.size(); ++i)
			{
				RSChartModifier mod = mods.get(i);
				RSChartModifier wMod = walkChartModifier(env, folioEnv, mod, visitor);
				if(mod != wMod)
					mods = mods.put(i, wMod);
			}
			return mods;
		}

		/// <summary>
		/// The modifier's selection decides which environment its expression sees: grid cells use
		/// the target grid's environment, and grid, normal and table selections use the caller's
		/// env and folioEnv.
		/// </summary>
		private RSContentModifier walkContentModifier(QueryEnv env, QueryEnv folioEnv, 
			RSContentModifier modifier, DataWalkerVisitor visitor, RSContentElems elems)
		{
			Expr expr = modifier.getExpr();
			RSCondSel cs = modifier.getSelection();
			Expr w;			
			if(cs.isGridCells())
			{
				QueryEnv modifiedEnv;
				if(schemaOrNull != null)
				{
					// The selection's position indexes the content elements; getElemAsGrid throws
					// if the element there is not a grid.
					RSContentElem elem = elems.get(cs.asGridCells().getPos());
					RSGrid grid = getElemAsGrid(elem);
					modifiedEnv = DataEnvManip.push(schemaOrNull, env, grid.getBaseRef());
				}
				else
				{
					modifiedEnv = env;
				}
				
				// The pushed environment serves as both data and folio environment, matching how
				// grid columns are walked.
				w = visitor.walkExpr(modifiedEnv, modifiedEnv, expr, ExprOrigin.createOther());
			}
			else if(cs.isGrid() || cs.isNormal() || cs.isTable())
			{
				w = visitor.walkExpr(env, folioEnv, expr, ExprOrigin.createOther());
			}
			else
				throw ManipErrors.inconsistentSchema();			
			
			return expr != w ? modifier.setExpr(w) : modifier;
		}

		private RSChartModifier walkChartModifier(QueryEnv env, QueryEnv folioEnv, 
			RSChartModifier modifier, DataWalkerVisitor visitor)
		{
			Expr expr = modifier.getExpr();
			Expr w = visitor.walkExpr(env, folioEnv, expr, ExprOrigin.createOther());			
			return expr != w ? modifier.setExpr(w) : modifier;
		}
		
		/// <summary>
		/// Turns a content element into a grid; a chart, page break, paragraph or table throws
		/// wrongData, and any other kind throws inconsistentSchema.
		/// </summary>
		private RSGrid getElemAsGrid(RSContentElem elem)
		{
			RSGrid grid;
			if(elem.isGrid())
			{
				grid = elem.asGrid();
			}
			else
			{
				if(elem.isChart() || elem.isPageBr() || elem.isPar() || elem.isTable())
					throw ManipErrors.wrongData();
				else
					throw ManipErrors.inconsistentSchema();
			}
			return grid;
		}
		
		/// <summary>
		/// Dispatches on element kind and re-wraps a walked child in a new element only when the
		/// child object changed; page breaks pass through untouched.
		/// </summary>
		private RSContentElem walkContentElem(QueryEnv env, QueryEnv folioEnv, 
			RSContentElem elem, DataWalkerVisitor visitor)
		{
			RSContentElem result;
			if(elem.isGrid())
			{
				RSGrid grid = elem.asGrid();
				// Grids get only env, because walkGrid builds its own environment and does not use
				// the caller's folio environment.
				RSGrid wgrid = walkGrid(env, grid, visitor);
				result = grid != wgrid ? RSContentElem.createGrid(wgrid) : elem;
			}
			else if(elem.isPar())
			{
				RSPar par = elem.asPar();
				RSPar wpar = walkPar(env, folioEnv, par, visitor);
				result = wpar != par ? RSContentElem.createPar(wpar) : elem;
			}
			else if(elem.isTable())
			{
				RSTable table = elem.asTable();
				RSTable wt = walkTable(env, folioEnv, table, visitor);
				result = table != wt ? RSContentElem.createTable(wt) : elem;
			}
			else if(elem.isPageBr())
			{
				result = elem;
			}
			else if(elem.isChart())
			{
				RSChart chart = elem.asChart();
				RSChart wChart = walkChart(env, folioEnv, chart, visitor);
				result = chart != wChart ? RSContentElem.createChart(wChart) : elem;
			}
			else
				throw ManipErrors.inconsistentSchema();
			
			return result;
		}
		
		/// <summary>
		/// Series and x-label expressions use the chart's pushed environment with the outer folio
		/// environment, while modifiers and the final visitor.walkChart call get the outer env.
		/// </summary>
		private RSChart walkChart(QueryEnv env, QueryEnv folioEnv, RSChart chart, DataWalkerVisitor visitor)
		{
			RSChartSerieArray series = chart.getSeries();
			RSChartSerieArray wSeries = series;
			QueryEnv modifiedEnv;
			if(schemaOrNull != null)
				modifiedEnv = DataEnvManip.push(schemaOrNull, env, chart.getBaseRef());
			else
				modifiedEnv = env;
			
			for(int i = 0; i < chart.getSeries().size(); ++i)
			{
				RSChartSerie serie = chart.getSeries().get(i);
				Expr expr = serie.getExpr().getExpr();
				Expr w = visitor.walkExpr(modifiedEnv, folioEnv, expr, ExprOrigin.createOther());

				// A changed series expression is written back through FormatExpr and the series
				// and then stored at index i; for example, a change in the series at index 2 makes
				// wSeries differ from series, so setSeries runs.
				if(expr != w)
				{
					FormatExpr fe = serie.getExpr();
					fe = fe.setExpr(w);
					serie = serie.setExpr(fe);
					wSeries = wSeries.put(i, serie);
				}
			}
			if(wSeries != series)
				chart = chart.setSeries(wSeries);
			
			RSChartModifierArray mods = chart.getModifiers();			
			RSChartModifierArray wMods = walkChartModifiers(env, folioEnv, mods, visitor);
			if(mods != wMods)
				chart = chart.setModifiers(wMods);
			
			RSChartLabels xl = chart.getXLabels();
			Expr xlExpr = xl.getExpr();
			Expr wXl = visitor.walkExpr(modifiedEnv, folioEnv, xlExpr, ExprOrigin.createOther());
			if(xlExpr != wXl)
			{
				xl = xl.setExpr(wXl);								
				chart = chart.setXLabels(xl);
			}
			
			// The visitor sees the chart only after all its expressions have been walked, and its
			// result becomes this element's result.
			return visitor.walkChart(env, chart);
		}
		
		/// <summary>
		/// The four header and footer sections are walked with the outer env and the pushed
		/// environment as folio environment, in the order normal header, normal footer, page
		/// header, page footer; each step returns the possibly updated grid for the next.
		/// </summary>
		private RSGrid walkGrid(QueryEnv env, RSGrid grid, DataWalkerVisitor visitor)
		{
			QueryEnv modifiedEnv;
			if(schemaOrNull != null)
				modifiedEnv = DataEnvManip.push(schemaOrNull, env, grid.getBaseRef());
			else
				modifiedEnv = env;
			
			grid = walkGridNormalHeader(env, grid, visitor, modifiedEnv);
			grid = walkGridNormalFooter(env, grid, visitor, modifiedEnv);
			grid = walkGridPageHeader(env, grid, visitor, modifiedEnv);
			grid = walkGridPageFooter(env, grid, visitor, modifiedEnv);

			RSGridColumns columns = grid.getColumns();
			RSGridColumns wColumns = columns;
			// Column detail cells use the pushed environment for both data and folio.
			for(int i = 0; i < columns.size(); ++i)
			{
				RSGridColumn column = columns.get(i);
				RSGridColumn walkedColumn = walkGridColumn(modifiedEnv,modifiedEnv, column, visitor);
				if(column != walkedColumn)
					columns = columns.put(i, walkedColumn);
			}
			if(columns != wColumns)
				grid = grid.setColumns(columns);
				
			// The visitor gets the fully walked grid last, with the outer env.
			return visitor.walkGrid(env, grid);
			
		}
		
		/// <summary>
		/// Page footers are optional; when present, their inner header cells are walked and the
		/// page footer is rebuilt around the new header.
		/// </summary>
		private RSGrid walkGridPageFooter(QueryEnv env, RSGrid grid, 
			DataWalkerVisitor visitor, QueryEnv modifiedEnv)
		{
			RSGridPageHeader ph = grid.tryGetPageFooter();
			if(ph != null)
			{
				RSGridHeader header = ph.getHeader();
				RSGridHeader wHeader = header;
				wHeader = walkGridHeader(env, modifiedEnv, wHeader, visitor);
				if(header != wHeader)
				{
					grid = grid.setPageFooter(ph.setHeader(wHeader));
				}
			}
			return grid;
		}

		/// <summary>
		/// Same as the page footer step, for the optional page header.
		/// </summary>
		private RSGrid walkGridPageHeader(QueryEnv env, RSGrid grid, 
			DataWalkerVisitor visitor, QueryEnv modifiedEnv)
		{
			RSGridPageHeader ph = grid.tryGetPageHeader();
			if(ph != null)
			{
				RSGridHeader header = ph.getHeader();
				RSGridHeader wHeader = header;
				wHeader = walkGridHeader(env, modifiedEnv, wHeader, visitor);
				if(header != wHeader)
				{
					grid = grid.setPageHeader(ph.setHeader(wHeader));
				}
			}
			return grid;
		}

		/// <summary>
		/// The normal footer is optional and is replaced only when walking its cells returns a
		/// different object.
		/// </summary>
		private RSGrid walkGridNormalFooter(QueryEnv env, RSGrid grid,
			DataWalkerVisitor visitor, QueryEnv modifiedEnv)
		{
			RSGridHeader footer = grid.tryGetNormalFooter();
			if(footer != null)
			{
				RSGridHeader wFooter = walkGridHeader(env, modifiedEnv, footer, visitor);
				if(wFooter != footer)
					grid = grid.setNormalFooter(wFooter);
			}
			return grid;
		}

		/// <summary>
		/// The normal header is optional and is replaced only when walking its cells returns a
		/// different object.
		/// </summary>
		private RSGrid walkGridNormalHeader(QueryEnv env, RSGrid grid, 
			DataWalkerVisitor visitor, QueryEnv modifiedEnv)
		{
			RSGridHeader header = grid.tryGetNormalHeader();
			if(header != null)
			{
				RSGridHeader wHeader = walkGridHeader(env, modifiedEnv, header, visitor);
				if(header != wHeader)
					grid = grid.setNormalHeader(wHeader);
			}
			return grid;
		}

		/// <summary>
		/// Only the detail cell of a column is walked.
		/// </summary>
		private RSGridColumn walkGridColumn(QueryEnv env, QueryEnv folioEnv, 
			RSGridColumn column, DataWalkerVisitor visitor)
		{
			RSCell detail = column.getDetail();
			RSCell wDetail = walkCell(env, folioEnv, detail, visitor);
			return detail != wDetail ? column.setDetail(wDetail) : column;
		}

		private RSGridHeader walkGridHeader(QueryEnv env, QueryEnv folioEnv, 
			RSGridHeader header, DataWalkerVisitor visitor)
		{
			RSCells cells = header.getCells();
			RSCells wCells = walkCells(env, folioEnv, cells, visitor);
			return wCells != cells ? header.setCells(wCells) : header;
		}

		/// <summary>
		/// Replaces each changed cell at its own index and returns the original collection when
		/// none changed.
		/// </summary>
		private RSCells walkCells(QueryEnv env, QueryEnv folioEnv,
			RSCells cells, DataWalkerVisitor visitor)
		{
			for(int i = 0; i < cells.size(); ++i)
			{
				RSCell cell = cells.get(i);
				RSCell wCell = walkCell(env, folioEnv, cell, visitor);
				if(cell != wCell)
					cells = cells.put(i, wCell);
			}
			return cells;
		}

		/// <summary>
		/// welems keeps the original reference so the paragraph is rebuilt only if some element was
		/// replaced.
		/// </summary>
		private RSPar walkPar(QueryEnv env, QueryEnv folioEnv, RSPar par, DataWalkerVisitor visitor)
		{			
			RSParElems elems = par.getElems();
			RSParElems welems = elems;
			for(int i = 0; i < elems.size(); ++i)
			{
				RSParElem elem = elems.get(i);
				RSParElem welem = walkParElem(env, folioEnv, elem, visitor);
				if(elem != welem)
					elems = elems.put(i, welem);
			}
			return welems != elems ? par.setElems(elems) : par;
		}

		/// <summary>
		/// Only expression and barcode elements carry expressions; paragraph expressions are walked
		/// with the Regular origin and barcodes with the Other origin.
		/// </summary>
		private RSParElem walkParElem(QueryEnv env, QueryEnv folioEnv, 
			RSParElem elem, DataWalkerVisitor visitor)
		{
			RSParElemKind kind = elem.getKind();
			if(kind.isExpr())
			{
				Expr expr = kind.asExpr().getExpr();
				Expr w = visitor.walkExpr(env, folioEnv, expr, ExprOrigin.createRegular());
				if (w != expr)
					elem = elem.setKind(RSParElemKind.createExpr(kind.asExpr().setExpr(w)));
			}
			else if(kind.isText() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isAnchor())
			{
				// nothing to do
			}
			else if(kind.isBarcode())
			{
				RSBarcode barcode = kind.asBarcode();
				Expr expr = barcode.getExpr();
				Expr w = visitor.walkExpr(env, folioEnv, expr, ExprOrigin.createOther());
				if(w != expr)
					elem = elem.setKind(RSParElemKind.createBarcode(barcode.setExpr(w)));
			}
			else
				throw ManipErrors.inconsistentSchema();

			return elem;
		}

		/// <summary>
		/// Walks rows in order and rebuilds the table only when at least one row object was
		/// replaced.
		/// </summary>
		private RSTable walkTable(QueryEnv env, QueryEnv folioEnv, RSTable table, DataWalkerVisitor visitor)
		{
			RSTableRows tRows = table.getRows();
			RSTableRows wRows = tRows;
			for(int i = 0; i < tRows.size(); ++i)
			{
				RSTableRow row = tRows.get(i);
				RSTableRow wRow = walkTableRow(env, folioEnv, visitor, row);
				if(wRow != row)
					tRows = tRows.put(i, wRow);
			}
			return tRows != wRows ? table.setRows(tRows) : table;
		}

		/// <summary>
		/// wCells keeps the original cells reference for the comparison after the loop.
		/// </summary>
		private RSTableRow walkTableRow(QueryEnv env, QueryEnv folioEnv,
			DataWalkerVisitor visitor, RSTableRow row)
		{
			RSTableCells cells = row.getCells();
			RSTableCells wCells = cells;
			for(int i = 0; i < cells.size(); ++i)
			{
				RSTableCellOption cell = cells.get(i);
				RSTableCellOption wCell = walkTableCell(env, folioEnv, cell, visitor);
				if(wCell != cell)
					cells = cells.put(i, wCell);
			}
			return wCells != cells ? row.setCells(cells) : row;
		}

		/// <summary>
		/// Real cells have their content walked and are re-wrapped with createTableCell; covered
		/// cells, which hold no content of their own here, are returned unchanged, and any other
		/// option is thrown as an error built from the cell.
		/// </summary>
		private RSTableCellOption walkTableCell(QueryEnv env, QueryEnv folioEnv, 
			RSTableCellOption cell, DataWalkerVisitor visitor)
		{
			RSTableCellOption result;
			if(cell.isTableCell())
			{
				RSTableCell value = cell.asTableCell();
				RSCell c = value.getCell();
				RSCell wc = walkCell(env, folioEnv, c, visitor);
				result = RSTableCellOption.createTableCell(c != wc ? value.setCell(wc) : value);
			}
			else if(cell.isCovered())
			{
				result = cell;
			}
			else
				throw Err.errM(cell);
			
			return result;
		}

		/// <summary>
		/// Cell content is walked through walkContent, so cells can hold elements, modifiers and
		/// links nested to any depth.
		/// </summary>
		private RSCell walkCell(QueryEnv env, QueryEnv folioEnv, RSCell cell, DataWalkerVisitor visitor)
		{
			RSContent content = cell.getContent();
			RSContent wContent = walkContent(env, folioEnv, content, visitor);
			return content != wContent ? cell.setContent(wContent) : cell;
		}
	}
}
