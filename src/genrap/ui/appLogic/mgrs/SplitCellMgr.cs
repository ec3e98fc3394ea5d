/*
 * Runs the cell-split flow. splitCellActionProc asks selFunc for the selection's SplitInfo and
 * shows SplitCellSetupDialog with it. On a Yes answer it passes the chosen row and column counts
 * to logicMM.splitCell, No changes nothing, and any other answer throws via Err.errM.
 */
using com.ms.vjsharp.lang;
using static genrap.logic.intf.appliers.LogicCmd;
using genrap.logic.intf.types;
using genrap.ui.appLogic.intf;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.lang;
using ocean.common;

namespace genrap.ui.appLogic.mgrs{
	public class SplitCellMgr{
		private readonly MMIntf logicMM;
		private readonly ParentComp parentComp;
		private readonly CompsFactory cFactory;
		private readonly Dictionary dictionary;
		private readonly SelIntf selFunc;

		public SplitCellMgr(ParentComp pc,CompsFactory cFactory,MMIntf logicMM,SelIntf colWidthFunc,Dictionary dictionary){
			this.logicMM=logicMM;
			this.parentComp=pc;
			this.cFactory=cFactory;
			this.selFunc=colWidthFunc;
			this.dictionary=dictionary;
			// Assigned last, after every field that the proc reads through its owner has been set;
			// callers run it with no arguments.
			this.splitCellActionProc=createShowColsWidthSetupDialogProc();
		}

		public readonly Proc splitCellActionProc;

		private Proc createShowColsWidthSetupDialogProc(){
			Proc rez=new ShowDialogProc(this);
			return rez;
		}

		private void doShowColsWidthSetupDialog(){
			SplitInfo colsWidth=selFunc.tryGetSplitInfo();
			// A null SplitInfo ends the action without showing the dialog.
			if(colsWidth==null) { return; }

			showColsWidthSetupDialog(colsWidth);
		}


		private void showColsWidthSetupDialog(SplitInfo colsWidth){
			CanSplit resp=SplitCellSetupDialog.show(parentComp,cFactory,colsWidth,dictionary);
			if(resp.isYes()) {
				logicMM.splitCell(resp.asYes().getRowspan(),resp.asYes().getColspan());
			}else if(resp.isNo()) {
				//do nothing
			}else {
				throw Err.errM(resp);
			}
		}

		private class ShowDialogProc : Proc{
			private readonly SplitCellMgr owner;

			public ShowDialogProc(SplitCellMgr owner){
				this.owner=owner;
			}

			public virtual void run(){
				owner.doShowColsWidthSetupDialog();
			}
		}
	}
}
