/*
 * Drives the CondSel entries of the current logic: each user action is a Proc whose run reads the
 * list fresh from condSelM, optionally opens CondSelModifierDialog, and turns the outcome into a
 * command on logicMM or condSelMM. An entry is addressed by the pair (ix, ixx), where ixx picks a
 * group in the list's selections arrays and ix the entry inside it; the list's selected index
 * picks the item that carries this pair. Add and paste build a CondSelModifierInfo, fill missing
 * parts with empty defaults and make the title unique against the current items. Copy turns a
 * stored entry back into such an info, with its expression as pretty-printed text, and parks it on
 * the clipboard held in condSelM. Expression environments come from the injected interfaces and
 * fall back to an empty environment when none is available.
 */
using System;
using genrap.lang.helpers;
using genrap.log.fact;
using genrap.log.types;
using genrap.logic.intf;
using genrap.logic.intf.appliers;
using genrap.odl.intf.types.query;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.ufn.helpers;
using genrap.ufn.intf.types;
using genrap.ui.appLogic.ctrls.exprcreator;
using genrap.ui.appLogic.intf;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.brireRelmpLib.@base;
using genrap.ui.lang;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.mgrs {

	public partial class CondSelMgr : System.Object {

		/// <summary>
		/// Every font and style part is null; this is the default style for added entries and for
		/// pasted ones whose clipboard entry has no modifier.
		/// </summary>
		private static readonly RSStyleModifier EMPTY_MODIFIER = RSStyleModifier.create (RSFontModifier.create (null, null, null, null, null, null, null, null, null, null, null), null, null, null);

		/// <summary>
		/// Expression text given to new entries and to pasted ones whose clipboard expression is
		/// null.
		/// </summary>
		private const System.String EMPTY_EXPR = "";

		/// <summary>
		/// Holds the ExtLogic object, read for its user functions when expressions are
		/// pretty-printed.
		/// </summary>
		private readonly Model logicM;

		/// <summary>
		/// Receives the create, change, remove, move and goto commands, each addressed by (ix, ixx)
		/// except create.
		/// </summary>
		private readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;

		/// <summary>
		/// Holds the CondSelComp object; its list and clipboard are read again on every run, so no
		/// Proc works on a stale copy.
		/// </summary>
		private readonly Model condSelM;

		/// <summary>
		/// Used to change the list selection after a move and to store copied entries on the
		/// clipboard.
		/// </summary>
		private readonly genrap.logic.intf.appliers.CondSelCompCmd.MMIntf condSelMM;

		private readonly Model ufsConfM;

		private readonly System.String[] fontsName;

		private readonly ParentComp parentComp;

		private readonly CompsFactory cFactory;

		private readonly BrireRelmpsFactory gFactory;

		/// <summary>
		/// Supplies the expression environment of an existing entry when its dialog is opened for
		/// editing.
		/// </summary>
		private readonly ExpressionIntf checkExpr;

		/// <summary>
		/// Pretty-prints expressions and supplies the current expression, folio and grid
		/// environments.
		/// </summary>
		private readonly ExprTextIntf exprTextFunc;

		/// <summary>
		/// Answers whether a grid is selected; a null answer is treated as not selected.
		/// </summary>
		private readonly SelIntf selFunc;

		/// <summary>
		/// Each public Proc keeps a reference back to this manager, so its run can reach the
		/// private fields and helpers.
		/// </summary>
		public readonly Proc addCondSelActionProc;

		public readonly Proc copyCondSelActionProc;

		public readonly Proc pasteCondSelActionProc;

		public readonly Proc delCondSelActionProc;

		public readonly Proc showModifierDialogActionProc;

		public readonly Proc moveCondSelDownActionProc;

		public readonly Proc moveCondSelUpActionProc;

		public readonly Proc showConditionActionProc;

		public readonly Proc gotoCondSelActionProc;

		private readonly Dictionary dictionary;

		private readonly ExpressionCreatorFactory ecFact;

		private Model userColorM;

		private genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM;

		public CondSelMgr ( ParentComp pc, CompsFactory cFactory, BrireRelmpsFactory gFactory, ExpressionIntf exprFunc, ExprTextIntf exprTextFunc, SelIntf selFunc, System.String[] fontsName, Model logicM, Model condSelM, genrap.logic.intf.appliers.CondSelCompCmd.MMIntf condSelMM, genrap.logic.intf.appliers.LogicCmd.MMIntf mm, Dictionary dictionary, ExpressionCreatorFactory ecFact, Model userColorM, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM, Model ufsConfM ){
			this.logicM = logicM;
			this.condSelM = condSelM;
			this.condSelMM = condSelMM;
			this.logicMM = mm;
			this.parentComp = pc;
			this.cFactory = cFactory;
			this.gFactory = gFactory;
			this.fontsName = fontsName;
			this.checkExpr = exprFunc;
			this.exprTextFunc = exprTextFunc;
			this.selFunc = selFunc;
			this.dictionary = dictionary;
			this.ecFact = ecFact;
			this.userColorM = userColorM;
			this.configMM = configMM;
			this.ufsConfM = ufsConfM;

			// Built after every field is assigned; the Procs store only the manager and read its
			// fields when run.
			addCondSelActionProc = this.doAddCondSelProc ();
			copyCondSelActionProc = this.doCopyCondSelProc ();
			pasteCondSelActionProc = this.doPasteCondSelProc ();
			delCondSelActionProc = this.doDelCondSelProc ();
			showModifierDialogActionProc = this.doShowModifierDialogProc ();
			moveCondSelUpActionProc = this.doMoveCondSelUpProc ();
			moveCondSelDownActionProc = this.doMoveCondSelDownProc ();
			showConditionActionProc = this.doToggleShowConditionProc ();
			gotoCondSelActionProc = this.doGotoCondSelAction ();
		}

		private Proc doGotoCondSelAction(){
			
			Proc resProc = new GotoCondSelProc(this);

			return resProc;
		}
		private Proc doToggleShowConditionProc(){
			
			Proc resProc = new ToggleShowConditionProc(this);

			return resProc;
		}
		private Proc doShowModifierDialogProc(){
			
			Proc resProc = new ShowModifierDialogProc(this);

			return resProc;
		}

		/// <summary>
		/// Used whenever no real environment is available, so the dialog always receives a non-null
		/// environment.
		/// </summary>
		/// <summary>
		/// Appends " (2)", " (3)" and so on until no rule has the title, as link titles are made
		/// unique; with no rule of that title it is returned unchanged.
		/// </summary>
		public virtual System.String getUniqueTitle(System.String title, CondSelItems items){
			// Example: title "New" with items "New" and "New (2)" gives "New" contained, then "New
			// (2)" contained, then "New (3)", which is returned.
			System.String name = title;
			int i = 2;
			while (isTitleContained (name, items)) {
				name = title + " (" + i + ")";
				i++;
			}
			return name;
		}

		/// <summary>
		/// Empty environment stack, empty query and value parameters and an empty expression
		/// dictionary.
		/// </summary>
		private static ExtendedEnv mkEmptyEnv(){
			ExtendedEnv emptyEnv = ExtendedEnv.create (QueryEnv.create (EnvStack.EMPTY, RSQueryParams.EMPTY, RSQueryValueParams.EMPTY), ExprDict.EMPTY);

			return emptyEnv;
		}
		/// <summary>
		/// Grid and grid-cells entries count as grid, normal and table entries do not; any other
		/// kind raises the error built by Err.errM. The result tells the dialog whether it edits a
		/// grid entry.
		/// </summary>
		private System.Boolean isGridSel(RSCondSel sel){
			System.Boolean retB;

			if (sel.isGrid () || sel.isGridCells()) {
				retB = true;
			} else if (sel.isNormal () || sel.isTable ()) {
				retB = false;
			} else {
				throw Err.errM (sel);
			}

			return retB;
		}
		/// <summary>
		/// Three-way answer: false for a whole grid, true for grid cells, null for normal or table
		/// entries; it is stored in the info so a paste recreates the same kind.
		/// </summary>
		private java.lang.Boolean tryIsGridCells(RSCondSel sel){
			java.lang.Boolean retB;

			if (sel.isGrid()) {
				retB = new java.lang.Boolean (false);
			} else if (sel.isGridCells ()) {
				retB = new java.lang.Boolean (true);
			} else if (sel.isNormal () || sel.isTable()){
				retB = null;
			} else {
				throw Err.errM (sel);
			}

			return retB;
		}

		/// <summary>
		/// Always returns a string: on a missing expression or folio environment, or a null print
		/// result, it logs the expression and both environments and returns "!ERROR", so copy and
		/// the dialog carry on with that text.
		/// </summary>
		private System.String getExprText ( Expr expr, UFNames ufn ) {
			ExprKind exprKind = expr.getExpr ();

			genrap.odl.intf.types.query.ExtendedEnv exprEnv = exprTextFunc.tryGetCurrentExprEnv ();
			ExtendedEnv folioEnv = exprTextFunc.tryGetCurrentFolioEnv ();

			System.String prettyPrintedStr;

			if (exprEnv == null || folioEnv == null) {
				GenrapLogFact.getInstance ().log (InfoMsgType.createExprError (), ("Error occured in pretty printing expr" + ( "\nexpr=" + exprKind + "\nenv=" + exprEnv + "\nfolioEnv=" + folioEnv)));

				prettyPrintedStr = "!ERROR";
			} else {
				System.String exprStr = exprTextFunc.tryPrettyPrintExpr (exprKind, exprEnv, folioEnv, ufn);
				if (exprStr == null) {
					GenrapLogFact.getInstance ().log (InfoMsgType.createExprError (), ("Error occured in pretty printing expr" + ( "\nexpr=" + exprKind + "\nenv=" + exprEnv + "\nfolioEnv=" + folioEnv)));

					prettyPrintedStr = "!ERROR";
				} else {
					prettyPrintedStr = exprStr;
				}
			}

			return prettyPrintedStr;
		}

		private Proc doDelCondSelProc(){
			
			Proc resProc = new DelCondSelProc(this);

			return resProc;
		}
		/// <summary>
		/// Reads the model on every call, so callers see the latest list.
		/// </summary>
		public virtual CondSelList getCondSelList () {
			CondSelList list;

			genrap.logic.intf.appliers.CondSelComp condSelCompObj = (genrap.logic.intf.appliers.CondSelComp)condSelM.get ();
			list = condSelCompObj.getList();
			
			return list;
		}
		private Proc doAddCondSelProc(){
			
			Proc resProc = new AddCondSelProc(this);

			return resProc;
		}

		/// <summary>
		/// Only an explicit true counts; null, meaning no answer, and false both give false.
		/// </summary>
		private System.Boolean getIsGridSel(){
			System.Boolean retB;

			System.Boolean tmpF = true;
			java.lang.Boolean isGridSelB = selFunc.tryIsGridSelected ();
			if (isGridSelB != null && isGridSelB.booleanValue () == tmpF) {
				retB = true;
			} else {
				retB = false;
			}

			return retB;
		}

		private Proc doPasteCondSelProc(){
			
			Proc resProc = new PasteCondSelProc(this);

			return resProc;
		}

		private Proc doCopyCondSelProc(){
			
			Proc resProc = new CopyCondSelProc(this);

			return resProc;
		}

		/// <summary>
		/// The user functions of the current logic, enhanced by UFNHelpers, are needed so
		/// pretty-printing can name them.
		/// </summary>
		private UFNames getCurrentUFN () {
			genrap.logic.intf.appliers.ExtLogic logic = (genrap.logic.intf.appliers.ExtLogic)logicM.get ();
			UFNames ufn = UFNHelpers.getEnhancedUFNames (logic.getUfs ());
			
			return ufn;
		}

		private Proc doMoveCondSelDownProc(){
			
			Proc resProc = new MoveCondSelDownProc(this);

			return resProc;
		}
		private Proc doMoveCondSelUpProc () {
			
			Proc resProc = new MoveCondSelUpProc(this);

			return resProc;
		}

		/// <summary>
		/// Selects relative to the current index: selected 3 with diff -1 calls select(2). No range
		/// check is made here.
		/// </summary>
		private void modifySelected ( System.Int32 diff ) {
			CondSelList condSelList = this.getCondSelList ();

			condSelMM.select (condSelList.getSelected () + diff);
		}

		/// <summary>
		/// A negative selection means nothing is selected and gives null; otherwise the item at
		/// that position is returned without a bounds check.
		/// </summary>
		private CondSelItem tryGetCurrentItem ( CondSelList list ) {
			System.Int32 selected = list.getSelected ();
			CondSelItem retItem;

			if (selected < 0) {
				retItem = null;
			} else {
				retItem = list.getItems ().get (selected);
			}

			return retItem;
		}

		/// <summary>
		/// Number of entries in group ixx of the selections arrays.
		/// </summary>
		private System.Int32 getCondSelNumber ( ContentModifierDataArrays arrays, System.Int32 ixx ) {
			System.Int32 condSelNumber = arrays.get (ixx).size ();
			return condSelNumber;
		}

		/// <summary>
		/// Linear scan with exact, case-sensitive equality that stops at the first match; an empty
		/// item list gives false.
		/// </summary>
		private System.Boolean isTitleContained ( System.String title, CondSelItems items ) {
			System.Boolean equalFound = false;

			for ( System.Int32 i = 0; i < items.size () && !equalFound; i++ ) {
				if (items.get (i).getTitle ().Equals (title)) {
					equalFound = true;
				}
			}

			return equalFound;
		}
		#region Delegate wrappers
		public class GotoCondSelProc : Proc {
			private CondSelMgr mgr;

			public virtual void run () {
				// With nothing selected the action does nothing.
				CondSelItem item = mgr.tryGetCurrentItem (mgr.getCondSelList ());
				if ( item != null ) {
					mgr.logicMM.gotoCondSel ( item.getIx (), item.getIxx () );
				}
			}

			public GotoCondSelProc(CondSelMgr mgr){
				this.mgr = mgr;
			}
		}
		public class ToggleShowConditionProc : Proc {
			private CondSelMgr mgr;

			public virtual void run () {
				// Flips the show-conditions setting; the selection plays no part.
				mgr.configMM.configToggleShowConditions ();
			}

			public ToggleShowConditionProc(CondSelMgr mgr){
				this.mgr = mgr;
			}
		}
		public class ShowModifierDialogProc : Proc {
			private CondSelMgr mgr;

			public virtual void run () {
				CondSelList condSelList = mgr.getCondSelList ();
				CondSelItem item = mgr.tryGetCurrentItem ( condSelList );
				if (item == null) {
					return;
				} else if (condSelList.getSelections().get (item.getIxx ()).size () > item.getIx ()) {
					UFNames ufn = mgr.getCurrentUFN ();
					RSContentModifier currContMod = condSelList.getSelections ().get ( item.getIxx() ).get ( item.getIx() ).getModifier ();
					System.Boolean gridSelB = mgr.isGridSel (currContMod.getSelection ());
					// Title, printed expression, style and grid-cells flag prefill the dialog.
					CondSelModifierInfo inf = CondSelModifierInfo.create ( currContMod.getTitle (), mgr.getExprText ( currContMod.getExpr (), ufn ), currContMod.getModifier (), mgr.tryIsGridCells(currContMod. getSelection () )  );
	
					// The environment belongs to the edited entry itself; without one, the empty
					// environment keeps the dialog's argument non-null.
					ExtendedEnv currExprEnv = mgr.checkExpr.tryGetExprEnvForCondSel (item.getIx (), item.getIxx ());
					if (currExprEnv == null) {
						currExprEnv = mkEmptyEnv ();
					}
	
					inf = CondSelModifierDialog.tryShow ( mgr.parentComp, mgr.cFactory, mgr.gFactory, mgr.fontsName, inf, mgr.dictionary, mgr.ecFact, currExprEnv, gridSelB, mgr.userColorM, mgr.configMM, mgr.ufsConfM );
	
					// A null result leaves the model untouched; otherwise the edited info replaces
					// the entry at the same (ix, ixx).
					if ( inf != null ) {
						mgr.logicMM.changeCondSel ( item.getIx (), item.getIxx (), inf );
					}
				}
			}

			public ShowModifierDialogProc(CondSelMgr mgr){
				this.mgr = mgr;
			}
		}
		public class DelCondSelProc : Proc {
			private CondSelMgr mgr;

			public virtual void run () {
				CondSelItem item = mgr.tryGetCurrentItem (mgr.getCondSelList ());
				if ( item != null ) {
					// Removes the selected entry at once; no confirmation is asked here.
					mgr.logicMM.removeCondSel ( item.getIx (), item.getIxx () );
				}
			}

			public DelCondSelProc(CondSelMgr mgr){
				this.mgr = mgr;
			}
		}
		public class AddCondSelProc : Proc {
			private CondSelMgr mgr;

			public virtual void run () {
				// Default title is the dictionary's new-element label, made unique so it does not
				// collide with an existing title.
				System.String newTitleFirst = ((System.String)mgr.dictionary.get (OtherlabelDictLabelKeys.getNewElement ()).get ());
				CondSelItems items = mgr.getCondSelList ().getItems ();
				System.String unqTitle = mgr.getUniqueTitle (newTitleFirst, items);

				System.String unqExpr = CondSelMgr.EMPTY_EXPR;
				RSStyleModifier unqMod = EMPTY_MODIFIER;

				System.Boolean isGridSelB = mgr.getIsGridSel ();
				// With a grid selected the entry starts as grid cells (TRUE); otherwise the flag
				// is null, meaning a non-grid entry.
				java.lang.Boolean gridCellsB = !isGridSelB ? null : java.lang.Boolean.TRUE;

				CondSelModifierInfo inf = CondSelModifierInfo.create ( unqTitle, unqExpr, unqMod, gridCellsB );

				ExtendedEnv envArg;
				// A grid entry is edited against the current grid environment, any other against
				// the current expression environment; both fall back to the empty one.
				if (isGridSelB) {
					envArg = mgr.exprTextFunc.tryGetCurrentGridEnv( true );
				} else {
					envArg = mgr.exprTextFunc.tryGetCurrentExprEnv ();
				}

				if (envArg == null) {
					envArg = mkEmptyEnv ();
				}

				inf = CondSelModifierDialog.tryShow ( mgr.parentComp, mgr.cFactory, mgr.gFactory, mgr.fontsName, inf, mgr.dictionary, mgr.ecFact, envArg, isGridSelB, mgr.userColorM, mgr.configMM, mgr.ufsConfM );

				// A null result means nothing is created.
				if ( inf != null ) {
					System.String cTitle = unqTitle;
					System.String cExpr = unqExpr;
					RSStyleModifier cMod = unqMod;

					// Each non-null part from the dialog overrides its default, so the created
					// entry always has a title, an expression and a modifier.
					if (inf.tryGetTitle () != null) {
						cTitle = inf.tryGetTitle ();
					}


					if (inf.tryGetExpr () != null) {
						cExpr = inf.tryGetExpr ();
					}

					if (inf.tryGetModifier () != null) {
						cMod = inf.tryGetModifier ();
					}

					// The grid-cells flag may still be null here, which createCondSel receives as
					// is.
					if ( inf.tryGetGridCells () != null ) {
						gridCellsB = inf.tryGetGridCells ();
					}

					mgr.logicMM.createCondSel ( cTitle, cExpr, cMod, gridCellsB );
				}
			}

			public AddCondSelProc(CondSelMgr mgr){
				this.mgr = mgr;
			}
		}
		public class PasteCondSelProc : Proc {
			private CondSelMgr mgr;

			public virtual void run () {
				// Clipboard is read from the model; with nothing copied the paste does nothing.
				genrap.logic.intf.appliers.CondSelComp condSelCompObj = (genrap.logic.intf.appliers.CondSelComp)mgr.condSelM.get ();
				CondSelModifierInfo clipb = condSelCompObj.tryGetClipboard ();
				if ( clipb == null ) {
					return;
				}

				System.String titleStr = clipb.tryGetTitle ();
				if ( titleStr == null ) {
					titleStr = ((System.String)mgr.dictionary.get (OtherlabelDictLabelKeys.getNewElement ()).get ());
				}

				System.String exprStr = clipb.tryGetExpr ();
				if ( exprStr == null ) {
					exprStr = CondSelMgr.EMPTY_EXPR;
				}

				RSStyleModifier modif = clipb.tryGetModifier ();
				if ( modif == null ) {
					modif = CondSelMgr.EMPTY_MODIFIER;
				}

				CondSelItems items = mgr.getCondSelList ().getItems ();
				// Pasting an entry titled "Red" while "Red" exists creates "Red (2)".
				System.String unqTitle = mgr.getUniqueTitle ( titleStr, items );

				// The grid-cells flag is passed unchanged, including null, so the pasted entry
				// keeps the kind it was copied from.
				mgr.logicMM.createCondSel ( unqTitle, exprStr, modif, clipb.tryGetGridCells () );
			}

			public PasteCondSelProc(CondSelMgr mgr){
				this.mgr = mgr;
			}
		}
		public class CopyCondSelProc : Proc {
			private CondSelMgr mgr;

			public virtual void run () {
				CondSelList condSelList = mgr.getCondSelList ();
				CondSelItem item = mgr.tryGetCurrentItem (condSelList);
				// Read before the null-item check; it is used only once an item is known.
				ContentModifierDataArrays contModDataArrays = condSelList.getSelections ();
				
				if ( item == null ) {
					return;
				}
	
				if (contModDataArrays != null) {
					// Copies only when ix lies inside its group; otherwise the clipboard keeps its
					// previous content.
					if (contModDataArrays.get (item.getIxx ()).size () > item.getIx ()) {
						UFNames ufn = mgr.getCurrentUFN ();
						RSContentModifier currContMod = contModDataArrays.get ( item.getIxx() ).get ( item.getIx() ).getModifier ();
						// The expression is stored as printed text, which is "!ERROR" when
						// printing failed, and a paste hands that text to createCondSel.
						CondSelModifierInfo inf = CondSelModifierInfo.create ( currContMod.getTitle (), mgr.getExprText ( currContMod.getExpr (), ufn ), currContMod.getModifier (), mgr.tryIsGridCells(currContMod. getSelection () ) );
		
						mgr.condSelMM.setClipboard ( inf );
					}
				}
			}

			public CopyCondSelProc(CondSelMgr mgr){
				this.mgr = mgr;
			}
		}
		public class MoveCondSelDownProc : Proc {
			private CondSelMgr mgr;

			public virtual void run () {
				CondSelItem item  = mgr.tryGetCurrentItem ( mgr.getCondSelList () );
				// Moves only when ix is above 0; after the move the list selection steps one
				// position forward.
				if (item != null && item.getIx () > 0) {
					int curSel = item.getIx ();
					int ixx = item.getIxx ();
					mgr.logicMM.moveDownCondSel ( curSel, ixx );
					mgr.modifySelected ( 1 );
				}
			}

			public MoveCondSelDownProc(CondSelMgr mgr){
				this.mgr = mgr;
			}
		}
		public class MoveCondSelUpProc : Proc {
			private CondSelMgr mgr;

			public virtual void run () {
				CondSelList condSelList = mgr.getCondSelList ();
				CondSelItem item  = mgr.tryGetCurrentItem (condSelList);
				if ( item != null ) {
					// Count of entries in the item's group, used to spot the last one.
					int condSelNumber = mgr.getCondSelNumber ( condSelList.getSelections (), item.getIxx ());
					// The last entry of a group is left in place; otherwise it moves and the list
					// selection steps one position back.
					if ( item.getIx () != condSelNumber - 1 ) {
						mgr.logicMM.moveUpCondSel ( item.getIx (), item.getIxx () );
						mgr.modifySelected ( -1 );
					}
				}
			}

			public MoveCondSelUpProc(CondSelMgr mgr){
				this.mgr = mgr;
			}
		}
		#endregion
	}
}
