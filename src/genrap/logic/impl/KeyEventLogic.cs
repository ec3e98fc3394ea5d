/*
 * Turns key presses and paragraph element inserts in the report editor into an ExecuteCmd. Each
 * one pairs local LogicCmds with a remote ReportCmd carrying the user id and, in most cases, the
 * schema. Only deleting a chart element adds a local command; the other handlers leave the local
 * list empty. Text and delete actions first ask ManipInfo for the current selection from the
 * report and caret position. Insertions take their style from ManipInfo.getInsertFont.
 */
using genrap.logic;
using genrap.logic.common;
using genrap.logic.intf.types;

using ocean.common;

using ELState = genrap.logic.intf.types.ELState;
using genrap.logic.types;

using ERSchema = genrap.odl.intf.types.erschema.ERSchema;
using genrap.reportschema;
using RSChartElemPtr = genrap.reportschema.selAndPtrs.RSChartElemPtr;
using genrap.reportschema.selAndPtrs;

using genrap.logic.reportinfo;
using NewElemStyle = genrap.manip.intf.types.NewElemStyle;
namespace genrap.logic.impl {
    public class KeyEventLogic
    {
        /// <summary>
        /// Gives access to selection lookup and insert-style queries over the editor state.
        /// </summary>
        private readonly ManipInfo manip;

        public KeyEventLogic(ManipInfo manip) {
	  this.manip = manip;
	}

	public virtual ExecuteCmd processKey(ERSchema schema, ELState els, string text) {
	  KeyEventLogic self = this;

	  // Text must be checked before any command is built, so a string with a control character
	  // produces no insertion.
	  self.enssureOrdinary(text);

	  ExecuteCmd ret = self.processOrdinaryKey(schema, els, text);

	  return ret;
	}

	private void enssureOrdinary(string text) {
	  for (int i = 0;i < text.Length;i++) {
		// Any character below a space (U+0020) fails, e.g. a tab or newline; such elements go
		// through insertParElem instead.
		LogicErr.ensure(text[i]>= '\u0020');
	  }
	}

  public virtual ExecuteCmd processDeleteKey(ERSchema schema, ELState els) {
	KeyEventLogic self = this;

	RSChartElemPtr chartSelection = ELStateHelper.getChartSelection(els);
	// A chart element selection takes priority over the text selection; the text selection is not
	// looked up in that case.
	if (chartSelection.isChartElemPlace()) {
	  return self.processDeleteChartElem(els, chartSelection);
	}

	RSSel sel = manip.getSel(ELStateHelper.getReportWithData(els), ELStateHelper.getCaretPos(els));
	ExecuteCmd ret;
	// With a bare caret the remote side deletes at the caret. With a range the range is cut
	// instead, with the flag set to true.
	if (sel.isCaret()) {
	  ret = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkDelete(els.getUserId(), schema)));
	} else {
	  ret = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkCut(els.getUserId(), schema, true)));
	}
	return ret;
  }

  private ExecuteCmd processDeleteChartElem(ELState els, RSChartElemPtr chartElemPtr) {
	LogicCmds cmds = LogicCmds. EMPTY;
	// The local chart selection is cleared in the same ExecuteCmd that sends the deletion to the
	// remote side.
	cmds = cmds.add(LogicCmd.createSetChartSelection(RSChartElemPtr.createNone()));
	return ExecuteCmd.create(cmds, RemoteCmd.createReportCmd(ReportCmd.mkDeleteChartElem(els.getUserId(), chartElemPtr)));
  }

  /// <summary>
  /// Same caret-or-range choice as the Delete key, sending a backspace for a caret and a cut for a
  /// range.
  /// </summary>
  public virtual ExecuteCmd processBackspaceKey(ERSchema schema, ELState els) {
	RSSel sel = manip.getSel(ELStateHelper.getReportWithData(els), ELStateHelper.getCaretPos(els));
	ExecuteCmd ret;
	if (sel.isCaret()) {
	  ret = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkBackspace(els.getUserId(), schema)));
	} else {
	  ret = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkCut(els.getUserId(), schema, true)));
	}
	return ret;
  }

  private ExecuteCmd processNewLineKey(ERSchema schema, ELState els) {
	NewElemStyle style = manip.getInsertFont(els);
	return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkInsertNewLine(els.getUserId(), schema, style)));
  }

  private ExecuteCmd processPageBrKey(ERSchema schema, ELState els) {
	ExecuteCmd ret;
	// Page breaks are not inserted while a header or footer is edited: the result has no local
	// commands and a null remote command.
	if (ELStateHelper.isHeaderFooterEdited(els)) {
	  ret = ExecuteCmd.create(LogicCmds.EMPTY, null);
	} else {
	  NewElemStyle style = manip.getInsertFont(els);
	  ret = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkInsertPageBr(els.getUserId(), schema, style)));
	}
	return ret;
  }

  private ExecuteCmd processBrKey(ERSchema schema, ELState els) {
	NewElemStyle style = manip.getInsertFont(els);
	return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkInsertBr(els.getUserId(), schema, style)));
  }

  private ExecuteCmd processNbspKey(ERSchema schema, ELState els) {
	NewElemStyle style = manip.getInsertFont(els);
	return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkInsertNbsp(els.getUserId(), schema, style)));
  }

  private ExecuteCmd processTabKey(ERSchema schema, ELState els) {
	NewElemStyle style = manip.getInsertFont(els);
	return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkInsertHTab(els.getUserId(), schema, style)));
  }

	private ExecuteCmd processOrdinaryKey(ERSchema schema, ELState els, string c) {
	  KeyEventLogic self = this;

	  return self.insertCharacter(schema, els, c);
	}

	private ExecuteCmd insertCharacter(ERSchema schema, ELState els, string c) {
	  KeyEventLogic self = this;

	  NewElemStyle style = manip.getInsertFont(els);
	  return self.insertCharWithFont(schema, els, c, style);
	}

	private ExecuteCmd insertCharWithFont(ERSchema schema, ELState els, string c, NewElemStyle style) {
	  return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkInsertChar(els.getUserId(), schema, c, style)));
	}

	/// <summary>
	/// Maps each paragraph element kind to its handler; each inserts its element with the current
	/// insert style.
	/// </summary>
	public virtual ExecuteCmd insertParElem(ERSchema schema, ELState els, ParElem elem) {
	  KeyEventLogic self = this;

	  ExecuteCmd ret;
	  if (elem.isBr()) {
		ret = self.processBrKey(schema, els);
	  } else if (elem.isNewLine()) {
		ret = self.processNewLineKey(schema, els);
	  } else if (elem.isPageBr()) {
		ret = self.processPageBrKey(schema, els);
	  } else if (elem.isNbsp()) {
		ret = self.processNbspKey(schema, els);
	  } else if (elem.isHTab()) {
		ret = self.processTabKey(schema, els);
	  } else {
		// Element kinds not listed above throw.
		throw LogicErr.err("not implemented");
	  }
	  return ret;
	}


  }
}
