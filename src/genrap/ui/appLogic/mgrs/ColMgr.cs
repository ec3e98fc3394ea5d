/*
 * Runs the column-width dialog on request and hands any changed widths to the logic layer. The
 * constructor wraps a call to doShowColsWidthSetupDialog in a Proc and exposes it as
 * changeColumnWidthActionProc. When that Proc runs, the current widths, the maximum column width
 * and the table grid width come from colWidthFunc. If any of them is null, nothing is shown.
 * Otherwise ColWidthSetupDialog.show opens the dialog, and only a confirmed result that differs
 * from the current widths reaches logicMM.changeTableGridColsWidth.
 */
using ocean.common;
using ocean.models;
using genrap.reportschema.document;
using genrap.reportschema.@base;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.lang;
using static genrap.logic.intf.appliers.LogicCmd;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.mgrs;
using genrap.ui.appLogic.mgrs.types;

namespace genrap.ui.appLogic.mgrs {
	public class ColMgr {
		
		 private readonly MMIntf logicMM;
		 private readonly ParentComp parentComp;
		 private readonly CompsFactory cFactory;
		 private readonly Dictionary dictionary;
		 private readonly ColWidthIntf colWidthFunc;
		 /// <summary>
		 /// The Proc for callers to run when column widths should be edited; it is built once per
		 /// ColMgr in the constructor.
		 /// </summary>
		 public readonly Proc changeColumnWidthActionProc;

		 public ColMgr(ParentComp pc, CompsFactory cFactory, MMIntf logicMM, ColWidthIntf colWidthFunc, Dictionary dictionary) {
			this.logicMM = logicMM;
			parentComp = pc;
			this.cFactory = cFactory;
			this.colWidthFunc = colWidthFunc;
			this.dictionary = dictionary;
			changeColumnWidthActionProc = createShowColsWidthSetupDialogProc();
		} //All constructor end.
		
		 private Proc createShowColsWidthSetupDialogProc() {
			 Proc l__p = new ShowDialogProc(this);
			return l__p;
		} //Method end.

		 private void doShowColsWidthSetupDialog() {
			 // A null result means there are no widths to edit, so the request ends silently.
			 RSColsWidth colsWidth = colWidthFunc.tryGetColWidth();
			if (colsWidth == null) {
			} else{
				showColsWidthSetupDialog(colsWidth);
			}
		} //Method end.

		 private void showColsWidthSetupDialog(RSColsWidth colsWidth) {
			 Length maxColWidth = colWidthFunc.tryGetMaxColWidth();
			 Length tableGridWidth = colWidthFunc.tryGetTableGridWidth();
			// Both bounds are needed by the dialog's validators and its automatic width split, so
			// a missing one ends the request without showing anything.
			if (maxColWidth == null || tableGridWidth == null) {
			} else{
				 RSColWidthResult r = ColWidthSetupDialog.show(parentComp, cFactory, colsWidth, maxColWidth, tableGridWidth, dictionary);
				if (r.isResult()) {
					 RSColsWidth newColsWidth = r.asResult();
					// Confirming without changing any width sends nothing to the logic layer.
					if (colsWidth.eq(newColsWidth)) {
					} else {
						logicMM.changeTableGridColsWidth(newColsWidth);
					}
				} else if (r.isNone()) {
				} else{
					// Any result that is neither a width list nor none is raised as an error
					// through Err.errM.
					throw Err.errM(r);
				}
			}
		} //Method end.

		 /// <summary>
		 /// Adapts the owner's private show method to the Proc interface.
		 /// </summary>
		 private class ShowDialogProc : Proc {
			 private readonly ColMgr owner;

			 public ShowDialogProc(ColMgr owner) {
				this.owner = owner;
			}

			 public virtual void run() {
				owner.doShowColsWidthSetupDialog();
			}
		}
		
	} //class ColMgr
} //Genrap.UI.AppLogic.Mgrs
