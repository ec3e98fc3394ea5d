/*
 * Connects the editor's menu commands and keyboard shortcuts to the report-editing logic, the
 * clipboard helper, the configuration store and the modal dialogs. LogicMgr stores its
 * collaborators, then builds one Proc object per action and exposes each through a public readonly
 * field for the UI to invoke. Most Procs forward a single command to the logic command interface.
 * The dialog-based actions read the current document state from the logic model, show a dialog,
 * and then apply the result. The display toggles send one command to the logic side and one to the
 * config side, so the visible state and the stored setting change together.
 */
namespace genrap.ui.appLogic.mgrs {
using mkFramework = genrap.ui.framework;
using mkLang = genrap.ui.lang;
using mlModels = ocean.models;
using mlMMintf = genrap.logic.intf.appliers.LogicCmd;
using mlOption = genrap.logic.intf.appliers.LogicOption;
using mkCompsBase = genrap.ui.compLib.@base;
using ocean.common;
using ocean.models;
using genrap.ui.compLib.types;
using genrap.ui.appLogic.dialogs;
using genrap.logic.intf.types;
using genrap.logic.intf.appliers;
using genrap.reportschema.document;
using genrap.reportschema;
using genrap.reportschema.@base;
using genrap.lang.helpers;
using genrap.ui.appLogic.images;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.intf.types;
using genrap.ui.appLogic.mgrs.operations;
using genrap.ui.appLogic.mgrs.dialogs.pagesetup;
using genrap.ui.appLogic.mgrs.helpers;
using genrap.config;
using genrap.ui.appLogic.mgrs.types;
using FSPathOption = genrap.logic.intf.appliers.FSPathOption;

/// <summary>
/// Owns every action object for the editor. Each public Proc field is assigned exactly once, in the
/// constructor, and is only ever invoked through run(); the private fields are the collaborators
/// those actions reach back into when they run.
/// </summary>
public class LogicMgr {
	/// <summary>
	/// Each of these public Procs wraps one command. None of them keeps any state of its own
	/// between runs.
	/// </summary>
	public readonly Proc selectAllActionProc;
	public readonly Proc showTableLinesProc;
	public readonly Proc showAllVariablesProc;
	public readonly Proc showSpecialSignsActionProc;
	public readonly Proc showFormulasActionProc;
	public readonly Proc editHeaderFooterActionProc;
	public readonly Proc showPageSetupDialogActionProc;
	public readonly Proc showHTabPosDialogActionProc;
	public readonly Proc insertImageProc;
	public readonly Proc copyActionProc;
	public readonly Proc copyAsRtfActionProc;
	public readonly Proc pasteActionProc;
	public readonly Proc pasteFromClipActionProc;
	public readonly Proc pasteSpecialActionProc;

	public readonly Proc addFolioSumActionProc;
	public readonly Proc addSumActionProc;
	public readonly Proc addAvgActionProc;
	public readonly Proc addMinActionProc;
	public readonly Proc addMaxActionProc;
	public readonly Proc addCountActionProc;
	public readonly Proc addExistsActionProc;
	public readonly Proc ascendingSortActionProc;
	public readonly Proc descendingSortActionProc;
	public readonly Proc cutActionProc;
	/// <summary>
	/// Clipboard helper shared by the Cut, Copy, Paste and Paste Special actions and by the
	/// Ctrl+Insert, Shift+Insert and Shift+Delete key actions, so both menu and keyboard routes
	/// reach the same clipboard logic.
	/// </summary>
	private readonly CutAndPasteOperations cutAndPasteOperations;
	public readonly Proc expandProc;
	public readonly Proc expandInnerProc;

	public readonly Proc insertRowUnderActionProc;
	public readonly Proc insertRowAboveActionProc;
	public readonly Proc insertColBeforeActionProc;
	public readonly Proc insertColAfterActionProc;
	public readonly Proc mergeCellsActionProc;
	public readonly Proc insertPageNumberActionProc;
	public readonly Proc insertCurrentDateActionProc;

	/// <summary>
	/// Model whose current value is cast to ExtLogic in getLogicOption to learn whether a document
	/// is open and to read its report schema and style state.
	/// </summary>
	private readonly Model logicM;
	/// <summary>
	/// Command interface that receives nearly every editing request: caret moves, inserts, deletes,
	/// expressions, sorting, table edits and display toggles.
	/// </summary>
	private readonly mlMMintf.MMIntf logicMM;
	private readonly mkFramework.ParentComp parentComp;
	private readonly mkCompsBase.CompsFactory cFactory;
	private readonly ImageReader iFactory;
	private readonly mkLang.Dictionary dictionary;
	/// <summary>
	/// Configuration model. It is read as FullConfig only by getImagesPath, to find the starting
	/// folder for the image file dialog.
	/// </summary>
	private readonly Model configM;
	/// <summary>
	/// Configuration command interface. It persists the display toggles and remembers the folder of
	/// the last chosen image.
	/// </summary>
	private readonly genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM;
	/// <summary>
	/// Dispatcher passed only to the paste-format dialog.
	/// </summary>
	private readonly ProcDispatcher uiThread;
	/// <summary>
	/// Keyboard Procs. Each maps one key plus modifier combination to a caret move, a paragraph
	/// element, a key string, a delete or a clipboard operation.
	/// </summary>
	public readonly Proc keyUpWithShiftActionProc;
	public readonly Proc keyUpWithCtrlShiftActionProc;
	public readonly Proc keyUpActionProc;
	public readonly Proc keyUpWithCtrlActionProc;
	public readonly Proc tabActionProc;
	public readonly Proc spacebarWithShiftActionProc;
	public readonly Proc spacebarWithoutShiftActionProc;
	public readonly Proc spacebarWithCtrlShiftActionProc;
	public readonly Proc rightWithShiftActionProc;
	public readonly Proc rightActionProc;
	public readonly Proc rightWithCtrlShiftActionProc;
	public readonly Proc rightWithCtrlActionProc;
	public readonly Proc pageUpActionProc;
	public readonly Proc pageUpWithShiftActionProc;
	public readonly Proc pageUpWithCtrlShiftActionProc;
	public readonly Proc pageDownActionProc;
	public readonly Proc pageDownWithShiftActionProc;
	public readonly Proc pageDownWithCtrlShiftActionProc;
	public readonly Proc leftWithShiftActionProc;
	public readonly Proc leftActionProc;
	public readonly Proc leftWithCtrlActionProc;
	public readonly Proc leftWithCtrlShiftActionProc;
	public readonly Proc insertWithCtrlActionProc;
	public readonly Proc insertWithShiftActionProc;
	public readonly Proc homeWithShiftActionProc;
	public readonly Proc homeWithCtrlActionProc;
	public readonly Proc homeWithCtrlShiftActionProc;
	public readonly Proc homeActionProc;
	public readonly Proc enterActionProc;
	public readonly Proc enterWithShiftActionProc;
	public readonly Proc enterWithCtrlActionProc;
	public readonly Proc endActionProc;
	public readonly Proc endWithCtrlActionProc;
	public readonly Proc endWithCtrlShiftActionProc;
	public readonly Proc endWithShiftActionProc;
	public readonly Proc downActionProc;
	public readonly Proc downWithCtrlActionProc;
	public readonly Proc downWithShiftActionProc;
	public readonly Proc downWithCtrlShiftActionProc;
	public readonly Proc deleteActionProc;
	public readonly Proc deleteWithShiftActionProc;
	public readonly Proc backspaceActionProc;
	
	/// <summary>
	/// Assigns every collaborator field before any Proc is built. Procs that hold `owner` read
	/// these fields later, when run() is called, so the fields must already be set; the keyboard
	/// Procs instead receive the logicMM or cutAndPasteOperations argument directly. Nothing is run
	/// during construction.
	/// </summary>
	public LogicMgr(mkFramework.ParentComp pc, mkCompsBase.CompsFactory cFactory, ImageReader iFactory, 	Model logicM, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM, 	CutAndPasteOperations cutAndPasteOperations, mkLang.Dictionary dictionary, Model configM, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM, 	ProcDispatcher uiThread) {
		this.logicM = logicM;
		this.logicMM = logicMM;
		parentComp = pc;
		this.cFactory = cFactory;
		this.iFactory = iFactory;
		this.cutAndPasteOperations = cutAndPasteOperations;
		this.dictionary = dictionary;
		this.configM = configM; 
		this.configMM = configMM;
		this.uiThread = uiThread; 	
		selectAllActionProc = doSelectAllProc();
		copyActionProc = doCopyProc();
		copyAsRtfActionProc = doCopyAsRtfProc();
		pasteActionProc = doPasteProc();
		pasteFromClipActionProc = doPasteFromClipProc();
		pasteSpecialActionProc = doPasteSpecialProc();
		insertImageProc = doInsertImageProc();
		cutActionProc = doCutProc();
		showTableLinesProc = doShowTableLinesProc();
		showAllVariablesProc = doShowAllVariablesProc();
		showSpecialSignsActionProc = doShowSpecialSignsProc();
		showFormulasActionProc = doShowFormulasProc();
		// The dialog and aggregate actions are created directly because they call private LogicMgr
		// methods through the owner reference.
		showPageSetupDialogActionProc = new ShowPageSetupDialogProc(this);
		showHTabPosDialogActionProc = new ShowHTabPosDialogProc(this);
		addFolioSumActionProc = new AddFolioSumProc(this);
		addSumActionProc = new AddSumProc(this);
		addAvgActionProc = new AddAvgProc(this);
		addMinActionProc = new AddMinProc(this);
		addMaxActionProc = new AddMaxProc(this);
		addExistsActionProc = new AddExistsProc(this);
		addCountActionProc = new AddCountProc(this);
		// Ascending and descending sorting share the DefaultSortProc class and differ only in the
		// flag passed to logicMM.defaultSort.
		ascendingSortActionProc = defaultSortProc(true);
		descendingSortActionProc = defaultSortProc(false);
		expandProc = doExpandOuterProc();
		expandInnerProc = doExpandInnerProc();
		editHeaderFooterActionProc = doToggleEditHeadersModeProc();
		insertRowUnderActionProc = doInsertRowUnderProc();
		insertRowAboveActionProc  = doInsertRowAboveProc();
		insertColBeforeActionProc = doInsertColBeforeProc();
		insertColAfterActionProc = doInsertColAfterProc();
		mergeCellsActionProc = doMergeCellsProc();
		insertPageNumberActionProc = doInsertPageNumberProc();
		insertCurrentDateActionProc = doInsertCurrentDateProc();
		// Most key Procs capture logicMM. The two Insert combinations and Shift+Delete capture the
		// clipboard helper instead, because they copy, paste or cut.
		keyUpWithShiftActionProc = new KeyUpWithShiftProc(this, logicMM);
		keyUpWithCtrlShiftActionProc = new KeyUpWithCtrlShiftProc(this, logicMM);
		keyUpActionProc = new KeyUpProc(this, logicMM);
		keyUpWithCtrlActionProc = new KeyUpWithCtrlProc(this, logicMM);
		tabActionProc = new TabProc(this, logicMM);
		spacebarWithShiftActionProc = new SpacebarWithShiftProc(this, logicMM);
		spacebarWithoutShiftActionProc = new SpacebarWithoutShiftProc(this, logicMM);
		spacebarWithCtrlShiftActionProc = new SpacebarWithCtrlShiftProc(this, logicMM);
		rightWithShiftActionProc = new RightWithShiftProc(this, logicMM);
		rightActionProc = new RightProc(this, logicMM);
		rightWithCtrlShiftActionProc = new RightWithCtrlShiftProc(this, logicMM);
		rightWithCtrlActionProc = new RightWithCtrlProc(this, logicMM);
		pageUpActionProc = new PageUpProc(this, logicMM);
		pageUpWithShiftActionProc = new PageUpWithShiftProc(this, logicMM);
		pageUpWithCtrlShiftActionProc = new PageUpWithCtrlShiftProc(this, logicMM);
		pageDownActionProc = new PageDownProc(this, logicMM);
		pageDownWithShiftActionProc = new PageDownWithShiftProc(this, logicMM);
		pageDownWithCtrlShiftActionProc = new PageDownWithCtrlShiftProc(this, logicMM);
		leftWithShiftActionProc = new LeftWithShiftProc(this, logicMM);
		leftActionProc = new LeftProc(this, logicMM);
		leftWithCtrlActionProc = new LeftWithCtrlProc(this, logicMM);
		leftWithCtrlShiftActionProc = new LeftWithCtrlShiftProc(this, logicMM);
		insertWithCtrlActionProc = new InsertWithCtrlProc(this, cutAndPasteOperations);
		insertWithShiftActionProc = new InsertWithShiftProc(this, cutAndPasteOperations);
		homeWithShiftActionProc = new HomeWithShiftProc(this, logicMM);
		homeWithCtrlActionProc = new HomeWithCtrlProc(this, logicMM);
		homeWithCtrlShiftActionProc = new HomeWithCtrlShiftProc(this, logicMM);
		homeActionProc = new HomeProc(this, logicMM);
		enterActionProc = new EnterProc(this, logicMM);
		enterWithShiftActionProc = new EnterWithShiftProc(this, logicMM);
		enterWithCtrlActionProc = new EnterWithCtrlProc(this, logicMM);
		endActionProc = new EndProc(this, logicMM);
		endWithCtrlActionProc = new EndWithCtrlProc(this, logicMM);
		endWithCtrlShiftActionProc = new EndWithCtrlShiftProc(this, logicMM);
		endWithShiftActionProc = new EndWithShiftProc(this, logicMM);
		downActionProc = new DownProc(this, logicMM);
		downWithCtrlActionProc = new DownWithCtrlProc(this, logicMM);
		downWithShiftActionProc = new DownWithShiftProc(this, logicMM);
		downWithCtrlShiftActionProc = new DownWithCtrlShiftProc(this, logicMM);
		deleteActionProc = new DeleteProc(this, logicMM);
		deleteWithShiftActionProc = new DeleteWithShiftProc(this, cutAndPasteOperations);
		backspaceActionProc = new BackspaceProc(this, logicMM);
	
	}

	/// <summary>
	/// Forwards to doShowPageSetupDialog, which does nothing when no document is open.
	/// </summary>
	private class ShowPageSetupDialogProc : Proc
	{
		public ShowPageSetupDialogProc(LogicMgr owner) { this.owner = owner; }
		private readonly LogicMgr owner;
		public virtual void run() { owner.doShowPageSetupDialog(); }
	}

	/// <summary>
	/// Forwards to doShowHTabPosDialog, which edits the tab stops of the current style.
	/// </summary>
	private class ShowHTabPosDialogProc : Proc
	{
		public ShowHTabPosDialogProc(LogicMgr owner) { this.owner = owner; }
		private readonly LogicMgr owner;
		public virtual void run() { owner.doShowHTabPosDialog(); }
	}

	/// <summary>
	/// The aggregate Procs from here on each call one private doAddX method on the owner. Each of
	/// those methods passes a different AdvExprKind to logicMM.addExpr.
	/// </summary>
	private class AddFolioSumProc : Proc
	{
		public AddFolioSumProc(LogicMgr owner) { this.owner = owner; }
		private readonly LogicMgr owner;
		public virtual void run() { owner.doAddFolioSum(); }
	}

	private class AddSumProc : Proc
	{
		public AddSumProc(LogicMgr owner) { this.owner = owner; }
		private readonly LogicMgr owner;
		public virtual void run() { owner.doAddSum(); }
	}

	private class AddAvgProc : Proc
	{
		public AddAvgProc(LogicMgr owner) { this.owner = owner; }
		private readonly LogicMgr owner;
		public virtual void run() { owner.doAddAvg(); }
	}

	private class AddMinProc : Proc
	{
		public AddMinProc(LogicMgr owner) { this.owner = owner; }
		private readonly LogicMgr owner;
		public virtual void run() { owner.doAddMin(); }
	}

	private class AddMaxProc : Proc
	{
		public AddMaxProc(LogicMgr owner) { this.owner = owner; }
		private readonly LogicMgr owner;
		public virtual void run() { owner.doAddMax(); }
	}

	private class AddExistsProc : Proc
	{
		public AddExistsProc(LogicMgr owner) { this.owner = owner; }
		private readonly LogicMgr owner;
		public virtual void run() { owner.doAddExists(); }
	}

	private class AddCountProc : Proc
	{
		public AddCountProc(LogicMgr owner) { this.owner = owner; }
		private readonly LogicMgr owner;
		public virtual void run() { owner.doAddCount(); }
	}

	/// <summary>
	/// Shift+Up extends the selection one line up. The command is built as a select move rather
	/// than a plain caret move.
	/// </summary>
	private class KeyUpWithShiftProc : Proc
	{
		public KeyUpWithShiftProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processCaretMove(CaretMove.createSelect(SelectCaretMove.createUp())); }
	}

	/// <summary>
	/// Ctrl+Shift+Up sends the same select-up command as Shift+Up, so the Ctrl modifier changes
	/// nothing here.
	/// </summary>
	private class KeyUpWithCtrlShiftProc : Proc
	{
		public KeyUpWithCtrlShiftProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processCaretMove(CaretMove.createSelect(SelectCaretMove.createUp())); }
	}

	/// <summary>
	/// Plain Up moves the caret one line up without selecting.
	/// </summary>
	private class KeyUpProc : Proc
	{
		public KeyUpProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processCaretMove(CaretMove.createMove(SimpleCaretMove.createUp())); }
	}

	/// <summary>
	/// Ctrl+Up sends the same plain move-up command as Up.
	/// </summary>
	private class KeyUpWithCtrlProc : Proc
	{
		public KeyUpWithCtrlProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processCaretMove(CaretMove.createMove(SimpleCaretMove.createUp())); }
	}

	/// <summary>
	/// Tab inserts a horizontal tab element into the paragraph through processParElem instead of
	/// typing a character.
	/// </summary>
	private class TabProc : Proc
	{
		public TabProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processParElem(ParElem.createHTab()); }
	}

	/// <summary>
	/// All three space-bar variants send the same single space through processKey, so Shift and
	/// Ctrl+Shift produce the same result as a plain space.
	/// </summary>
	private class SpacebarWithShiftProc : Proc
	{
		public SpacebarWithShiftProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processKey(" "); }
	}

	private class SpacebarWithoutShiftProc : Proc
	{
		public SpacebarWithoutShiftProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processKey(" "); }
	}

	private class SpacebarWithCtrlShiftProc : Proc
	{
		public SpacebarWithCtrlShiftProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processKey(" "); }
	}

	/// <summary>
	/// Shift+Right extends the selection one position to the right.
	/// </summary>
	private class RightWithShiftProc : Proc
	{
		public RightWithShiftProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processCaretMove(CaretMove.createSelect(SelectCaretMove.createRight())); }
	}

	/// <summary>
	/// Right moves the caret one position to the right without selecting.
	/// </summary>
	private class RightProc : Proc
	{
		public RightProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processCaretMove(CaretMove.createMove(SimpleCaretMove.createRight())); }
	}

	/// <summary>
	/// Ctrl+Shift+Right extends the selection to the next word. Ctrl+Right below moves there
	/// without selecting.
	/// </summary>
	private class RightWithCtrlShiftProc : Proc
	{
		public RightWithCtrlShiftProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processCaretMove(CaretMove.createSelect(SelectCaretMove.createNextWord())); }
	}

	private class RightWithCtrlProc : Proc
	{
		public RightWithCtrlProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processCaretMove(CaretMove.createMove(SimpleCaretMove.createNextWord())); }
	}

	/// <summary>
	/// PageUp moves the caret one page up.
	/// </summary>
	private class PageUpProc : Proc
	{
		public PageUpProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processCaretMove(CaretMove.createMove(SimpleCaretMove.createPageUp())); }
	}

	/// <summary>
	/// Shift+PageUp and Ctrl+Shift+PageUp both send the same select-page-up command.
	/// </summary>
	private class PageUpWithShiftProc : Proc
	{
		public PageUpWithShiftProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processCaretMove(CaretMove.createSelect(SelectCaretMove.createPageUp())); }
	}

	private class PageUpWithCtrlShiftProc : Proc
	{
		public PageUpWithCtrlShiftProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processCaretMove(CaretMove.createSelect(SelectCaretMove.createPageUp())); }
	}

	/// <summary>
	/// PageDown moves the caret one page down. Its Shift and Ctrl+Shift variants below both send
	/// the same select-page-down command.
	/// </summary>
	private class PageDownProc : Proc
	{
		public PageDownProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processCaretMove(CaretMove.createMove(SimpleCaretMove.createPageDown())); }
	}

	private class PageDownWithShiftProc : Proc
	{
		public PageDownWithShiftProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processCaretMove(CaretMove.createSelect(SelectCaretMove.createPageDown())); }
	}

	private class PageDownWithCtrlShiftProc : Proc
	{
		public PageDownWithCtrlShiftProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processCaretMove(CaretMove.createSelect(SelectCaretMove.createPageDown())); }
	}

	/// <summary>
	/// The Left family mirrors the Right family: Shift selects, Ctrl jumps to the previous word,
	/// and Ctrl+Shift selects to the previous word.
	/// </summary>
	private class LeftWithShiftProc : Proc
	{
		public LeftWithShiftProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processCaretMove(CaretMove.createSelect(SelectCaretMove.createLeft())); }
	}

	private class LeftProc : Proc
	{
		public LeftProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processCaretMove(CaretMove.createMove(SimpleCaretMove.createLeft())); }
	}

	private class LeftWithCtrlProc : Proc
	{
		public LeftWithCtrlProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processCaretMove(CaretMove.createMove(SimpleCaretMove.createPrevWord())); }
	}

	private class LeftWithCtrlShiftProc : Proc
	{
		public LeftWithCtrlShiftProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processCaretMove(CaretMove.createSelect(SelectCaretMove.createPrevWord())); }
	}

	/// <summary>
	/// Ctrl+Insert copies, just like the Copy action.
	/// </summary>
	private class InsertWithCtrlProc : Proc
	{
		public InsertWithCtrlProc(LogicMgr owner, genrap.ui.appLogic.mgrs.operations.CutAndPasteOperations cutAndPasteOperations) { this.owner = owner; this.cutAndPasteOperations = cutAndPasteOperations; }
		private readonly LogicMgr owner;
		public readonly genrap.ui.appLogic.mgrs.operations.CutAndPasteOperations cutAndPasteOperations;
		public virtual void run() { cutAndPasteOperations.doCopy(); }
	}

	/// <summary>
	/// Shift+Insert calls doPaste(false), the same call as the ordinary Paste action rather than
	/// Paste Special.
	/// </summary>
	private class InsertWithShiftProc : Proc
	{
		public InsertWithShiftProc(LogicMgr owner, genrap.ui.appLogic.mgrs.operations.CutAndPasteOperations cutAndPasteOperations) { this.owner = owner; this.cutAndPasteOperations = cutAndPasteOperations; }
		private readonly LogicMgr owner;
		public readonly genrap.ui.appLogic.mgrs.operations.CutAndPasteOperations cutAndPasteOperations;
		public virtual void run() { cutAndPasteOperations.doPaste(false); }
	}

	/// <summary>
	/// Shift+Home selects back to the line start.
	/// </summary>
	private class HomeWithShiftProc : Proc
	{
		public HomeWithShiftProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processCaretMove(CaretMove.createSelect(SelectCaretMove.createHome())); }
	}

	/// <summary>
	/// Ctrl+Home jumps to the start of the whole document, and Ctrl+Shift+Home selects to it.
	/// </summary>
	private class HomeWithCtrlProc : Proc
	{
		public HomeWithCtrlProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processCaretMove(CaretMove.createMove(SimpleCaretMove.createDocBegin())); }
	}

	private class HomeWithCtrlShiftProc : Proc
	{
		public HomeWithCtrlShiftProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processCaretMove(CaretMove.createSelect(SelectCaretMove.createDocBegin())); }
	}

	/// <summary>
	/// Home moves the caret to the line start without selecting.
	/// </summary>
	private class HomeProc : Proc
	{
		public HomeProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processCaretMove(CaretMove.createMove(SimpleCaretMove.createHome())); }
	}

	/// <summary>
	/// Enter inserts a new-line paragraph element, Shift+Enter a line break element, and Ctrl+Enter
	/// a page break element.
	/// </summary>
	private class EnterProc : Proc
	{
		public EnterProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processParElem(ParElem.createNewLine()); }
	}

	private class EnterWithShiftProc : Proc
	{
		public EnterWithShiftProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processParElem(ParElem.createBr()); }
	}

	private class EnterWithCtrlProc : Proc
	{
		public EnterWithCtrlProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processParElem(ParElem.createPageBr()); }
	}

	/// <summary>
	/// End moves to the line end and Ctrl+End to the document end. The Shift variants of each
	/// select instead of moving.
	/// </summary>
	private class EndProc : Proc
	{
		public EndProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processCaretMove(CaretMove.createMove(SimpleCaretMove.createEnd())); }
	}

	private class EndWithCtrlProc : Proc
	{
		public EndWithCtrlProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processCaretMove(CaretMove.createMove(SimpleCaretMove.createDocEnd())); }
	}

	private class EndWithCtrlShiftProc : Proc
	{
		public EndWithCtrlShiftProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processCaretMove(CaretMove.createSelect(SelectCaretMove.createDocEnd())); }
	}

	private class EndWithShiftProc : Proc
	{
		public EndWithShiftProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processCaretMove(CaretMove.createSelect(SelectCaretMove.createEnd())); }
	}

	/// <summary>
	/// Down moves one line down. Ctrl+Down sends the same command, and Ctrl+Shift+Down sends the
	/// same select-down command as Shift+Down.
	/// </summary>
	private class DownProc : Proc
	{
		public DownProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processCaretMove(CaretMove.createMove(SimpleCaretMove.createDown())); }
	}

	private class DownWithCtrlProc : Proc
	{
		public DownWithCtrlProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processCaretMove(CaretMove.createMove(SimpleCaretMove.createDown())); }
	}

	private class DownWithShiftProc : Proc
	{
		public DownWithShiftProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processCaretMove(CaretMove.createSelect(SelectCaretMove.createDown())); }
	}

	private class DownWithCtrlShiftProc : Proc
	{
		public DownWithCtrlShiftProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processCaretMove(CaretMove.createSelect(SelectCaretMove.createDown())); }
	}

	/// <summary>
	/// Delete goes through logicMM.processDelete. Shift+Delete below cuts to the clipboard instead.
	/// </summary>
	private class DeleteProc : Proc
	{
		public DeleteProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processDelete(); }
	}

	private class DeleteWithShiftProc : Proc
	{
		public DeleteWithShiftProc(LogicMgr owner, genrap.ui.appLogic.mgrs.operations.CutAndPasteOperations cutAndPasteOperations) { this.owner = owner; this.cutAndPasteOperations = cutAndPasteOperations; }
		private readonly LogicMgr owner;
		public readonly genrap.ui.appLogic.mgrs.operations.CutAndPasteOperations cutAndPasteOperations;
		public virtual void run() { cutAndPasteOperations.doCut(); }
	}

	/// <summary>
	/// Backspace goes through logicMM.processBackspace.
	/// </summary>
	private class BackspaceProc : Proc
	{
		public BackspaceProc(LogicMgr owner, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM) { this.owner = owner; this.logicMM = logicMM; }
		private readonly LogicMgr owner;
		public readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		public virtual void run() { logicMM.processBackspace(); }
	}

	/// <summary>
	/// Each factory method of this form just wraps `this` in its matching Proc class.
	/// </summary>
	private Proc doInsertCurrentDateProc() {
		return new InsertCurrentDateProc(this);
	}

	/// <summary>
	/// Inserts the current local date and time as a constant date value at the caret.
	/// </summary>
	private class InsertCurrentDateProc : Proc
	{
		public InsertCurrentDateProc(LogicMgr owner) { this.owner = owner; }
		private readonly LogicMgr owner;
		public virtual void run() {
			// java.util.Date built with no arguments holds the current moment. Its getters report
			// fields in the local time zone.
			java.util.Date d = new java.util.Date();
			// Builds a "year-month-day hour:minute:second.000" string. getYear counts years since
			// 1900, so 1900 is added back, and getMonth is zero-based, so 1 is added; for example,
			// getMonth 0, getDate 5 and getHours 9 yield "-01-05 09". Milliseconds are always
			// written as ".000".
			string date = new java.lang.StringBuffer().append(pad(4, 1900 + d.getYear())).append("-").append(pad(2, d.getMonth() + 1)).append("-").append(pad(2, d.getDate())).append(" ").append(pad(2, d.getHours())).append(":").append(pad(2, d.getMinutes())).append(":").append(pad(2, d.getSeconds())).append(".000").ToString();
			owner.logicMM.insertConstDate(date);
		}
		/// <summary>
		/// Left-pads the decimal form of n with zeros until it has at least `length` characters.
		/// Longer values are never cut: pad(2, 7) gives "07", pad(4, 5) gives "0005", and pad(2,
		/// 123) stays "123".
		/// </summary>
		private string pad(int length, int n) {
			string s = new java.lang.StringBuffer().append("").append(n).ToString();
			while (s.Length < length)
				s = new java.lang.StringBuffer().append("0").append(s).ToString();
			return s;
		}
	}

	private Proc doInsertPageNumberProc() {
		return new InsertPageNumberProc(this);
	}

	private class InsertPageNumberProc : Proc
	{
		public InsertPageNumberProc(LogicMgr owner) { this.owner = owner; }
		private readonly LogicMgr owner;
		public virtual void run() {
			// Starting values for the dialog: left alignment, both the first-page and last-page
			// inputs set to true, and header placement.
			PageNumberInsertSetup pns = PageNumberInsertSetup.create(PageNumberAlign.createLeft(), PageNumberFirstLastInputs.create(true, true), PageNumberPlace.createHeader(), false);
			// The dialog returns a possibly changed setup. getResult() tells whether the user
			// confirmed, and nothing is inserted otherwise.
			pns = InsertPageNumberDialog.show(owner.parentComp, owner.cFactory, pns, owner.dictionary);
			if (pns.getResult()) {
				// The first-page and last-page choices are read from the placement part of the
				// setup and repacked for the logic call.
				owner.logicMM.doInsertPageNumberProc(pns.getHof(), pns.getAdjust(), FirstLastInsertPgNr.create(pns.getPlace().getFirstPage(), pns.getPlace().getLastPage()));
			}
		}
	}

	/// <summary>
	/// insertRow(true) inserts below the current row and insertRow(false) above it. For columns,
	/// insertCol(false) inserts before and insertCol(true) after.
	/// </summary>
	private Proc doInsertRowUnderProc() {
		return new InsertRowUnderProc(this);
	}

	private class InsertRowUnderProc : Proc
	{
		public InsertRowUnderProc(LogicMgr owner) { this.owner = owner; }
		private readonly LogicMgr owner;
		public virtual void run() { owner.logicMM.insertRow(true); }
	}

	private Proc doInsertRowAboveProc() {
		return new InsertRowAboveProc(this);
	}

	private class InsertRowAboveProc : Proc
	{
		public InsertRowAboveProc(LogicMgr owner) { this.owner = owner; }
		private readonly LogicMgr owner;
		public virtual void run() { owner.logicMM.insertRow(false); }
	}

	private Proc doInsertColBeforeProc() {
		return new InsertColBeforeProc(this);
	}

	private class InsertColBeforeProc : Proc
	{
		public InsertColBeforeProc(LogicMgr owner) { this.owner = owner; }
		private readonly LogicMgr owner;
		public virtual void run() { owner.logicMM.insertCol(false); }
	}

	private Proc doInsertColAfterProc() {
		return new InsertColAfterProc(this);
	}

	private class InsertColAfterProc : Proc
	{
		public InsertColAfterProc(LogicMgr owner) { this.owner = owner; }
		private readonly LogicMgr owner;
		public virtual void run() { owner.logicMM.insertCol(true); }
	}

	/// <summary>
	/// Merges the selected table cells through logicMM.mergeCells.
	/// </summary>
	private Proc doMergeCellsProc() {
		return new MergeCellsProc(this);
	}
	
	private class MergeCellsProc : Proc
	{
		public MergeCellsProc(LogicMgr owner) { this.owner = owner; }
		private readonly LogicMgr owner;
		public virtual void run() { owner.logicMM.mergeCells(); }
	}

	/// <summary>
	/// A folio sum is added with the current-page kind. The other aggregate methods below add plain
	/// sum, min, max, avg, count and exists expressions.
	/// </summary>
	private void doAddFolioSum() {
		logicMM.addExpr(AdvExprKind.createFolioSum(FolioSumKind.createCurPage()));
	}

	private void doAddSum() {
		logicMM.addExpr(AdvExprKind.createSum());
	}

	private void doAddMin() {
		logicMM.addExpr(AdvExprKind.createMin());
	}

	private void doAddMax() {
		logicMM.addExpr(AdvExprKind.createMax());
	}

	private void doAddAvg() {
		logicMM.addExpr(AdvExprKind.createAvg());
	}

	private void doAddCount() {
		logicMM.addExpr(AdvExprKind.createCount());
	}
	
	private void doAddExists() {
		logicMM.addExpr(AdvExprKind.createExists());
	}
	
	
	/// <summary>
	/// Creates a sort action bound to one direction: true for ascending, false for descending.
	/// </summary>
	private Proc defaultSortProc(bool ascending) {
		return new DefaultSortProc(this, ascending);
	}

	private class DefaultSortProc : Proc
	{
		public DefaultSortProc(LogicMgr owner, bool ascending) { this.owner = owner; this.ascending = ascending; }
		private readonly LogicMgr owner;
		public readonly bool ascending;
		public virtual void run() { owner.logicMM.defaultSort(ascending); }
	}

	/// <summary>
	/// Does nothing when no document is open. Otherwise it passes the schema's default tab width
	/// and the current tab stops to the dialog, then hands whatever settings the dialog returns to
	/// changeHTabSettings.
	/// </summary>
	private void doShowHTabPosDialog() {
		LogicOption logicOption = getLogicOption();
		if (logicOption.isNone()) {
		} else {
			Length wTab = logicOption.asLogic().getRs().getDefHTabSize();
			RSHTabPosStyle hTabPosStyleOrNull = tryGetHTabPosStyle(logicOption);
			RSHTabPosArray hTabPosStyle = initHTabPosStyle(hTabPosStyleOrNull);
			HTabSettingsModify settings = HTabPosDialog.show(hTabPosStyle, wTab, parentComp, cFactory, dictionary);
			logicMM.changeHTabSettings(settings);
		}
	}
		
	/// <summary>
	/// Chooses the tab stops the dialog starts with. With no style, or with tab stops that differ
	/// between the selected paragraphs, it starts from an empty array; otherwise it uses the first
	/// paragraph's stops. For example, a selection covering two paragraphs with different stops
	/// opens the dialog blank.
	/// </summary>
	public virtual RSHTabPosArray initHTabPosStyle(RSHTabPosStyle hTabPosStyleOrNull) {
		RSHTabPosArray hTabPosStyle;
		if (hTabPosStyleOrNull == null) {
			hTabPosStyle = new RSHTabPosArray();
		} else {
			hTabPosStyle = hTabPosStyleOrNull.getFirstParTabPos();
			if (!hTabPosStyleOrNull.getEqualInAllPar()) {
				hTabPosStyle = new RSHTabPosArray();
			}
		}
		return hTabPosStyle;
	}
	
	/// <summary>
	/// For an open document, returns the current style's tab-position style, which may be null.
	/// With no document it returns null. Any other LogicOption variant throws through Err.errM.
	/// </summary>
	private RSHTabPosStyle tryGetHTabPosStyle(LogicOption l) {
		RSHTabPosStyle hTabPosStyleOrNull;
		if (l.isLogic()) {
			hTabPosStyleOrNull = l.asLogic().getState().getStyle().tryGetHTabPos();
		} else if (l.isNone()) {
			hTabPosStyleOrNull = null;
		} else {
			throw Err.errM(l);
		}
		return hTabPosStyleOrNull;
	}
	
	/// <summary>
	/// Casts the logic model's current value to ExtLogic. If the value is of another type, the cast
	/// throws InvalidCastException.
	/// </summary>
	private LogicOption getLogicOption() {
		return ((ExtLogic) logicM.@get()).getLogicOption();
	}
	
	private Proc doCutProc() {
		return new CutProc(this);
	}
	
	/// <summary>
	/// Cut, Copy and Copy-as-RTF each make one call to the shared clipboard helper.
	/// </summary>
	private class CutProc : Proc
	{
		public CutProc(LogicMgr owner) { this.owner = owner; }
		private readonly LogicMgr owner;
		public virtual void run() { owner.cutAndPasteOperations.doCut(); }
	}

	private Proc doCopyProc() {
		return new CopyProc(this);
	}

	private class CopyProc : Proc
	{
		public CopyProc(LogicMgr owner) { this.owner = owner; }
		private readonly LogicMgr owner;
		public virtual void run() { owner.cutAndPasteOperations.doCopy(); }
	}

	private Proc doCopyAsRtfProc() {		
		return new CopyAsRtfProc(this);
	}
	
	private class CopyAsRtfProc : Proc
	{
		public CopyAsRtfProc(LogicMgr owner) { this.owner = owner; }
		private readonly LogicMgr owner;
		public virtual void run() { owner.cutAndPasteOperations.doCopyAsRtf(); }
	}

	private Proc doPasteFromClipProc() {
		return new PasteFromClipProc(this);
	}

	/// <summary>
	/// Pastes in a format the user picks. The helper returns null when no clipboard formats are
	/// available, and the dialog returns null when cancelled; in either case nothing is pasted.
	/// </summary>
	private class PasteFromClipProc : Proc
	{
		public PasteFromClipProc(LogicMgr owner) { this.owner = owner; }
		private readonly LogicMgr owner;
		public virtual void run() {
			AvailableClipDataFormats formats = owner.cutAndPasteOperations.tryGetFormats();
			if (formats == null) {
			} else {
				ClipDataFormat format = PasteDialog.tryShow(owner.parentComp, owner.cFactory, owner.dictionary, formats, owner.uiThread);
				if (format == null) {
				} else {
					owner.cutAndPasteOperations.doPasteInFormat(format);
				}
			}
		}
	}

	private Proc doPasteProc() {
		return new PasteProc(this);
	}

	/// <summary>
	/// Paste calls doPaste(false). Paste Special below differs only by passing true.
	/// </summary>
	private class PasteProc : Proc
	{
		public PasteProc(LogicMgr owner) { this.owner = owner; }
		private readonly LogicMgr owner;
		public virtual void run() { owner.cutAndPasteOperations.doPaste(false); }
	}

	private Proc doPasteSpecialProc() {
		return new PasteSpecialProc(this);
	}

	private class PasteSpecialProc : Proc
	{
		public PasteSpecialProc(LogicMgr owner) { this.owner = owner; }
		private readonly LogicMgr owner;
		public virtual void run() { owner.cutAndPasteOperations.doPaste(true); }
	}

	private Proc doInsertImageProc() {
		return new InsertImageProc(this);
	}

	/// <summary>
	/// Lets the user pick an image file, loads it and inserts it at the caret. The dialog opens in
	/// the folder given by getImagesPath, or at an empty path when none is known. Any FSPathOption
	/// or dialog result variant not handled here throws through Err.errM.
	/// </summary>
	private class InsertImageProc : Proc
	{
		public InsertImageProc(LogicMgr owner) { this.owner = owner; }
		private readonly LogicMgr owner;
		public virtual void run() {
			ExtensionFilter filter = owner.createExtensionFilter();
			FSPathOption imageDir = owner.getImagesPath();
			genrap.ui.compLib.types.FSPath path = null;
			if (imageDir.isNone()) {
				path = genrap.ui.compLib.types.FSPath.create("");
			} else if (imageDir.isPath()) {
				path = TypeConverter.toCompLib(imageDir.asPath());
			} else {
				throw Err.errM(imageDir);
			}
			// The file filter lists only the extensions the image reader reports as supported.
			FileDialogResult result = owner.cFactory.showOpenFileDialog(owner.parentComp, path, filter, owner.dictionary);
			if (result.isOK()) {
				string name = result.asOK().getPath();
				RSImage img = owner.iFactory.tryCreateImage(name);
				// A null result from tryCreateImage means the file could not be read as an image.
				// An error box is shown and nothing is inserted.
				if (img == null) {
					MsgBox.show(owner.parentComp, owner.cFactory, MsgBoxIcon.createERROR(), owner.dictionary.@get(ErrorDictLabelKeys.getOpenImageErrTitle()), owner.dictionary.@get(MessageDictLabelKeys.getOpenImageErr()), ButtonsConsts.OK, MsgBoxButton.createOK(), owner.dictionary);
				} else {
					owner.logicMM.insertImage(img);
				}
				// The chosen path is stored whether or not loading succeeded, so the next image
				// dialog starts from it.
				owner.configMM.setImagesPath(TypeConverter.fromCompLib(result.asOK()));
			} else if (result.isCANCEL()) {
			} else if (result.isSecurityException()) {
				MsgBox.show(owner.parentComp, owner.cFactory, MsgBoxIcon.createWARNING(), owner.dictionary.@get(OtherlabelDictLabelKeys.getMessageWarning()), owner.dictionary.@get(ErrorDictLabelKeys.getSecurityExceptionInfo()), ButtonsConsts.OK, MsgBoxButton.createOK(), owner.dictionary);
			} else {
				throw Err.errM(result);
			}
		}
	}

	/// <summary>
	/// Picks the image dialog's starting location. It uses the first entry of the image path
	/// history if there is one, else the file path of the first report history entry, else None.
	/// </summary>
	private FSPathOption getImagesPath() {
		GrsHistory grsHistory;					
		FSPathHistory imagesPathHistory;		
		FullConfig fConfig;				
		FSPathOption imageDir;					
		fConfig = (FullConfig)configM.@get();
		imagesPathHistory = fConfig.getConfig().getExportPaths().getImagesPathHistory();
		// size() > 0 guards the @get(0) call. The report history below is checked the same way
		// before it is indexed.
		if (imagesPathHistory.size() > 0) {
			imageDir = FSPathOption.createPath(genrap.logic.intf.appliers.FSPath.create(imagesPathHistory.@get(0).getPath()));
		} else {
			grsHistory = 	fConfig.getConfig().getGrsHistory();
			if (grsHistory.size() == 0) {
				imageDir = FSPathOption.createNone();
			} else {
				imageDir = FSPathOption.createPath(genrap.logic.intf.appliers.FSPath.create(grsHistory.@get(0).getFileName().getPath()));
			}
		}
		return imageDir;
	}

	private Proc doSelectAllProc() {
		return new SelectAllProc(this);
	}

	/// <summary>
	/// Select All is passed straight to the logic command interface.
	/// </summary>
	private class SelectAllProc : Proc
	{
		public SelectAllProc(LogicMgr owner) { this.owner = owner; }
		private readonly LogicMgr owner;
		public virtual void run() { owner.logicMM.selectAll(); }
	}

	private Proc doShowTableLinesProc() {
		return new ShowTableLinesProc(this);
	}

	/// <summary>
	/// Each view toggle calls logicMM first and then the matching configMM toggle. Calling only one
	/// of them would let the visible flag and the stored setting drift apart.
	/// </summary>
	private class ShowTableLinesProc : Proc
	{
		public ShowTableLinesProc(LogicMgr owner) { this.owner = owner; }
		private readonly LogicMgr owner;
		public virtual void run() { owner.logicMM.toggleShowTableLines(); owner.configMM.configToggleShowTableLines(); }
	}

	private Proc doShowAllVariablesProc() {
		return new ShowAllVariablesProc(this);
	}

	private class ShowAllVariablesProc : Proc
	{
		public ShowAllVariablesProc(LogicMgr owner) { this.owner = owner; }
		private readonly LogicMgr owner;
		public virtual void run() { owner.logicMM.toggleShowAllVariables(); owner.configMM.configToggleShowAllVariables(); }
	}

	private Proc doToggleEditHeadersModeProc() {
		return new ToggleEditHeadersModeProc(this);
	}

	/// <summary>
	/// Header/footer editing mode is toggled only on the logic side and is not written to the
	/// configuration.
	/// </summary>
	private class ToggleEditHeadersModeProc : Proc
	{
		public ToggleEditHeadersModeProc(LogicMgr owner) { this.owner = owner; }
		private readonly LogicMgr owner;
		public virtual void run() { owner.logicMM.toggleEditHeaderFooter(); }
	}

	private Proc doShowSpecialSignsProc() {
		return new ShowSpecialSignsProc(this);
	}

	/// <summary>
	/// The special-signs and formulas toggles follow the same pattern as the table-lines toggle:
	/// the view first, then the config.
	/// </summary>
	private class ShowSpecialSignsProc : Proc
	{
		public ShowSpecialSignsProc(LogicMgr owner) { this.owner = owner; }
		private readonly LogicMgr owner;
		public virtual void run() { owner.logicMM.toggleShowSpecialSigns(); owner.configMM.configToggleShowSpecialSigns(); }
	}

	private Proc doShowFormulasProc() {
		return new ShowFormulasProc(this);
	}

	private class ShowFormulasProc : Proc
	{
		public ShowFormulasProc(LogicMgr owner) { this.owner = owner; }
		private readonly LogicMgr owner;
		public virtual void run() { owner.logicMM.toggleShowFormulas(); owner.configMM.configToggleShowFormulas(); }
	}

	private Proc doExpandOuterProc() {
		return new ExpandOuterProc(this);
	}

	/// <summary>
	/// Expand outer and expand inner each forward one call to logicMM.
	/// </summary>
	private class ExpandOuterProc : Proc
	{
		public ExpandOuterProc(LogicMgr owner) { this.owner = owner; }
		private readonly LogicMgr owner;
		public virtual void run() { owner.logicMM.expandOuter(); }
	}

	private Proc doExpandInnerProc() {
		return new ExpandInnerProc(this);
	}

	private class ExpandInnerProc : Proc
	{
		public ExpandInnerProc(LogicMgr owner) { this.owner = owner; }
		private readonly LogicMgr owner;
		public virtual void run() { owner.logicMM.expandInner(); }
	}
	
	/// <summary>
	/// Fills the page setup dialog from the open report schema and applies the result only on OK.
	/// With no document it does nothing. Cancel leaves the page unchanged, and any unexpected
	/// option variant throws.
	/// </summary>
	private void doShowPageSetupDialog() {
		LogicOption logicOption = getLogicOption();
		if(logicOption.isNone()) {
			
		} else if(logicOption.isLogic()) {
			
			ReportSchema rs = logicOption.asLogic().getRs();
			RSMargin m = rs.getMargin();
			PageDim pageSize = rs.getPageSize();
			RSReportHeaders headers = rs.getHeaders();
			// Header and footer spacing comes from the schema's top and bottom header space
			// values.
			HeaderFooterStyle hfStyle = HeaderFooterStyle.create(headers.getTopSpace() , headers.getBottomSpace());
			// A special first or last header counts as present when tryGetFirst or tryGetLast
			// returns a non-null value.
			SpecialHeadersPresence SHP = SpecialHeadersPresence.create(headers.tryGetFirst() != null , headers.tryGetLast() != null);
			PageSetup mInit = PageSetup.create(pageSize, m, hfStyle, SHP);
			PageSetupOption resultOption = PageSetupDialog.show(parentComp, cFactory, mInit, dictionary);
			if(resultOption.isCANCEL()) {
				
			} else if(resultOption.isOK()) {
				logicMM.changePageSetup(resultOption.asOK());
			} else {
				throw Err.errM(resultOption);
			}
		} else {
			throw Err.errM(logicOption);			
		}
		
	}

	/// <summary>
	/// Builds a one-entry filter from the reader's supported extensions and the localized
	/// description label. The label's value is cast to string.
	/// </summary>
	private ExtensionFilter createExtensionFilter() {
		Extensions extensions = ExtensionsHelper.convert(iFactory.getSupportedExts());
		ExtensionFilterEntry entry = ExtensionFilterEntry.create((string)dictionary.@get(OtherlabelDictLabelKeys.getImageFileFilterDescr()).@get(), extensions);
		return ExtensionFilter.EMPTY.@add(entry);
	}
}
}
