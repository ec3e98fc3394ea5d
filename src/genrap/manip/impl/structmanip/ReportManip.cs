/*
 * Reads and rebuilds nested report content by following pointers made of edges, where each edge
 * picks an element by position and then a grid or table cell inside it. Reading starts at the root
 * content chosen by the pointer's kind and walks down. getContentArray instead collects every
 * level on the way and returns them innermost first, for getContentLinksPath and goTo. Writing
 * recurses to the target level, swaps in the new content, then rebuilds each enclosing cell,
 * element and content on the way back up before storing the new root in the report.
 */
using genrap.manip.impl.err;
using genrap.manip.impl.helpers;
using genrap.manip.impl.types;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.manip.impl.structmanip
{
	public class ReportManip
	{
		/// <summary>
		/// Each step checks that the edge and the element at its position are both grids or both
		/// tables before descending; an empty pointer returns start unchanged.
		/// </summary>
		private static RSContent walkToContent(RSContent start, RSContentPtr ptr)
		{
			RSContent current = start;
			for(int i = 0; i < ptr.size(); i++)
			{
				RSContentEdge edge = ptr.get(i);
				RSContentElem elem = current.getElems().get(edge.getPos());
				ManipErrors.checkData((edge.getElemEdge().isGrid() && elem.isGrid()) || (edge.getElemEdge().isTable() && elem.isTable()));
				current = getNextRSContent(edge, elem);
			}
			return current;
		}

		/// <summary>
		/// Grid edges carry a column and a row kind; header and footer rows use the tryGet
		/// accessors, and page headers and footers hold their cells in an inner header. Any other
		/// row kind is a schema error.
		/// </summary>
		private static RSContent getNextRSContent(RSContentEdge e, RSContentElem elem)
		{
			RSContentElemEdge elemEdge = e.getElemEdge();

			if(elem.isGrid())
			{
				RSGrid grid = elem.asGrid();
				RSGridEdge ge = elemEdge.asGrid();

				if(ge.getRow().isDetail())
				{
					return grid.getColumns().get(ge.getCol()).getDetail().getContent();
				}
				else
				{
					if(ge.getRow().isFooter())
					{
						return grid.tryGetNormalFooter().getCells().get(ge.getCol()).getContent();
					}
					else
					{
						if(ge.getRow().isHeader())
						{
							return grid.tryGetNormalHeader().getCells().get(ge.getCol()).getContent();
						}
						else
						{
							if(ge.getRow().isPageFooter())
							{
								return grid.tryGetPageFooter().getHeader().getCells().get(ge.getCol()).getContent();
							}
							else
							{
								if(ge.getRow().isPageHeader())
								{
									return grid.tryGetPageHeader().getHeader().getCells().get(ge.getCol()).getContent();
								}
								else
								{
									throw ManipErrors.inconsistentSchema();
								}
							}
						}
					}
				}
			}
			else
			{
				if(elem.isTable())
				{
					RSTable table = elem.asTable();
					RSTableEdge te = elemEdge.asTable();
					RSTableCellOption option = table.getRows().get(te.getRow()).getCells().get(te.getCol());
					RSTableCell cell = TableCellHelper.asCell(option);
					return cell.getCell().getContent();
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
		}

		/// <summary>
		/// The pointer's kind picks the root content, and its edges are then followed from there.
		/// </summary>
		public static RSContent getContent(ReportSchema report, RSReportContPtr ptr)
		{
			RSContent start = ContentHelper.getContent(report, ptr.getKind());
			return walkToContent(start, ptr.getPtr());
		}

		/// <summary>
		/// Builds a pointer with the same kind but only edges 0 through to inclusive; for example,
		/// to = 1 on a three-edge pointer keeps the first two edges.
		/// </summary>
		private static RSReportContPtr getRSReportContPtr(RSReportContPtr ptr, int to)
		{
			RSContentPtr p = RSContentPtr.EMPTY;
			int i;
			for(i = 0; i <= to; i += 1)
			{
				p = p.add(ptr.getPtr().get(i));
			}

			return ptr.setPtr(p);
		}

		/// <summary>
		/// Collects the content at every nesting level of the selection's context, each paired with
		/// the pointer that reaches it: the root gets an empty edge list, and the level after edge
		/// i gets the prefix through edge i. Descending uses tryGetContent, so the walk stops early
		/// where a level cannot be entered. The final reverse puts the innermost content at index
		/// 0; a fully walked two-edge context gives [level 2, level 1, root].
		/// </summary>
		public static RSContentStrArray getContentArray(ReportSchema report, RSSel sel)
		{
			RSContentStrArray temp = RSContentStrArray.EMPTY;
			RSReportContPtr ptr = SelHelper.getContext(sel);
			int length = ptr.getPtr().size();
			temp = temp.add(RSContentStr.create(getCorrectContent(report, ptr), RSReportContPtr.create(ptr.getKind(), RSContentPtr.EMPTY)));
			RSContent c = getCorrectContent(report, ptr);
			for(int i = 0; i < length; i++)
			{
				RSContentEdge currentEdge = ptr.getPtr().get(i);
				c = tryGetContent(c, currentEdge);

				if(c == null)
				{
					break;
				}

				temp = temp.add(RSContentStr.create(c, getRSReportContPtr(ptr, i)));
			}

			temp = reverseContentArray(temp);
			return temp;
		}

		private static RSContentStrArray reverseContentArray(RSContentStrArray mod)
		{
			RSContentStrArray temp = RSContentStrArray.EMPTY;
			for(int i = mod.size(); i > 0; i -= 1)
			{
				temp = temp.add(mod.get(i-1));
			}
			return temp;
		}

		/// <summary>
		/// A header or footer variant that tryGetHeaderFooter cannot find is an internal error here
		/// rather than a null result.
		/// </summary>
		private static RSContent getCorrectContent(ReportSchema report, RSReportContPtr ptr)
		{
			ReportElemPtr elem = ptr.getKind();
			if(elem.isMainContent())
			{
				return report.getContent();
			}
			else
			{
				if(elem.isFooter())
				{
					HeaderFooter thcont = tryGetHeaderFooter(report.getHeaders(), elem.asFooter());
					if(thcont == null)
					{
						throw ManipErrors.internalError();
					}

					return thcont.getFooter();
				}
				else
				{
					if(elem.isHeader())
					{
						HeaderFooter thcont = tryGetHeaderFooter(report.getHeaders(), elem.asHeader());
						if(thcont == null)
						{
							throw ManipErrors.internalError();
						}

						return thcont.getHeader();
					}
					else
					{
						throw ManipErrors.inconsistentSchema();
					}
				}
			}
		}

		/// <summary>
		/// First and last page variants come from tryGet accessors and may be null, which the
		/// caller checks.
		/// </summary>
		private static HeaderFooter tryGetHeaderFooter(RSReportHeaders headers, HeadersPtr ptr)
		{
			if(ptr.isNormal())
			{
				return headers.getNormal();
			}
			else
			{
				if(ptr.isFirstPage())
				{
					return headers.tryGetFirst();
				}
				else
				{
					if(ptr.isLastPage())
					{
						return headers.tryGetLast();
					}
					else
					{
						throw ManipErrors.inconsistentSchema();
					}
				}
			}
		}

		/// <summary>
		/// Order follows getContentArray, so the innermost content's links come first and the
		/// root's come last.
		/// </summary>
		public static RSContentLinksPath getContentLinksPath(ReportSchema report, RSSel sel)
		{
			RSContentStrArray safeArray = getContentArray(report, sel);
			RSContentLinksPath path = RSContentLinksPath.EMPTY;
			for(int i = 0; i < safeArray.size(); i++)
			{
				RSContentLinks link = safeArray.get(i).getContent().getLinks();
				path = path.add(link);
			}

			return path;
		}

		/// <summary>
		/// Lenient form of getNextRSContent used while gathering levels. It returns null when a
		/// grid header or footer row is absent, when a table edge meets a grid or a grid edge meets
		/// a table, or when the element is a page break, paragraph or chart. An edge of neither
		/// kind, or an element of unknown kind, still throws.
		/// </summary>
		private static RSContent tryGetContent(RSContent content, RSContentEdge edge)
		{
			RSContentElemEdge edElem = edge.getElemEdge();
			int pos = edge.getPos();
			RSContentElem contentElem = content.getElems().get(pos);
			if(contentElem.isGrid())
			{
				if(edElem.isGrid())
				{
					int col = edElem.asGrid().getCol();
					RSIterEdge row = edElem.asGrid().getRow();
					if(row.isDetail())
					{
						RSGridColumn gridCol = contentElem.asGrid().getColumns().get(col);
						return gridCol.getDetail().getContent();
					}
					else
					{
						if(row.isHeader())
						{
							RSGridHeader gridHeader = contentElem.asGrid().tryGetNormalHeader();
							if(gridHeader != null)
							{
								return gridHeader.getCells().get(col).getContent();
							}

							return null;
						}
						else
						{
							if(row.isFooter())
							{
								RSGridHeader gridFooter = contentElem.asGrid().tryGetNormalFooter();
								if(gridFooter != null)
								{
									return gridFooter.getCells().get(col).getContent();
								}

								return null;
							}
							else
							{
								if(row.isPageHeader())
								{
									RSGridPageHeader gridHeader = contentElem.asGrid().tryGetPageHeader();
									if(gridHeader != null)
									{
										return gridHeader.getHeader().getCells().get(col).getContent();
									}

									return null;
								}
								else
								{
									if(row.isPageFooter())
									{
										RSGridPageHeader gridFooter = contentElem.asGrid().tryGetPageFooter();
										if(gridFooter != null)
										{
											return gridFooter.getHeader().getCells().get(col).getContent();
										}

										return null;
									}
									else
									{
										throw ManipErrors.inconsistentSchema();
									}
								}
							}
						}
					}
				}
				else
				{
					if(!(edElem.isTable()))
					{
						throw ManipErrors.inconsistentSchema();
					}

					return null;
				}
			}
			else
			{
				if(contentElem.isPageBr() || contentElem.isPar() || contentElem.isChart())
				{
					return null;
				}

				if(contentElem.isTable())
				{
					if(edElem.isTable())
					{
						int col = edElem.asTable().getCol();
						int row = edElem.asTable().getRow();
						RSTableCellOption option = contentElem.asTable().getRows().get(row).getCells().get(col);
						RSTableCell cell = TableCellHelper.asCell(option);
						return cell.getCell().getContent();
					}
					else
					{
						if(!(edElem.isGrid()))
						{
							throw ManipErrors.inconsistentSchema();
						}

						return null;
					}
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
		}

		public static RSContent getNestedContent(RSContent content, RSContentPtr edges)
		{
			return walkToContent(content, edges);
		}

		/// <summary>
		/// Returns the report holding the rebuilt root; an empty pointer replaces the root content
		/// itself.
		/// </summary>
		public static ReportSchema changeRSContent(ReportSchema report, RSReportContPtr ptr, RSContent content)
		{
			RSContent rstart = ContentHelper.getContent(report, ptr.getKind());
			RSContent thstart = changeRSContentWalk(rstart, ptr.getPtr(), 0, content);
			return ContentHelper.setContent(report, thstart, ptr.getKind());
		}

		/// <summary>
		/// i counts the edges already followed. At depth i the child content is found, replaced by
		/// the result of the deeper call, written back into its element, and the element is put
		/// back at the edge's position. With a two-edge pointer, depth 0 rebuilds the root's
		/// element, depth 1 rebuilds the inner element, and depth 2 returns newContent.
		/// </summary>
		private static RSContent changeRSContentWalk(RSContent content, RSContentPtr ptr, int i, RSContent newContent)
		{
			if(i == ptr.size())
			{
				return newContent;
			}
			else
			{
				if(i < ptr.size())
				{
					RSContentEdge edge = ptr.get(i);
					RSContent next = getNextRSContent(edge, content.getElems().get(edge.getPos()));
					return content.setElems(content.getElems().put(edge.getPos(), setNextRSContent(edge, content.getElems().get(edge.getPos()), changeRSContentWalk(next, ptr, i+1, newContent))));
				}
				else
				{
					ManipErrors.inconsistentSchema();
					return null;
				}
			}
		}

		/// <summary>
		/// Mirror of getNextRSContent: the same row kind, or table row and column, selects the cell
		/// whose content is set. The enclosing column, header, page header or row and the table are
		/// then rebuilt outward into a new element, each setter's result being reassigned.
		/// </summary>
		private static RSContentElem setNextRSContent(RSContentEdge e, RSContentElem elem, RSContent content)
		{
			RSContentElem ret = null;
			if(elem.isGrid())
			{
				RSGrid grid = elem.asGrid();
				RSGridEdge ge = e.getElemEdge().asGrid();

				if(ge.getRow().isDetail())
				{
					RSGridColumns cols = grid.getColumns();
					RSGridColumn actCol = cols.get(ge.getCol());

					RSCell cell = actCol.getDetail();
					cell = cell.setContent(content);

					actCol = actCol.setDetail(cell);
					cols = cols.put(ge.getCol(), actCol);
					ret = RSContentElem.createGrid(grid.setColumns(cols));
				}
				else
				{
					if(ge.getRow().isFooter())
					{
						RSGridHeader thfooter = grid.tryGetNormalFooter();
						thfooter = changeGridHeader(content, ge, thfooter);
						ret = RSContentElem.createGrid(grid.setNormalFooter(thfooter));
					}
					else
					{
						if(ge.getRow().isHeader())
						{
							RSGridHeader thheader = grid.tryGetNormalHeader();
							thheader = changeGridHeader(content, ge, thheader);
							ret = RSContentElem.createGrid(grid.setNormalHeader(thheader));
						}
						else
						{
							if(ge.getRow().isPageFooter())
							{
								// Page footers keep their cells in an inner header, so that header
								// is changed and then set back on the page footer.
								RSGridHeader thfooter = grid.tryGetPageFooter().getHeader();
								thfooter = changeGridHeader(content, ge, thfooter);
								ret = RSContentElem.createGrid(grid.setPageFooter(grid.tryGetPageFooter().setHeader(thfooter)));
							}
							else
							{
								if(ge.getRow().isPageHeader())
								{
									RSGridHeader thheader = grid.tryGetPageHeader().getHeader();
									thheader = changeGridHeader(content, ge, thheader);
									ret = RSContentElem.createGrid(grid.setPageHeader(grid.tryGetPageHeader().setHeader(thheader)));
								}
								else
								{
									ManipErrors.inconsistentSchema();
								}
							}
						}
					}
				}
			}
			else
			{
				if(elem.isTable())
				{
					RSTable table = elem.asTable();
					RSTableEdge te = e.getElemEdge().asTable();

					RSTableRows rows = table.getRows();
					RSTableRow row = rows.get(te.getRow());
					RSTableCells cells = row.getCells();
					RSTableCell cell = TableCellHelper.asCell(cells.get(te.getCol()));
					RSCell thcell = cell.getCell();
					thcell = thcell.setContent(content);
					cell = cell.setCell(thcell);
					cells = cells.put(te.getCol(), RSTableCellOption.createTableCell(cell));
					row = row.setCells(cells);
					rows = rows.put(te.getRow(), row);

					return RSContentElem.createTable(table.setRows(rows));
				}
				else
				{
					ManipErrors.inconsistentSchema();
				}
			}

			return ret;
		}

		/// <summary>
		/// Only the cell at the edge's column is replaced.
		/// </summary>
		private static RSGridHeader changeGridHeader(RSContent content, RSGridEdge ge, RSGridHeader head)
		{
			RSCells cells = head.getCells();
			RSCell cell = cells.get(ge.getCol());
			cell = cell.setContent(content);
			cells = cells.put(ge.getCol(), cell);
			head = head.setCells(cells);
			return head;
		}

		/// <summary>
		/// These four helpers change only the element list and return the content with the changed
		/// list set.
		/// </summary>
		public static RSContent addContentElem(RSContent content, RSContentElem elem)
		{
			return content.setElems(content.getElems().add(elem));
		}

		public static RSContent removeContentElem(RSContent content, int pos)
		{
			return content.setElems(content.getElems().remove(pos));
		}

		public static RSContent putContentElem(RSContent content, int pos, RSContentElem elem)
		{
			return content.setElems(content.getElems().put(pos, elem));
		}

		public static RSContent insertContentElem(RSContent content, int pos, RSContentElem elem)
		{
			return content.setElems(content.getElems().insert(pos, elem));
		}

		/// <summary>
		/// An element pointer names the content holding an element plus the element's position;
		/// this resolves only the holding content, and callers index it with the position.
		/// </summary>
		private static RSContent walkToContent(ReportSchema report, RSContentElemPtr ptr)
		{
			return walkToContent(ContentHelper.getContent(report, ptr.getContent().getKind()), ptr.getContent().getPtr());
		}

		public static RSGrid getGrid(ReportSchema report, RSContentElemPtr gridPtr)
		{
			RSContent start = walkToContent(report, gridPtr);
			RSContentElem grid = start.getElems().get(gridPtr.getPos());
			return grid.asGrid();
		}

		/// <summary>
		/// Returns a grid only when the element at the selection's grid super position is one. It
		/// returns null when there is no such context or position, or when the element is a page
		/// break, paragraph, table or chart; other kinds throw.
		/// </summary>
		public static RSGrid tryGetGrid(ReportSchema report, RSSel sel)
		{
			RSReportContPtr ptr = SelHelper.tryGetGridSuperContext(sel);
			if(ptr == null)
			{
				return null;
			}

			RSContent cont = getContent(report, ptr);
			java.lang.Integer hpos = SelHelper.tryGetGridSuperPos(sel);
			if(hpos == null)
			{
				return null;
			}

			RSContentElem elem = cont.getElems().get(hpos.intValue());
			if(elem.isGrid())
			{
				return elem.asGrid();
			}
			else
			{
				if(elem.isPageBr())
				{
					return null;
				}
				else
				{
					if(elem.isPar())
					{
						return null;
					}
					else
					{
						if(elem.isTable())
						{
							return null;
						}
						else
						{
							if(elem.isChart())
							{
								return null;
							}
							else
							{
								throw ManipErrors.inconsistentSchema();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// ixx indexes the levels from getContentArray, so 0 is the innermost content, and ix picks
		/// one of that level's content modifiers. The caret goes to the start of that modifier's
		/// selection, located through the level's absolute pointer. Out-of-range indices give an
		/// empty result for the report.
		/// </summary>
		public static NewManipResult goTo(ReportSchema report, RSSel sel, int ix, int ixx)
		{
			RSContentStrArray array = getContentArray(report, sel);
			if((ixx < array.size()))
			{
				RSContent content = array.get(ixx).getContent();
				RSReportContPtr absolutePtr = array.get(ixx).getPtr();
				RSContentModifierArray modifiers = content.getContentModifiers();
				if(ix < modifiers.size())
				{
					RSContentModifier mod = modifiers.get(ix);
					RSCaret caret = SelectionCaretConverter.getBeginAsCaret(mod.getSelection(), absolutePtr, content);
					return ResultHelper.createWithCaret(report, ManipShape.EMPTY, caret);
				}
			}

			return ResultHelper.createEmpty(report);
		}
	}
}
