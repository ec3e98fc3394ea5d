using System;
namespace genrap.logic.types
{
	using com.ms.vjsharp.lang;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	/// <summary>
	/// LogicController's command type.
	/// </summary>
	public class LogicCmd : ImmObject
	{
		// --- datatype -----------------------------------------------------

		private const int TYPE_HASH = 2087049500;
		private int hash = 0;

		// --- variants -----------------------------------------------------

		/// <summary>
		///  Creates a value of 'setMouseCursor' variant.
		/// </summary>
		public static LogicCmd createSetMouseCursor(genrap.logic.intf.types.MouseCursor value)
		{
			return new LogicCmd(VARIANT_SETMOUSECURSOR,value);
		}

		/// <summary>
		///  Creates a value of 'setDrag' variant.
		/// </summary>
		public static LogicCmd createSetDrag(genrap.logic.intf.types.DragState value)
		{
			return new LogicCmd(VARIANT_SETDRAG,value);
		}

		/// <summary>
		///  Creates a value of 'startAutoScroll' variant.
		/// </summary>
		public static LogicCmd createStartAutoScroll()
		{
			// Returns the shared instance rather than a new object. The same applies to every
			// create method that takes no argument.
			return LogicCmd.CONST_STARTAUTOSCROLL;
		}

		/// <summary>
		///  Creates a value of 'stopAutoScroll' variant.
		/// </summary>
		public static LogicCmd createStopAutoScroll()
		{
			return LogicCmd.CONST_STOPAUTOSCROLL;
		}

		/// <summary>
		///  Creates a value of 'setAutoScrollLocation' variant.
		/// </summary>
		public static LogicCmd createSetAutoScrollLocation(genrap.logic.intf.types.Loc value)
		{
			return new LogicCmd(VARIANT_SETAUTOSCROLLLOCATION,value);
		}

		/// <summary>
		///  Creates a value of 'setWalk' variant.
		/// </summary>
		public static LogicCmd createSetWalk(genrap.logic.intf.types.WalkState value)
		{
			return new LogicCmd(VARIANT_SETWALK,value);
		}

		/// <summary>
		///  Creates a value of 'setDraggedContent' variant.
		/// </summary>
		public static LogicCmd createSetDraggedContent(genrap.reportschema.clipboard.RSClipboard value)
		{
			return new LogicCmd(VARIANT_SETDRAGGEDCONTENT,value);
		}

		/// <summary>
		///  Creates a value of 'setStyle' variant.
		/// </summary>
		public static LogicCmd createSetStyle(genrap.logic.intf.types.ELStyle value)
		{
			return new LogicCmd(VARIANT_SETSTYLE,value);
		}

		/// <summary>
		///  Creates a value of 'setData' variant.
		/// </summary>
		public static LogicCmd createSetData(genrap.odl.intf.types.datatypes.LimitedTreeData value)
		{
			return new LogicCmd(VARIANT_SETDATA,value);
		}

		/// <summary>
		///  Creates a value of 'setBdLine' variant.
		/// </summary>
		public static LogicCmd createSetBdLine(genrap.logic.intf.types.BorderLine value)
		{
			return new LogicCmd(VARIANT_SETBDLINE,value);
		}

		/// <summary>
		///  Creates a value of 'toggleShowSpecialSigns' variant.
		/// </summary>
		public static LogicCmd createToggleShowSpecialSigns()
		{
			return LogicCmd.CONST_TOGGLESHOWSPECIALSIGNS;
		}

		/// <summary>
		///  Creates a value of 'toggleShowTableLines' variant.
		/// </summary>
		public static LogicCmd createToggleShowTableLines()
		{
			return LogicCmd.CONST_TOGGLESHOWTABLELINES;
		}

		/// <summary>
		///  Creates a value of 'toggleShowAllVariables' variant.
		/// </summary>
		public static LogicCmd createToggleShowAllVariables()
		{
			return LogicCmd.CONST_TOGGLESHOWALLVARIABLES;
		}

		/// <summary>
		///  Creates a value of 'toggleShowFormulas' variant.
		/// </summary>
		public static LogicCmd createToggleShowFormulas()
		{
			return LogicCmd.CONST_TOGGLESHOWFORMULAS;
		}

		/// <summary>
		///  Creates a value of 'updateOperation' variant.
		/// </summary>
		public static LogicCmd createUpdateOperation()
		{
			return LogicCmd.CONST_UPDATEOPERATION;
		}

		/// <summary>
		///  Creates a value of 'setViewportWindow' variant.
		/// </summary>
		public static LogicCmd createSetViewportWindow(genrap.logic.intf.types.ViewportWindow value)
		{
			return new LogicCmd(VARIANT_SETVIEWPORTWINDOW,value);
		}

		/// <summary>
		///  Creates a value of 'setClipboard' variant.
		/// </summary>
		public static LogicCmd createSetClipboard(genrap.reportschema.clipboard.RSClipboard value)
		{
			return new LogicCmd(VARIANT_SETCLIPBOARD,value);
		}

		/// <summary>
		///  Creates a value of 'setUserId' variant.
		/// </summary>
		public static LogicCmd createSetUserId(System.String value)
		{
			return new LogicCmd(VARIANT_SETUSERID,value);
		}

		/// <summary>
		///  Creates a value of 'setCaretPosDict' variant.
		/// </summary>
		public static LogicCmd createSetCaretPosDict(genrap.geom.intf.types.CaretPosDict value)
		{
			return new LogicCmd(VARIANT_SETCARETPOSDICT,value);
		}

		/// <summary>
		///  Creates a value of 'resetState' variant.
		/// </summary>
		public static LogicCmd createResetState(genrap.logic.intf.types.ELState value)
		{
			return new LogicCmd(VARIANT_RESETSTATE,value);
		}

		/// <summary>
		///  Creates a value of 'setReportState' variant.
		/// </summary>
		public static LogicCmd createSetReportState(genrap.logic.intf.types.ReportState value)
		{
			return new LogicCmd(VARIANT_SETREPORTSTATE,value);
		}

		/// <summary>
		///  Creates a value of 'openContextMenu' variant.
		/// </summary>
		public static LogicCmd createOpenContextMenu(genrap.logic.intf.types.Pnt value)
		{
			return new LogicCmd(VARIANT_OPENCONTEXTMENU,value);
		}

		/// <summary>
		///  Creates a value of 'closeContextMenu' variant.
		/// </summary>
		public static LogicCmd createCloseContextMenu(genrap.logic.intf.types.Pnt value)
		{
			return new LogicCmd(VARIANT_CLOSECONTEXTMENU,value);
		}

		/// <summary>
		///  Creates a value of 'setSimpleDict' variant.
		/// </summary>
		public static LogicCmd createSetSimpleDict(genrap.reportschema.SimpleDataDict value)
		{
			return new LogicCmd(VARIANT_SETSIMPLEDICT,value);
		}

		/// <summary>
		///  Creates a value of 'setGoToCaret' variant.
		/// </summary>
		public static LogicCmd createSetGoToCaret(System.Boolean value)
		{
			// The flag is boxed as a java.lang.Boolean so that it fits the Object payload.
			// asSetGoToCaret unboxes it again with booleanValue.
			return new LogicCmd(VARIANT_SETGOTOCARET,new java.lang.Boolean(value));
		}
		
		/// <summary>
		///  Creates a value of 'setChartSelection' variant.
		/// </summary>
		public static LogicCmd createSetChartSelection(genrap.reportschema.selAndPtrs.RSChartElemPtr value)
		{
			return new LogicCmd(VARIANT_SETCHARTSELECTION,value);
		}

		/// <summary>
		///  Creates a value of 'selectCondSel' variant.
		/// </summary>
		public static LogicCmd createSelectCondSel(genrap.geom.intf.types.CaretPos value)
		{
			return new LogicCmd(VARIANT_SELECTCONDSEL,value);
		}

		/// <summary>
		///  Creates a value of 'clearLinkSelectedState' variant.
		/// </summary>
		public static LogicCmd createClearLinkSelectedState()
		{
			return LogicCmd.CONST_CLEARLINKSELECTEDSTATE;
		}

		/// <summary>
		///  Creates a value of 'selectRptLink' variant.
		/// </summary>
		public static LogicCmd createSelectRptLink(SelectedLink value)
		{
			return new LogicCmd(VARIANT_SELECTRPTLINK,value);
		}

		/// <summary>
		///  Creates a value of 'setVisualFlags' variant.
		/// </summary>
		public static LogicCmd createSetVisualFlags(genrap.config.VisualFlags value)
		{
			return new LogicCmd(VARIANT_SETVISUALFLAGS,value);
		}

		/// <summary>
		///  Creates a value of 'applyRenderingStep' variant.
		/// </summary>
		public static LogicCmd createApplyRenderingStep(genrap.logic.intf.types.RenderingStep value)
		{
			return new LogicCmd(VARIANT_APPLYRENDERINGSTEP,value);
		}

		/// <summary>
		///  Selects a report link under the specified conditions:
		///  situated at a given (@code CaretPos)
		///  pointing to a given content path and a given (@code int)
		///  pointing to a given element with the mentioned content.
		/// </summary>
		public static LogicCmd mkSelectRptLink(genrap.geom.intf.types.CaretPos caretPos,System.Int32 contentPath,System.Int32 indexInContent)
		{
			// Builds the SelectedLink from its three parts and then wraps it as a selectRptLink
			// command.
			return createSelectRptLink(SelectedLink.create(caretPos,contentPath,indexInContent));
		}

		// ---- variant 'setMouseCursor' ---------------------------

		/// <summary>
		///  Determines if Object is a 'setMouseCursor' variant.
		/// </summary>
		public virtual System.Boolean isSetMouseCursor()
		{
			return variant == VARIANT_SETMOUSECURSOR;
		}

		/// <summary>
		///  Returns this Object as a 'setMouseCursor' variant.
		/// 
		///  @throws SchemaException not actually the case.
		/// </summary>
		public virtual genrap.logic.intf.types.MouseCursor asSetMouseCursor()
		{
			// Fails with SchemaException when the command is another variant, so the cast below
			// never sees a payload of the wrong type. Every as-accessor follows this same pattern.
			SchemaException.ensure(isSetMouseCursor());
			return (genrap.logic.intf.types.MouseCursor)value;
		}

		// ---- variant 'setDrag' ---------------------------

		/// <summary>
		///  Determines if Object is a 'setDrag' variant.
		/// </summary>
		public virtual System.Boolean isSetDrag()
		{
			return variant == VARIANT_SETDRAG;
		}

		/// <summary>
		///  Returns this Object as a 'setDrag' variant.
		/// 
		///  @throws SchemaException not actually the case.
		/// </summary>
		public virtual genrap.logic.intf.types.DragState asSetDrag()
		{
			SchemaException.ensure(isSetDrag());
			return (genrap.logic.intf.types.DragState)value;
		}

		// ---- variant 'startAutoScroll' ---------------------------

		/// <summary>
		///  Determines if Object is a 'startAutoScroll' variant.
		/// </summary>
		public virtual System.Boolean isStartAutoScroll()
		{
			return variant == VARIANT_STARTAUTOSCROLL;
		}

		// ---- variant 'stopAutoScroll' ---------------------------

		/// <summary>
		///  Determines if Object is a 'stopAutoScroll' variant.
		/// </summary>
		public virtual System.Boolean isStopAutoScroll()
		{
			return variant == VARIANT_STOPAUTOSCROLL;
		}

		// ---- variant 'setAutoScrollLocation' ---------------------------

		/// <summary>
		///  Determines if Object is a 'setAutoScrollLocation' variant.
		/// </summary>
		public virtual System.Boolean isSetAutoScrollLocation()
		{
			return variant == VARIANT_SETAUTOSCROLLLOCATION;
		}

		/// <summary>
		///  Returns this Object as a 'setAutoScrollLocation' variant.
		/// 
		///  @throws SchemaException not actually the case.
		/// </summary>
		public virtual genrap.logic.intf.types.Loc asSetAutoScrollLocation()
		{
			SchemaException.ensure(isSetAutoScrollLocation());
			return (genrap.logic.intf.types.Loc)value;
		}

		// ---- variant 'setWalk' ---------------------------

		/// <summary>
		///  Determines if Object is a 'setWalk' variant.
		/// </summary>
		public virtual System.Boolean isSetWalk()
		{
			return variant == VARIANT_SETWALK;
		}

		/// <summary>
		///  Returns this Object as a 'setWalk' variant.
		/// 
		///  @throws SchemaException not actually the case.
		/// </summary>
		public virtual genrap.logic.intf.types.WalkState asSetWalk()
		{
			SchemaException.ensure(isSetWalk());
			return (genrap.logic.intf.types.WalkState)value;
		}

		// ---- variant 'setDraggedContent' ---------------------------

		/// <summary>
		///  Determines if Object is a 'setDraggedContent' variant.
		/// </summary>
		public virtual System.Boolean isSetDraggedContent()
		{
			return variant == VARIANT_SETDRAGGEDCONTENT;
		}

		/// <summary>
		///  Returns this Object as a 'setDraggedContent' variant.
		/// 
		///  @throws SchemaException not actually the case.
		/// </summary>
		public virtual genrap.reportschema.clipboard.RSClipboard asSetDraggedContent()
		{
			SchemaException.ensure(isSetDraggedContent());
			return (genrap.reportschema.clipboard.RSClipboard)value;
		}

		// ---- variant 'setStyle' ---------------------------

		/// <summary>
		///  Determines if Object is a 'setStyle' variant.
		/// </summary>
		public virtual System.Boolean isSetStyle()
		{
			return variant == VARIANT_SETSTYLE;
		}

		/// <summary>
		///  Returns this Object as a 'setStyle' variant.
		/// 
		///  @throws SchemaException not actually the case.
		/// </summary>
		public virtual genrap.logic.intf.types.ELStyle asSetStyle()
		{
			SchemaException.ensure(isSetStyle());
			return (genrap.logic.intf.types.ELStyle)value;
		}

		// ---- variant 'setData' ---------------------------

		/// <summary>
		///  Determines if Object is a 'setData' variant.
		/// </summary>
		public virtual System.Boolean isSetData()
		{
			return variant == VARIANT_SETDATA;
		}

		/// <summary>
		///  Returns this Object as a 'setData' variant.
		/// 
		///  @throws SchemaException not actually the case.
		/// </summary>
		public virtual genrap.odl.intf.types.datatypes.LimitedTreeData asSetData()
		{
			SchemaException.ensure(isSetData());
			return (genrap.odl.intf.types.datatypes.LimitedTreeData)value;
		}

		// ---- variant 'setBdLine' ---------------------------

		/// <summary>
		///  Determines if Object is a 'setBdLine' variant.
		/// </summary>
		public virtual System.Boolean isSetBdLine()
		{
			return variant == VARIANT_SETBDLINE;
		}

		/// <summary>
		///  Returns this Object as a 'setBdLine' variant.
		/// 
		///  @throws SchemaException not actually the case.
		/// </summary>
		public virtual genrap.logic.intf.types.BorderLine asSetBdLine()
		{
			SchemaException.ensure(isSetBdLine());
			return (genrap.logic.intf.types.BorderLine)value;
		}

		// ---- variant 'toggleShowSpecialSigns' ---------------------------

		/// <summary>
		///  Determines if Object is a 'toggleShowSpecialSigns' variant.
		/// </summary>
		public virtual System.Boolean isToggleShowSpecialSigns()
		{
			return variant == VARIANT_TOGGLESHOWSPECIALSIGNS;
		}

		// ---- variant 'toggleShowTableLines' ---------------------------

		/// <summary>
		///  Determines if Object is a 'toggleShowTableLines' variant.
		/// </summary>
		public virtual System.Boolean isToggleShowTableLines()
		{
			return variant == VARIANT_TOGGLESHOWTABLELINES;
		}

		// ---- variant 'toggleShowAllVariables' ---------------------------

		/// <summary>
		///  Determines if Object is a 'toggleShowAllVariables' variant.
		/// </summary>
		public virtual System.Boolean isToggleShowAllVariables()
		{
			return variant == VARIANT_TOGGLESHOWALLVARIABLES;
		}

		// ---- variant 'toggleShowFormulas' ---------------------------

		/// <summary>
		///  Determines if Object is a 'toggleShowFormulas' variant.
		/// </summary>
		public virtual System.Boolean isToggleShowFormulas()
		{
			return variant == VARIANT_TOGGLESHOWFORMULAS;
		}

		// ---- variant 'updateOperation' ---------------------------

		/// <summary>
		///  Determines if Object is a 'updateOperation' variant.
		/// </summary>
		public virtual System.Boolean isUpdateOperation()
		{
			return variant == VARIANT_UPDATEOPERATION;
		}

		// ---- variant 'setViewportWindow' ---------------------------

		/// <summary>
		///  Determines if Object is a 'setViewportWindow' variant.
		/// </summary>
		public virtual System.Boolean isSetViewportWindow()
		{
			return variant == VARIANT_SETVIEWPORTWINDOW;
		}

		/// <summary>
		///  Returns this Object as a 'setViewportWindow' variant.
		/// 
		///  @throws SchemaException not actually the case.
		/// </summary>
		public virtual genrap.logic.intf.types.ViewportWindow asSetViewportWindow()
		{
			SchemaException.ensure(isSetViewportWindow());
			return (genrap.logic.intf.types.ViewportWindow)value;
		}

		// ---- variant 'setClipboard' ---------------------------

		/// <summary>
		///  Determines if Object is a 'setClipboard' variant.
		/// </summary>
		public virtual System.Boolean isSetClipboard()
		{
			return variant == VARIANT_SETCLIPBOARD;
		}

		/// <summary>
		///  Returns this Object as a 'setClipboard' variant.
		/// 
		///  @throws SchemaException not actually the case.
		/// </summary>
		public virtual genrap.reportschema.clipboard.RSClipboard asSetClipboard()
		{
			SchemaException.ensure(isSetClipboard());
			return (genrap.reportschema.clipboard.RSClipboard)value;
		}

		// ---- variant 'setUserId' ---------------------------

		/// <summary>
		///  Determines if Object is a 'setUserId' variant.
		/// </summary>
		public virtual System.Boolean isSetUserId()
		{
			return variant == VARIANT_SETUSERID;
		}

		/// <summary>
		///  Returns this Object as a 'setUserId' variant.
		/// 
		///  @throws SchemaException not actually the case.
		/// </summary>
		public virtual System.String asSetUserId()
		{
			SchemaException.ensure(isSetUserId());
			// The value is read back through ToString, not a cast. For the string stored by
			// createSetUserId this gives the same text.
			return (System.String)value.ToString();
		}

		// ---- variant 'setCaretPosDict' ---------------------------

		/// <summary>
		///  Determines if Object is a 'setCaretPosDict' variant.
		/// </summary>
		public virtual System.Boolean isSetCaretPosDict()
		{
			return variant == VARIANT_SETCARETPOSDICT;
		}

		/// <summary>
		///  Returns this Object as a 'setCaretPosDict' variant.
		/// 
		///  @throws SchemaException not actually the case.
		/// </summary>
		public virtual genrap.geom.intf.types.CaretPosDict asSetCaretPosDict()
		{
			SchemaException.ensure(isSetCaretPosDict());
			return (genrap.geom.intf.types.CaretPosDict)value;
		}

		// ---- variant 'resetState' ---------------------------

		/// <summary>
		///  Determines if Object is a 'resetState' variant.
		/// </summary>
		public virtual System.Boolean isResetState()
		{
			return variant == VARIANT_RESETSTATE;
		}

		/// <summary>
		///  Returns this Object as a 'resetState' variant.
		/// 
		///  @throws SchemaException not actually the case.
		/// </summary>
		public virtual genrap.logic.intf.types.ELState asResetState()
		{
			SchemaException.ensure(isResetState());
			return (genrap.logic.intf.types.ELState)value;
		}

		// ---- variant 'setReportState' ---------------------------

		/// <summary>
		///  Determines if Object is a 'setReportState' variant.
		/// </summary>
		public virtual System.Boolean isSetReportState()
		{
			return variant == VARIANT_SETREPORTSTATE;
		}

		/// <summary>
		///  Returns this Object as a 'setReportState' variant.
		/// 
		///  @throws SchemaException not actually the case.
		/// </summary>
		public virtual genrap.logic.intf.types.ReportState asSetReportState()
		{
			SchemaException.ensure(isSetReportState());
			return (genrap.logic.intf.types.ReportState)value;
		}

		// ---- variant 'openContextMenu' ---------------------------

		/// <summary>
		///  Determines if Object is a 'openContextMenu' variant.
		/// </summary>
		public virtual System.Boolean isOpenContextMenu()
		{
			return variant == VARIANT_OPENCONTEXTMENU;
		}

		/// <summary>
		///  Returns this Object as a 'openContextMenu' variant.
		/// 
		///  @throws SchemaException not actually the case.
		/// </summary>
		public virtual genrap.logic.intf.types.Pnt asOpenContextMenu()
		{
			SchemaException.ensure(isOpenContextMenu());
			return (genrap.logic.intf.types.Pnt)value;
		}

		// ---- variant 'closeContextMenu' ---------------------------

		/// <summary>
		///  Determines if Object is a 'closeContextMenu' variant.
		/// </summary>
		public virtual System.Boolean isCloseContextMenu()
		{
			return variant == VARIANT_CLOSECONTEXTMENU;
		}

		/// <summary>
		///  Returns this Object as a 'closeContextMenu' variant.
		/// 
		///  @throws SchemaException not actually the case.
		/// </summary>
		public virtual genrap.logic.intf.types.Pnt asCloseContextMenu()
		{
			SchemaException.ensure(isCloseContextMenu());
			return (genrap.logic.intf.types.Pnt)value;
		}

		// ---- variant 'setSimpleDict' ---------------------------

		/// <summary>
		///  Determines if Object is a 'setSimpleDict' variant.
		/// </summary>
		public virtual System.Boolean isSetSimpleDict()
		{
			return variant == VARIANT_SETSIMPLEDICT;
		}

		/// <summary>
		///  Returns this Object as a 'setSimpleDict' variant.
		/// 
		///  @throws SchemaException not actually the case.
		/// </summary>
		public virtual genrap.reportschema.SimpleDataDict asSetSimpleDict()
		{
			SchemaException.ensure(isSetSimpleDict());
			return (genrap.reportschema.SimpleDataDict)value;
		}

		// ---- variant 'setGoToCaret' ---------------------------

		/// <summary>
		///  Determines if Object is a 'setGoToCaret' variant.
		/// </summary>
		public virtual System.Boolean isSetGoToCaret()
		{
			return variant == VARIANT_SETGOTOCARET;
		}

		/// <summary>
		///  Returns this Object as a 'setGoToCaret' variant.
		/// 
		///  @throws SchemaException not actually the case.
		/// </summary>
		public virtual System.Boolean asSetGoToCaret()
		{
			SchemaException.ensure(isSetGoToCaret());
			return ((java.lang.Boolean)value).booleanValue();
		}
		
		// ---- variant 'setChartSelection' ---------------------------

		/// <summary>
		///  Determines if Object is a 'setChartSelection' variant.
		/// </summary>
		public virtual System.Boolean isSetChartSelection()
		{
			return variant == VARIANT_SETCHARTSELECTION;
		}

		/// <summary>
		///  Returns this Object as a 'setChartSelection' variant.
		/// 
		///  @throws SchemaException not actually the case.
		/// </summary>
		public virtual genrap.reportschema.selAndPtrs.RSChartElemPtr asSetChartSelection()
		{
			SchemaException.ensure(isSetChartSelection());
			return (genrap.reportschema.selAndPtrs.RSChartElemPtr)value;
		}

		// ---- variant 'selectCondSel' ---------------------------

		/// <summary>
		///  Determines if Object is a 'selectCondSel' variant.
		/// </summary>
		public virtual System.Boolean isSelectCondSel()
		{
			return variant == VARIANT_SELECTCONDSEL;
		}

		/// <summary>
		///  Returns this Object as a 'selectCondSel' variant.
		/// 
		///  @throws SchemaException not actually the case.
		/// </summary>
		public virtual genrap.geom.intf.types.CaretPos asSelectCondSel()
		{
			SchemaException.ensure(isSelectCondSel());
			return (genrap.geom.intf.types.CaretPos)value;
		}

		// ---- variant 'clearLinkSelectedState' ---------------------------

		/// <summary>
		///  Determines if Object is a 'clearLinkSelectedState' variant.
		/// </summary>
		public virtual System.Boolean isClearLinkSelectedState()
		{
			return variant == VARIANT_CLEARLINKSELECTEDSTATE;
		}

		// ---- variant 'selectRptLink' ---------------------------

		/// <summary>
		///  Determines if Object is a 'selectRptLink' variant.
		/// </summary>
		public virtual System.Boolean isSelectRptLink()
		{
			return variant == VARIANT_SELECTRPTLINK;
		}

		/// <summary>
		///  Returns this Object as a 'selectRptLink' variant.
		/// 
		///  @throws SchemaException not actually the case.
		/// </summary>
		public virtual SelectedLink asSelectRptLink()
		{
			SchemaException.ensure(isSelectRptLink());
			return (SelectedLink)value;
		}

		// ---- variant 'setVisualFlags' ---------------------------

		/// <summary>
		///  Determines if Object is a 'setVisualFlags' variant.
		/// </summary>
		public virtual System.Boolean isSetVisualFlags()
		{
			return variant == VARIANT_SETVISUALFLAGS;
		}

		/// <summary>
		///  Returns this Object as a 'setVisualFlags' variant.
		/// 
		///  @throws SchemaException not actually the case.
		/// </summary>
		public virtual genrap.config.VisualFlags asSetVisualFlags()
		{
			SchemaException.ensure(isSetVisualFlags());
			return (genrap.config.VisualFlags)value;
		}

		// ---- variant 'applyRenderingStep' ---------------------------

		/// <summary>
		///  Determines if Object is a 'applyRenderingStep' variant.
		/// </summary>
		public virtual System.Boolean isApplyRenderingStep()
		{
			return variant == VARIANT_APPLYRENDERINGSTEP;
		}

		/// <summary>
		///  Returns this Object as a 'applyRenderingStep' variant.
		/// 
		///  @throws SchemaException not actually the case.
		/// </summary>
		public virtual genrap.logic.intf.types.RenderingStep asApplyRenderingStep()
		{
			SchemaException.ensure(isApplyRenderingStep());
			return (genrap.logic.intf.types.RenderingStep)value;
		}

		/// <summary>
		///  Matches Object with cases. All variants must be covered.
		/// 
		///  @throws SchemaException if Object doesn't match any of the cases.
		///  This cannot happen if all Object variants are covered.
		/// </summary>
		public virtual void match()
		{
			if (isSetMouseCursor())
			{
				return;
			}
			if (isSetDrag())
			{
				return;
			}
			if (isStartAutoScroll())
			{
				return;
			}
			if (isStopAutoScroll())
			{
				return;
			}
			if (isSetAutoScrollLocation())
			{
				return;
			}
			if (isSetWalk())
			{
				return;
			}
			if (isSetDraggedContent())
			{
				return;
			}
			if (isSetStyle())
			{
				return;
			}
			if (isSetData())
			{
				return;
			}
			if (isSetBdLine())
			{
				return;
			}
			if (isToggleShowSpecialSigns())
			{
				return;
			}
			if (isToggleShowTableLines())
			{
				return;
			}
			if (isToggleShowAllVariables())
			{
				return;
			}
			if (isToggleShowFormulas())
			{
				return;
			}
			if (isUpdateOperation())
			{
				return;
			}
			if (isSetViewportWindow())
			{
				return;
			}
			if (isSetClipboard())
			{
				return;
			}
			if (isSetUserId())
			{
				return;
			}
			if (isSetCaretPosDict())
			{
				return;
			}
			if (isResetState())
			{
				return;
			}
			if (isSetReportState())
			{
				return;
			}
			if (isOpenContextMenu())
			{
				return;
			}
			if (isCloseContextMenu())
			{
				return;
			}
			if (isSetSimpleDict())
			{
				return;
			}
			if (isSetGoToCaret())
			{
				return;
			}
			if (isSetChartSelection())
			{
				return;
			}
			if (isSelectCondSel())
			{
				return;
			}
			if (isClearLinkSelectedState())
			{
				return;
			}
			if (isSelectRptLink())
			{
				return;
			}
			if (isSetVisualFlags())
			{
				return;
			}
			if (isApplyRenderingStep())
			{
				return;
			}
			// Any variant number that none of the checks above covers ends here. With all 31
			// variants covered this line is never reached. Add a new variant to every chain in
			// this class.
			throw ocean.common.Err.errM(this);
		}

		/// <summary>
		/// Matches unpacked object with cases.
		/// All variants must be covered.
		/// 
		/// @throws SchemaException if Object doesn't match any of
		/// the cases. This cannot happen if all Object variants
		/// are covered.
		/// </summary>
		public virtual void matchUnpack()
		{
			// Walks the variants in the same order as match() and unpacks each payload through its
			// checked accessor. The unpacked locals are not used after that.
			if (isSetMouseCursor())
			{
				genrap.logic.intf.types.MouseCursor value = asSetMouseCursor();
			}
			else
			{
				if (isSetDrag())
				{
					genrap.logic.intf.types.DragState value = asSetDrag();
				}
				else
				{
					if (isStartAutoScroll())
					{
					}
					else
					{
						if (isStopAutoScroll())
						{
						}
						else
						{
							if (isSetAutoScrollLocation())
							{
								genrap.logic.intf.types.Loc value = asSetAutoScrollLocation();
							}
							else
							{
								if (isSetWalk())
								{
									genrap.logic.intf.types.WalkState value = asSetWalk();
								}
								else
								{
									if (isSetDraggedContent())
									{
										genrap.reportschema.clipboard.RSClipboard value = asSetDraggedContent();
									}
									else
									{
										if (isSetStyle())
										{
											genrap.logic.intf.types.ELStyle value = asSetStyle();
										}
										else
										{
											if (isSetData())
											{
												genrap.odl.intf.types.datatypes.LimitedTreeData value = asSetData();
											}
											else
											{
												if (isSetBdLine())
												{
													genrap.logic.intf.types.BorderLine value = asSetBdLine();
												}
												else
												{
													if (isToggleShowSpecialSigns())
													{
													}
													else
													{
														if (isToggleShowTableLines())
														{
														}
														else
														{
															if (isToggleShowAllVariables())
															{
															}
															else
															{
																if (isToggleShowFormulas())
																{
																}
																else
																{
																	if (isUpdateOperation())
																	{
																	}
																	else
																	{
																		if (isSetViewportWindow())
																		{
																			genrap.logic.intf.types.ViewportWindow value = asSetViewportWindow();
																		}
																		else
																		{
																			if (isSetClipboard())
																			{
																				genrap.reportschema.clipboard.RSClipboard value = asSetClipboard();
																			}
																			else
																			{
																				if (isSetUserId())
																				{
																					System.String value = asSetUserId();
																				}
																				else
																				{
																					if (isSetCaretPosDict())
																					{
																						genrap.geom.intf.types.CaretPosDict value = asSetCaretPosDict();
																					}
																					else
																					{
																						if (isResetState())
																						{
																							genrap.logic.intf.types.ELState value = asResetState();
																						}
																						else
																						{
																							if (isSetReportState())
																							{
																								genrap.logic.intf.types.ReportState value = asSetReportState();
																							}
																							else
																							{
																								if (isOpenContextMenu())
																								{
																									genrap.logic.intf.types.Pnt value = asOpenContextMenu();
																								}
																								else
																								{
																									if (isCloseContextMenu())
																									{
																										genrap.logic.intf.types.Pnt value = asCloseContextMenu();
																									}
																									else
																									{
																										if (isSetSimpleDict())
																										{
																											genrap.reportschema.SimpleDataDict value = asSetSimpleDict();
																										}
																										else
																										{
																											if (isSetGoToCaret())
																											{
																												System.Boolean value = asSetGoToCaret();
																											}
																											else
																											{
																												if (isSetChartSelection())
																												{
																													genrap.reportschema.selAndPtrs.RSChartElemPtr value = asSetChartSelection();
																												}
																												else
																												{
																													if (isSelectCondSel())
																													{
																														genrap.geom.intf.types.CaretPos value = asSelectCondSel();
																													}
																													else
																													{
																														if (isClearLinkSelectedState())
																														{
																														}
																														else
																														{
																															if (isSelectRptLink())
																															{
																																SelectedLink value = asSelectRptLink();
																															}
																															else
																															{
																																if (isSetVisualFlags())
																																{
																																	genrap.config.VisualFlags value = asSetVisualFlags();
																																}
																																else
																																{
																																	if (isApplyRenderingStep())
																																	{
																																		genrap.logic.intf.types.RenderingStep value = asApplyRenderingStep();
																																	}
																																	else
																																	{
																																		// Same fallback as in match(), reached only when a
																																		// variant is not listed above.
																																		throw ocean.common.Err.errM(this);
																																	}
																																}
																															}
																														}
																													}
																												}
																											}
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns string representation of this object.
		/// </summary>
		public override System.String ToString()
		{
			if (isSetMouseCursor())
			{
				return "setMouseCursor("+asSetMouseCursor()+")";
			}
			if (isSetDrag())
			{
				return "setDrag("+asSetDrag()+")";
			}
			if (isStartAutoScroll())
			{
				return "startAutoScroll";
			}
			if (isStopAutoScroll())
			{
				return "stopAutoScroll";
			}
			if (isSetAutoScrollLocation())
			{
				return "setAutoScrollLocation("+asSetAutoScrollLocation()+")";
			}
			if (isSetWalk())
			{
				return "setWalk("+asSetWalk()+")";
			}
			if (isSetDraggedContent())
			{
				return "setDraggedContent("+asSetDraggedContent()+")";
			}
			if (isSetStyle())
			{
				return "setStyle("+asSetStyle()+")";
			}
			if (isSetData())
			{
				return "setData("+asSetData()+")";
			}
			if (isSetBdLine())
			{
				return "setBdLine("+asSetBdLine()+")";
			}
			if (isToggleShowSpecialSigns())
			{
				return "toggleShowSpecialSigns";
			}
			if (isToggleShowTableLines())
			{
				return "toggleShowTableLines";
			}
			if (isToggleShowAllVariables())
			{
				return "toggleShowAllVariables";
			}
			if (isToggleShowFormulas())
			{
				return "toggleShowFormulas";
			}
			if (isUpdateOperation())
			{
				return "updateOperation";
			}
			if (isSetViewportWindow())
			{
				return "setViewportWindow("+asSetViewportWindow()+")";
			}
			if (isSetClipboard())
			{
				return "setClipboard("+asSetClipboard()+")";
			}
			if (isSetUserId())
			{
				return "setUserId("+asSetUserId()+")";
			}
			if (isSetCaretPosDict())
			{
				return "setCaretPosDict("+asSetCaretPosDict()+")";
			}
			if (isResetState())
			{
				return "resetState("+asResetState()+")";
			}
			if (isSetReportState())
			{
				return "setReportState("+asSetReportState()+")";
			}
			if (isOpenContextMenu())
			{
				return "openContextMenu("+asOpenContextMenu()+")";
			}
			if (isCloseContextMenu())
			{
				return "closeContextMenu("+asCloseContextMenu()+")";
			}
			if (isSetSimpleDict())
			{
				return "setSimpleDict("+asSetSimpleDict()+")";
			}
			if (isSetGoToCaret())
			{
				// The boolean is printed as the literal "true" or "false" rather than through the
				// boxed object's own string form.
				return "setGoToCaret("+(asSetGoToCaret() ? "true" : "false")+")";
			}
			if (isSetChartSelection())
			{
				return "setChartSelection("+asSetChartSelection()+")";
			}
			if (isSelectCondSel())
			{
				return "selectCondSel("+asSelectCondSel()+")";
			}
			if (isClearLinkSelectedState())
			{
				return "clearLinkSelectedState";
			}
			if (isSelectRptLink())
			{
				return "selectRptLink("+asSelectRptLink()+")";
			}
			if (isSetVisualFlags())
			{
				return "setVisualFlags("+asSetVisualFlags()+")";
			}
			if (isApplyRenderingStep())
			{
				return "applyRenderingStep("+asApplyRenderingStep()+")";
			}
			// Unlike match(), an unknown variant here fails through SchemaException.err().
			throw SchemaException.err();
		}

		/// <summary>
		/// Determines if this object is equal to another object.
		/// </summary>
		public virtual System.Boolean eq(LogicCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Reference equality is a shortcut, and it is the common case for the shared
			// payload-free constants.
			if (this == obj)
			{
				return true;
			}
			if (variant == obj.variant)
			{
				// Two commands are equal only when both the variant and the payload match. A null
				// payload only equals a null payload, and in practice that is the payload-free
				// singletons.
				if (value==null ? obj.value==null : ( obj.value!=null && value.Equals(obj.value) ))
				{
					return true;
				}
			}
			return false;
		}

		/// Determines if obj is equal to this object.
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is LogicCmd
				&& eq((LogicCmd)obj);
		}

		/// <summary>
		/// Computes hash code for this object.
		/// </summary>
		public override int GetHashCode()
		{
			// The hash is computed once and cached. Zero marks "not yet computed", which is why a
			// computed zero is never stored as the final value.
			if (hash == 0)
			{
				// Seeds the hash from the variant alone, so two commands of different variants
				// with equal payloads still tend to hash apart. For example, variant 0 gives
				// 0*(0-79)+1601 = 1601, and variant 30 gives 30*(30-79)+1601 = -1470+1601 = 131.
				int h = variant*(variant-79) + 1601;
				if (value != null)
				{
					// Strings take the string hash from the J# runtime rather than the object
					// hash, so a setUserId command hashes by its text. This keeps it consistent
					// with Equals, which compares payloads by value.
					h ^= (value is System.String ? StringImpl.hashCode((System.String)value) : ObjectImpl.hashCode(value));
				}
				else
				{
					// Only the payload-free variants reach this branch, because the two-argument
					// constructor rejects a null value. Their hash therefore depends on the
					// variant and TYPE_HASH alone.
					h ^= TYPE_HASH;
				}
				// A hash that works out to zero is replaced by TYPE_HASH. Otherwise the cache
				// check above would see zero on every call and recompute it each time.
				hash = (h==0 ? TYPE_HASH : h);
			}
			return hash;
		}

		// ---- constructors -------------------------------------------

		private const int VARIANT_SETMOUSECURSOR = 0;
		private const int VARIANT_SETDRAG = 1;
		private const int VARIANT_STARTAUTOSCROLL = 2;
		private const int VARIANT_STOPAUTOSCROLL = 3;
		private const int VARIANT_SETAUTOSCROLLLOCATION = 4;
		private const int VARIANT_SETWALK = 5;
		private const int VARIANT_SETDRAGGEDCONTENT = 6;
		private const int VARIANT_SETSTYLE = 7;
		private const int VARIANT_SETDATA = 8;
		private const int VARIANT_SETBDLINE = 9;
		private const int VARIANT_TOGGLESHOWSPECIALSIGNS = 10;
		private const int VARIANT_TOGGLESHOWTABLELINES = 11;
		private const int VARIANT_TOGGLESHOWALLVARIABLES = 12;
		private const int VARIANT_TOGGLESHOWFORMULAS = 13;
		private const int VARIANT_UPDATEOPERATION = 14;
		private const int VARIANT_SETVIEWPORTWINDOW = 15;
		private const int VARIANT_SETCLIPBOARD = 16;
		private const int VARIANT_SETUSERID = 17;
		private const int VARIANT_SETCARETPOSDICT = 18;
		private const int VARIANT_RESETSTATE = 19;
		private const int VARIANT_SETREPORTSTATE = 20;
		private const int VARIANT_OPENCONTEXTMENU = 21;
		private const int VARIANT_CLOSECONTEXTMENU = 22;
		private const int VARIANT_SETSIMPLEDICT = 23;
		private const int VARIANT_SETGOTOCARET = 24;
		private const int VARIANT_SETCHARTSELECTION = 25;
		private const int VARIANT_SELECTCONDSEL = 26;
		private const int VARIANT_CLEARLINKSELECTEDSTATE = 27;
		private const int VARIANT_SELECTRPTLINK = 28;
		private const int VARIANT_SETVISUALFLAGS = 29;
		private const int VARIANT_APPLYRENDERINGSTEP = 30;

		/// <summary>
		/// Payload-free commands are shared singletons, so their create methods allocate nothing.
		/// Equality still holds by value, so callers must not depend on reference identity.
		/// </summary>
		private static readonly LogicCmd CONST_STARTAUTOSCROLL = new LogicCmd(VARIANT_STARTAUTOSCROLL);
		private static readonly LogicCmd CONST_STOPAUTOSCROLL = new LogicCmd(VARIANT_STOPAUTOSCROLL);
		private static readonly LogicCmd CONST_TOGGLESHOWSPECIALSIGNS = new LogicCmd(VARIANT_TOGGLESHOWSPECIALSIGNS);
		private static readonly LogicCmd CONST_TOGGLESHOWTABLELINES = new LogicCmd(VARIANT_TOGGLESHOWTABLELINES);
		private static readonly LogicCmd CONST_TOGGLESHOWALLVARIABLES = new LogicCmd(VARIANT_TOGGLESHOWALLVARIABLES);
		private static readonly LogicCmd CONST_TOGGLESHOWFORMULAS = new LogicCmd(VARIANT_TOGGLESHOWFORMULAS);
		private static readonly LogicCmd CONST_UPDATEOPERATION = new LogicCmd(VARIANT_UPDATEOPERATION);
		private static readonly LogicCmd CONST_CLEARLINKSELECTEDSTATE = new LogicCmd(VARIANT_CLEARLINKSELECTEDSTATE);

		private readonly int variant;
		private readonly System.Object value;

		// 'startAutoScroll' or 'stopAutoScroll' or
		// 'toggleShowSpecialSigns' or 'toggleShowTableLines' or
		// 'toggleShowAllVariables' or 'toggleShowFormulas' or
		// 'updateOperation' or 'clearLinkSelectedState' variant.
		private LogicCmd(int variant)
		{
			this.variant = variant;
			// Payload-free variants keep a null value. Equality and hashing use that null to tell
			// them apart from payload variants.
			this.value = null;
		}

		// 'setMouseCursor' or 'setDrag' or
		// 'setAutoScrollLocation' or 'setWalk' or
		// 'setDraggedContent' or 'setStyle' or 
		// 'setData' or 'setBdLine' or 'setViewportWindow' or
		// 'setClipboard' or 'setUserId' or 'setCaretPosDict' or
		// 'resetState' or 'setReportState' or 'openContextMenu' or
		// 'closeContextMenu' or 'setSimpleDict' or
		// 'setGoToCaret' or 'setChartSelection' or 'selectCondSel' or
		// 'selectRptLink' or 'setVisualFlags' or
		// 'applyRenderingStep' variant.
		private LogicCmd(int variant, System.Object value)
		{
			// Every payload-carrying variant must have a non-null value. The hash, ToString and
			// the as-accessors all rely on this, and null is reserved for the payload-free
			// variants.
			SchemaException.ensure(value!=null);
			this.variant = variant;
			this.value = value;
		}
	}

	/// <summary>
	/// LogicCmds is a list of entities of LogicCmd.
	/// </summary>
	public class LogicCmds : ImmObject
	{
		/// <summary>
		/// Determines if this object is equal to another object.
		/// </summary>
		public virtual System.Boolean eq(LogicCmds obj)
		{
			  // Compares the underlying arrays directly, so equality depends on the element order
			  // and on each element's own Equals. A null argument is not checked here, while
			  // Equals only passes non-null LogicCmds.
			  return arr.Equals(obj.arr);
		}

		/// <summary>
		/// Determines if object o is equal to this.
		/// </summary>
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is LogicCmds
				&& eq((LogicCmds)obj);
		}

		/// <summary>
		/// Number of entities in this list.
		/// </summary>
		public virtual System.Int32 size()
		{
			return arr.size();
		}

		/// <summary>
		/// Returns a list where the entity ix has been added last.
		/// </summary>
		public virtual LogicCmds add(LogicCmd elem)
		{
			// Elements are never null, so get, ToString and equality can use each element without
			// a null check. put and insert enforce the same rule.
			SchemaException.ensure(elem != null);
			// Lists are immutable. Every change returns a new LogicCmds built from the array's
			// result and leaves this list unchanged.
			return new LogicCmds(arr.add(elem));
		}

		/// <summary>
		/// Replaces the element at a given position by a given element.
		/// 
		/// Index is checked with Err.internalIx().
		/// </summary>
		public virtual LogicCmds put(System.Int32 i,LogicCmd elem)
		{
			SchemaException.ensure(elem != null);
			return new LogicCmds(arr.put(i,elem));
		}

		/// <summary>
		///  Returns a list with a new entity ix
		///  inserted before position pos.
		/// </summary>
		public virtual LogicCmds insert(System.Int32 pos,LogicCmd elem)
		{
			SchemaException.ensure(elem != null);
			return new LogicCmds(arr.insert(pos,elem));
		}

		/// <summary>
		/// Returns a list where the entity on position index
		/// has been removed.
		/// </summary>
		public virtual LogicCmds remove(System.Int32 index)
		{
			return new LogicCmds(arr.remove(index));
		}

		/// <summary>
		/// Returns a list where the entity on position index
		/// has been moved to position newpos.
		/// </summary>
		public virtual LogicCmds move(System.Int32 oldpos,System.Int32 newpos)
		{
			return new LogicCmds(arr.move(oldpos,newpos));
		}

		/// <summary>
		/// Returns a list that is a concatenation of this and list obj.
		/// </summary>
		public virtual LogicCmds concat(LogicCmds obj)
		{
			// Appends the elements of obj one by one. Each add builds a new list, so the cost
			// grows with obj's length. If obj is empty, this same instance is returned.
			LogicCmds rv = this;
			for (int i = 0; i < obj.size(); ++i)
				rv = rv.add(obj.get(i));
			return rv;
		}

		/// <summary>
		/// returns the i'th element in this list.
		/// 
		/// index is checked with  Err.internalIx().
		/// </summary>
		public virtual LogicCmd get(System.Int32 ix)
		{
			return ((LogicCmd)arr.get(ix));

		}

		/// <summary>
		/// Returns the index of the first occurrence of e in this list
		/// or -1 if there is no entity ix in this list.
		/// </summary>
		public virtual System.Int32 find(LogicCmd elem)
		{
			return arr.find(elem);
		}

		/// <summary>
		/// Returns string representation of this object.
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer rv = new java.lang.StringBuffer();
			rv.append("[");
			for (int i = 0; i < size(); ++i)
			{
				rv.append(get(i));
				// The separator is written between elements only. For example, two commands print
				// as "[startAutoScroll, stopAutoScroll]", and an empty list prints as "[]".
				if (i < size()-1)
				 	rv.append(", ");
				 	
			}
			rv.append("]");
			return rv.ToString();
		}

		/// <summary>
		/// Computes hash code for this object.
		/// This class redefines isomorphism test and must redefined
		/// hash code as well.
		/// </summary>
		public override System.Int32 GetHashCode()
		{
			// Delegates to the array so that the hash stays consistent with eq, which also
			// compares through the array.
			return arr.GetHashCode();
		}

		// ---- constructors -------------------------------------------

		public static readonly LogicCmds EMPTY = new LogicCmds();

		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		/// <summary>
		/// Wraps an array without copying it. The public constructor starts from ObjectArray.ZERO,
		/// so every list begins empty and grows only through the methods above.
		/// </summary>
		private LogicCmds(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		/// <summary>
		/// Constructs an empty logic command list.
		/// </summary>
		public LogicCmds()
			: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
	}
}
