/*
 * Builds the actions and tree-event handler behind a report repository tree view. The constructor
 * stores its collaborators and creates one Proc object per action. Each action is a private nested
 * class that holds the manager and, when run, reads the current selection and repository from the
 * shared CompState. It then asks the user through dialogs where needed and hands the change to the
 * RepositoryCompHandler or to the logic and app command interfaces. Selection is kept in state as
 * a TreeNodePtr and is converted element by element to a ReposedReportPath for the handlers. New
 * directories and reports go under the nearest directory of the selection and are then selected
 * and expanded.
 */
namespace genrap.ui.appLogic.portal.repository.impl
{
	using System;
	using System.ComponentModel;
	using genrap.logic.intf.appliers;
	using genrap.lang.helpers;
	using genrap.reportschema;
	using genrap.reportschema.document;
	using genrap.reportschema.repository;
	using ocean.common;
	using ocean.models;
	using genrap.odl.intf.types.erschema;
	using genrap.ui.compLib.types;
	using genrap.ui.appLogic.ctrls.exprcreator;
	using genrap.ui.appLogic.dialogs;
	using genrap.ui.appLogic.helpers;
	using genrap.ui.appLogic.portal.repository.impl.types;
	using genrap.ufn.intf.types;
	using genrap.ui.appLogic.intf;
	using genrap.ui.appLogic.portal.common;
	using genrap.ui.compLib.@base;
	using genrap.ui.framework;
	using genrap.ui.lang;
	using FSPath = genrap.ui.compLib.types.FSPath;
	
	/// <summary>
	/// Owns the action procs exposed as public readonly fields and the tree handler returned by
	/// getTreeMM; all of them share the one CompState passed in.
	/// </summary>
	public class RepositoryMgr
	{
		private readonly CompsFactory cFactory;
		
		private readonly ParentComp parentComp;
		
		public readonly Proc editLabelActionProc;
		
		public readonly Proc createDirectoryActionProc;
		
		public readonly Proc createReportActionProc;
		
		public readonly Proc openReportFromFileActionProc;
		
		public readonly Proc deleteActionProc;
		
		public readonly Proc editActionProc;
		
		public readonly Proc moveNodeActionProc;
		
		public readonly Proc pasteNodeActionProc;
		
		public readonly Proc addLinkActionProc;
		
		public readonly Proc gotoLinkedActionProc;
		
		private readonly CompState state;
		
		private readonly Model treeM;
		
		private readonly ReportParamsIntf paramMapper;
		
		private readonly LinkLabels linkLabelsUtil;
		
		private readonly RepositoryCompHandler mm;
		
		private readonly LogicCmd.MMIntf logicMM;
		
		private readonly AppCmd.MMIntf appMM;
		
		private readonly ExpressionCreatorFactory exprCreator;
		
		private readonly Dictionary dictionary;
		
		private readonly Model ufsConfM;
		
		/// <summary>
		/// The procs are created only after every field is set. They read those fields inside run,
		/// so they always see the final values; AddLinkProc also receives docM and logicM directly
		/// because the manager does not keep them.
		/// </summary>
		public RepositoryMgr(Functions func, CompState state, Model docM, Model logicM, LogicCmd.MMIntf logicMM, ExpressionCreatorFactory ecFact, RepositoryCompHandler mm, CompsFactory factory, ParentComp parentComp, Dictionary dictionary, Model ufsConfM, AppCmd.MMIntf appMM):base()
		{
			RepositoryMgr self = this;
			this.dictionary = dictionary;
			this.cFactory = factory;
			this.parentComp = parentComp;
			this.state = state;
			this.logicMM = logicMM;
			this.appMM = appMM;
			this.exprCreator = ecFact;
			this.paramMapper = func.getReportParamsFunc();
			this.mm = mm;
			// The same tree model is read by RepositoryTreeMM when it computes expand and collapse
			// changes.
			this.treeM = state.getTreeM();
			this.linkLabelsUtil = new LinkLabels(logicM, dictionary);
			this.ufsConfM = ufsConfM;
			this.createDirectoryActionProc = self.doCreateDirectoryProc();
			this.createReportActionProc = self.doCreateReportProc();
			this.deleteActionProc = self.doDeleteProc();
			this.editActionProc = self.doEditProc();
			this.openReportFromFileActionProc = self.doAddReportFileProc();
			this.editLabelActionProc = self.doEditLabelProc();
			this.moveNodeActionProc = self.doMoveNodeProc();
			this.pasteNodeActionProc = self.doPasteNodeProc();
			this.addLinkActionProc = self.doAddLinkProc(docM, logicM);
			this.gotoLinkedActionProc = self.doGotoLinkedProc();
		}
		
		private Proc doPasteNodeProc()
		{
			return new PasteNodeProc(this);
		}
		
		private Proc doMoveNodeProc()
		{
			return new MoveNodeProc(this);
		}
		
		private Proc doEditLabelProc()
		{
			return new EditLabelProc(this);
		}
		
		private Proc doAddReportFileProc()
		{
			return new AddReportFileProc(this);
		}
		
		/// <summary>
		/// Derives a default report name from a file path: it strips the extension, then keeps the
		/// text after the last separator. Example: "C:\rep\sales.grs" becomes "C:\rep\sales", the
		/// last backslash is found, and the result is "sales". If there is no separator, or the
		/// separator is the last character, the whole cut path is returned.
		/// </summary>
		private System.String proposedName(FSPath path)
		{
			RepositoryMgr self = this;
			System.String fromPath = self.cutExtension(path.getPath());
			// A forward slash is searched only when there is no backslash at all, so "a\b/c.grs"
			// yields "b/c".
			System.Int32 i = fromPath.LastIndexOf('\\');
			if (i == - 1)
				i = fromPath.LastIndexOf('/');
			System.String res;
			if (i == - 1)
				res = fromPath;
			else if (i == ((long) fromPath.Length) - 1)
				res = fromPath;
			else
				res = fromPath.Substring(((System.Int32) (i + 1)));
			return res;
		}
		
		/// <summary>
		/// Cuts at the last dot. A dot at index 0, as in ".grs", keeps the whole string so the name
		/// never becomes empty.
		/// </summary>
		private System.String cutExtension(System.String path)
		{
			System.Int32 i = path.LastIndexOf('.');
			System.String res;
			if (i == - 1)
				res = path;
			else if (i == 0)
				res = path;
			else
				res = path.Substring(0, ((System.Int32) (i)));
			return res;
		}
		
		/// <summary>
		/// Opens a file dialog at "./", filtered to the one extension. It returns the chosen path
		/// on OK and null on cancel, and also null on a security exception after showing a warning.
		/// Any other result kind throws.
		/// </summary>
		private FSPath tryChooseFilePath(Model filterDesc, System.String extension)
		{
			ExtensionFilter filter = FileHelper.createSingleExtFilter(filterDesc, extension);
			FileDialogResult res = cFactory.showOpenFileDialog(parentComp, FSPath.create("./"), filter, dictionary);
			FSPath res2;
			if (res.isOK())
				res2 = res.asOK();
			else if (res.isCANCEL())
				res2 = null;
			else if (res.isSecurityException())
			{
				MsgBox.show(parentComp, cFactory, MsgBoxIcon.createWARNING(), dictionary.get(OtherlabelDictLabelKeys.getMessageWarning()), dictionary.get(ErrorDictLabelKeys.getSecurityExceptionInfo()), ButtonsConsts.OK, MsgBoxButton.createOK(), dictionary);
				res2 = null;
			}
			else
				throw Err.err();
			return res2;
		}
		
		/// <summary>
		/// Returns null when no repository document is loaded, so callers must test the result.
		/// </summary>
		private static ReportRepository tryGetRepository(RepositoryDocOption recDocOpt)
		{
			RepositoryDoc doc = tryGetRep(recDocOpt);
			return doc != null?doc.getRep():null;
		}
		
		/// <summary>
		/// The non-try counterpart: the result is passed to Err.errN, and callers use it without a
		/// null check.
		/// </summary>
		private ReportRepository getRepository()
		{
			RepositoryMgr self = this;
			ReportRepository optRep = tryGetRepository(self.getRepDocOpt());
			Err.errN(optRep);
			return optRep;
		}
		
		/// <summary>
		/// The option is expected to be either None or a value; any other state throws through
		/// Err.errM.
		/// </summary>
		private static RepositoryDoc tryGetRep(RepositoryDocOption repDocOpt)
		{
			RepositoryDoc res;
			if (repDocOpt.isNone())
				res = null;
			else if (repDocOpt.isValue())
				res = repDocOpt.asValue();
			else
				throw Err.errM(repDocOpt);
			return res;
		}
		
		private Proc doCreateDirectoryProc()
		{
			return new CreateDirectoryProc(this);
		}
		
		private Proc doCreateReportProc()
		{
			return new CreateReportProc(this);
		}
		
		/// <summary>
		/// Looks up a newly created child by its parent path and label. If it is found, it becomes
		/// the selected node and is expanded; if not, selection and expansion stay as they were.
		/// </summary>
		private void selectNode(ReposedReportPath elemPtr, System.String label)
		{
			RepositoryMgr self = this;
			ReportRepository repo = self.getRepository();
			ReposedReportPath trNode = ReportsTreeHelper.tryFindTreeNode(repo.getRoot(), elemPtr, label);
			if (trNode != null)
			{
				TreeNodePtr conv = convert(trNode);
				self.doSetSelectedNode(conv);
				self.doAddToExpanded(conv);
			}
		}
		
		/// <summary>
		/// Replaces the state's expanded set with the one RepositoryTreeFunc derives from this
		/// pointer.
		/// </summary>
		private void doAddToExpanded(TreeNodePtr conv)
		{
			state.setExpandedNds(RepositoryTreeFunc.getExpandedSelectedNode(conv));
		}
		
		/// <summary>
		/// Copies the path elements in order onto an empty pointer. An empty path gives
		/// TreeNodePtr.EMPTY, and the overload below does the reverse.
		/// </summary>
		private static TreeNodePtr convert(ReposedReportPath path)
		{
			TreeNodePtr res = TreeNodePtr.EMPTY;
			for (System.Int32 i = 0; i < path.size(); i++)
			{
				res = res.add(path.get(i));
			}
			return res;
		}
		
		private Proc doDeleteProc()
		{
			return new DeleteProc(this);
		}
		
		private Proc doEditProc()
		{
			return new EditProc(this);
		}
		
		private Proc doAddLinkProc(Model docM, Model logicM)
		{
			return new AddLinkProc(this, logicM, docM);
		}
		
		private Proc doGotoLinkedProc()
		{
			return new GotoLinkedProc(this);
		}
		
		/// <summary>
		/// Each call makes a new handler, but all of them act on this manager's state.
		/// </summary>
		public virtual SingleTreeMM getTreeMM()
		{
			return new RepositoryTreeMM(this);
		}
		
		/// <summary>
		/// Updates both the local tree state and the app-level repository selection so the two stay
		/// in step; setting only one would leave them out of step.
		/// </summary>
		private void doSetSelectedNode(TreeNodePtr ptr)
		{
			state.setSelection(ptr);
			appMM.changeRepositoryTreeSel(convert(ptr));
		}
		
		/// <summary>
		/// Reached from a double click in the tree; the path may name a directory as well as a
		/// report.
		/// </summary>
		private void editReport(TreeNodePtr ptr)
		{
			ReposedReportPath path = convert(ptr);
			mm.editGrs(path);
		}
		
		public virtual Model getTreeModel()
		{
			return treeM;
		}
		
		/// <summary>
		/// Casts the state model to RepositoryCompState and converts its selected pointer to a
		/// repository path.
		/// </summary>
		private ReposedReportPath getSelectedPath()
		{
			RepositoryCompState st = (RepositoryCompState) state.getModel().get();
			return convert(st.getSelected());
		}
		
		private static ReposedReportPath convert(TreeNodePtr node)
		{
			ReposedReportPath res = ReposedReportPath.EMPTY;
			for (System.Int32 i = 0; i < node.size(); i++)
			{
				res = res.add(node.get(i));
			}
			return res;
		}
		
		/// <summary>
		/// Finds the directory new items should go into. A selected report gives its parent path, a
		/// selected directory gives itself, and a selection matching neither gives the root path.
		/// Example: [root, dirA, rep1] with rep1 a report gives [root, dirA].
		/// </summary>
		private ReposedReportPath getNearestSelDirPath()
		{
			RepositoryMgr self = this;
			ReportRepository doc = tryGetRepository(self.getRepDocOpt());
			Err.errN(doc);
			ReposedReportPath res = self.getSelectedPath();
			RRepDataNode node = ReportsTreeHelper.tryFindReportNode(doc.getRoot(), res);
			ReposedReportPath res2;
			if (node != null)
				res2 = res.remove(((System.Int32) (res.size() - 1)));
			else
			{
				RRepDirectory dir = ReportsTreeHelper.tryFindTreeNode(doc.getRoot(), res);
				if (dir == null)
				{
					// Fallback for an empty or stale selection: a one-element path holding the
					// repository root id.
					TreeNodePtr rootPath = self.tryGetRootPath(self.getRepDocOpt());
					Err.errN(rootPath);
					res2 = convert(rootPath);
				}
				else
					res2 = res;
			}
			return res2;
		}
		
		private RepositoryDocOption getRepDocOpt()
		{
			RepositoryCompState cs = (RepositoryCompState) state.getModel().get();
			return cs.getRepository();
		}
		
		/// <summary>
		/// Builds a one-element pointer from the root id, or returns null when no repository is
		/// loaded.
		/// </summary>
		private TreeNodePtr tryGetRootPath(RepositoryDocOption repOpt)
		{
			ReportRepository rep = tryGetRepository(repOpt);
			TreeNodePtr res;
			if (rep == null)
				res = null;
			else
				res = TreeNodePtr.EMPTY.add(rep.getRoot().getId());
			return res;
		}
		
		private void showInfo(Model title, Model info)
		{
			MsgBox.getInformMsgBox(cFactory, dictionary).showInform(parentComp, title, (System.String) info.get());
		}
		
		/// <summary>
		/// Same as showInfo but with the fixed failure caption.
		/// </summary>
		private void showFailure(Model info)
		{
			MsgBox.getInformMsgBox(cFactory, dictionary).showInform(parentComp, dictionary.get(MessageDictLabelKeys.getFailureCaption()), (System.String) info.get());
		}
		
		/// <summary>
		/// Asks a yes/no question with focusComp focused first. YES returns true; NO or closing the
		/// dialog returns false. OK, CANCEL and APPLY cannot come from a YES_NO box and throw, as
		/// does any other result.
		/// </summary>
		private System.Boolean confirmAction(Model question, MsgBoxButton focusComp)
		{
			MsgBoxResult res = MsgBox.show(parentComp, cFactory, MsgBoxIcon.createWARNING(), dictionary.get(OtherlabelDictLabelKeys.getMessageWarning()), question, ButtonsConsts.YES_NO, focusComp, dictionary);
			System.Boolean res2;
			if (res.isNO() || res.isDialogCancel())
				res2 = false;
			else if (res.isYES())
				res2 = true;
			else if (res.isOK() || res.isCANCEL() || res.isAPPLY())
				throw Err.err("internal error");
			else
				throw Err.errM(res);
			return res2;
		}

		public virtual void disposeState()
		{
			state.dispose();
		}
		
		/// <summary>
		/// Pastes into the nearest directory of the selection and shows a message when the handler
		/// returns false.
		/// </summary>
		private class PasteNodeProc : Proc
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			private RepositoryMgr enclInstance;
			
			public virtual void  run()
			{
				PasteNodeProc self = this;
				ReposedReportPath path = enclInstance.getNearestSelDirPath();
				System.Boolean ok = enclInstance.mm.pasteTreeNode(path);
				if (!ok)
				{
					self.showPasteFailed();
				}
			}
			
			private void  showPasteFailed()
			{
				enclInstance.showInfo(enclInstance.dictionary.get(MessageDictLabelKeys.getFailureCaption()), enclInstance.dictionary.get(MessageDictLabelKeys.getRepNodeMoveFailed()));
			}
			
			internal PasteNodeProc(RepositoryMgr enclInstance)
			{
				this.enclInstance = enclInstance;
			}
		}
		
		/// <summary>
		/// Passes the selected path as it is, so a report or a directory can be the node that is
		/// moved.
		/// </summary>
		private class MoveNodeProc : Proc
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			private RepositoryMgr enclInstance;
			
			public virtual void  run()
			{
				ReposedReportPath path = enclInstance.getSelectedPath();
				enclInstance.mm.moveTreeNode(path);
			}
			
			internal MoveNodeProc(RepositoryMgr enclInstance)
			{
				this.enclInstance = enclInstance;
			}
		}
		
		/// <summary>
		/// Prefills the dialog with the node's current name, or with a fixed default when the path
		/// names no node. A cancelled dialog returns null, and the name is then left unchanged.
		/// </summary>
		private class EditLabelProc : Proc
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			private RepositoryMgr enclInstance;
			
			public virtual void  run()
			{
				ReposedReportPath path = enclInstance.getSelectedPath();
				System.String @label = ReportsTreeHelper.tryFindTreeNodeName(enclInstance.getRepository().getRoot(), path);
				if (@label == null)
				{
					@label = "Nazwa";
				}
				@label = TreeLabelDialog.tryShow(enclInstance.cFactory, enclInstance.parentComp, @label, enclInstance.dictionary);
				if (@label != null)
				{
					enclInstance.mm.changeNodeName(path, @label);
				}
			}
			
			internal EditLabelProc(RepositoryMgr enclInstance)
			{
				this.enclInstance = enclInstance;
			}
		}
		
		/// <summary>
		/// The file is chosen first, so cancelling returns before the selection or repository is
		/// read. The name offered is derived from the file name.
		/// </summary>
		private class AddReportFileProc : Proc
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			private RepositoryMgr enclInstance;
			
			public virtual void  run()
			{
				FSPath grsFile = enclInstance.tryChooseFilePath(enclInstance.dictionary.get(OtherlabelDictLabelKeys.getReportFileFilterDescr()), "grs");
				if (grsFile == null)
				{
					return ;
				}
				ReposedReportPath dirPath = enclInstance.getNearestSelDirPath();
				enclInstance.mm.addGrsToRepository(grsFile, dirPath, enclInstance.proposedName(grsFile));
			}
			
			internal AddReportFileProc(RepositoryMgr enclInstance)
			{
				this.enclInstance = enclInstance;
			}
		}
		
		/// <summary>
		/// Offers the dictionary's default folder name. The target directory is resolved before the
		/// dialog opens, from the selection at that moment.
		/// </summary>
		private class CreateDirectoryProc : Proc
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			private RepositoryMgr enclInstance;
			
			public virtual void  run()
			{
				ReposedReportPath dirPath = enclInstance.getNearestSelDirPath();
				System.String name = (System.String) enclInstance.dictionary.get(TooltipDictLabelKeys.getNewRepositoryFolder()).get();
				name = TreeLabelDialog.tryShow(enclInstance.cFactory, enclInstance.parentComp, name, enclInstance.dictionary);
				if (name != null)
				{
					enclInstance.mm.createDirectory(dirPath, name);
					// The new node is found by its label, so it is selected only if the handler
					// stored it under exactly that name.
					enclInstance.selectNode(dirPath, name);
				}
			}
			
			internal CreateDirectoryProc(RepositoryMgr enclInstance)
			{
				this.enclInstance = enclInstance;
			}
		}
		
		/// <summary>
		/// Same flow as CreateDirectoryProc, but it creates an empty report under the nearest
		/// directory with a default name from the dictionary.
		/// </summary>
		private class CreateReportProc : Proc
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			private RepositoryMgr enclInstance;
			
			public virtual void  run()
			{
				ReposedReportPath dirPath = enclInstance.getNearestSelDirPath();
				System.String @label = TreeLabelDialog.tryShow(enclInstance.cFactory, enclInstance.parentComp, (System.String) enclInstance.dictionary.get(OtherlabelDictLabelKeys.getEmptyDocumentGrsName()).get(), enclInstance.dictionary);
				if (@label != null)
				{
					enclInstance.mm.createEmptyReport(dirPath, @label);
					enclInstance.selectNode(dirPath, @label);
				}
			}
			
			internal CreateReportProc(RepositoryMgr enclInstance)
			{
				this.enclInstance = enclInstance;
			}
		}
		
		/// <summary>
		/// Deletion needs a node with a name and a YES answer, and NO has the focus by default.
		/// </summary>
		private class DeleteProc : Proc
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			private RepositoryMgr enclInstance;
			
			public virtual void  run()
			{
				ReposedReportPath path = enclInstance.getSelectedPath();
				System.String name = ReportsTreeHelper.tryFindTreeNodeName(enclInstance.getRepository().getRoot(), path);
				if (name == null)
					// nothing to delete
					return ;
				Model attr = enclInstance.dictionary.get(MessageDictLabelKeys.getAskDeleteRepositoryNode(), new ConstModel(name));
				if (enclInstance.confirmAction(attr, MsgBoxButton.createNO()))
				{
					enclInstance.mm.delete(path);
					// After deleting, the selection moves to the root, or to an empty pointer if
					// no repository is loaded, so it never points at the removed node.
					TreeNodePtr root = enclInstance.tryGetRootPath(enclInstance.getRepDocOpt());
					if (root == null)
						root = TreeNodePtr.EMPTY;
					enclInstance.doSetSelectedNode(root);
				}
			}
			
			internal DeleteProc(RepositoryMgr enclInstance)
			{
				this.enclInstance = enclInstance;
			}
		}
		
		private class EditProc : Proc
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			private RepositoryMgr enclInstance;
			
			public virtual void  run()
			{
				ReposedReportPath path = enclInstance.getSelectedPath();
				enclInstance.mm.editGrs(path);
			}
			
			internal EditProc(RepositoryMgr enclInstance)
			{
				this.enclInstance = enclInstance;
			}
		}
		
		/// <summary>
		/// Creates a link whose source is the current selection. A unique label is proposed, and
		/// the wizard is given the ER schema from the document model and the UFS schema from the
		/// logic model. Both models are read at run time, so their current values are used.
		/// </summary>
		private class AddLinkProc : Proc
		{
			private readonly Model docM;
			
			private readonly Model logicM;
			
			[EditorBrowsable(EditorBrowsableState.Never)]
			private RepositoryMgr enclInstance;
			
			public virtual void  run()
			{
				AddLinkProc self = this;
				ReposedReportPath src = enclInstance.getSelectedPath();
				System.String labelStr = enclInstance.linkLabelsUtil.getUniqueLabelName();
				// A null result means the wizard was dismissed, and no link is created.
				RepositoryLinkSpec res = CreateLinkWizard.tryShow(enclInstance.cFactory, enclInstance.dictionary, enclInstance.parentComp, enclInstance.exprCreator.create(enclInstance.ufsConfM), enclInstance.paramMapper, self.getERSchema(), self.getUFSchema(), enclInstance.getRepository(), src, labelStr, enclInstance.ufsConfM);
				if (res != null)
				{
					enclInstance.logicMM.createRptLink(res.getName(), RptLinkDest.mkRepository(res.getDest(), res.getParams()));
				}
			}
			
			private UFSchema getUFSchema()
			{
				return ((ExtLogic) logicM.get()).getUfs();
			}
			
			private ERSchema getERSchema()
			{
				DocumentOption docOpt = (DocumentOption) docM.get();
				return ODDLHelper.getERSchema(docOpt);
			}
			
			internal AddLinkProc(RepositoryMgr enclInstance, Model logicM, Model docM)
			{
				this.enclInstance = enclInstance;
				this.logicM = logicM;
				this.docM = docM;
			}
		}
		
		/// <summary>
		/// Opens the report targeted by the active link with its evaluated arguments. When those
		/// cannot be obtained, the param mapper returns null and a failure message is shown
		/// instead.
		/// </summary>
		private class GotoLinkedProc : Proc
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			private RepositoryMgr enclInstance;
			
			public virtual void  run()
			{
				LinkedReposedReport rep = enclInstance.paramMapper.tryGetActiveLinkedReport();
				if (rep == null)
				{
					enclInstance.showFailure(enclInstance.dictionary.get(MessageDictLabelKeys.getCannotEvaluateLinkParams()));
				}
				else
				{
					enclInstance.mm.editGrs(rep.getPath(), rep.getArgs());
				}
			}
			
			internal GotoLinkedProc(RepositoryMgr enclInstance)
			{
				this.enclInstance = enclInstance;
			}
		}
		
		/// <summary>
		/// Tree event handler: dragging is always refused. Expand and collapse compute a new set
		/// from the tree view's current expanded nodes and write it back to state, and a double
		/// click opens the node in the editor.
		/// </summary>
		private class RepositoryTreeMM : SingleTreeMM
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			private RepositoryMgr enclInstance;
			
			public virtual void  setSelectedNode(TreeNodePtr ptr)
			{
				enclInstance.doSetSelectedNode(ptr);
			}
			
			public virtual System.Boolean startDrag(System.Boolean special)
			{
				return false;
			}
			
			public virtual void  expand(TreeNodePtr ptr)
			{
				TreeView tv = (TreeView) enclInstance.treeM.get();
				TreeNodePtrSet expandedSet = TreeViewHelper.changeExpNodePtrSet(tv.getExpandedNodes(), ptr);
				enclInstance.state.setExpandedNds(expandedSet);
			}
			
			public virtual void  handleDoubleClick(TreeNodePtr ptr)
			{
				enclInstance.editReport(ptr);
			}
			
			public virtual void  collapse(TreeNodePtr ptr)
			{
				TreeView tv = (TreeView) enclInstance.treeM.get();
				TreeNodePtrSet expandedSet = TreeViewHelper.getCollapsedNodePtrSet(tv.getExpandedNodes(), ptr);
				enclInstance.state.setExpandedNds(expandedSet);
			}
			
			internal RepositoryTreeMM(RepositoryMgr enclInstance)
			{
				this.enclInstance = enclInstance;
			}
		}
	}
}
