/*
 * Carries out table and grid edits on a report schema: creating tables, merging and splitting
 * cells, inserting columns and rows, and reading or changing margins, column widths and row
 * heights. Most editing methods follow one path. They validate the inputs and resolve the
 * selection to the content that holds the table or grid plus the element's position in it. The
 * edit goes through a ContentManip or a helper, and ReportManip.changeRSContent writes the new
 * content back. ResultHelper then wraps report, shape and selection, and the result is converted
 * against breaks and carets and validated. The query methods change nothing, and the class keeps
 * no fields, so calls share no state beyond the report passed in.
 */
namespace genrap.manip.impl {
  /// <summary>
  /// Implements the TableManip interface with no fields; the attribute names that interface in
  /// slash-separated path form. Each public member either returns a ManipResult built from the
  /// report passed in or answers a question about a selection.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/manip/intf/TableManip;")]
  public class TableManipImpl : genrap.manip.intf.TableManip {
    /// <summary>
    /// Validates report, breaks and caret before anything is built. ObjectCreator.createTable then
    /// inserts a table at the caret with the given border; in that call columns come before rows.
    /// Its raw result is converted against breaks and carets and validated again before it is
    /// returned.
    /// </summary>
    public virtual genrap.manip.intf.types.ManipResult createTable(genrap.reportschema.document.ReportSchema report, genrap.manip.intf.types.NewElemStyle style, genrap.reportschema.@base.RSBorderLine border, int columns, int rows, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets) {
      genrap.manip.impl.validator.Validator.validate(report, breaks, caret);
      return genrap.manip.impl.validator.Validator.validate(genrap.manip.impl.shape.ResultConverter.convert(genrap.manip.impl.simple.ObjectCreator.createTable(report, caret, border, columns, rows), breaks, carets));
    }    
    
    /// <summary>
    /// Merges all cells of the selected rectangle into one. The selection is normalised to a table
    /// selection and widened by getRect to a rectangle that takes the table into account. The merge
    /// runs through the structural TableManip, and the result carries a selection collapsed onto
    /// the rectangle's first cell (see newSel). canMergeCells answers in advance whether this call
    /// applies to a selection.
    /// </summary>
    public virtual genrap.manip.intf.types.ManipResult mergeCells(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets) {
      genrap.manip.impl.validator.Validator.validate(report, breaks, sel);
      genrap.reportschema.selAndPtrs.RSTableSel tSel = this.tryAsTableSel(sel);
      // tSel is null for a caret with an empty path, a caret whose innermost edge is a grid edge,
      // and normal or grid selections; it is handed to ManipErrors.errN before any member of it is
      // used.
      genrap.manip.impl.err.ManipErrors.errN(tSel);
      genrap.reportschema.selAndPtrs.RSContentElemPtr cPtr = tSel.getTablePtr();
      genrap.reportschema.document.RSTableSelPtr begin = tSel.getBegin();
      genrap.reportschema.document.RSTableSelPtr end = tSel.getEnd();
      // The content holding the table is fetched by the table pointer's content path, and the
      // ContentManip is built with that same path so its result and shape refer to that location;
      // getTableManip then opens the table at its position in that content.
      genrap.reportschema.document.RSContent oldContent = genrap.manip.impl.structmanip.ReportManip.getContent(report, cPtr.getContent());
      genrap.manip.impl.structmanip.ContentManip conMn = new genrap.manip.impl.structmanip.ContentManip(oldContent, cPtr.getContent());
      genrap.manip.impl.structmanip.TableManip tabMn = conMn.getTableManip(cPtr.getPos());
      // getRect receives the actual table, not only the two corners, and the merge uses the
      // rectangle's corners rather than the raw selection ends.
      genrap.reportschema.document.RSTableSelPtrs rect = genrap.reportschema.document.SelectionHelper.getRect(begin, end, getTable(report, tSel));
      // Arguments go columns first (begin, end), then rows (begin, end); swapping the pairs would
      // merge a transposed area.
      tabMn.mergeCells(rect.getBegin().getCol(), rect.getEnd().getCol(), rect.getBegin().getRow(), rect.getEnd().getRow());
      // updateTable must run before getResult and getShape, because the merge was applied to tabMn
      // and only reaches the content manipulator through this call.
      conMn.updateTable(tabMn);
      oldContent = conMn.getResult();
      report = genrap.manip.impl.structmanip.ReportManip.changeRSContent(report, cPtr.getContent(), conMn.getResult());
      // conMn.getShape describes the structural change, which ResultConverter uses together with
      // breaks and carets.
      genrap.manip.impl.types.NewManipResult newResult = genrap.manip.impl.helpers.ResultHelper.createWithSel(report, conMn.getShape(), this.newSel(sel, rect));
      return genrap.manip.impl.validator.Validator.validate(genrap.manip.impl.shape.ResultConverter.convert(newResult, breaks, carets));
    }
    
    /// <summary>
    /// Splits the single selected cell into the requested rows and columns. A caret inside a table
    /// also qualifies, since tryAsTableSel turns it into a one-cell selection. The input selection
    /// is returned unchanged with the new report.
    /// </summary>
    public virtual genrap.manip.intf.types.ManipResult splitCell(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel, int rows, int cols, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets) {
      genrap.reportschema.selAndPtrs.RSTableSel tSel = this.tryAsTableSel(sel);
      genrap.manip.impl.err.ManipErrors.errN(tSel);
      genrap.reportschema.document.RSTableSelPtr ptr = tSel.getBegin();
      // The single-cell condition, begin equal to end, is handed to ManipErrors.checkData;
      // canSplitCell uses the same test when deciding whether to offer a split.
      genrap.manip.impl.err.ManipErrors.checkData(ptr.eq(tSel.getEnd()));
      genrap.reportschema.selAndPtrs.RSContentElemPtr cePtr = tSel.getTablePtr();
      genrap.reportschema.document.RSContent oldContent = genrap.manip.impl.structmanip.ReportManip.getContent(report, cePtr.getContent());
      genrap.manip.impl.structmanip.ContentManip conMn = new genrap.manip.impl.structmanip.ContentManip(oldContent, cePtr.getContent());
      genrap.manip.impl.structmanip.TableManip tabMn = conMn.getTableManip(cePtr.getPos());
      // The structural call takes the cell's row and then its column, followed by the requested
      // rows and columns, matching this method's parameter order rows before cols.
      tabMn.splitCell(ptr.getRow(), ptr.getCol(), rows, cols);
      // As in mergeCells, updateTable comes before getResult so that the split table is part of
      // the content written back into the report.
      conMn.updateTable(tabMn);
      oldContent = conMn.getResult();
      report = genrap.manip.impl.structmanip.ReportManip.changeRSContent(report, cePtr.getContent(), oldContent);
      genrap.manip.impl.types.NewManipResult newResult = genrap.manip.impl.helpers.ResultHelper.createWithSel(report, conMn.getShape(), sel);
      return genrap.manip.impl.validator.Validator.validate(genrap.manip.impl.shape.ResultConverter.convert(newResult, breaks, carets));
    }
    
    /// <summary>
    /// Chooses the selection returned after a merge. Caret, normal and grid selections pass through
    /// unchanged. A table selection is replaced by a one-cell selection at the rectangle's begin
    /// corner: if getRect yields a rectangle beginning at row 1, column 2, the new selection has
    /// begin and end both at (1, 2). Any other selection kind is an inconsistentSchema error.
    /// </summary>
    private genrap.reportschema.selAndPtrs.RSSel newSel(genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.document.RSTableSelPtrs rect) {
      genrap.reportschema.selAndPtrs.RSSel newSel;
      if (sel.isCaret()) {
        newSel = sel;
      }
      else {
        if (sel.isNormal()) {
          newSel = sel;
        }
        else {
          if (sel.isGrid()) {
            newSel = sel;
          }
          else {
            if (sel.isTable()) {
              genrap.reportschema.document.RSTableSelPtr ptr = rect.getBegin();
              newSel = genrap.reportschema.selAndPtrs.RSSel.mkTable(sel.asTable().getTablePtr(), ptr, ptr);
            }
            else {
              throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
          }
        }
      }
      return newSel;
    }
    
    /// <summary>
    /// Resolves a table selection to the RSTable it points at: the content is looked up by the
    /// table pointer's path and the element is taken at the pointer's position. Paragraphs, grids,
    /// page breaks and charts are known element kinds that are merely wrong here and raise
    /// wrongData. An element of none of the five kinds raises inconsistentSchema.
    /// </summary>
    private static genrap.reportschema.document.RSTable getTable(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSTableSel tableSel) {
      genrap.reportschema.document.RSContentElem rsCont = genrap.manip.impl.structmanip.ReportManip.getContent(report, tableSel.getTablePtr().getContent()).getElems().get(tableSel.getTablePtr().getPos());
      genrap.reportschema.document.RSTable result;
      if (rsCont.isPar()) {
        throw genrap.manip.impl.err.ManipErrors.wrongData();
      }
      else {
        if (rsCont.isTable()) {
          result = rsCont.asTable();
        }
        else {
          if (rsCont.isGrid()) {
            throw genrap.manip.impl.err.ManipErrors.wrongData();
          }
          else {
            if (rsCont.isPageBr()) {
              throw genrap.manip.impl.err.ManipErrors.wrongData();
            }
            else {
              if (rsCont.isChart()) {
                throw genrap.manip.impl.err.ManipErrors.wrongData();
              }
              else {
                throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
              }
            }
          }
        }
      }
      return result;
    }
    
    /// <summary>
    /// Normalises a selection to a table selection, or null when it is not in a table. A table
    /// selection is returned as is. Normal and grid selections, carets with an empty path and
    /// carets whose innermost edge is a grid edge all give null. A caret whose innermost edge is a
    /// table edge becomes a one-cell selection on that edge's cell.
    /// </summary>
    private genrap.reportschema.selAndPtrs.RSTableSel tryAsTableSel(genrap.reportschema.selAndPtrs.RSSel sel) {
      genrap.reportschema.selAndPtrs.RSTableSel result;
      if (sel.isCaret()) {
        genrap.reportschema.selAndPtrs.RSCaret caret = sel.asCaret();
        genrap.reportschema.selAndPtrs.RSReportContPtr preRep = caret.getPrefix();
        genrap.reportschema.selAndPtrs.RSContentPtr prePtr = preRep.getPtr();
        if (prePtr.size() == 0) {
          result = null;
        }
        else {
          // Only the last, innermost edge of the caret path is inspected; outer edges do not
          // affect the outcome.
          genrap.reportschema.selAndPtrs.RSContentEdge cEdge = prePtr.get(prePtr.size() - 1);
          genrap.reportschema.selAndPtrs.RSContentElemEdge elEdge = cEdge.getElemEdge();
          if (elEdge.isTable()) {
            genrap.reportschema.selAndPtrs.RSTableEdge tEdge = elEdge.asTable();
            genrap.reportschema.document.RSTableSelPtr ptr = genrap.reportschema.document.RSTableSelPtr.create(tEdge.getRow(), tEdge.getCol());
            // The table pointer is the caret path minus its last edge, which addresses the content
            // containing the table, plus the table's position taken from that edge. Example: a
            // path [e0, e1] whose e1 is a table edge at position 3, row 2, column 1 yields a
            // pointer with path [e0] and position 3, and begin and end both at (2, 1).
            prePtr = prePtr.remove(prePtr.size() - 1);
            preRep = preRep.setPtr(prePtr);
            result = genrap.reportschema.selAndPtrs.RSTableSel.create(genrap.reportschema.selAndPtrs.RSContentElemPtr.create(preRep, cEdge.getPos()), ptr, ptr);
          }
          else {
            if (elEdge.isGrid()) {
              result = null;
            }
            else {
              // An innermost edge that is neither a table edge nor a grid edge is reported as
              // inconsistentSchema.
              throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
          }
        }
      }
      else {
        if (sel.isNormal()) {
          result = null;
        }
        else {
          if (sel.isGrid()) {
            result = null;
          }
          else {
            if (sel.isTable()) {
              result = sel.asTable();
            }
            else {
              throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
          }
        }
      }
      return result;
    }
    
    /// <summary>
    /// Answers whether mergeCells applies. The result is false when the selection is not in a table
    /// or covers a single cell; a caret always turns into a single cell. Otherwise
    /// TableSpanSpliter.canSplitRightAndDown decides from the selection and the table's current
    /// contents.
    /// </summary>
    public virtual bool canMergeCells(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel) {
      genrap.reportschema.selAndPtrs.RSTableSel tSel = this.tryAsTableSel(sel);
      bool result;
      if (tSel == null) {
        result = false;
      }
      else {
        // A single cell has nothing to merge with, so it is rejected before the table is looked
        // up.
        if (tSel.getBegin().eq(tSel.getEnd())) {
          result = false;
        }
        else {
          genrap.reportschema.document.RSTable table = getTable(report, tSel);
          result = genrap.manip.impl.helpers.TableSpanSpliter.canSplitRightAndDown(tSel, table);
        }
      }
      return result;
    }
    
    /// <summary>
    /// Answers whether splitCell applies and with what limits. Only a single table cell qualifies,
    /// and the answer carries that cell's rowspan and colspan. Multi-cell selections and selections
    /// outside a table give CanSplit.createNo.
    /// </summary>
    public virtual genrap.manip.intf.types.CanSplit canSplitCell(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel) {
      genrap.reportschema.selAndPtrs.RSTableSel tSel = this.tryAsTableSel(sel);
      genrap.manip.intf.types.CanSplit result;
      if (tSel == null) {
        result = genrap.manip.intf.types.CanSplit.createNo();
      }
      else {
        if (!tSel.getBegin().eq(tSel.getEnd())) {
          result = genrap.manip.intf.types.CanSplit.createNo();
        }
        else {
          genrap.reportschema.document.RSTable table = getTable(report, tSel);
          // The row index selects the table row and the column index selects an entry in that
          // row's cells; TableCellHelper.asCell converts that entry to an RSTableCell before its
          // spans are read.
          genrap.reportschema.document.RSTableCell cell = genrap.manip.impl.helpers.TableCellHelper.asCell(table.getRows().get(tSel.getBegin().getRow()).getCells().get(tSel.getBegin().getCol()));
          result = genrap.manip.intf.types.CanSplit.mkYes(cell.getRowspan(), cell.getColspan());
        }
      }
      return result;
    }
    
    /// <summary>
    /// Inserts one column before or after the selection's column in a table or grid. The selection
    /// is reduced to the content path holding the element, the element's position in it and a
    /// reference column (plus a row for table selections). The private overload does the editing.
    /// When inserting before, the returned selection is shifted right by one.
    /// </summary>
    public virtual genrap.manip.intf.types.ManipResult insertCol(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, bool isColAfter) {
      genrap.manip.impl.validator.Validator.validate(rs, breaks, sel);
      int colId;
      // rowId stays 0 for carets and grid selections; only table selections supply a row to the
      // structural insert.
      int rowId = 0;
      int pos;
      genrap.reportschema.selAndPtrs.RSReportContPtr prefix;
      genrap.reportschema.selAndPtrs.RSContentPtr p;
      genrap.reportschema.selAndPtrs.RSContentPtr c;
      genrap.reportschema.selAndPtrs.RSSel selection;
      if (sel.isCaret()) {
        genrap.reportschema.selAndPtrs.RSCaret caret = sel.asCaret();
        prefix = caret.getPrefix();
        p = prefix.getPtr();
        // A caret with an empty path has no enclosing table or grid, so there is nothing to insert
        // into.
        if (p.size() == 0) {
          throw genrap.manip.impl.err.ManipErrors.wrongData();
        }
        // c is the path without its innermost edge and addresses the content holding the table or
        // grid. p is read again afterwards for that innermost edge, and only remove's return value
        // is used as the shortened path.
        c = p.remove(p.size() - 1);
        genrap.reportschema.selAndPtrs.RSContentEdge edge = p.get(p.size() - 1);
        genrap.reportschema.selAndPtrs.RSContentElemEdge el = edge.getElemEdge();
        if (el.isTable()) {
          colId = el.asTable().getCol();
        }
        else {
          if (el.isGrid()) {
            colId = el.asGrid().getCol();
          }
          else {
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
          }
        }
        // pos is the element's position inside content c, taken from the same innermost edge.
        pos = edge.getPos();
        // colsToAdd is 1, matching the single column the overload inserts.
        selection = this.getNewCaretSelection(prefix, pos, edge, sel, sel.asCaret(), isColAfter, 1);
      }
      else {
        if (sel.isTable()) {
          genrap.reportschema.selAndPtrs.RSTableSel tableSel = sel.asTable();
          prefix = tableSel.getTablePtr().getContent();
          p = prefix.getPtr();
          // For table and grid selections the element pointer's content path already addresses the
          // containing content, so c is the full path.
          c = p;
          // Inserting after uses the end column and inserting before uses the begin column, so the
          // new column lands just outside the selection: with begin column 1 and end column 3,
          // after uses 3 and before uses 1.
          if (isColAfter) {
            colId = tableSel.getEnd().getCol();
          }
          else {
            colId = tableSel.getBegin().getCol();
          }
          // The end row goes with the column to addTableCols.
          rowId = tableSel.getEnd().getRow();
          pos = tableSel.getTablePtr().getPos();
          selection = this.getNewTableSelection(sel, sel.asTable(), isColAfter, 1);
        }
        else {
          if (sel.isGrid()) {
            genrap.reportschema.selAndPtrs.RSGridSel gridSel = sel.asGrid();
            prefix = gridSel.getGridPtr().getContent();
            p = prefix.getPtr();
            c = p;
            if (isColAfter) {
              colId = gridSel.getEnd().getCol();
            }
            else {
              colId = gridSel.getBegin().getCol();
            }
            pos = gridSel.getGridPtr().getPos();
            selection = this.getNewGridSelection(sel, sel.asGrid(), isColAfter, 1);
          }
          else {
            // A normal selection is a caller error (wrongData); an unknown selection kind signals
            // inconsistentSchema.
            if (sel.isNormal()) {
              throw genrap.manip.impl.err.ManipErrors.wrongData();
            }
            else {
              throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
          }
        }
      }
      // Only the path of the prefix is replaced by c; the result is the pointer to the content
      // that holds the element at pos.
      genrap.reportschema.selAndPtrs.RSReportContPtr newPrefix = prefix.setPtr(c);
      return this.insertCol(pos, colId, rowId, newPrefix, rs, selection, breaks, carets, isColAfter);
    }
    
    /// <summary>
    /// Appends one column after the last column of the grid at contentElemPtr, putting value into
    /// the new column's detail content and title into its header cell. When the element is not a
    /// grid, an empty result over the unchanged report is converted and returned. For a grid with 4
    /// columns the reference column is 3 and the new column gets index 4.
    /// </summary>
    public virtual genrap.manip.intf.types.ManipResult insertColAtEndGrid(genrap.reportschema.document.RSContentElem value, genrap.reportschema.document.RSContentElem title, genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSContentElemPtr contentElemPtr, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, bool isInsertedAfter) {
      int colId = 0;
      genrap.manip.impl.types.NewManipResult result = genrap.manip.impl.helpers.ResultHelper.createEmpty(rs);
      genrap.reportschema.selAndPtrs.RSReportContPtr prefix = contentElemPtr.getContent();
      genrap.reportschema.document.RSContent oldContent = genrap.manip.impl.structmanip.ReportManip.getContent(rs, prefix);
      int pos = contentElemPtr.getPos();
      // tryExpandGrid returns null for any non-grid element, and that null selects the no-change
      // path.
      genrap.reportschema.document.RSContentElem ce = tryExpandGrid(oldContent.getElems().get(pos), value, title);
      if (ce != null) {
        genrap.manip.impl.structmanip.ContentManip content = new genrap.manip.impl.structmanip.ContentManip(oldContent, prefix);
        // colId is read from the original grid, before expansion, so it is the index of the last
        // existing column; addGridCols is told the column went after it.
        colId = oldContent.getElems().get(pos).asGrid().getColumns().size() - 1;
        content.addGridCols(ce, pos, colId, 1, true);
        genrap.reportschema.document.ReportSchema reportSchema = genrap.manip.impl.structmanip.ReportManip.changeRSContent(rs, prefix, content.getResult());
        result = genrap.manip.impl.helpers.ResultHelper.createWithoutSel(reportSchema, content.getShape());
      }
      return genrap.manip.impl.shape.ResultConverter.convert(result, breaks, carets);
    }
    
    /// <summary>
    /// Builds the expanded grid element, or returns null when elem is not a grid. The grid gets one
    /// new column after its last one. Then value is appended to that column's detail content and
    /// title to its header cell, both at index currCol + 1: a grid with 2 columns gives currCol 1
    /// and fills column 2.
    /// </summary>
    private genrap.reportschema.document.RSContentElem tryExpandGrid(genrap.reportschema.document.RSContentElem elem, genrap.reportschema.document.RSContentElem value, genrap.reportschema.document.RSContentElem title) {
      genrap.reportschema.document.RSGrid grid = this.tryGetGrid(elem);
      genrap.reportschema.document.RSContentElem el;
      if (grid == null) {
        el = null;
      }
      else {
        int currCol = grid.getColumns().size() - 1;
        // Only the last flag is true, which is the same position the private insertCol passes as
        // isColAfter; the other four flags are false in both calls.
        grid = genrap.manip.impl.helpers.GridExpander.expandGrid(grid, 1, currCol, false, false, false, false, true);
        grid = this.putElementInDetail(grid, value, currCol + 1);
        grid = this.putElementInHeader(grid, title, currCol + 1);
        el = genrap.reportschema.document.RSContentElem.createGrid(grid);
      }
      return el;
    }
    
    /// <summary>
    /// Returns the grid held by elem, or null for the other four known kinds; an element of no
    /// known kind is an inconsistentSchema error.
    /// </summary>
    private genrap.reportschema.document.RSGrid tryGetGrid(genrap.reportschema.document.RSContentElem elem) {
      genrap.reportschema.document.RSGrid el;
      if (elem.isPar()) {
        el = null;
      }
      else {
        if (elem.isTable()) {
          el = null;
        }
        else {
          if (elem.isGrid()) {
            el = elem.asGrid();
          }
          else {
            if (elem.isPageBr()) {
              el = null;
            }
            else {
              if (elem.isChart()) {
                el = null;
              }
              else {
                throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
              }
            }
          }
        }
      }
      return el;
    }
    
    /// <summary>
    /// Places text into header column currCol. The normal header is preferred, and the page
    /// header's inner header is edited only when there is no normal header. Both are then written
    /// back, each with whatever value it now holds, null included.
    /// </summary>
    private genrap.reportschema.document.RSGrid putElementInHeader(genrap.reportschema.document.RSGrid newGrid, genrap.reportschema.document.RSContentElem text, int currCol) {
      genrap.reportschema.document.RSGridHeader normal = newGrid.tryGetNormalHeader();
      genrap.reportschema.document.RSGridPageHeader page = newGrid.tryGetPageHeader();
      if (normal != null) {
        normal = this.putElemInHeader(normal, text, currCol);
      }
      else {
        if (page != null) {
          page = page.setHeader(this.putElemInHeader(page.getHeader(), text, currCol));
        }
      }
      newGrid = newGrid.setNormalHeader(normal);
      newGrid = newGrid.setPageHeader(page);
      return newGrid;
    }
    
    /// <summary>
    /// Appends text after the existing elements of header cell currCol and writes the cell back at
    /// that index. The cell is read with get, so it must already exist; tryExpandGrid calls this
    /// only after expanding the grid.
    /// </summary>
    private genrap.reportschema.document.RSGridHeader putElemInHeader(genrap.reportschema.document.RSGridHeader header, genrap.reportschema.document.RSContentElem text, int currCol) {
      genrap.reportschema.document.RSCell c = header.getCells().get(currCol);
      genrap.reportschema.document.RSContent content = c.getContent();
      content = content.setElems(content.getElems().add(text));
      c = c.setContent(content);
      return header.setCells(header.getCells().put(currCol, c));
    }
    
    /// <summary>
    /// Appends newElem after the existing elements of column currCol's detail content and puts the
    /// updated column back at the same index, keeping whatever that detail already held.
    /// </summary>
    private genrap.reportschema.document.RSGrid putElementInDetail(genrap.reportschema.document.RSGrid newGrid, genrap.reportschema.document.RSContentElem newElem, int currCol) {
      genrap.reportschema.document.RSGridColumn newCol = newGrid.getColumns().get(currCol);
      genrap.reportschema.document.RSContent content = newCol.getDetail().getContent();
      content = content.setElems(content.getElems().add(newElem));
      newCol = newCol.setDetail(newCol.getDetail().setContent(content));
      return newGrid.setColumns(newGrid.getColumns().put(currCol, newCol));
    }
    
    /// <summary>
    /// Performs the column insertion on the element at pos in the content addressed by newPrefix.
    /// Tables are expanded by TableExpander, and addTableCols receives the new and old tables plus
    /// the reference column and row. Grids are expanded by GridExpander and recorded through
    /// addGridCols. Any other element kind gives an empty result over the unchanged report,
    /// converted with null in place of breaks.
    /// </summary>
    private genrap.manip.intf.types.ManipResult insertCol(int pos, int currCol, int currRow, genrap.reportschema.selAndPtrs.RSReportContPtr newPrefix, genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, bool isColAfter) {
      genrap.reportschema.document.RSContent content = genrap.manip.impl.structmanip.ReportManip.getContent(rs, newPrefix);
      genrap.reportschema.document.RSContentElem ce = content.getElems().get(pos);
      if (ce.isTable()) {
        genrap.reportschema.document.RSTable table = ce.asTable();
        // The expanded table is handed to addTableCols together with the original table.
        genrap.reportschema.document.RSTable newTable = genrap.manip.impl.helpers.TableExpander.expandTableCols(table, 1, currCol, isColAfter);
        ce = genrap.reportschema.document.RSContentElem.createTable(newTable);
        genrap.manip.impl.structmanip.ContentManip man = new genrap.manip.impl.structmanip.ContentManip(content, newPrefix);
        man.addTableCols(newTable, table, pos, currCol, currRow, 1, isColAfter);
        genrap.reportschema.document.ReportSchema reportSchema = genrap.manip.impl.structmanip.ReportManip.changeRSContent(rs, newPrefix, man.getResult());
        // The selection arrives already shifted by the public overload, so it is used as is.
        genrap.manip.impl.types.NewManipResult newResult = genrap.manip.impl.helpers.ResultHelper.createWithSel(reportSchema, man.getShape(), sel);
        return genrap.manip.impl.validator.Validator.validate(genrap.manip.impl.shape.ResultConverter.convert(newResult, breaks, carets));
      }
      else {
        if (ce.isGrid()) {
          genrap.reportschema.document.RSGrid grid = ce.asGrid();
          genrap.reportschema.document.RSGrid newTable = genrap.manip.impl.helpers.GridExpander.expandGrid(grid, 1, currCol, false, false, false, false, isColAfter);
          ce = genrap.reportschema.document.RSContentElem.createGrid(newTable);
          genrap.manip.impl.structmanip.ContentManip man = new genrap.manip.impl.structmanip.ContentManip(content, newPrefix);
          man.addGridCols(genrap.reportschema.document.RSContentElem.createGrid(newTable), pos, currCol, 1, isColAfter);
          genrap.reportschema.document.ReportSchema reportSchema = genrap.manip.impl.structmanip.ReportManip.changeRSContent(rs, newPrefix, man.getResult());
          genrap.manip.impl.types.NewManipResult newResult = genrap.manip.impl.helpers.ResultHelper.createWithSel(reportSchema, man.getShape(), sel);
          return genrap.manip.impl.validator.Validator.validate(genrap.manip.impl.shape.ResultConverter.convert(newResult, breaks, carets));
        }
        else {
          return genrap.manip.impl.shape.ResultConverter.convert(genrap.manip.impl.helpers.ResultHelper.createEmpty(rs), null, carets);
        }
      }
    }
    
    /// <summary>
    /// Keeps a caret on the same cell after a column insert. Inserting after leaves the caret's
    /// column index unchanged, so the caret is returned as is. Inserting before pushes the caret's
    /// column right, so the innermost edge is rebuilt with column + colsToAdd and the same row
    /// (table) or row iterator (grid). Example: a caret in column 2 with one column inserted before
    /// moves to column 3.
    /// </summary>
    private genrap.reportschema.selAndPtrs.RSSel getNewCaretSelection(genrap.reportschema.selAndPtrs.RSReportContPtr contPtr, int pos, genrap.reportschema.selAndPtrs.RSContentEdge edge, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.selAndPtrs.RSCaret caret, bool isInsertedAfter, int colsToAdd) {
      genrap.reportschema.selAndPtrs.RSSel newSel;
      if (isInsertedAfter) {
        newSel = sel;
      }
      else {
        genrap.reportschema.selAndPtrs.RSContentPtr p;
        genrap.reportschema.selAndPtrs.RSContentElemEdge elEdge = null;
        genrap.reportschema.selAndPtrs.RSReportContPtr newCont = null;
        genrap.reportschema.selAndPtrs.RSTableEdge tEdge = null;
        genrap.reportschema.selAndPtrs.RSGridEdge gEdge = null;
        genrap.reportschema.selAndPtrs.RSContentElemEdge eEdge = edge.getElemEdge();
        if (eEdge.isTable()) {
          tEdge = eEdge.asTable();
          genrap.reportschema.selAndPtrs.RSTableEdge tEd = genrap.reportschema.selAndPtrs.RSTableEdge.create(tEdge.getRow(), tEdge.getCol() + colsToAdd);
          elEdge = genrap.reportschema.selAndPtrs.RSContentElemEdge.createTable(tEd);
        }
        else {
          if (eEdge.isGrid()) {
            gEdge = eEdge.asGrid();
            genrap.reportschema.selAndPtrs.RSIterEdge iter = gEdge.getRow();
            genrap.reportschema.selAndPtrs.RSGridEdge gEd = genrap.reportschema.selAndPtrs.RSGridEdge.create(gEdge.getCol() + colsToAdd, iter);
            elEdge = genrap.reportschema.selAndPtrs.RSContentElemEdge.createGrid(gEd);
          }
          else {
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
          }
        }
        genrap.reportschema.selAndPtrs.RSContentEdge contEdge = genrap.reportschema.selAndPtrs.RSContentEdge.create(pos, elEdge);
        // The rebuilt edge, at element position pos, replaces the last edge of the caret path at
        // index size - 1; earlier edges stay as they were.
        p = caret.getPrefix().getPtr().put(caret.getPrefix().getPtr().size() - 1, contEdge);
        // contPtr is the caret's own prefix, so only its path changes, and caret.setPrefix keeps
        // the caret's other data.
        newCont = contPtr.setPtr(p);
        newSel = genrap.reportschema.selAndPtrs.RSSel.createCaret(caret.setPrefix(newCont));
      }
      return newSel;
    }
    
    /// <summary>
    /// Shifts both corners of a table selection right by colsToAdd when the column went before it:
    /// columns 1 to 2 with one column inserted before become 2 to 3. Inserting after returns the
    /// selection unchanged.
    /// </summary>
    private genrap.reportschema.selAndPtrs.RSSel getNewTableSelection(genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.selAndPtrs.RSTableSel tableSel, bool isInsertedAfter, int colsToAdd) {
      genrap.reportschema.selAndPtrs.RSSel newSel;
      if (isInsertedAfter) {
        newSel = sel;
      }
      else {
        genrap.reportschema.document.RSTableSelPtr begin = tableSel.getBegin().setCol(tableSel.getBegin().getCol() + colsToAdd);
        genrap.reportschema.document.RSTableSelPtr end = tableSel.getEnd().setCol(tableSel.getEnd().getCol() + colsToAdd);
        newSel = genrap.reportschema.selAndPtrs.RSSel.mkTable(tableSel.getTablePtr(), begin, end);
      }
      return newSel;
    }
    
    /// <summary>
    /// Same rule for grid selections: both corners move right by colsToAdd only when the column
    /// went before them.
    /// </summary>
    private genrap.reportschema.selAndPtrs.RSSel getNewGridSelection(genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.selAndPtrs.RSGridSel gridSel, bool isInsertedAfter, int colsToAdd) {
      genrap.reportschema.selAndPtrs.RSSel newSel;
      if (isInsertedAfter) {
        newSel = sel;
      }
      else {
        genrap.reportschema.document.RSGridSelPtr begin = gridSel.getBegin().setCol(gridSel.getBegin().getCol() + colsToAdd);
        genrap.reportschema.document.RSGridSelPtr end = gridSel.getEnd().setCol(gridSel.getEnd().getCol() + colsToAdd);
        newSel = genrap.reportschema.selAndPtrs.RSSel.mkGrid(gridSel.getGridPtr(), begin, end);
      }
      return newSel;
    }
    
    /// <summary>
    /// Inserts one row above or below the selection in a table; grids are rejected. The reference
    /// row is the caret's row, or the selection's begin row when inserting above and its end row
    /// when inserting below. When inserting above, the returned selection moves one row down;
    /// otherwise the input selection is kept. The rest mirrors the table branch of the private
    /// insertCol, with TableExpander.expandTableRows and addTableRows.
    /// </summary>
    public virtual genrap.manip.intf.types.ManipResult insertRow(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, bool isInsertedUnder) {
      genrap.manip.impl.validator.Validator.validate(rs, sel);
      int rowsToAdd = 1;
      int rowId;
      // colId stays 0 for carets; table selections pass their end column to addTableRows.
      int colId = 0;
      int pos;
      genrap.reportschema.selAndPtrs.RSReportContPtr prefix;
      genrap.reportschema.selAndPtrs.RSContentPtr p;
      genrap.reportschema.selAndPtrs.RSContentPtr c;
      genrap.reportschema.selAndPtrs.RSSel selection = sel;
      if (sel.isCaret()) {
        genrap.reportschema.selAndPtrs.RSCaret caret = sel.asCaret();
        prefix = caret.getPrefix();
        p = prefix.getPtr();
        if (p.size() == 0) {
          throw genrap.manip.impl.err.ManipErrors.wrongData();
        }
        c = p.remove(p.size() - 1);
        genrap.reportschema.selAndPtrs.RSContentEdge edge = p.get(p.size() - 1);
        genrap.reportschema.selAndPtrs.RSContentElemEdge el = edge.getElemEdge();
        // A caret inside a grid is wrongData because rows are inserted only into tables; a caret
        // in a table proceeds.
        if (el.isGrid()) {
          throw genrap.manip.impl.err.ManipErrors.wrongData();
        }
        else {
          if (el.isTable()) {
            genrap.reportschema.selAndPtrs.RSTableEdge tEdge = el.asTable();
            rowId = el.asTable().getRow();
            pos = edge.getPos();
            // Inserting above pushes the caret's row down by one, so the caret is rebuilt on row +
            // 1.
            if (!isInsertedUnder) {
              selection = this.newTableSelection(pos, tEdge, caret, prefix);
            }
          }
          else {
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
          }
        }
        // pos is assigned again from the same edge, giving the value already set in the table
        // branch.
        pos = edge.getPos();
      }
      else {
        if (sel.isTable()) {
          genrap.reportschema.selAndPtrs.RSTableSel tableSel = sel.asTable();
          prefix = tableSel.getTablePtr().getContent();
          p = prefix.getPtr();
          c = p;
          // Example: a selection from row 2 to row 4 uses row 2 when inserting above and row 4
          // when inserting below, so the new row lands just outside the selection.
          if (!isInsertedUnder) {
            rowId = tableSel.getBegin().getRow();
          }
          else {
            rowId = tableSel.getEnd().getRow();
          }
          colId = tableSel.getEnd().getCol();
          pos = tableSel.getTablePtr().getPos();
          if (!isInsertedUnder) {
            // Both corners shift down one row, so rows 2 to 4 become 3 to 5.
            selection = this.newTableSelection(pos, tableSel);
          }
        }
        else {
          if (sel.isNormal() || sel.isGrid()) {
            throw genrap.manip.impl.err.ManipErrors.wrongData();
          }
          else {
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
          }
        }
      }
      genrap.reportschema.selAndPtrs.RSReportContPtr newPrefix = prefix.setPtr(c);
      genrap.reportschema.document.RSContent content = genrap.manip.impl.structmanip.ReportManip.getContent(rs, newPrefix);
      genrap.reportschema.document.RSContentElem ce = content.getElems().get(pos);
      // Only a table element is expanded; any other element gives an empty result over the
      // unchanged report, converted with null in place of breaks.
      if (ce.isTable()) {
        genrap.reportschema.document.RSTable table = ce.asTable();
        genrap.reportschema.document.RSTable newTable = genrap.manip.impl.helpers.TableExpander.expandTableRows(table, rowsToAdd, rowId, isInsertedUnder);
        ce = genrap.reportschema.document.RSContentElem.createTable(newTable);
        genrap.manip.impl.structmanip.ContentManip man = new genrap.manip.impl.structmanip.ContentManip(content, newPrefix);
        man.addTableRows(newTable, table, pos, colId, rowId, rowsToAdd, isInsertedUnder);
        genrap.reportschema.document.ReportSchema reportSchema = genrap.manip.impl.structmanip.ReportManip.changeRSContent(rs, newPrefix, man.getResult());
        genrap.manip.impl.types.NewManipResult newResult = genrap.manip.impl.helpers.ResultHelper.createWithSel(reportSchema, man.getShape(), selection);
        return genrap.manip.impl.validator.Validator.validate(genrap.manip.impl.shape.ResultConverter.convert(newResult, breaks, carets));
      }
      else {
        return genrap.manip.impl.shape.ResultConverter.convert(genrap.manip.impl.helpers.ResultHelper.createEmpty(rs), null, carets);
      }
    }
    
    /// <summary>
    /// Rebuilds the caret's innermost edge one row lower in the same column at element position
    /// pos, and puts it in place of the last edge of the caret path. Example: a caret at row 1,
    /// column 0 becomes row 2, column 0.
    /// </summary>
    private genrap.reportschema.selAndPtrs.RSSel newTableSelection(int pos, genrap.reportschema.selAndPtrs.RSTableEdge tableEdge, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.reportschema.selAndPtrs.RSReportContPtr contPtr) {
      genrap.reportschema.selAndPtrs.RSTableEdge tEd = genrap.reportschema.selAndPtrs.RSTableEdge.create(tableEdge.getRow() + 1, tableEdge.getCol());
      genrap.reportschema.selAndPtrs.RSContentElemEdge an = genrap.reportschema.selAndPtrs.RSContentElemEdge.createTable(tEd);
      genrap.reportschema.selAndPtrs.RSContentEdge contEdge = genrap.reportschema.selAndPtrs.RSContentEdge.create(pos, an);
      genrap.reportschema.selAndPtrs.RSContentPtr p = caret.getPrefix().getPtr().put(caret.getPrefix().getPtr().size() - 1, contEdge);
      genrap.reportschema.selAndPtrs.RSReportContPtr newCont = contPtr.setPtr(p);
      return genrap.reportschema.selAndPtrs.RSSel.createCaret(caret.setPrefix(newCont));
    }
    
    /// <summary>
    /// Moves both corners of a table selection down one row, keeping the same table pointer and
    /// columns.
    /// </summary>
    private genrap.reportschema.selAndPtrs.RSSel newTableSelection(int pos, genrap.reportschema.selAndPtrs.RSTableSel tableSel) {
      genrap.reportschema.document.RSTableSelPtr begin = tableSel.getBegin().setRow(tableSel.getBegin().getRow() + 1);
      genrap.reportschema.document.RSTableSelPtr end = tableSel.getEnd().setRow(tableSel.getEnd().getRow() + 1);
      return genrap.reportschema.selAndPtrs.RSSel.mkTable(tableSel.getTablePtr(), begin, end);
    }
    
    /// <summary>
    /// True for a grid selection or a caret whose innermost path edge is a grid edge. Only that
    /// last edge counts, so a caret whose innermost edge is a table edge answers false even when an
    /// outer edge is a grid edge. An empty caret path, table and normal selections give false.
    /// </summary>
    public virtual bool isInsideGrid(genrap.reportschema.selAndPtrs.RSSel sel) {
      bool isGrid;
      if (sel.isCaret()) {
        genrap.reportschema.selAndPtrs.RSCaret caret = sel.asCaret();
        genrap.reportschema.selAndPtrs.RSContentPtr p = caret.getPrefix().getPtr();
        if (p.size() == 0) {
          isGrid = false;
        }
        else {
          genrap.reportschema.selAndPtrs.RSContentEdge edge = p.get(p.size() - 1);
          if (edge.getElemEdge().isGrid()) {
            isGrid = true;
          }
          else {
            if (edge.getElemEdge().isTable()) {
              isGrid = false;
            }
            else {
              throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
          }
        }
      }
      else {
        if (sel.isGrid()) {
          isGrid = true;
        }
        else {
          if (sel.isTable() || sel.isNormal()) {
            isGrid = false;
          }
          else {
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
          }
        }
      }
      return isGrid;
    }
    
    /// <summary>
    /// Answers true whenever SelHelper.tryGetGridSuperContext returns a grid context for the
    /// selection, unlike isInsideGrid, which looks only at the innermost edge.
    /// </summary>
    public virtual bool isInsideSomeGrid(genrap.reportschema.selAndPtrs.RSSel sel) {
      return genrap.manip.impl.helpers.SelHelper.tryGetGridSuperContext(sel) != null;
    }
    
    /// <summary>
    /// Mirrors isInsideGrid for tables: a table selection or a caret whose innermost edge is a
    /// table edge gives true. An empty caret path and normal or grid selections give false, and
    /// unknown kinds are inconsistentSchema.
    /// </summary>
    public virtual bool isInsideTable(genrap.reportschema.selAndPtrs.RSSel sel) {
      bool isTable;
      if (sel.isCaret()) {
        genrap.reportschema.selAndPtrs.RSCaret caret = sel.asCaret();
        genrap.reportschema.selAndPtrs.RSContentPtr p = caret.getPrefix().getPtr();
        if (p.size() == 0) {
          isTable = false;
        }
        else {
          genrap.reportschema.selAndPtrs.RSContentEdge edge = p.get(p.size() - 1);
          if (edge.getElemEdge().isTable()) {
            isTable = true;
          }
          else {
            if (edge.getElemEdge().isGrid()) {
              isTable = false;
            }
            else {
              throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
          }
        }
      }
      else {
        if (sel.isTable()) {
          isTable = true;
        }
        else {
          if (sel.isNormal() || sel.isGrid()) {
            isTable = false;
          }
          else {
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
          }
        }
      }
      return isTable;
    }
    
    /// <summary>
    /// Looks up the element a selection refers to: getRSContentElemPtr supplies the content path
    /// and the element's position in that content.
    /// </summary>
    private genrap.reportschema.document.RSContentElem getRSContentElem(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel) {
      genrap.reportschema.selAndPtrs.RSContentElemPtr tableGridPtr = this.getRSContentElemPtr(sel);
      genrap.reportschema.selAndPtrs.RSReportContPtr prefix = tableGridPtr.getContent();
      int pos = tableGridPtr.getPos();
      genrap.reportschema.document.RSContent content = genrap.manip.impl.structmanip.ReportManip.getContent(rs, prefix);
      return content.getElems().get(pos);
    }
    
    /// <summary>
    /// Returns one width entry per column, in column order, for the table or grid the selection
    /// belongs to. Paragraph, page-break and chart elements raise wrongData, and unknown kinds
    /// raise inconsistentSchema.
    /// </summary>
    public virtual genrap.reportschema.document.RSColsWidth getTableGridCols(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel) {
      genrap.manip.impl.validator.Validator.validate(rs, sel);
      genrap.reportschema.document.RSContentElem elem = this.getRSContentElem(rs, sel);
      genrap.reportschema.document.RSColsWidth colsWidth;
      if (elem.isPar()) {
        throw genrap.manip.impl.err.ManipErrors.wrongData();
      }
      else {
        if (elem.isTable()) {
          genrap.reportschema.document.RSColsWidth result = this.getRSColsWidthTable(elem.asTable());
          colsWidth = result;
        }
        else {
          if (elem.isGrid()) {
            genrap.reportschema.document.RSColsWidth result = this.getRSColsWidthGrid(elem.asGrid());
            colsWidth = result;
          }
          else {
            if (elem.isPageBr() || elem.isChart()) {
              throw genrap.manip.impl.err.ManipErrors.wrongData();
            }
            else {
              throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
          }
        }
      }
      return colsWidth;
    }
    
    /// <summary>
    /// Wraps each column's tryGetWidth value unchanged in an RSColWidth. An empty column list gives
    /// RSColsWidth.EMPTY; a table with 3 columns yields 3 entries, entry i matching column i.
    /// </summary>
    private genrap.reportschema.document.RSColsWidth getRSColsWidthTable(genrap.reportschema.document.RSTable table) {
      genrap.reportschema.document.RSTableCols cols = table.getCols();
      genrap.reportschema.document.RSColsWidth colsWidth = genrap.reportschema.document.RSColsWidth.EMPTY;
      for (int i = 0; i < cols.size(); i++) {
        genrap.reportschema.document.RSColWidth colWidth = genrap.reportschema.document.RSColWidth.create(cols.get(i).tryGetWidth());
        colsWidth = colsWidth.add(colWidth);
      }
      return colsWidth;
    }
    
    /// <summary>
    /// Same construction over the grid's columns.
    /// </summary>
    private genrap.reportschema.document.RSColsWidth getRSColsWidthGrid(genrap.reportschema.document.RSGrid grid) {
      genrap.reportschema.document.RSGridColumns cols = grid.getColumns();
      genrap.reportschema.document.RSColsWidth colsWidth = genrap.reportschema.document.RSColsWidth.EMPTY;
      for (int i = 0; i < cols.size(); i++) {
        genrap.reportschema.document.RSColWidth colWidth = genrap.reportschema.document.RSColWidth.create(cols.get(i).tryGetWidth());
        colsWidth = colsWidth.add(colWidth);
      }
      return colsWidth;
    }
    
    /// <summary>
    /// Returns the margin stored on the table or grid the selection belongs to, with the same error
    /// rules as getTableGridCols.
    /// </summary>
    public virtual genrap.reportschema.document.RSMargin getTableGridMargin(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel) {
      genrap.manip.impl.validator.Validator.validate(rs, sel);
      genrap.reportschema.document.RSContentElem elem = this.getRSContentElem(rs, sel);
      genrap.reportschema.document.RSMargin margin;
      if (elem.isPar()) {
        throw genrap.manip.impl.err.ManipErrors.wrongData();
      }
      else {
        if (elem.isTable()) {
          margin = elem.asTable().getMargin();
        }
        else {
          if (elem.isGrid()) {
            margin = elem.asGrid().getMargin();
          }
          else {
            if (elem.isPageBr() || elem.isChart()) {
              throw genrap.manip.impl.err.ManipErrors.wrongData();
            }
            else {
              throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
          }
        }
      }
      return margin;
    }
    
    /// <summary>
    /// Shared tail of the margin and width edits. It puts the replacement element at pos in the
    /// same content and writes that content back at newPrefix. The new report is paired with the
    /// unchanged selection and ManipShape.EMPTY, as the element keeps its position and no cells are
    /// added or removed.
    /// </summary>
    private genrap.manip.impl.types.NewManipResult getNewManipResult(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.selAndPtrs.RSReportContPtr newPrefix, int pos, genrap.reportschema.document.RSContent con, genrap.reportschema.document.RSContentElem el) {
      genrap.reportschema.document.RSContent newContent = genrap.manip.impl.structmanip.ReportManip.putContentElem(con, pos, el);
      genrap.reportschema.document.ReportSchema reportSchema = genrap.manip.impl.structmanip.ReportManip.changeRSContent(rs, newPrefix, newContent);
      return genrap.manip.impl.helpers.ResultHelper.createWithSel(reportSchema, genrap.manip.impl.types.ManipShape.EMPTY, sel);
    }
    
    /// <summary>
    /// Sets a new margin on the table or grid the selection belongs to. Paragraph, page-break and
    /// chart elements give an empty result over the unchanged report, where getTableGridMargin
    /// raises wrongData for them. Only the changed results pass through Validator.
    /// </summary>
    public virtual genrap.manip.intf.types.ManipResult changeTableGridMargin(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, genrap.reportschema.document.RSMargin margin) {
      genrap.manip.impl.validator.Validator.validate(rs, sel);
      genrap.reportschema.selAndPtrs.RSContentElemPtr tableGridPtr = this.getRSContentElemPtr(sel);
      genrap.reportschema.selAndPtrs.RSReportContPtr prefix = tableGridPtr.getContent();
      int pos = tableGridPtr.getPos();
      genrap.reportschema.document.RSContent content = genrap.manip.impl.structmanip.ReportManip.getContent(rs, prefix);
      genrap.reportschema.document.RSContentElem elem = content.getElems().get(pos);
      genrap.manip.impl.types.NewManipResult newResult;
      genrap.manip.intf.types.ManipResult result;
      if (elem.isPar()) {
        result = genrap.manip.impl.shape.ResultConverter.convert(genrap.manip.impl.helpers.ResultHelper.createEmpty(rs), breaks, carets);
      }
      else {
        if (elem.isTable()) {
          newResult = this.getTableNewManipResultMargin(rs, sel, margin, prefix, pos, content, elem.asTable());
          result = genrap.manip.impl.validator.Validator.validate(genrap.manip.impl.shape.ResultConverter.convert(newResult, breaks, carets));
        }
        else {
          if (elem.isGrid()) {
            newResult = this.getGridNewManipResultMargin(rs, sel, margin, prefix, pos, content, elem.asGrid());
            result = genrap.manip.impl.validator.Validator.validate(genrap.manip.impl.shape.ResultConverter.convert(newResult, breaks, carets));
          }
          else {
            if (elem.isPageBr() || elem.isChart()) {
              result = genrap.manip.impl.shape.ResultConverter.convert(genrap.manip.impl.helpers.ResultHelper.createEmpty(rs), breaks, carets);
            }
            else {
              throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
          }
        }
      }
      return result;
    }
    
    /// <summary>
    /// Finds the pointer to the table or grid element a selection belongs to. For a caret,
    /// SelHelper decides, testing table before grid, and converts the caret into the matching
    /// selection to read its pointer. Grid and table selections carry the pointer directly, and a
    /// normal selection or a caret in neither raises wrongData.
    /// </summary>
    private genrap.reportschema.selAndPtrs.RSContentElemPtr getRSContentElemPtr(genrap.reportschema.selAndPtrs.RSSel sel) {
      genrap.reportschema.selAndPtrs.RSContentElemPtr result;
      if (sel.isCaret()) {
        if (genrap.manip.impl.helpers.SelHelper.selInTable(sel.asCaret())) {
          result = genrap.manip.impl.helpers.SelHelper.asTableSel(sel.asCaret()).getTablePtr();
        }
        else {
          if (genrap.manip.impl.helpers.SelHelper.selInGrid(sel.asCaret())) {
            result = genrap.manip.impl.helpers.SelHelper.asGridSel(sel.asCaret()).getGridPtr();
          }
          else {
            throw genrap.manip.impl.err.ManipErrors.wrongData();
          }
        }
      }
      else {
        if (sel.isGrid()) {
          result = sel.asGrid().getGridPtr();
        }
        else {
          if (sel.isTable()) {
            result = sel.asTable().getTablePtr();
          }
          else {
            throw genrap.manip.impl.err.ManipErrors.wrongData();
          }
        }
      }
      return result;
    }
    
    /// <summary>
    /// Replaces the grid's margin and wraps it again as a content element for getNewManipResult.
    /// </summary>
    private genrap.manip.impl.types.NewManipResult getGridNewManipResultMargin(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.document.RSMargin margin, genrap.reportschema.selAndPtrs.RSReportContPtr newPrefix, int pos, genrap.reportschema.document.RSContent con, genrap.reportschema.document.RSGrid grid) {
      grid = grid.setMargin(margin);
      genrap.reportschema.document.RSContentElem ce = genrap.reportschema.document.RSContentElem.createGrid(grid);
      return this.getNewManipResult(rs, sel, newPrefix, pos, con, ce);
    }
    
    /// <summary>
    /// Table counterpart of getGridNewManipResultMargin.
    /// </summary>
    private genrap.manip.impl.types.NewManipResult getTableNewManipResultMargin(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.document.RSMargin margin, genrap.reportschema.selAndPtrs.RSReportContPtr newPrefix, int pos, genrap.reportschema.document.RSContent con, genrap.reportschema.document.RSTable table) {
      table = table.setMargin(margin);
      genrap.reportschema.document.RSContentElem ce = genrap.reportschema.document.RSContentElem.createTable(table);
      return this.getNewManipResult(rs, sel, newPrefix, pos, con, ce);
    }
    
    /// <summary>
    /// Replaces the widths of all columns of the selected table or grid with those in colsWidth.
    /// Paragraph, page-break and chart elements give an empty result over the unchanged report, as
    /// in changeTableGridMargin.
    /// </summary>
    public virtual genrap.manip.intf.types.ManipResult changeTableGridColsWidth(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, genrap.reportschema.document.RSColsWidth colsWidth) {
      genrap.manip.impl.validator.Validator.validate(rs, sel);
      genrap.reportschema.selAndPtrs.RSContentElemPtr tableGridPtr = this.getRSContentElemPtr(sel);
      genrap.reportschema.selAndPtrs.RSReportContPtr prefix = tableGridPtr.getContent();
      int pos = tableGridPtr.getPos();
      genrap.reportschema.document.RSContent content = genrap.manip.impl.structmanip.ReportManip.getContent(rs, prefix);
      genrap.reportschema.document.RSContentElem elem = content.getElems().get(pos);
      genrap.manip.impl.types.NewManipResult newResult;
      genrap.manip.intf.types.ManipResult result;
      if (elem.isPar()) {
        result = genrap.manip.impl.shape.ResultConverter.convert(genrap.manip.impl.helpers.ResultHelper.createEmpty(rs), breaks, carets);
      }
      else {
        if (elem.isTable()) {
          newResult = this.getTableNewManipResultCols(rs, sel, colsWidth, prefix, pos, content, elem.asTable());
          result = genrap.manip.impl.validator.Validator.validate(genrap.manip.impl.shape.ResultConverter.convert(newResult, breaks, carets));
        }
        else {
          if (elem.isGrid()) {
            newResult = this.getGridNewManipResultCols(rs, sel, colsWidth, prefix, pos, content, elem.asGrid());
            result = genrap.manip.impl.validator.Validator.validate(genrap.manip.impl.shape.ResultConverter.convert(newResult, breaks, carets));
          }
          else {
            if (elem.isPageBr() || elem.isChart()) {
              result = genrap.manip.impl.shape.ResultConverter.convert(genrap.manip.impl.helpers.ResultHelper.createEmpty(rs), breaks, carets);
            }
            else {
              throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
          }
        }
      }
      return result;
    }
    
    private genrap.manip.impl.types.NewManipResult getGridNewManipResultCols(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.document.RSColsWidth colsWidth, genrap.reportschema.selAndPtrs.RSReportContPtr newPrefix, int pos, genrap.reportschema.document.RSContent con, genrap.reportschema.document.RSGrid grid) {
      genrap.reportschema.document.RSGridColumns cols = grid.getColumns();
      // Entry i of colsWidth sets column i for every existing column. colsWidth is indexed up to
      // the current column count, so it needs at least that many entries, and extra entries are
      // not read: 3 columns read entries 0, 1 and 2.
      for (int i = 0; i < cols.size(); i++) {
        genrap.reportschema.document.RSGridColumn col = cols.get(i);
        cols = cols.put(i, col.setWidth(colsWidth.get(i).tryGetWidth()));
      }
      grid = grid.setColumns(cols);
      genrap.reportschema.document.RSContentElem ce = genrap.reportschema.document.RSContentElem.createGrid(grid);
      return this.getNewManipResult(rs, sel, newPrefix, pos, con, ce);
    }
    
    private genrap.manip.impl.types.NewManipResult getTableNewManipResultCols(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.document.RSColsWidth colsWidth, genrap.reportschema.selAndPtrs.RSReportContPtr newPrefix, int pos, genrap.reportschema.document.RSContent con, genrap.reportschema.document.RSTable table) {
      genrap.reportschema.document.RSTableCols cols = table.getCols();
      // Same per-index rule for table columns.
      for (int i = 0; i < cols.size(); i++) {
        genrap.reportschema.document.RSTableCol col = cols.get(i);
        cols = cols.put(i, col.setWidth(colsWidth.get(i).tryGetWidth()));
      }
      table = table.setCols(cols);
      genrap.reportschema.document.RSContentElem ce = genrap.reportschema.document.RSContentElem.createTable(table);
      return this.getNewManipResult(rs, sel, newPrefix, pos, con, ce);
    }
    
    /// <summary>
    /// Returns the heights of the selected table rows, or null when tryGetRSTableRowsHeight finds
    /// no rows to report. Only tables qualify; grids, paragraphs, page breaks and charts raise
    /// wrongData.
    /// </summary>
    public virtual genrap.reportschema.document.RSRowsHeightArray tryGetTableRowHeight(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel) {
      genrap.manip.impl.validator.Validator.validate(rs, sel);
      genrap.reportschema.document.RSContentElem elem = this.getRSContentElem(rs, sel);
      genrap.reportschema.document.RSRowsHeightArray rs1;
      if (elem.isPar()) {
        throw genrap.manip.impl.err.ManipErrors.wrongData();
      }
      else {
        if (elem.isTable()) {
          genrap.reportschema.document.RSRowsHeightArray rh = this.tryGetRSTableRowsHeight(elem.asTable(), sel);
          rs1 = rh;
        }
        else {
          if (elem.isGrid() || elem.isPageBr() || elem.isChart()) {
            throw genrap.manip.impl.err.ManipErrors.wrongData();
          }
          else {
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
          }
        }
      }
      return rs1;
    }
    
    /// <summary>
    /// For a caret, SelHelper.asTableRowSel builds a selection and isTableRowSelected decides: if
    /// it holds, the result has one entry for that row, otherwise null. For a table selection,
    /// getRect's rectangle gives one entry per row from its begin row to its end row inclusive, so
    /// rows 1 to 3 give 3 entries. Grid and normal selections give null.
    /// </summary>
    private genrap.reportschema.document.RSRowsHeightArray tryGetRSTableRowsHeight(genrap.reportschema.document.RSTable table, genrap.reportschema.selAndPtrs.RSSel sel) {
      genrap.reportschema.document.RSRowsHeightArray r = genrap.reportschema.document.RSRowsHeightArray.EMPTY;
      if (sel.isCaret()) {
        genrap.reportschema.selAndPtrs.RSTableSel rowSel = genrap.manip.impl.helpers.SelHelper.asTableRowSel(sel.asCaret());
        if (genrap.manip.impl.helpers.SelHelper.isTableRowSelected(rowSel)) {
          genrap.reportschema.document.RSTableRow rows = table.getRows().get(rowSel.getBegin().getRow());
          return r.add(genrap.reportschema.document.RSRowsHeight.create(rows.tryGetHeight()));
        }
        return null;
      }
      if (sel.isTable()) {
        genrap.reportschema.selAndPtrs.RSTableSel tableSel = sel.asTable();
        genrap.reportschema.document.RSTableSelPtrs rectangle = genrap.reportschema.document.SelectionHelper.getRect(tableSel.getBegin(), tableSel.getEnd(), table);
        for (int row = rectangle.getBegin().getRow(); row <= rectangle.getEnd().getRow(); row++) {
          genrap.reportschema.document.RSTableRow rows = table.getRows().get(row);
          r = r.add(genrap.reportschema.document.RSRowsHeight.create(rows.tryGetHeight()));
        }
        return r;
      }
      else {
        if (sel.isGrid() || sel.isNormal()) {
          return null;
        }
        else {
          throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
      }
    }
    
    /// <summary>
    /// Returns a table selection as is and null for caret, grid and normal selections. Unlike
    /// tryAsTableSel, it does not turn a caret into a one-cell selection, and an unknown kind
    /// raises wrongData rather than inconsistentSchema.
    /// </summary>
    private static genrap.reportschema.selAndPtrs.RSTableSel tryGetTableSel(genrap.reportschema.selAndPtrs.RSSel sel) {
      genrap.reportschema.selAndPtrs.RSTableSel result;
      if (sel.isCaret() || sel.isGrid() || sel.isNormal()) {
        result = null;
      }
      else {
        if (sel.isTable()) {
          result = sel.asTable();
        }
        else {
          throw genrap.manip.impl.err.ManipErrors.wrongData();
        }
      }
      return result;
    }
    
    /// <summary>
    /// Sets the height of one row through RowHeight.setRowHeight. The row is addressed directly by
    /// content path, element position and row index. Report and breaks are validated before the
    /// change, and the converted result after it.
    /// </summary>
    public virtual genrap.manip.intf.types.ManipResult setRowHeight(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSReportContPtr ptr, int pos, int row, genrap.reportschema.@base.Length length, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets) {
      genrap.manip.impl.validator.Validator.validate(report, breaks);
      return genrap.manip.impl.validator.Validator.validate(genrap.manip.impl.shape.ResultConverter.convert(genrap.manip.impl.simple.RowHeight.setRowHeight(report, ptr, pos, row, length), breaks, carets));
    }
    
    /// <summary>
    /// Applies one height through RowHeight.setRowsHeight to the rows that call derives from the
    /// selection, validating before and after as setRowHeight does.
    /// </summary>
    public virtual genrap.manip.intf.types.ManipResult setRowsHeight(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, genrap.reportschema.document.RSRowsHeight height) {
      genrap.manip.impl.validator.Validator.validate(report, breaks);
      return genrap.manip.impl.validator.Validator.validate(genrap.manip.impl.shape.ResultConverter.convert(genrap.manip.impl.simple.RowHeight.setRowsHeight(report, sel, height), breaks, carets));
    }
    
    /// <summary>
    /// The class has no fields, so there is nothing to initialise.
    /// </summary>
    public TableManipImpl() {
      
    }
    
    /// <summary>
    /// Passes this to ObjectImpl.clone, then returns the shallow copy from base.MemberwiseClone;
    /// the attribute lists CloneNotSupportedException as a declared exception.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
    
    /// <summary>
    /// Delegates the text form to ObjectImpl.jloToString.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(4227073)]
    public override string ToString() {
      return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    }
  }
}
