/*
 * Shows a modal OK/Cancel dialog in which the user types a report name and picks a repository
 * directory, and turns the answers into a CreateRepEmptyReportCmd. The static tryShow builds an
 * instance whose two SimpleModels hold the name input and the tree view. The dialog content edits
 * them through an input field and a tree, and DirsTreeMM writes selection and expansion changes
 * back into treeSM. On OK, getResult reads the trimmed name and converts the tree's current node
 * pointer into a repository path; Cancel returns null. createContent must run before the initial
 * focus is set on the content, because it stores the name field's focus transfer.
 */
using System;

using genrap.logic.intf.appliers;
using genrap.reportschema.document;
using genrap.reportschema.repository;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.portal.repository.impl;
using genrap.ui.appLogic.resources;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.lang;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.portal.repository
{
    public class RepositoryDirsTree
    {
        private readonly CompsFactory cFactory;
        private readonly ParentComp parentComp;
        private readonly SimpleModel treeSM;
        private readonly SimpleModel textSM;
        private readonly Dictionary dictionary;

        /// <summary>
        /// Stays the empty proc until createContent replaces it with the name field's focus
        /// transfer.
        /// </summary>
        private Proc initialFocusTransfer = CompsHelper.EMPTY_PROC;

        public static CreateRepEmptyReportCmd tryShow(CompsFactory cFactory, ParentComp parentComp, Dictionary dict, ReportRepository root)
        {
            // Each call builds a fresh instance, so models and focus state never carry over
            // between dialogs.
            RepositoryDirsTree i = new RepositoryDirsTree(cFactory, parentComp, dict, root);

            return i.tryShow();
        }
        private RepositoryDirsTree(CompsFactory cFactory, ParentComp parentComp, Dictionary dict, ReportRepository root)
        {
            this.cFactory = cFactory;
            this.parentComp = parentComp;

            this.treeSM = new SimpleModel(RepositoryTreeFunc.createTreeView(root, null, true));
            this.textSM = new SimpleModel(StringInput.mkSynInvalid("error", ""));

            this.dictionary = dict;
        }

        private void createContent(Panel panel, DialogContent content)
        {
            var st = this;

            CompHandle text = st.createText(content);
            // Captured so that tryShow can give the name field the initial focus once the content
            // exists.
            initialFocusTransfer = text.getFocusTransfer();
            st.addPanel(panel, text);

            // The name field is added before the tree, so panel order is name then directories.
            st.addPanel(panel, st.createTree());
        }
        private CompHandle createTree()
        {
            var st = this;

            CompHandle h = cFactory.createSingleTree(
                Config.REPOSITORY_TREE_DIALOG_SIZE,
            treeSM.getModel(),
            st.getTreeMM(), new ConstModel(new Menu(Menu.ItemArray.ZERO)));
            return h;
        }
        private SingleTreeMM getTreeMM()
        {
            return new DirsTreeMM(this);
        }
        private CompHandle createText(DialogContent content)
        {
            // The validator and the input field use the same dictionary label, so messages name
            // the field as it is shown.
            StringValidator v = ValidatorHelper.getStringValidator(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getReposedReportName()), dictionary);
            InputField rep = InputField.createStr(textSM.getModel(), textSM.getSetter(), dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getReposedReportName()), v, CharGraphicUnit.create(20),
                        CompsHelper.MODEL_TRUE, ToStringFilterHelper.getFromAny(), content);
            CompHandle r = EditBox.create(cFactory, rep);

            return r;
        }
        private void addPanel(Panel panel, CompHandle handle)
        {
            panel.add(handle, ImmOption.createNone());
        }
        private CreateRepEmptyReportCmd tryShow()
        {
            var st = this;

            // The panel has an inset of 5 on every side.
            Panel p = FrameworkCreator.createPanelWithInsets(Insets.create(5, 5, 5, 5), new UniLayout(1, 0, 20, 10));

            DialogContent content = new DialogContent(dictionary.get(genrap.lang.helpers.HeaderDictLabelKeys.getReposedReportSaveDesc()), p.getHandle());

            st.createContent(p, content);

            content.setInitialFocusTransfer(initialFocusTransfer);

            DialogResult dr = OkCancelDialog.show(parentComp, cFactory,
                    dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getReposedReportSaveAs()),
                    content, dictionary);

            CreateRepEmptyReportCmd res;

            // A dialog result other than OK or CANCEL throws.
            if (dr.isOK()) res = st.getResult();
            else if (dr.isCANCEL()) res = null;
            else throw Err.err();

            return res;
        }
        private CreateRepEmptyReportCmd getResult()
        {
            var st = this;

            StringInput name = (StringInput)textSM.getModel().get();
            // Trimmed, so leading and trailing spaces typed by the user are not part of the report
            // name.
            String cressN = InputHelper.getString(name).Trim();
            // The path comes from whichever node pointer the tree view holds when OK is pressed.
            ReposedReportPath path = RepositoryTreeFunc.convert(st.getTreeView().getNodePtr());

            return CreateRepEmptyReportCmd.create(path, cressN);
        }
        private TreeView getTreeView()
        {
            return (TreeView)treeSM.get();
        }

        public class DirsTreeMM : SingleTreeMM
        {
            private RepositoryDirsTree owner;
            /// <summary>
            /// Stores the view returned by setNodePtr back into treeSM, which is what getResult
            /// later reads.
            /// </summary>
            public virtual void setSelectedNode(TreeNodePtr ptr)
            {
                TreeView @new = owner.getTreeView().setNodePtr(ptr);
                owner.treeSM.set(@new);
            }
            public virtual bool startDrag(bool special)
            {
                // Dragging is refused for every node.
                return false;
            }
            /// <summary>
            /// Builds the new expanded set from the current one and ptr with the helper, then
            /// stores the updated view in treeSM.
            /// </summary>
            public virtual void expand(TreeNodePtr ptr)
            {
                TreeView v = (TreeView)owner.treeSM.get();
                TreeNodePtrSet v1 = TreeViewHelper.changeExpNodePtrSet(v.getExpandedNodes(),
                     ptr);
                owner.treeSM.set(v.setExpandedNodes(v1));
            }
            /// <summary>
            /// Double clicks are ignored; choosing a node goes only through setSelectedNode.
            /// </summary>
            public virtual void handleDoubleClick(TreeNodePtr ptr)
            {
            }
            public virtual void collapse(TreeNodePtr ptr)
            {
                // Mirrors expand, using the collapse helper to derive the expanded set before
                // storing the view.
                TreeView v = (TreeView)owner.treeSM.get();
                TreeNodePtrSet v1 = TreeViewHelper.getCollapsedNodePtrSet(v.getExpandedNodes(),
                     ptr);
                v = v.setExpandedNodes(v1);

                owner.treeSM.set(v);
            }
            public DirsTreeMM(RepositoryDirsTree owner) : base()
            {
                this.owner = owner;
            }
        }
    }
}
