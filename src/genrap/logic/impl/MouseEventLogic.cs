/*
 * Turns mouse gestures and external drag-and-drop events on one report page into an ExecuteCmd. An
 * ExecuteCmd holds a list of local LogicCmds (cursor, drag state, auto-scroll, walk, chart
 * selection, context menu) and either no RemoteCmd or one RemoteCmd that wraps a ReportCmd such as
 * a caret move, a resize, a grid column move, a cut or a paste. Each public entry first lays out
 * the page under the pointer with tryLayoutPage and takes a reset or empty path when that page
 * cannot be found. Dragging works in phases across calls: a drag start stores a DragState through
 * a SetDrag command, each drag move reads els.getDrag() and updates it, and the drag end turns it
 * into a ReportCmd and sets the drag back to normal. The class keeps no per-event state of its
 * own, so every change must reach the caller through the returned commands.
 */
using genrap.logic.common;
using genrap.logic.intf.types;
using genrap.logic.reportinfo;
using genrap.logic.types;
using ocean.common;
using genrap.geom.intf.types;
using LengthUnit = genrap.reportschema.@base.LengthUnit;
using genrap.reportschema.clipboard;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using genrap.logic.impl;
using genrap.geom;
using File = System.IO.File;
using genrap.odl.intf.types.erschema;
namespace genrap.logic.impl
{
	/// <summary>
	/// Apart from its constructor, the class holds only what it is given; each call depends on the
	/// ELState passed in and on the geometry service's hit tests.
	/// </summary>
	public class MouseEventLogic
	{
		/// <summary>
		/// Geometry service behind every hit test (borders, grid columns, carets, margins), the
		/// word, line and paragraph selection, and the page layout.
		/// </summary>
		private readonly genrap.geom.intf.Geom geom;
		/// <summary>
		/// Used only by isNotSelection, to read the current caret position as a typed RSSel.
		/// </summary>
		private readonly genrap.logic.reportinfo.ManipInfo manip;
		/// <summary>
		/// Helper for chart-element and drop-place lookups; the constructor builds it over the same
		/// geom instance, so both work on the same geometry.
		/// </summary>
		private readonly genrap.logic.reportinfo.Selections sel;

		/// <summary>
		/// sel is built here instead of being passed in, so it always shares the geom passed to
		/// this constructor.
		/// </summary>
		public MouseEventLogic(genrap.geom.intf.Geom geom, genrap.logic.reportinfo.ManipInfo manip)
		{
			this.geom = geom;
			this.manip = manip;
			this.sel = new genrap.logic.reportinfo.Selections(geom);
		}

		/// <summary>
		/// Wraps the column pointer and x in a column DragState and emits only a SetDrag command,
		/// with no remote command.
		/// </summary>
		private genrap.logic.types.ExecuteCmd updateDragColumn(genrap.logic.intf.types.ELState els, genrap.logic.intf.types.DragColumn column, genrap.logic.types.LogicCmds cmds)
		{
			return this.updateDragState(els, genrap.logic.intf.types.DragState.createColumn(column), cmds);
		}

		/// <summary>
		/// Row counterpart of updateDragColumn: a SetDrag command holding a row DragState and no
		/// remote command.
		/// </summary>
		private genrap.logic.types.ExecuteCmd updateDragRow(genrap.logic.intf.types.ELState els, genrap.logic.intf.types.DragRow row, genrap.logic.types.LogicCmds cmds)
		{
			return this.updateDragState(els, genrap.logic.intf.types.DragState.createRow(row), cmds);
		}

		/// <summary>
		/// Handles an auto-scroll tick during a drag. When scrolling is running, the page under loc
		/// is laid out again and the tick goes through processDrag as an ordinary drag move
		/// (isDragEnd false), so the selection or resize preview follows the scrolled position. A
		/// stopped auto-scroll returns the incoming commands unchanged, and any other running state
		/// throws through Err.errM.
		/// </summary>
		public virtual genrap.logic.types.ExecuteCmd autoScrollDrag(genrap.logic.intf.types.ELState els, genrap.logic.intf.types.Loc loc, genrap.logic.types.LogicCmds lCmds)
		{
			genrap.logic.intf.types.AutoScrollRunning running = els.getAutoscroll().getRunning();
			if (running.isStarted())
			{
				genrap.geom.intf.types.GeomDoc geomDoc = this.tryLayoutPage(els, loc.getPageIx());
				if (geomDoc != null)
				{
					return this.processDrag(els, loc, false, geomDoc, lCmds);
				}
				else
				{
					// The page at loc cannot be laid out: only the drag is reset to normal, and
					// the commands passed in are kept in front of that reset.
					lCmds = lCmds.add(genrap.logic.types.LogicCmd.createSetDrag(genrap.logic.intf.types.DragState.createNormal()));
					return genrap.logic.types.ExecuteCmd.create(lCmds, null);
				}
			}
			else if(running.isStopped())
			{
				return genrap.logic.types.ExecuteCmd.create(lCmds, null);
			}
			else
			{
				throw ocean.common.Err.errM(running);
			}
		}

		/// <summary>
		/// Entry point for all in-page mouse gestures. After the page is laid out, a move gesture
		/// only updates the cursor. Every other gesture first resets the walk state and then goes
		/// to the handler for its gesture kind. Gestures are checked in a fixed order, and an
		/// unknown kind throws.
		/// </summary>
		public virtual genrap.logic.types.ExecuteCmd processMouse(genrap.odl.intf.types.erschema.ERSchema schema, genrap.logic.intf.types.ELState els, genrap.logic.intf.types.ELMouseEvent evt)
		{
			genrap.logic.intf.types.MouseGesture gesture = evt.getGesture();
			genrap.logic.intf.types.Loc loc = evt.getLoc();
			genrap.logic.types.LogicCmds cmds = genrap.logic.types.LogicCmds.EMPTY;
			// Layout is needed before any hit test, because every locate and find call below works
			// on the GeomDoc of this page.
			genrap.geom.intf.types.GeomDoc geomDoc = this.tryLayoutPage(els, loc.getPageIx());
			if (geomDoc == null)
			{
				// No page under the pointer, for example past the last page: any drag in progress
				// is ended and auto-scroll is stopped, so a drag that leaves the document does not
				// stay active.
				cmds = cmds.add(genrap.logic.types.LogicCmd.createSetDrag(genrap.logic.intf.types.DragState.createNormal()));
				cmds = cmds.add(genrap.logic.types.LogicCmd.createStopAutoScroll());

				return genrap.logic.types.ExecuteCmd.create(cmds, null);
			}
			else
			{
				// Hover events return before the walk reset below, so moving the mouse keeps the
				// current walk state and only refreshes the cursor.
				if (gesture.isMove())
				{
					genrap.logic.intf.types.MouseCursor cursor = this.getMouseCursor(els, loc, geomDoc);
					if (cursor != null)
					{
						cmds = cmds.add(genrap.logic.types.LogicCmd.createSetMouseCursor(cursor));
					}
					return genrap.logic.types.ExecuteCmd.create(cmds, null);
				}

				// if it is NOT mouse moved event - reset walk
				els = els.setWalk(genrap.logic.intf.types.WalkState.createInitial());
				// The local els is updated so the handlers below receive the initial walk, and a
				// SetWalk command is queued so the caller's state is reset as well.
				genrap.logic.types.LogicCmd cmd0 = genrap.logic.types.LogicCmd.createSetWalk(genrap.logic.intf.types.WalkState.createInitial());
				cmds = cmds.add(cmd0);

				if (gesture.isDragStart())
				{
					// Drag start decides, from what lies under the pointer, which kind of drag to
					// record.
					return this.processDragStart(schema, els, loc, geomDoc, cmds);
				}
				else if (gesture.isLeftClick())
				{
					// Only this branch passes isLeftClick true and the real shift flag, so chart
					// selection and shift-extend apply to single left clicks only.
					return this.processClick(els, loc, geomDoc, cmds, false, false, evt.getShift(), true, schema);
				}
				else if (gesture.isRightClick())
				{
					return this.processRightClick(schema, els, loc, evt.getPnt(), cmds, geomDoc);
				}
				else if (gesture.isDoubleClick())
				{
					// A double click passes isLeftClick false, so processClick skips chart
					// processing and goes to header toggling or word selection.
					return this.processClick(els, loc, geomDoc, cmds, true, false, false, false, schema);
				}
				else if (gesture.isMulticlick())
				{
					// The click count picks word or paragraph selection by parity. For example,
					// count 3 is odd, so isMulticlick is true and the paragraph is selected; count
					// 4 is even, so it is handled like a double click and the word is selected
					// again.
					int multicklickNo = gesture.asMulticlick();
					bool isDoubleClick = (multicklickNo % 2) == 0;
					bool isMulticlick = !isDoubleClick;
					return this.processClick(els, loc, geomDoc, cmds, isDoubleClick, isMulticlick, false, false, schema);
				}
				else if (gesture.isDragMove())
				{
					// A drag move continues whatever drag kind els.getDrag() recorded at drag
					// start.
					return this.processDrag(els, loc, false, geomDoc, cmds);
				}
				else if (gesture.isDragEnd())
				{
					// Auto-scroll is stopped before the drag is finished. processDrag with
					// isDragEnd true then commits the resize, move or selection.
					cmds = cmds.add(genrap.logic.types.LogicCmd.createStopAutoScroll());

					return this.processDrag(els, loc, true, geomDoc, cmds);
				}
				else if (gesture.isRewindEnd())
				{
					// Both rewind branches build fresh command lists, so the SetWalk command
					// queued above is not part of their result.
					return this.processRewindEnd(els, geomDoc, loc);
				}
				else if(gesture.isRewind())
				{
					return this.processRewind(gesture.asRewind());
				}				
				else
				{
					// Any gesture kind not handled above throws LogicErr.err.
					throw genrap.logic.common.LogicErr.err();
				}
			}
		}

        /// <summary>
        /// When the current selection is a bare caret, a right click acts like a plain click that
        /// moves the caret to the pointer (not a left click, so chart processing is skipped). When
        /// a real selection exists, the four-argument setCaret moves the caret only if the pointer
        /// lies outside that selection, so the selection the menu will act on is kept.
        /// </summary>
        private genrap.logic.types.ExecuteCmd processRightClick(genrap.odl.intf.types.erschema.ERSchema schema, genrap.logic.intf.types.ELState els, genrap.logic.intf.types.Loc loc, genrap.logic.intf.types.Pnt pnt, genrap.logic.types.LogicCmds lCmds, genrap.geom.intf.types.GeomDoc geomDoc)
		{
			genrap.logic.types.ExecuteCmd logicCmds;
            if (this.isNotSelection(els))
			{
                logicCmds = this.processClick(els, loc, geomDoc, lCmds, false, false, false, false, schema);
			}
			else
			{
                logicCmds = this.setCaret(els, loc, geomDoc, lCmds);
			}
            // OpenContextMenu is appended last, after the caret commands, at the window point pnt
            // rather than the page location.
            genrap.logic.types.ExecuteCmd result = logicCmds.setLogicCmd(logicCmds.getLogicCmd().add(genrap.logic.types.LogicCmd.createOpenContextMenu(pnt)));
			return result;
		}

		/// <summary>
		/// Ends a rewind by showing the cursor that ordinary hovering would show at loc.
		/// </summary>
		private genrap.logic.types.ExecuteCmd processRewindEnd(genrap.logic.intf.types.ELState els, genrap.geom.intf.types.GeomDoc geomDoc, genrap.logic.intf.types.Loc loc)
		{
			genrap.logic.intf.types.MouseCursor cursor = getMouseCursor(els, loc, geomDoc);
			genrap.logic.types.LogicCmds lCmds = genrap.logic.types.LogicCmds.EMPTY;
			lCmds = lCmds.add(genrap.logic.types.LogicCmd.createSetMouseCursor(cursor));
			return genrap.logic.types.ExecuteCmd.create(lCmds, null);
		}

	    /// <summary>
	    /// Maps the rewind direction to one of three vertical rewinder cursors: up, middle or down.
	    /// Any other direction throws.
	    /// </summary>
	    private static genrap.logic.intf.types.MouseCursor getRewindCursor(genrap.logic.intf.types.RewindDir dir)
	    {
            if (dir.isUp())
            {
                return genrap.logic.intf.types.MouseCursor.createVerticUpRewinder();
            }
            else if (dir.isMiddle())
            {
                return genrap.logic.intf.types.MouseCursor.createVerticRewinder();
            }
            else if (dir.isDown())
            {
                return genrap.logic.intf.types.MouseCursor.createVerticDownRewinder();
            }
            else
            {
                throw ocean.common.Err.errM(dir);
            }
	    }

	    /// <summary>
	    /// During a rewind only the cursor changes; there are no drag, walk or remote commands.
	    /// </summary>
	    private genrap.logic.types.ExecuteCmd processRewind(genrap.logic.intf.types.RewindDir dir)
		{
            genrap.logic.intf.types.MouseCursor cursor = getRewindCursor(dir);
			genrap.logic.types.LogicCmds lCmds = genrap.logic.types.LogicCmds.EMPTY;
			lCmds = lCmds.add(genrap.logic.types.LogicCmd.createSetMouseCursor(cursor));
			return genrap.logic.types.ExecuteCmd.create(lCmds, null);
		}

		/// <summary>
		/// Returns true only when manip reads the caret position as a bare caret. Normal, grid and
		/// table selections all count as a selection and give false, and any other RSSel kind
		/// throws.
		/// </summary>
		private bool isNotSelection(genrap.logic.intf.types.ELState els)
		{
			genrap.geom.intf.types.CaretPos caretPos = genrap.logic.common.ELStateHelper.getCaretPos(els);
			genrap.geom.intf.types.ReportWithData reportWithData = genrap.logic.common.ELStateHelper.getReportWithData(els);
			genrap.reportschema.selAndPtrs.RSSel rsSel = this.manip.getSel(reportWithData, caretPos);
			bool result;
			if (rsSel.isCaret())
			{
				result = true;
			}
			else if (rsSel.isNormal())
			{
				result = false;
			}
			else if (rsSel.isGrid())
			{
				result = false;
			}
			else if (rsSel.isTable())
			{
				result = false;
			}
			else
			{
				throw ocean.common.Err.errM(rsSel);
			}
			return result;
		}

		/// <summary>
		/// The order of the hit tests sets the priority when areas overlap: column border, chart
		/// element, grid column place, row border, inside selection, outside the page width, left
		/// margin, text, and arrow as the fallback. For example, a column border lying inside a
		/// selection shows the horizontal resize cursor. When changing this order, compare it with
		/// processDragStart, which tests the left margin first and the chart before the column
		/// border.
		/// </summary>
		private genrap.logic.intf.types.MouseCursor getMouseCursor(genrap.logic.intf.types.ELState els, genrap.logic.intf.types.Loc loc, genrap.geom.intf.types.GeomDoc geomDoc)
		{
			genrap.geom.intf.types.ReportWithData reportWithData = genrap.logic.common.ELStateHelper.getReportWithData(els);
			if (this.tryFindColumnBorder(reportWithData, geomDoc, loc, isHFEdited(els)) != null)
			{
				// resize column - horizontal cursor
				return genrap.logic.intf.types.MouseCursor.createHorizResize();
			}
			genrap.reportschema.selAndPtrs.RSChartElemPlace chartBorder;
			// The lookup returns any chart element at the point, not only a border;
			// getResizeCursor turns non-border elements into the arrow cursor.
			if ((chartBorder = this.tryFindChartBorder(reportWithData, geomDoc, loc, isHFEdited(els))) != null)
			{
				// resize chart - arrow cursors
				return getResizeCursor(chartBorder);
			}
			if (this.tryFindGridColPlace(reportWithData, geomDoc, loc, isHFEdited(els)) != null)
			{
				// move column
				return genrap.logic.intf.types.MouseCursor.createColumnMove();
			}
			if (this.tryFindRowBorder(reportWithData, geomDoc, loc, isHFEdited(els)) != null)
			{
				// resize row - vertical cursor
				return genrap.logic.intf.types.MouseCursor.createVerticalResize();
			}
			// Over an existing selection the arrow is shown before the margin and text tests get a
			// chance to run.
			if (this.isInsideSelection(els, loc, geomDoc))
			{
				return genrap.logic.intf.types.MouseCursor.createArrow();
			}
			// Only x is tested, so a point outside the page width shows the arrow even when y lies
			// within the page.
			if (this.isInOutSideDoc(loc, geomDoc))
			{
				return genrap.logic.intf.types.MouseCursor.createArrow();
			}
			if (this.isInLeftMargin(els, loc, geomDoc))
			{
				return genrap.logic.intf.types.MouseCursor.createReverse();
			}
			// setParEnd is false here, the same value as a plain click uses, so the text cursor
			// appears exactly where a click would place a caret.
			if (this.tryLocateCaret(reportWithData, geomDoc, loc, false, isHFEdited(els)) != null)
			{
				return genrap.logic.intf.types.MouseCursor.createText();
			}
			return genrap.logic.intf.types.MouseCursor.createArrow();
		}

	    /// <summary>
	    /// Inner chart parts (title, series, labels, axes, grids, legend, background, data area)
	    /// give the arrow. Border sides give horizontal or vertical resize, and each of the four
	    /// corners gives its own diagonal resize cursor. An unknown border place or chart element
	    /// kind throws.
	    /// </summary>
	    private genrap.logic.intf.types.MouseCursor getResizeCursor(genrap.reportschema.selAndPtrs.RSChartElemPlace chartPlace)
	    {
            genrap.reportschema.document.ChartElemPtr chartElemPtr = chartPlace.getChartElemPtr();
	        if (chartElemPtr.isTitle() || chartElemPtr.isSerie() || chartElemPtr.isXValueLabels() || chartElemPtr.isYValueLabels()
                || chartElemPtr.isBackground() || chartElemPtr.isDataArea() || chartElemPtr.isHGridStyle() || chartElemPtr.isVGridStyle()
                || chartElemPtr.isLegend() || chartElemPtr.isAxeX() || chartElemPtr.isAxeY() || chartElemPtr.isAxeXLabel() || chartElemPtr.isAxeYLabel()
                || chartElemPtr.isHGridWall() || chartElemPtr.isVGridWall())
	        {
                return genrap.logic.intf.types.MouseCursor.createArrow();
	        }
	        else if (chartElemPtr.isBorder())
	        {
                genrap.reportschema.document.BorderPlace borderPlace = chartElemPtr.asBorder();
	            if (borderPlace.isLeft())
	            {
	                return genrap.logic.intf.types.MouseCursor.createHorizResize();
	            }
	            else if (borderPlace.isRight())
	            {
	                return genrap.logic.intf.types.MouseCursor.createHorizResize();
	            }
	            else if (borderPlace.isTop())
	            {
	                return genrap.logic.intf.types.MouseCursor.createVerticalResize();
	            }
	            else if (borderPlace.isBottom())
	            {
	                return genrap.logic.intf.types.MouseCursor.createVerticalResize();
	            }
	            else if (borderPlace.isAngleTopLeft())
	            {
	                return genrap.logic.intf.types.MouseCursor.createHvtlResize();
	            }
	            else if (borderPlace.isAngleTopRight())
	            {
	                return genrap.logic.intf.types.MouseCursor.createHvtrResize();
	            }
	            else if (borderPlace.isAngleBottomLeft())
	            {
	                return genrap.logic.intf.types.MouseCursor.createHvblResize();
	            }
	            else if (borderPlace.isAngleBottomRight())
	            {
	                return genrap.logic.intf.types.MouseCursor.createHvbrResize();
	            }
	            else
	            {
	                throw ocean.common.Err.errM(borderPlace);
	            }
	        }
	        else
	        {
	            throw ocean.common.Err.errM(chartElemPtr);
	        }
	    }

	    /// <summary>
	    /// Thin wrapper over the geometry lookup; despite its name it returns whatever chart
	    /// element place lies at the point, or null when there is none.
	    /// </summary>
	    private genrap.reportschema.selAndPtrs.RSChartElemPlace tryFindChartBorder(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.GeomDoc geomDoc, genrap.logic.intf.types.Loc loc, bool editHeaderFooter)
        {
            return geom.tryFindChartElemPlace(rd, geomDoc, loc.getX(), loc.getY(), editHeaderFooter);
	    }

	    /// <summary>
	    /// Writes a chart selection into the local state when Selections finds a chart element at
	    /// loc, so later hit tests in the same click see it. When nothing is found, els is returned
	    /// unchanged. This only changes the state used inside this call; processChartClik queues
	    /// the matching command for the caller.
	    /// </summary>
	    private genrap.logic.intf.types.ELState updateSelection(genrap.logic.intf.types.ELState els, genrap.logic.intf.types.Loc loc, genrap.geom.intf.types.GeomDoc geomDoc)
		{
		    genrap.reportschema.selAndPtrs.RSChartElemPlace chartPlace = sel.tryFindChartElemPlace(els, loc, geomDoc);
			if (chartPlace != null)
			{
			    // The pointer is built from a found place; the isNone branch below still stores
			    // it, so both kinds end up as the chart selection.
			    genrap.reportschema.selAndPtrs.RSChartElemPtr chartPtr = genrap.reportschema.selAndPtrs.RSChartElemPtr.createChartElemPlace(chartPlace);
                if (chartPtr.isChartElemPlace())
				{
					els = (genrap.logic.common.ELStateHelper.setChartSelection(els, chartPtr));
					return els;
				}
				else if(chartPtr.isNone())
				{
                    els = (genrap.logic.common.ELStateHelper.setChartSelection(els, chartPtr));
                    return els;
                }
				else
				{
					throw ocean.common.Err.errM(chartPtr);
				}
			}
			else if (chartPlace == null)
			{
				return els;
			}
			else
			{
				return els;
			}
		}

	    /// <summary>
	    /// Builds a single SetChartSelection command: the clicked element's pointer when a chart
	    /// place is found at loc, otherwise None. A click outside every chart therefore clears any
	    /// chart selection.
	    /// </summary>
	    private genrap.logic.types.LogicCmds processChartClik(genrap.logic.intf.types.ELState els, genrap.logic.intf.types.Loc loc, genrap.geom.intf.types.GeomDoc geomDoc)
		{
		    genrap.reportschema.selAndPtrs.RSChartElemPlace chartPlace = sel.tryFindChartElemPlace(els, loc, geomDoc);
			genrap.logic.types.LogicCmds lCmds = genrap.logic.types.LogicCmds.EMPTY;
			if (chartPlace != null)
			{
			    genrap.reportschema.selAndPtrs.RSChartElemPtr chartPtr = genrap.reportschema.selAndPtrs.RSChartElemPtr.createChartElemPlace(chartPlace);
                if (chartPtr.isChartElemPlace())
				{
					lCmds = lCmds.add(genrap.logic.types.LogicCmd.createSetChartSelection(chartPtr));
					return lCmds;
				}
				else if (chartPtr.isNone())
				{
					return lCmds.add(genrap.logic.types.LogicCmd.createSetChartSelection(genrap.reportschema.selAndPtrs.RSChartElemPtr.createNone()));
				}
				else
				{
					throw ocean.common.Err.errM(chartPtr);
				}
			}
			else if (chartPlace == null)
			{
				return lCmds.add(genrap.logic.types.LogicCmd.createSetChartSelection(genrap.reportschema.selAndPtrs.RSChartElemPtr.createNone()));
			}
			else
			{
				return genrap.logic.types.LogicCmds.EMPTY;
			}
		}

	    /// <summary>
	    /// Handles single, double, multi and right-button clicks. A single left click first updates
	    /// the chart selection and sets the arrow cursor. A grid column place then takes precedence
	    /// over everything else and selects or extends the column. Otherwise the left margin
	    /// selects a line, a double click toggles header/footer editing or selects a word, a
	    /// multiclick selects a paragraph, shift extends the selection, and a plain click places
	    /// the caret.
	    /// </summary>
	    private genrap.logic.types.ExecuteCmd processClick(genrap.logic.intf.types.ELState els, genrap.logic.intf.types.Loc loc, genrap.geom.intf.types.GeomDoc geomDoc, genrap.logic.types.LogicCmds cmds, bool isDoubleClick, bool isMulticlick, bool isShift, bool isLeftClick, genrap.odl.intf.types.erschema.ERSchema schema)
		{
			if (isLeftClick && !isDoubleClick)
			{
				// left click -> process chart
				cmds = cmds.concat(this.processChartClik(els, loc, geomDoc));
				els = this.updateSelection(els, loc, geomDoc);
				cmds = cmds.add(genrap.logic.types.LogicCmd.createSetMouseCursor(genrap.logic.intf.types.MouseCursor.createArrow()));
			}

			// The grid hit test runs on els after updateSelection, so it sees any chart selection
			// made by this click.
			genrap.reportschema.selAndPtrs.RSGridPlace gridPlace = this.tryFindGridColPlace(genrap.logic.common.ELStateHelper.getReportWithData(els), geomDoc, loc, isHFEdited(els));
			if (gridPlace != null)
			{
				// Queued only on the grid column path, before the column selection command.
				cmds = cmds.add(genrap.logic.types.LogicCmd.createSetGoToCaret(false));
				if (isShift)
				{
					return this.extendGridColSelection(els, gridPlace, geomDoc, cmds);
				}
				else
				{
					return this.setGridColSelection(els, gridPlace, geomDoc, cmds);
				}
			}
			else
			{
				genrap.geom.intf.types.ReportWithData reportWithData = genrap.logic.common.ELStateHelper.getReportWithData(els);
				// The caret is located once, before branching, and is shared by the double-click
				// and multiclick paths; it is null when no text lies under the pointer.
				genrap.reportschema.selAndPtrs.RSCaret caret = this.tryLocateCaret(reportWithData, geomDoc, loc, false, isHFEdited(els));
				// The margin is checked before the click-count flags, so any click kind in the
				// left margin selects the whole line.
				if (this.isInLeftMargin(els, loc, geomDoc))
				{
					return this.selectLine(els, loc, geomDoc, cmds);
				}
				else if (isDoubleClick)
				{
					// toggle header & footer or select header word
					genrap.logic.types.ExecuteCmd toggleHeadersCmd = this.tryGetToggleHeadersCmd(els, loc, geomDoc);
					// A non-null result means the click toggled header/footer editing. It is
					// returned on its own: it carries a fresh empty command list and no word
					// selection.
					if (toggleHeadersCmd != null)
					{
						return toggleHeadersCmd;
					}
					if (caret == null)
					{
						return this.setCaretPosOrNull(els, cmds, null);
					}
					else
					{
						genrap.geom.intf.types.CaretPos caretPos = this.geom.selectWord(genrap.logic.common.ELStateHelper.getReportWithData(els), geomDoc, caret);
						// When selectWord returns a range collapsed onto the caret (both ends
						// equal to it), there is no word at that spot, and trySelectChart tries to
						// select a chart at the caret instead. A null result then produces no
						// remote command.
						if (caretPos.getBeg().eq(caret) && caretPos.getEnd().eq(caret))
						{
							caretPos = (mkCU()).trySelectChart(caret, reportWithData);
						}
						return this.setCaretPosOrNull(els, cmds, caretPos);
					}
				} // double click
				else if (isMulticlick)
				{
					if (caret == null)
					{
						return this.setCaretPosOrNull(els, cmds, null);
					}
					else
					{
						// A multiclick with an odd count reaches here and selects the paragraph
						// around the located caret.
						CaretPos caretPos = this.geom.selectParagraph(genrap.logic.common.ELStateHelper.getReportWithData(els), geomDoc, caret);
						return this.setCaretPosOrNull(els, cmds, caretPos);
					}
				}
				else if (isShift)
				{
					// Shift keeps the current selection start as the anchor and moves only its end
					// to the pointer.
					return this.createSelection(els, loc, geomDoc, cmds);
				}
				else
				{
					// A plain click always moves the caret, even inside a selection, unlike the
					// four-argument setCaret used by right clicks.
					return this.setCaret(els, loc, geomDoc, cmds, false);
				}
			}
		}

        /// <summary>
        /// Extends the current caret position to cover the clicked grid column. It always emits
        /// SetCaretPos with whatever position CaretUtils returns, without a null check.
        /// </summary>
        private genrap.logic.types.ExecuteCmd extendGridColSelection(genrap.logic.intf.types.ELState els, genrap.reportschema.selAndPtrs.RSGridPlace place, genrap.geom.intf.types.GeomDoc geomDoc, genrap.logic.types.LogicCmds cmds)
		{
			genrap.geom.intf.types.CaretPos caretPos = (mkCU()).extendGridSelection(genrap.logic.common.ELStateHelper.getReportWithData(els), genrap.logic.common.ELStateHelper.getCaretPos(els), geomDoc, place.getGridPtr(), place.getCol());
            return genrap.logic.types.ExecuteCmd.create(cmds, genrap.logic.intf.types.RemoteCmd.createReportCmd(genrap.logic.intf.types.ReportCmd.mkSetCaretPos(els.getUserId(), caretPos)));
		}

		/// <summary>
		/// Asks the geometry which area (header, footer or main content) was double-clicked. It
		/// returns null when no toggle applies, and the caller then goes on to word selection.
		/// </summary>
		private genrap.logic.types.ExecuteCmd tryGetToggleHeadersCmd(genrap.logic.intf.types.ELState els, genrap.logic.intf.types.Loc loc, genrap.geom.intf.types.GeomDoc geomDoc)
		{
		    genrap.geom.intf.types.ClickedAreaKind clickedArea = this.geom.figureClickedArea(geomDoc, loc.getX(), loc.getY());
			if (shouldToogleHeadersMode(clickedArea, isHFEdited(els)))
			{
				return createToggleHeadersCmd(els, loc.getPageIx(), clickedArea);
			}
			return null;
		}

		/// <summary>
		/// A header or footer double click starts editing that part on the clicked page, and a
		/// main-content double click stops header editing. The command starts from an empty local
		/// command list, so the SetWalk and other commands already collected are not part of this
		/// result.
		/// </summary>
		private genrap.logic.types.ExecuteCmd createToggleHeadersCmd(genrap.logic.intf.types.ELState els, int pageNo, genrap.geom.intf.types.ClickedAreaKind clickedArea)
		{
			genrap.logic.intf.types.ReportCmd reportCmd;
			if (clickedArea.isHeader())
			{
				reportCmd = createStartEditHeadersMode(els, pageNo, genrap.reportschema.selAndPtrs.HeaderOrFooter.createHeader());
			}
			else if (clickedArea.isFooter())
			{
				reportCmd = createStartEditHeadersMode(els, pageNo, genrap.reportschema.selAndPtrs.HeaderOrFooter.createFooter());
			}
			else if (clickedArea.isMainContent())
			{
				reportCmd = genrap.logic.intf.types.ReportCmd.mkStopEditHeadersMode(els.getUserId());
			}
			else
			{
				throw ocean.common.Err.errM(clickedArea);
			}
			return genrap.logic.types.ExecuteCmd.create(genrap.logic.types.LogicCmds.EMPTY, genrap.logic.intf.types.RemoteCmd.createReportCmd(reportCmd));
		}

		/// <summary>
		/// The start-edit command carries the clicked page number, the total page count and the
		/// current caret position along with the header/footer target.
		/// </summary>
		private static genrap.logic.intf.types.ReportCmd createStartEditHeadersMode(genrap.logic.intf.types.ELState els, int pageNo, genrap.reportschema.selAndPtrs.HeaderOrFooter dest)
		{
			int pagesCount = ELStateHelper.getPagesCount(els);
			genrap.geom.intf.types.CaretPos caretOrNull = ELStateHelper.getCaretPos(els);
			return genrap.logic.intf.types.ReportCmd.mkStartEditHeadersMode(els.getUserId(), pageNo, pagesCount, dest, caretOrNull);
		}

		/// <summary>
		/// XOR with true is a negation, so a header or footer double click toggles only when header
		/// editing is off, and a main-content double click toggles only when it is on. Example:
		/// while editing the header, a main-content double click gives true (stop editing), and a
		/// header double click gives false, which falls through to word selection.
		/// </summary>
		private bool shouldToogleHeadersMode(genrap.geom.intf.types.ClickedAreaKind clickedArea, bool isHFEdited)
		{
		    bool target = true;
		    if (clickedArea.isHeader())
		    {
		        return isHFEdited ^ target;
		    }
		    else if (clickedArea.isFooter())
		    {
		        return isHFEdited ^ target;
		    }
		    else if (clickedArea.isMainContent())
		    {
		        return isHFEdited;
		    }
		    else
		    {
		        throw ocean.common.Err.errM(clickedArea);
		    }
		}

	    /// <summary>
	    /// Selects the whole line at the pointer's y; when trySelectLine returns null, no remote
	    /// command is emitted.
	    /// </summary>
	    private genrap.logic.types.ExecuteCmd selectLine(genrap.logic.intf.types.ELState els, genrap.logic.intf.types.Loc loc, genrap.geom.intf.types.GeomDoc geomDoc, genrap.logic.types.LogicCmds cmds)
	    {
	        genrap.geom.intf.types.CaretPos caretPos = this.geom.trySelectLine(genrap.logic.common.ELStateHelper.getReportWithData(els), geomDoc, loc.getY(), isHFEdited(els));
	        return this.setCaretPosOrNull(els, cmds, caretPos);
	    }

	    /// <summary>
	    /// Replaces the selection with the clicked grid column, as computed by CaretUtils from the
	    /// grid pointer and column index.
	    /// </summary>
	    private genrap.logic.types.ExecuteCmd setGridColSelection(genrap.logic.intf.types.ELState els, genrap.reportschema.selAndPtrs.RSGridPlace place, genrap.geom.intf.types.GeomDoc geomDoc, genrap.logic.types.LogicCmds cmds)
		{
			genrap.geom.intf.types.CaretPos caretPos = (mkCU()).getSelectGridColCaretPos(genrap.logic.common.ELStateHelper.getReportWithData(els), geomDoc, place.getGridPtr(), place.getCol());
            return genrap.logic.types.ExecuteCmd.create(cmds, genrap.logic.intf.types.RemoteCmd.createReportCmd(genrap.logic.intf.types.ReportCmd.mkSetCaretPos(els.getUserId(), caretPos)));
		}

	    /// <summary>
	    /// Chooses the drag kind from what lies under the press point, after the same chart
	    /// handling as a left click. The order is: left margin (line drag), chart element (chart
	    /// drag), column border (resize), grid column place (column move), row border (resize), and
	    /// otherwise a text selection anchored at the press point.
	    /// </summary>
	    private genrap.logic.types.ExecuteCmd processDragStart(genrap.odl.intf.types.erschema.ERSchema schema, genrap.logic.intf.types.ELState els, genrap.logic.intf.types.Loc loc, genrap.geom.intf.types.GeomDoc geomDoc, genrap.logic.types.LogicCmds cmds)
		{
			cmds = cmds.concat(this.processChartClik(els, loc, geomDoc));
			els = this.updateSelection(els, loc, geomDoc);
			cmds = cmds.add(genrap.logic.types.LogicCmd.createSetMouseCursor(genrap.logic.intf.types.MouseCursor.createArrow()));
			
			if (this.isInLeftMargin(els, loc, geomDoc))
			{
				// line drag
				genrap.geom.intf.types.CaretPos caretPos = this.geom.trySelectLine(genrap.logic.common.ELStateHelper.getReportWithData(els), geomDoc, loc.getY(), isHFEdited(els));
				if (caretPos == null)
				{
					return genrap.logic.types.ExecuteCmd.create(cmds, null);
				}
				// The stored line keeps its end converted from an after-paragraph-element position
				// to the paragraph end. Later drag moves use this stored line as the anchor, while
				// the SetCaretPos sent now uses the unconverted range.
				cmds = cmds.add(genrap.logic.types.LogicCmd.createSetDrag(genrap.logic.intf.types.DragState.createLine(caretPos.setEnd(this.geom.convertAfterParElemToParEnd(genrap.logic.common.ELStateHelper.getReportWithData(els), geomDoc, caretPos.getEnd())))));
				return genrap.logic.types.ExecuteCmd.create(cmds, genrap.logic.intf.types.RemoteCmd.createReportCmd(genrap.logic.intf.types.ReportCmd.mkSetCaretPos(els.getUserId(), caretPos)));
			}
			genrap.reportschema.selAndPtrs.RSChartElemPlace chartBorder = this.tryFindChartBorder(genrap.logic.common.ELStateHelper.getReportWithData(els), geomDoc, loc, isHFEdited(els));
			if (chartBorder != null)
			{
				// chart drag
				genrap.logic.intf.types.DragChart dragChart = genrap.logic.intf.types.DragChart.create(chartBorder, genrap.geom.intf.types.PositionOrSizeOpt.createNone());
				return this.updateDragChart(els, dragChart, cmds);
			}
			genrap.geom.intf.types.ColumnPtr colPtr = this.tryFindColumnBorder(genrap.logic.common.ELStateHelper.getReportWithData(els), geomDoc, loc, isHFEdited(els));
			if (colPtr != null)
			{
				// column drag
				genrap.logic.intf.types.DragColumn dc = genrap.logic.intf.types.DragColumn.create(colPtr, loc.getX());
				return this.updateDragColumn(els, dc, cmds);
			}
			genrap.reportschema.selAndPtrs.RSGridPlace gridPlace = this.tryFindGridColPlace(genrap.logic.common.ELStateHelper.getReportWithData(els), geomDoc, loc, isHFEdited(els));
			if (gridPlace != null)
			{
				// grid col drag
				genrap.logic.intf.types.DragState drag = genrap.logic.intf.types.DragState.createGridColMove(getDrag(gridPlace));
				// The drag is set on the local els and also queued as a SetDrag command for the
				// caller.
				els = els.setDrag(drag);
				return this.updateDragState(els, drag, cmds);
			}
			genrap.geom.intf.types.RowPtr rowPtr = this.tryFindRowBorder(genrap.logic.common.ELStateHelper.getReportWithData(els), geomDoc, loc, isHFEdited(els));
			if (rowPtr != null)
			{
				// row drag
				genrap.logic.intf.types.DragRow dc = genrap.logic.intf.types.DragRow.create(rowPtr, loc.getY(), loc.getPageIx());
				return this.updateDragRow(els, dc, cmds);
			}
			// With nothing special under the pointer, the press places the caret position where a
			// text selection will start.
			return this.setCaretPos(els, loc, geomDoc, cmds);
		}

		private genrap.logic.types.ExecuteCmd updateDragChart(genrap.logic.intf.types.ELState els, genrap.logic.intf.types.DragChart chart, genrap.logic.types.LogicCmds cmds)
		{
		    return this.updateDragState(els, genrap.logic.intf.types.DragState.createChart(chart), cmds);
		}

		private bool isInsideSelection(genrap.logic.intf.types.ELState els, genrap.logic.intf.types.Loc loc, genrap.geom.intf.types.GeomDoc geomDoc)
		{
			genrap.geom.intf.types.CaretPos caretPos = genrap.logic.common.ELStateHelper.getCaretPos(els);
			// Asks the geometry whether the point falls within the current caret position's range.
			return this.geom.isInsideSelection(genrap.logic.common.ELStateHelper.getReportWithData(els), geomDoc, caretPos, loc.getX(), loc.getY());
		}

		private bool isInLeftMargin(genrap.logic.intf.types.ELState els, genrap.logic.intf.types.Loc loc, genrap.geom.intf.types.GeomDoc geomDoc)
		{
			// Only x is needed: the margin test is horizontal.
			return this.geom.isInLeftMargin(genrap.logic.common.ELStateHelper.getReportWithData(els), geomDoc, loc.getX());
		}

		/// <summary>
		/// Only x is tested against the page: a negative x or one greater than the page width
		/// counts as outside. With width 1000, x = -1 gives true, x = 1000 gives false and x = 1001
		/// gives true.
		/// </summary>
		private bool isInOutSideDoc(genrap.logic.intf.types.Loc loc, genrap.geom.intf.types.GeomDoc geomDoc)
		{
			if (loc.getX() < 0L || loc.getX() > geomDoc.getPageWidth())
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Used by right clicks: a pointer inside the current selection leaves it untouched, and
		/// otherwise the caret moves to the pointer. When no caret can be located, only the
		/// incoming commands are returned.
		/// </summary>
		private genrap.logic.types.ExecuteCmd setCaret(genrap.logic.intf.types.ELState els, genrap.logic.intf.types.Loc loc, genrap.geom.intf.types.GeomDoc geomDoc, genrap.logic.types.LogicCmds cmds)
		{
			if (!this.isInsideSelection(els, loc, geomDoc))
			{
				genrap.reportschema.selAndPtrs.RSCaret rsCaret = this.tryLocateCaret(genrap.logic.common.ELStateHelper.getReportWithData(els), geomDoc, loc, false, isHFEdited(els));
				if (rsCaret != null)
				{
					return genrap.logic.types.ExecuteCmd.create(cmds, genrap.logic.intf.types.RemoteCmd.createReportCmd(genrap.logic.intf.types.ReportCmd.mkSetCaret(els.getUserId(), rsCaret)));
				}
			}
			return genrap.logic.types.ExecuteCmd.create(cmds, null);
		}

	    /// <summary>
	    /// Places the caret at the pointer without checking for an existing selection; setParEnd is
	    /// passed to the geometry lookup.
	    /// </summary>
	    private genrap.logic.types.ExecuteCmd setCaret(genrap.logic.intf.types.ELState els, genrap.logic.intf.types.Loc loc, genrap.geom.intf.types.GeomDoc geomDoc, genrap.logic.types.LogicCmds cmds, bool setParEnd)
		{
			genrap.reportschema.selAndPtrs.RSCaret rsCaret = this.tryLocateCaret(genrap.logic.common.ELStateHelper.getReportWithData(els), geomDoc, loc, setParEnd, isHFEdited(els));
			if (rsCaret == null)
			{
				return genrap.logic.types.ExecuteCmd.create(cmds, null);
			}
			else
			{
				return genrap.logic.types.ExecuteCmd.create(cmds, genrap.logic.intf.types.RemoteCmd.createReportCmd(genrap.logic.intf.types.ReportCmd.mkSetCaret(els.getUserId(), rsCaret)));
			}
		}

        /// <summary>
        /// Every hit test receives this flag, so it decides whether points are found in the
        /// header/footer areas or in the main content.
        /// </summary>
        private static bool isHFEdited(genrap.logic.intf.types.ELState els)
        {
            return genrap.logic.common.ELStateHelper.isHeaderFooterEdited(els);
        }

	    /// <summary>
	    /// Starts a text selection at the press point. Only the beginning is converted below,
	    /// because the end will be replaced as the drag moves.
	    /// </summary>
	    private genrap.logic.types.ExecuteCmd setCaretPos(genrap.logic.intf.types.ELState els, genrap.logic.intf.types.Loc loc, genrap.geom.intf.types.GeomDoc geomDoc, genrap.logic.types.LogicCmds cmds)
		{
			genrap.geom.intf.types.CaretPos caretPos = this.tryLocateCaretPos(genrap.logic.common.ELStateHelper.getReportWithData(els), geomDoc, loc, isHFEdited(els));
			if (caretPos == null)
			{
				return genrap.logic.types.ExecuteCmd.create(cmds, null);
			}
			else
			{
				// need to convert after elem to end of par
				caretPos = caretPos.setBeg(this.geom.convertAfterParElemToParEnd(genrap.logic.common.ELStateHelper.getReportWithData(els), geomDoc, caretPos.getBeg()));
				return genrap.logic.types.ExecuteCmd.create(cmds, genrap.logic.intf.types.RemoteCmd.createReportCmd(genrap.logic.intf.types.ReportCmd.mkSetCaretPos(els.getUserId(), caretPos)));
			}
		}

		/// <summary>
		/// True only when the caret suffix is Inside and its element pointer is an after-element
		/// position; every other suffix gives false.
		/// </summary>
		private bool isAfterElem(genrap.reportschema.selAndPtrs.RSCaret caret)
		{
			int result;
			if (!caret.getSufix().isInside() || !caret.getSufix().asInside().getElemPtr().isAfterElem())
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return (result != 0);
		}

		/// <summary>
		/// Two carets count as an empty selection when they compare equal, or when CaretUtils reads
		/// the range between them as a bare caret even though the positions differ.
		/// </summary>
		private bool isEmptySel(genrap.geom.intf.types.ReportWithData rd, genrap.reportschema.selAndPtrs.RSCaret caretBeg, genrap.reportschema.selAndPtrs.RSCaret caretEnd)
		{
			if ((mkCU()).cmpCaret(caretBeg, caretEnd).isEqual())
			{
				return true;
			}
			RSSel rsSel = (mkCU()).interpretCaretAsSelection(rd, genrap.geom.intf.types.CaretPos.create(caretBeg, caretEnd));
			return rsSel.isCaret();
		}


	    /// <summary>
	    /// Normalizes a dragged range whose ends sit at after-element positions. For a backward
	    /// range (beg greater than end) with an after-element end, the end moves to the paragraph
	    /// end. Then, if either end is after-element and the range is empty, the beginning moves to
	    /// the paragraph end, and if the range is still empty and the end is after-element, the end
	    /// moves too.
	    /// </summary>
	    private genrap.geom.intf.types.CaretPos processCaretEnd(genrap.geom.intf.types.ReportWithData rd, genrap.reportschema.selAndPtrs.RSCaret caretBeg, genrap.reportschema.selAndPtrs.RSCaret caretEnd, genrap.geom.intf.types.GeomDoc geomDoc, genrap.logic.intf.types.Loc loc)
		{
			if (this.isAfterElem(caretEnd) && ((mkCU()).cmpCaret(caretBeg, caretEnd)).isGreater())
			{
				caretEnd = this.geom.convertAfterParElemToParEnd(rd, geomDoc, caretEnd);
			}
			if (this.isAfterElem(caretBeg) || this.isAfterElem(caretEnd))
			{
				if (((mkCU()).cmpCaret(caretBeg, caretEnd)).isEqual() || this.isEmptySel(rd, caretBeg, caretEnd))
				{
					caretBeg = this.geom.convertAfterParElemToParEnd(rd, geomDoc, caretBeg);
					if (this.isEmptySel(rd, caretBeg, caretEnd) && this.isAfterElem(caretEnd))
					{
						caretEnd = this.geom.convertAfterParElemToParEnd(rd, geomDoc, caretEnd);
					}
				}
			}
			return genrap.geom.intf.types.CaretPos.create(caretBeg, caretEnd);
		}

		/// <summary>
		/// Continues or finishes a drag according to the DragState recorded at drag start. A normal
		/// state extends the text selection, line, column, row and chart states update or commit
		/// their resize, a grid column move updates or commits its target, and an external state is
		/// reported and reset.
		/// </summary>
		private genrap.logic.types.ExecuteCmd processDrag(genrap.logic.intf.types.ELState els, genrap.logic.intf.types.Loc loc, bool isDragEnd, genrap.geom.intf.types.GeomDoc geomDoc, genrap.logic.types.LogicCmds cmds)
		{
			genrap.logic.intf.types.DragState drag = els.getDrag();
			if (drag.isNormal())
			{
				// selection
				return this.createSelection(els, loc, geomDoc, cmds);
			}
			else if (drag.isLine())
			{
				// line selection
				if (isDragEnd)
				{
					// The drag is reset first, but the line selection is still computed at the
					// release point, so the last line under the pointer is included.
					cmds = cmds.add(genrap.logic.types.LogicCmd.createSetDrag(genrap.logic.intf.types.DragState.createNormal()));
				}
				genrap.geom.intf.types.CaretPos caretPos = this.geom.trySelectLine(genrap.logic.common.ELStateHelper.getReportWithData(els), geomDoc, loc.getY(), isHFEdited(els));
				if (caretPos == null)
				{
					return this.setCaretPosOrNull(els, cmds, null);
				}
				// The stored line from drag start anchors the selection, so it always covers both
				// the start line and the current line.
				caretPos = this.getSelectionBetweenLines(drag.asLine(), caretPos);
				return this.setCaretPosOrNull(els, cmds, caretPos);
			}
			else if (drag.isColumn())
			{
				// column resize
				genrap.logic.intf.types.DragColumn dc = drag.asColumn();
				if (isDragEnd)
				{
					// The commit uses the last x accepted during moves, not the release x.
					return this.updateColumnWidth(els, dc.getPtr(), dc.getX(), geomDoc, cmds);
				}
				else
				{
					// When the geometry gives None for the new x, updateDragColumn cancels the
					// drag through externalDragCancel, which discards the commands collected so
					// far.
					genrap.geom.intf.types.ColumnXOpt newX = this.geom.getColumnNewX(genrap.logic.common.ELStateHelper.getReportWithData(els), geomDoc, dc.getPtr(), loc.getX());
					return this.updateDragColumn(els, newX, dc, cmds);
				}
			}
			else if (drag.isRow())
			{
				// row resize
				genrap.logic.intf.types.DragRow dc = drag.asRow();
				if (isDragEnd)
				{
					// The page where the row drag started is laid out again, since the release may
					// happen on another page; when that page is missing, only the incoming
					// commands are returned.
					geomDoc = this.tryLayoutPage(els, dc.getPageIx());
					if (geomDoc == null)
					{
						return genrap.logic.types.ExecuteCmd.create(cmds, null);
					}
					else
					{
						return this.updateRowHeight(els, dc.getPtr(), dc.getY(), geomDoc, cmds);
					}
				}
				else if (loc.getPageIx() != dc.getPageIx())
				{
					return genrap.logic.types.ExecuteCmd.create(cmds, null);
				}
				else
				{
					genrap.geom.intf.types.RowYOpt newY = this.geom.getRowNewY(genrap.logic.common.ELStateHelper.getReportWithData(els), geomDoc, dc.getPtr(), loc.getY(), loc.getPageIx());
					return this.updateDragRow(els, newY, dc, cmds);
				}
			}
			else if (drag.isGridColMove())
			{
				genrap.logic.intf.types.DragGridCol gridCol = drag.asGridColMove();
				// Finds the column slot under the pointer for the dragged grid; -1 means there is
				// no valid target.
				int target = this.findGridColTarget(genrap.logic.common.ELStateHelper.getReportWithData(els), geomDoc, loc, gridCol);
				return this.processDragGridCol(els, isDragEnd, gridCol, target, cmds);
			}
			else if (drag.isExternal())
			{
				// A mouse drag event while the state is external is reported as inconsistent data;
				// after the report call the drag is set back to normal.
				genrap.logic.common.LogicErr.inconsitentData("MouseEventLogic: mouse drag event while drag in external state");
				return this.updateDragState(els, genrap.logic.intf.types.DragState.createNormal(), cmds);
			}
			else if (drag.isChart())
			{
				genrap.logic.intf.types.DragChart dc = drag.asChart();
				if (isDragEnd)
				{
					// The release commits the position or size recorded by the last drag move; the
					// release point itself is not used.
					return this.updateChartSize(els, dc.getPtrChart(), dc.getPositionOrSize(), geomDoc, cmds);
				}
				else
				{
					// The chart preview follows the pointer; a None result cancels the drag in the
					// chart overload of updateDragChart.
					genrap.geom.intf.types.PositionOrSizeOpt newPositionOrSizeOpt = this.geom.getCurrentChartPositionOrSize(genrap.logic.common.ELStateHelper.getReportWithData(els), geomDoc, dc.getPtrChart(), genrap.geom.intf.types.Point.create(loc.getX(), loc.getY()));
					return this.updateDragChart(els, newPositionOrSizeOpt, dc, cmds);
				}
			}
			else
			{
				// Any other drag kind leaves the drag as it is and adds no remote command.
				return genrap.logic.types.ExecuteCmd.create(cmds, null);
			}
		}

	    /// <summary>
	    /// Extends the selection from the existing beginning to the pointer. The caret lookup uses
	    /// isSel true, and processCaretEnd then normalizes after-element ends. When no caret can be
	    /// located, only the incoming commands are returned.
	    /// </summary>
	    private genrap.logic.types.ExecuteCmd createSelection(genrap.logic.intf.types.ELState els, genrap.logic.intf.types.Loc loc, genrap.geom.intf.types.GeomDoc geomDoc, genrap.logic.types.LogicCmds cmds)
		{
			genrap.reportschema.selAndPtrs.RSCaret caret = this.tryLocateCaret(genrap.logic.common.ELStateHelper.getReportWithData(els), geomDoc, loc, true, isHFEdited(els));
			if (caret == null)
			{
				return genrap.logic.types.ExecuteCmd.create(cmds, null);
			}
			else
			{
				genrap.geom.intf.types.CaretPos caretPos = this.processCaretEnd(genrap.logic.common.ELStateHelper.getReportWithData(els), genrap.logic.common.ELStateHelper.getCaretPos(els).getBeg(), caret, geomDoc, loc);
                return genrap.logic.types.ExecuteCmd.create(cmds, genrap.logic.intf.types.RemoteCmd.createReportCmd(genrap.logic.intf.types.ReportCmd.mkSetCaretPos(els.getUserId(), caretPos)));
			}
		}

	    /// <summary>
	    /// Converts the dragged chart state into a ResizeChart command for a size, or a
	    /// SetChartIndent command for a new x. A null result sends no remote command, but the drag
	    /// is always reset to normal; any other result kind throws.
	    /// </summary>
	    private genrap.logic.types.ExecuteCmd updateChartSize(genrap.logic.intf.types.ELState els, genrap.reportschema.selAndPtrs.RSChartElemPlace ptrChart, genrap.geom.intf.types.PositionOrSizeOpt positionOrSize, genrap.geom.intf.types.GeomDoc geomDoc, genrap.logic.types.LogicCmds cmds)
		{
			genrap.geom.intf.types.PositionOrSizeCmd positionOrSizeCmd = this.geom.tryGetNewChartPositionOrSize(genrap.logic.common.ELStateHelper.getReportWithData(els), geomDoc, ptrChart, positionOrSize);
			genrap.logic.intf.types.RemoteCmd remoteCmd;
			if (positionOrSizeCmd == null)
			{
				remoteCmd = null;
			}
			else if (positionOrSizeCmd.isSize())
			{
				remoteCmd = genrap.logic.intf.types.RemoteCmd.createReportCmd(genrap.logic.intf.types.ReportCmd.mkResizeChart(els.getUserId(), positionOrSizeCmd.asSize(), ptrChart.getChartPtr().getPos(), ptrChart.getChartPtr().getContent()));
			}
			else if (positionOrSizeCmd.isNewX())
			{
				remoteCmd = genrap.logic.intf.types.RemoteCmd.createReportCmd(genrap.logic.intf.types.ReportCmd.mkSetChartIndent(els.getUserId(), positionOrSizeCmd.asNewX(), ptrChart.getChartPtr().getPos(), ptrChart.getChartPtr().getContent()));
			}
			else
			{
				throw ocean.common.Err.errM(positionOrSizeCmd);
			}
			genrap.logic.types.LogicCmd logicCmd = genrap.logic.types.LogicCmd.createSetDrag(genrap.logic.intf.types.DragState.createNormal());
			return genrap.logic.types.ExecuteCmd.create(cmds.add(logicCmd), remoteCmd);
		}

	    /// <summary>
	    /// A description or a new x is stored in the chart drag; None cancels the whole drag
	    /// through externalDragCancel, and any other kind throws.
	    /// </summary>
	    private genrap.logic.types.ExecuteCmd updateDragChart(genrap.logic.intf.types.ELState els, genrap.geom.intf.types.PositionOrSizeOpt positionOrSize, genrap.logic.intf.types.DragChart dc, genrap.logic.types.LogicCmds cmds)
		{
			if (positionOrSize.isObjectDesc() || positionOrSize.isNewX())
			{
				return this.updateDragChart(els, dc.setPositionOrSize(positionOrSize), cmds);
			}
			else if (positionOrSize.isNone())
			{
				return externalDragCancel(els);
			}
			else
			{
				throw ocean.common.Err.errM(positionOrSize);
			}
		}

		private genrap.geom.intf.types.CaretPos getSelectionBetweenLines(genrap.geom.intf.types.CaretPos begLine, genrap.geom.intf.types.CaretPos endLine)
		{
			if (!(mkCU()).cmpCaret(endLine.getBeg(), begLine.getBeg()).isLess())
			{
				return genrap.geom.intf.types.CaretPos.create(begLine.getBeg(), endLine.getEnd());
			}
			return genrap.geom.intf.types.CaretPos.create(begLine.getEnd(), endLine.getBeg());
		}

		/// <summary>
		/// A null position gives only the local commands; otherwise a SetCaretPos remote command
		/// for this user is attached.
		/// </summary>
		private genrap.logic.types.ExecuteCmd setCaretPosOrNull(genrap.logic.intf.types.ELState els, genrap.logic.types.LogicCmds cmds, genrap.geom.intf.types.CaretPos caretOrNull)
		{
			if (caretOrNull == null)
			{
				return genrap.logic.types.ExecuteCmd.create(cmds, null);
			}
			else
			{
				return genrap.logic.types.ExecuteCmd.create(cmds, genrap.logic.intf.types.RemoteCmd.createReportCmd(genrap.logic.intf.types.ReportCmd.mkSetCaretPos(els.getUserId(), caretOrNull)));
			}
		}

		/// <summary>
		/// Called when a drag from this view ends outside it. The dragged clipboard content is
		/// always cleared. When deleteSel is true, the drag is reset and a cut is issued, so the
		/// dragged content is removed from the report; otherwise only the drag is reset.
		/// </summary>
		public virtual genrap.logic.types.ExecuteCmd mouseDroppedOutside(genrap.odl.intf.types.erschema.ERSchema schema, genrap.logic.intf.types.ELState els, bool deleteSel)
		{
            genrap.logic.types.LogicCmds cmds = genrap.logic.types.LogicCmds.EMPTY.add(genrap.logic.types.LogicCmd.createSetDraggedContent(genrap.reportschema.clipboard.RSClipboard.createEmpty()));
			if (deleteSel)
			{
				els = els.setDrag(genrap.logic.intf.types.DragState.createNormal());
				cmds = cmds.add(genrap.logic.types.LogicCmd.createSetDrag(genrap.logic.intf.types.DragState.createNormal()));
				return genrap.logic.types.ExecuteCmd.create(cmds, genrap.logic.intf.types.RemoteCmd.createReportCmd(genrap.logic.intf.types.ReportCmd.mkCut(els.getUserId(), schema, true)));
			}
			else
			{
				return this.updateDragState(els, genrap.logic.intf.types.DragState.createNormal(), cmds);
			}
		}

		/// <summary>
		/// On release the drag is reset and the column is moved, unless target is -1, which means
		/// no valid drop slot and leaves the grid unchanged. During the drag only the target is
		/// updated, so the next move or release sees it.
		/// </summary>
		private genrap.logic.types.ExecuteCmd processDragGridCol(genrap.logic.intf.types.ELState els, bool isDragEnd, genrap.logic.intf.types.DragGridCol gridCol, int target, genrap.logic.types.LogicCmds cmds)
		{
			if (isDragEnd)
			{
				els = els.setDrag(genrap.logic.intf.types.DragState.createNormal());
				genrap.logic.types.LogicCmd logicCmd = genrap.logic.types.LogicCmd.createSetDrag(genrap.logic.intf.types.DragState.createNormal());
				cmds = cmds.add(logicCmd);
				if (target == -1)
				{
					return genrap.logic.types.ExecuteCmd.create(cmds, null);
				}
				else
				{
					return this.moveGridColumn(els, gridCol, target, cmds);
				}
			}
			else
			{
				gridCol = gridCol.setTarget(target);
				genrap.logic.intf.types.DragState normalExt = genrap.logic.intf.types.DragState.createGridColMove(gridCol);
				return this.updateDragState(els, normalExt, cmds);
			}
		}

		/// <summary>
		/// Cannot drop gives the illegal-drop cursor; otherwise the copy flag picks the copy or
		/// move drop cursor.
		/// </summary>
		private genrap.logic.intf.types.MouseCursor mkDragCursor(bool canDrop, bool copy)
		{
			if (!canDrop)
			{
				return genrap.logic.intf.types.MouseCursor.createDropIllegal();
			}
			return (copy ? genrap.logic.intf.types.MouseCursor.createDropCopy() : genrap.logic.intf.types.MouseCursor.createDropMove());
		}

		/// <summary>
		/// Updates an external drag over a page. A drop place under the pointer records an external
		/// DragState with the place, its can-drop flag and realExternal; no drop place means a
		/// normal drag. Auto-scroll is restarted at the pointer on every call, so the view can
		/// scroll while the pointer stays near an edge.
		/// </summary>
		public virtual genrap.logic.types.ExecuteCmd externalDrag(genrap.logic.intf.types.ELState els, genrap.logic.intf.types.Loc loc, genrap.reportschema.clipboard.RSClipboard clipboard, bool realExternal)
		{
			genrap.logic.types.LogicCmds cmds = genrap.logic.types.LogicCmds.EMPTY;
			
		    genrap.geom.intf.types.GeomDoc geomDoc = this.tryLayoutPage(els, loc.getPageIx());
			if (geomDoc == null)
			{
				// The page is missing: an empty result, which leaves the drag, cursor and
				// auto-scroll as they are.
				return this.createEmptyComand();
			}
			else
			{
				genrap.logic.types.DropPlace place = sel.tryFindDropPlace(els, loc, geomDoc);
				genrap.logic.intf.types.DragState normalExt;
				if (place == null)
				{
					normalExt = genrap.logic.intf.types.DragState.createNormal();
				}
				else
				{
					normalExt = genrap.logic.intf.types.DragState.createExternal(genrap.logic.intf.types.DragExternal.create(place.getPlace(), place.getCanDrop(), realExternal));
				}

				{
					cmds = cmds.add(genrap.logic.types.LogicCmd.createSetAutoScrollLocation(loc));
					cmds = cmds.add(genrap.logic.types.LogicCmd.createStartAutoScroll());
				}

				// A missing place is treated as droppable, and copy is always true here, so the
				// cursor shows either copy or illegal drop, never move.
				cmds = cmds.add(genrap.logic.types.LogicCmd.createSetMouseCursor(mkDragCursor(place == null || place.getCanDrop(), true)));
				return this.updateDragState(els, normalExt, cmds);
			}
		}

		/// <summary>
		/// Builds a fresh command list (arrow cursor, stop auto-scroll, normal drag) and sends no
		/// remote command. The resize overloads also call it when the geometry gives None, and then
		/// any commands they had collected are dropped.
		/// </summary>
		public virtual genrap.logic.types.ExecuteCmd externalDragCancel(genrap.logic.intf.types.ELState els)
		{
			genrap.logic.types.LogicCmds cmds = genrap.logic.types.LogicCmds.EMPTY.add(genrap.logic.types.LogicCmd.createSetMouseCursor(genrap.logic.intf.types.MouseCursor.createArrow()));
			cmds = cmds.add(genrap.logic.types.LogicCmd.createStopAutoScroll());
			return updateDragState(els, genrap.logic.intf.types.DragState.createNormal(), cmds);
		}

		/// <summary>
		/// Appends one SetDrag command for the given state and attaches no remote command; els is
		/// not read.
		/// </summary>
		private genrap.logic.types.ExecuteCmd updateDragState(genrap.logic.intf.types.ELState els, genrap.logic.intf.types.DragState state, genrap.logic.types.LogicCmds cmds)
		{
		    return genrap.logic.types.ExecuteCmd.create(cmds.add(genrap.logic.types.LogicCmd.createSetDrag(state)), null);
		}

		/// <summary>
		/// Finishes an external drag. When the page cannot be found, an empty command is returned.
		/// When no drop place is found, the drag is reset along with the cursor and auto-scroll.
		/// </summary>
		public virtual genrap.logic.types.ExecuteCmd externalDragStop(genrap.odl.intf.types.erschema.ERSchema schema, genrap.logic.intf.types.ELState els, genrap.logic.intf.types.Loc loc, genrap.reportschema.clipboard.RSClipboard clipboard, genrap.reportschema.SelectedRemapperArray remapper, bool realExternal, bool forcePasteAtPlace)
		{
			genrap.logic.types.LogicCmds cmds = genrap.logic.types.LogicCmds.EMPTY;
			genrap.geom.intf.types.GeomDoc geomDoc = this.tryLayoutPage(els, loc.getPageIx());
			if (geomDoc == null)
			{
				return this.createEmptyComand();
			}
			else
			{
				// The cursor and auto-scroll are reset before the drop place is looked up, so both
				// are reset whether or not a drop happens.
				cmds = cmds.add(genrap.logic.types.LogicCmd.createSetMouseCursor(genrap.logic.intf.types.MouseCursor.createArrow()));
			    cmds = cmds.add(genrap.logic.types.LogicCmd.createStopAutoScroll());
				genrap.logic.types.DropPlace place = sel.tryFindDropPlace(els, loc, geomDoc);
				if (place == null)
				{
					return this.updateDragState(els, genrap.logic.intf.types.DragState.createNormal(), cmds);
				}
				else
				{
					return this.dragDrop(schema, els, clipboard, remapper, place, realExternal, forcePasteAtPlace, cmds);
				}
			}
		}

		/// <summary>
		/// Carries neither a SetDrag nor a cursor command, so the current drag and cursor stay as
		/// they are.
		/// </summary>
		private genrap.logic.types.ExecuteCmd createEmptyComand()
		{
		    return genrap.logic.types.ExecuteCmd.create(genrap.logic.types.LogicCmds.EMPTY, null);
		}

		/// <summary>
		/// A place that cannot accept the drop only resets the drag. Otherwise the drag is reset
		/// and, for a real external drag or when forced, the clipboard content is pasted at the
		/// place; an internal drag instead cuts the current selection and pastes it there, with no
		/// clipboard passed. Both commands carry the new-element style taken from the state's
		/// style.
		/// </summary>
		private genrap.logic.types.ExecuteCmd dragDrop(genrap.odl.intf.types.erschema.ERSchema schema, genrap.logic.intf.types.ELState els, genrap.reportschema.clipboard.RSClipboard clipboard, genrap.reportschema.SelectedRemapperArray remapper, genrap.logic.types.DropPlace place, bool realExternal, bool forcePasteAtPlace, genrap.logic.types.LogicCmds cmds)
		{
			if (!place.getCanDrop())
			{
				return updateDragState(els, genrap.logic.intf.types.DragState.createNormal(), cmds);
			}
			els = els.setDrag(genrap.logic.intf.types.DragState.createNormal());
			cmds = cmds.add(genrap.logic.types.LogicCmd.createSetDrag(genrap.logic.intf.types.DragState.createNormal()));
			if (realExternal || forcePasteAtPlace)
			{
				return genrap.logic.types.ExecuteCmd.create(cmds, genrap.logic.intf.types.RemoteCmd.createReportCmd(genrap.logic.intf.types.ReportCmd.mkPasteAtPlace(els.getUserId(), place.getPlace(), schema, clipboard, remapper, StyleUtils.extractNewElemStyle(els.getStyle()))));
			}
			else
			{
				return genrap.logic.types.ExecuteCmd.create(cmds, genrap.logic.intf.types.RemoteCmd.createReportCmd(genrap.logic.intf.types.ReportCmd.mkCutAndPaste(els.getUserId(), place.getPlace(), schema, remapper, StyleUtils.extractNewElemStyle(els.getStyle()))));
			}
		}

		private int findGridColTarget(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.GeomDoc geomDoc, genrap.logic.intf.types.Loc loc, genrap.logic.intf.types.DragGridCol gridCol)
		{
			// The grid pointer is rebuilt from the pointer and position stored in the drag, since
			// the drag state does not keep the RSContentElemPtr itself.
			return this.geom.findGridColTarget(rd, geomDoc, getGridPtr(gridCol), loc.getX(), loc.getY());
		}

	    private genrap.reportschema.selAndPtrs.RSGridPlace tryFindGridColPlace(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.GeomDoc geomDoc, genrap.logic.intf.types.Loc loc, bool editHeaderFooter)
	    {
            // Returns the grid and column index at the point, or null when the point is not on a
            // grid column place.
            return geom.tryFindGridColPlace(rd, geomDoc, loc.getX(), loc.getY(), editHeaderFooter);
	    }

	    private genrap.geom.intf.types.ColumnPtr tryFindColumnBorder(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.GeomDoc geomDoc, genrap.logic.intf.types.Loc loc, bool editHeaderFooter)
        {
            // Returns the column whose border lies at the point, or null; this is the column
            // resize hit test.
            return geom.tryFindColumnBorder(rd, geomDoc, loc.getX(), loc.getY(), editHeaderFooter);
	    }

	    private genrap.geom.intf.types.RowPtr tryFindRowBorder(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.GeomDoc geomDoc, genrap.logic.intf.types.Loc loc, bool editHeaderFooter)
        {
            // Returns the row whose border lies at the point, or null; this is the row resize hit
            // test.
            return geom.tryFindRowBorder(rd, geomDoc, loc.getX(), loc.getY(), editHeaderFooter);
	    }

	    private genrap.reportschema.selAndPtrs.RSCaret tryLocateCaret(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.GeomDoc geomDoc, genrap.logic.intf.types.Loc loc, bool isSel, bool editHeaderFooter)
        {
            // isSel is true only when a selection is being extended (createSelection) and false
            // for plain caret placement.
            return geom.tryLocateCaret(rd, geomDoc, loc.getX(), loc.getY(), isSel, editHeaderFooter);
	    }

	    private genrap.geom.intf.types.CaretPos tryLocateCaretPos(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.GeomDoc geomDoc, genrap.logic.intf.types.Loc loc, bool editHeaderFooter)
        {
            // Returns a caret position rather than a single caret; setCaretPos uses it at drag
            // start.
            return geom.tryLocateCaretPos(rd, geomDoc, loc.getX(), loc.getY(), editHeaderFooter);
	    }

	    /// <summary>
	    /// Source and target both start at the pressed column.
	    /// </summary>
	    private static genrap.logic.intf.types.DragGridCol getDrag(genrap.reportschema.selAndPtrs.RSGridPlace place)
		{
		    genrap.reportschema.selAndPtrs.RSContentElemPtr gridPtr = place.getGridPtr();
		    return genrap.logic.intf.types.DragGridCol.create(gridPtr.getContent(), gridPtr.getPos(), place.getCol(), place.getCol());
		}

		/// <summary>
		/// The target is an insertion slot counted before the source column is taken out, so a
		/// target past the source shifts down by one. Example: source 1 and target 3 give dest 2;
		/// source 3 and target 1 give dest 1; target equal to the source gives dest equal to the
		/// source.
		/// </summary>
		private genrap.logic.types.ExecuteCmd moveGridColumn(genrap.logic.intf.types.ELState els, genrap.logic.intf.types.DragGridCol gridCol, int target, genrap.logic.types.LogicCmds cmds)
		{
			int srcCol = gridCol.getSrcCol();
			int destCol;
			if (target <= srcCol)
			{
				destCol = target;
			}
			else
			{
				destCol = target - 1;
			}
			genrap.logic.intf.types.ReportCmd moveCmd = genrap.logic.intf.types.ReportCmd.mkMoveGridCol(els.getUserId(), gridCol.getPtr(), gridCol.getPos(), srcCol, destCol);
			return genrap.logic.types.ExecuteCmd.create(cmds, genrap.logic.intf.types.RemoteCmd.createReportCmd(moveCmd));
		}

	    /// <summary>
	    /// Rebuilds the content element pointer from the pointer and position stored in the drag.
	    /// </summary>
	    private genrap.reportschema.selAndPtrs.RSContentElemPtr getGridPtr(genrap.logic.intf.types.DragGridCol gridCol)
		{
			return genrap.reportschema.selAndPtrs.RSContentElemPtr.create(gridCol.getPtr(), gridCol.getPos());
		}

		/// <summary>
		/// New widths are computed from the final x; when the geometry returns null, no remote
		/// command is sent, but the drag is still reset to normal.
		/// </summary>
		private genrap.logic.types.ExecuteCmd updateColumnWidth(genrap.logic.intf.types.ELState els, genrap.geom.intf.types.ColumnPtr ptr, long x, genrap.geom.intf.types.GeomDoc geomDoc, genrap.logic.types.LogicCmds cmds)
		{
		    genrap.reportschema.TableHDims widths = this.geom.tryCalcColumnNewWidths(genrap.logic.common.ELStateHelper.getReportWithData(els), geomDoc, ptr, x);
		    genrap.logic.intf.types.RemoteCmd remoteCmd = widths != null ? genrap.logic.intf.types.RemoteCmd.createReportCmd(genrap.logic.intf.types.ReportCmd.mkSetColumnWidth(els.getUserId(), ptr.getContentPtr(), ptr.getContentPos(), widths)) : null;
			genrap.logic.types.LogicCmd logicCmd = genrap.logic.types.LogicCmd.createSetDrag(genrap.logic.intf.types.DragState.createNormal());
			return genrap.logic.types.ExecuteCmd.create(cmds.add(logicCmd), remoteCmd);
		}

	    /// <summary>
	    /// The new height comes from the final y on the laid-out start page; a null length sends no
	    /// remote command, but the drag is still reset.
	    /// </summary>
	    private genrap.logic.types.ExecuteCmd updateRowHeight(genrap.logic.intf.types.ELState els, genrap.geom.intf.types.RowPtr ptr, long y, genrap.geom.intf.types.GeomDoc geomDoc, genrap.logic.types.LogicCmds cmds)
		{
		    genrap.reportschema.@base.Length length = this.geom.tryCalcRowNewHeight(genrap.logic.common.ELStateHelper.getReportWithData(els), geomDoc, ptr, y);
		    genrap.logic.intf.types.RemoteCmd remoteCmd = length != null ? genrap.logic.intf.types.RemoteCmd.createReportCmd(genrap.logic.intf.types.ReportCmd.mkSetRowHeight(els.getUserId(), ptr.getContentPtr(), ptr.getContentPos(), ptr.getRow(), length)) : null;
			genrap.logic.types.LogicCmd logicCmd = genrap.logic.types.LogicCmd.createSetDrag(genrap.logic.intf.types.DragState.createNormal());
			return genrap.logic.types.ExecuteCmd.create(cmds.add(logicCmd), remoteCmd);
		}

	    /// <summary>
	    /// Maps the page index through the page breaks and returns null when it does not name a
	    /// page. Otherwise the page is laid out with the report data, the caret end, the
	    /// header/footer edit flag and the geometry cache from els. Only the GeomDoc is taken from
	    /// the returned cache; the cache itself is not handed back.
	    /// </summary>
	    private genrap.geom.intf.types.GeomDoc tryLayoutPage(genrap.logic.intf.types.ELState els, int pageNo)
	    {
	        genrap.reportschema.GeomDocPage geomDocPage = this.geom.tryGetPageNumberAsPage(pageNo, els.getState().getPBreaks());
	        if (geomDocPage == null)
	        {
	            return null;
	        }
	        else
	        {
	            genrap.geom.intf.cache.types.GeomDocCache geomDocCache = this.geom.layoutPage(genrap.logic.common.ELStateHelper.getReportWithData(els), els.getState().getPBreaks(), geomDocPage, genrap.logic.common.ELStateHelper.getCaretPos(els).getEnd(), genrap.logic.common.ELStateHelper.isHeaderFooterEdited(els), els.getCache().getGeom());
                return geomDocCache.getDoc().getGeomDoc();
	        }
	    }
        
	    /// <summary>
	    /// A new x is stored in the column drag; None cancels the drag through externalDragCancel,
	    /// and any other kind throws.
	    /// </summary>
	    private genrap.logic.types.ExecuteCmd updateDragColumn(genrap.logic.intf.types.ELState els, genrap.geom.intf.types.ColumnXOpt xOpt, genrap.logic.intf.types.DragColumn dc, genrap.logic.types.LogicCmds cmds)
		{
			if (xOpt.isX())
			{
				return this.updateDragColumn(els, dc.setX(xOpt.asX()), cmds);
			}
			else if (xOpt.isNone())
			{
				return externalDragCancel(els);
			}
			else
			{
				throw ocean.common.Err.errM(xOpt);
			}
		}

	    /// <summary>
	    /// A new y is stored in the row drag; None cancels the drag through externalDragCancel, and
	    /// any other kind throws.
	    /// </summary>
	    private genrap.logic.types.ExecuteCmd updateDragRow(genrap.logic.intf.types.ELState els, genrap.geom.intf.types.RowYOpt yOpt, genrap.logic.intf.types.DragRow dc, genrap.logic.types.LogicCmds cmds)
		{
			if (yOpt.isY())
			{
				return this.updateDragRow(els, dc.setY(yOpt.asY()), cmds);
			}
			else if (yOpt.isNone())
			{
				return externalDragCancel(els);
			}
			else
			{
				throw ocean.common.Err.errM(yOpt);
			}
		}

		/// <summary>
		/// Asks GeomFactory for a CaretUtils on every call; this class keeps no reference to it.
		/// </summary>
		private static genrap.geom.intf.CaretUtils mkCU()
		{
			return genrap.geom.GeomFactory.createCaretUtils();
		}
	}
}
