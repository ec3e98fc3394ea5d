/*
 * Builds and runs the dialog in which a user picks fields of one entity, each returned with its
 * user-facing name and display format. The static tryShow looks up the entity, builds the dialog,
 * and either shows it or returns the initial selection at once. Construction creates a tree of
 * fields and default fields filtered by privileges, and keeps both in a shared SimpleModel state.
 * The tree, the order list and tryGetSelectedFields all read that state. Names and formats are
 * taken from the UFNames dictionaries for the entity at the end of each field's link path.
 */
using System;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using genrap.odl.intf.types.erschema;
using genrap.reportschema.clipboard;
using genrap.reportschema.document;
using genrap.ufn;
using genrap.ufn.intf;
using genrap.ufn.intf.types;
using genrap.melvoro.factory;
using genrap.melvoro.intf;
using genrap.melvoro.types;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.expr;
using genrap.lang.helpers;
using ocean.common;
using ocean.models;
using Dim = genrap.ui.framework.types.Dim;
using ListItem = genrap.ui.compLib.types.ListItem;

namespace genrap.ui.appLogic.mgrs
{
	public class SelectEntityFieldsDialog : Object
	{
		private readonly genrap.ui.compLib.@base.CompsFactory cFactory;
		private readonly SimpleModel dialogStateSM;
		private readonly genrap.odl.intf.types.erschema.ERSchema er;
		private readonly genrap.ufn.intf.types.UFNames ufn;
		private readonly genrap.ufn.intf.types.DefaultFields df;
		private readonly genrap.odl.intf.types.expr.EntityRef ent;
		private readonly genrap.ui.lang.Dictionary dictionary;
		/// <summary>
		/// Builds the field tree and its tree model, sharing the melvoRoIntf instance that filters
		/// the default fields.
		/// </summary>
		private readonly SelectEntityFieldsTree treeEngine;
		private readonly bool favourites;
		private readonly genrap.melvoro.intf.MelvoRoIntfFunc melvoRoIntf;
		private const int MAX_ENT_NAME_LEN = 15;
		/// <summary>
		/// Starts as an empty proc and is replaced only when createTreeAndListPanel builds the
		/// tree, so it must run before createContent hands it to the dialog.
		/// </summary>
		private Proc initialFocusTransfer;
		
		/// <summary>
		/// Field order matters here: er, ufn and melvoRoIntf must be set before getDefaultFields
		/// runs, because filtering default fields resolves link paths through er and checks
		/// attributes through melvoRoIntf. The tree is built from the filtered defaults, and its
		/// node pointers become the initial order list of the dialog state.
		/// </summary>
		private SelectEntityFieldsDialog(genrap.ui.compLib.@base.CompsFactory cFactory, genrap.odl.intf.types.erschema.ERSchema er, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.ODDLIndex oddlIndex, genrap.odl.intf.types.erschema.EntityDefs.Entry entry, genrap.ui.lang.Dictionary dictionary, genrap.odl.intf.types.erschema.SchemaPrivileges privilegesOrNull, bool cropToUFN, bool favourites, Model ufsConfM) : base()
		{
			this.initialFocusTransfer = CompsHelper.EMPTY_PROC;
			this.cFactory = cFactory;
			this.er = er;
			this.ufn = ufn;
			this.ent = EntityRef.create(entry.key);
			this.dictionary = dictionary;
			this.melvoRoIntf = MelvoRoFactoryFunc.createMelvoRoIntf(ufn, er, (UFSCompConfig) ufsConfM.get());
			this.df = this.getDefaultFields(this.ent, privilegesOrNull);
			this.treeEngine = SelectEntityFieldsTree.create(er, ufn, oddlIndex, dictionary, privilegesOrNull, cropToUFN, ufsConfM, this.melvoRoIntf);
			this.favourites = favourites;
			MultiSelTreeView treeView = this.treeEngine.createTree(this.ent, this.df);
			SelectEntityFieldsDialogState dialogState = SelectEntityFieldsDialogState.create(treeView, this.getListItems(treeView));
			this.dialogStateSM = new ocean.models.SimpleModel(dialogState);
		}
		
		private TreeNodesPtr getListItems(MultiSelTreeView treeView)
		{
			return treeView.getNodesPtr();
		}
		
		private static EntityDefs.Entry tryGetEntry(genrap.odl.intf.types.erschema.ERSchema er, EntityRef elem)
		{
			return er.getEntities().tryGetEntry(elem.getEntityName());
		}
		
		/// <summary>
		/// Returns EMPTY when the entity is not in the schema. The dialog is shown only when
		/// special is set or no default fields survive filtering. Otherwise the initial selection
		/// built from the defaults is returned without showing anything. For example, an entity
		/// with three permitted default fields and special false returns those fields directly.
		/// </summary>
		public static SelectedEntityFieldArray tryShow(ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFactory, genrap.odl.intf.types.expr.EntityRef elem, genrap.odl.intf.types.erschema.ERSchema er, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.ODDLIndex oddlIndex, bool special, genrap.ui.lang.Dictionary dictionary, genrap.odl.intf.types.erschema.SchemaPrivileges privilegesOrNull, bool cropToUFN, bool favourites, Model ufsConfM)
		{
			EntityDefs.Entry entry = SelectEntityFieldsDialog.tryGetEntry(er, elem);
			SelectEntityFieldsDialog selDialog;
			if (entry == null)
			{
				return SelectedEntityFieldArray.EMPTY;
			}
			selDialog = new SelectEntityFieldsDialog(cFactory, er, ufn, oddlIndex, entry, dictionary, privilegesOrNull, cropToUFN, favourites, ufsConfM);
			if (special || selDialog.df.size() == 0)
			{
				return selDialog.tryShow(pc);
			}
			else
			{
				return selDialog.tryGetSelectedFields();
			}
		}
		
		/// <summary>
		/// Turns each pointer in the order list into a SelectedEntityField. It returns three kinds
		/// of result. EMPTY comes back as soon as a pointer resolves to a tree node that carries no
		/// data. Null comes back when a pointer yields no selected data, or when the list produces
		/// no fields at all. Otherwise the array keeps the order of the list.
		/// </summary>
		private SelectedEntityFieldArray tryGetSelectedFields()
		{
			SelectedEntityFieldArray selEntFields = SelectedEntityFieldArray.EMPTY;
			SelectEntityFieldsDialogState dState = (SelectEntityFieldsDialogState) this.dialogStateSM.get();
			MultiSelTreeView tree = dState.getTreeView();
			TreeNodesPtr orderList = dState.getOrderList();
			int i;
			for (i = 0; i < orderList.size(); i = i + 1)
			{
				TreeNodePtr ptr = orderList.get(i);
				TreeViewNode node = TreeViewHelper.tryFindTreeNode(tree.getNodes(), ptr);
				if (node != null && this.isEmptyViewNode(node))
				{
					return SelectedEntityFieldArray.EMPTY;
				}
				ColSelSelectedAttr selAttr = SelectEntityFieldsTree.tryFigureSelectedData(ptr, tree.getNodes(), this.ent);
				if (selAttr == null)
				{
					return null;
				}
				AttrOrExpr attrOrExpr = selAttr.getAttrOrExpr();
				ScalarLinkPath scalarLinkPath = selAttr.getLinkPath();
				// Names and formats are looked up against the entity reached through the link
				// path, not the dialog's own entity.
				LinkPath linkPath = this.getLinkPath(scalarLinkPath);
				SelectedAttrOrExpr selAttrExpr;
				string ufAttrName;
				string exprName;
				if (attrOrExpr.isAttr())
				{
					AttrRef attr = attrOrExpr.asAttr();
					exprName = attr.getKey();
					selAttrExpr = SelectedAttrOrExpr.createAttr(attr);
					ufAttrName = this.getUFName(exprName, this.ent, linkPath);
				}
				else if (attrOrExpr.isExpr())
				{
					ExprWithName expr = attrOrExpr.asExpr();
					exprName = expr.getName();
					ValueExpr expression = expr.getExpr();
					selAttrExpr = SelectedAttrOrExpr.createExpr(expression);
					ufAttrName = this.getUFName(exprName, this.ent, linkPath);
				}
				else
				{
					throw Err.errM((object) attrOrExpr);
				}
				// The format comes from the UFN dictionary and is mapped to the report-schema
				// ExprFormat. When the dictionary holds no format, it falls back to plain with no
				// break symbol.
				genrap.reportschema.document.ExprFormat format = ExprFormatUFNToRSMapper.convert(this.getUFFormat(exprName, this.ent, linkPath));
				selEntFields = selEntFields.add(SelectedEntityField.create(selAttrExpr, scalarLinkPath, ufAttrName, format));
			}
			if (selEntFields.size() == 0)
			{
				selEntFields = null;
			}
			return selEntFields;
		}
		
		private bool isEmptyViewNode(TreeViewNode node)
		{
			return node.tryGetData() == null;
		}
		
		/// <summary>
		/// An aggregate path contributes its inner link path; a simple path already is the link
		/// path. Any other kind is raised as an error through Err.errM.
		/// </summary>
		private LinkPath getLinkPath(genrap.odl.intf.types.query.ScalarLinkPath spath)
		{
			LinkPath path;
			if (spath.isAggr())
			{
				genrap.odl.intf.types.query.AggrLinkPath aggr = spath.asAggr();
				path = aggr.getLinkPath();
			}
			else if (spath.isSimple())
			{
				path = spath.asSimple();
			}
			else
			{
				throw Err.errM((object) spath);
			}
			return path;
		}
		
		/// <summary>
		/// Entity names longer than 15 characters are cut to 12 characters plus "...", so the
		/// result is exactly 15 long. A 20-character name becomes its first 12 characters followed
		/// by "...". A name of exactly 15 characters is kept whole.
		/// </summary>
		private DialogContent createContent()
		{
			string entityName = this.getUFNEntityName(this.ent);
			if (entityName.Length > MAX_ENT_NAME_LEN)
			{
				entityName = entityName.Substring(0, 12) + "...";
			}
			ConstModel moreParamM = new ocean.models.ConstModel(entityName);
			Model titleM = this.favourites ? this.dictionary.get(HeaderDictLabelKeys.getFavourites(), (Model) moreParamM) : this.dictionary.get(HeaderDictLabelKeys.getFieldsToInsert(), (Model) moreParamM);
			Panel mainPanel = FrameworkCreator.createPanel((Layout) new UniLayout(2, 0, 0, 2));
			// createTreeAndListPanel must run before setInitialFocusTransfer, because it is what
			// replaces initialFocusTransfer with the tree's focus transfer.
			addToPanel(mainPanel, this.createTreeAndListPanel());
			DialogContent res = new DialogContent(titleM, mainPanel.getHandle());
			res.setInitialFocusTransfer(this.initialFocusTransfer);
			return res;
		}
		
		/// <summary>
		/// Components are added in this order: the all-fields label, a split panel, the
		/// selected-fields label, the tree, another split panel, and the order list.
		/// </summary>
		private CompHandle createTreeAndListPanel()
		{
			Panel panel = FrameworkCreator.createPanel((Layout) new UniLayout(3, 2, 5, 2));
			CompHandle resLabel = SelectEntityFieldsDialog.createTextLabel(this.cFactory, this.dictionary.get(LabelDictLabelKeys.getAllFieldsToSelect()));
			addToPanel(panel, resLabel);
			addToPanel(panel, this.cFactory.createVSplitPanel(0, 0).getHandle());
			CompHandle sellFieldsLabel = SelectEntityFieldsDialog.createTextLabel(this.cFactory, this.dictionary.get(LabelDictLabelKeys.getSelectedFields()));
			addToPanel(panel, sellFieldsLabel);
			CompHandle treeHandle = this.createTree();
			this.initialFocusTransfer = treeHandle.getFocusTransfer();
			addToPanel(panel, treeHandle);
			addToPanel(panel, this.cFactory.createVSplitPanel(0, 0).getHandle());
			addToPanel(panel, this.createOrderList());
			return panel.getHandle();
		}
		
		private CompHandle createTree()
		{
			// The tree reads its view through a TreeViewFilter over the shared state model. The
			// tree engine's model-model is also bound to that same state.
			MultiTreeMM modelModel = this.treeEngine.createTreeMM(this.dialogStateSM);
			return this.cFactory.createMultiTree(Dim.create(220, 200), this.getTreeModel(this.dialogStateSM.getModel()), modelModel, (Model) null);
		}
		
		/// <summary>
		/// Exposes the state's order list to the list component as a plain object array of
		/// TreeNodePtr values, one per entry and in the same order.
		/// </summary>
		public class OrderListFilter : Filter
		{
			private SelectEntityFieldsDialog owner;
			
			public virtual object filter(object o)
			{
				SelectEntityFieldsDialogState state = (SelectEntityFieldsDialogState) o;
				TreeNodesPtr list = state.getOrderList();
				int size = list.size();
				object[] items = new object[size];
				int index = 0;
				int i;
				for (i = 0; i < size; i = i + 1)
				{
					items[index] = list.get(i);
					index = index + 1;
				}
				return items;
			}
			
			public OrderListFilter(SelectEntityFieldsDialog owner) : base()
			{
				this.owner = owner;
			}
		}
		
		public class OrderListSetter : ArgProc
		{
			private SelectEntityFieldsDialog owner;
			
			public virtual void run(object o)
			{
			}
			
			public OrderListSetter(SelectEntityFieldsDialog owner) : base()
			{
				this.owner = owner;
			}
		}
		
		/// <summary>
		/// Always yields a None option, so the order list reports no selected item.
		/// </summary>
		public class NoSelectionFilter : Filter
		{
			private SelectEntityFieldsDialog owner;
			
			public virtual object filter(object o)
			{
				return ObjectOption.createNone();
			}
			
			public NoSelectionFilter(SelectEntityFieldsDialog owner) : base()
			{
				this.owner = owner;
			}
		}
		
		/// <summary>
		/// Renders one order-list entry. It finds the tree node for the pointer in the current
		/// dialog state and shows that node's display text. The lookup result goes through Err.errN
		/// before its text is read.
		/// </summary>
		public class ListDisplayFilter : ListFilter
		{
			private SelectEntityFieldsDialog owner;
			
			public virtual ListItem convert(object o)
			{
				TreeNodePtr nodePtr = (TreeNodePtr) o;
				SelectEntityFieldsDialogState dState = (SelectEntityFieldsDialogState) this.owner.dialogStateSM.get();
				TreeViewNodes nodes = dState.getTreeView().getNodes();
				TreeViewNode node = TreeViewHelper.tryFindTreeNode(nodes, nodePtr);
				Err.errN((object) node);
				return ListItem.create(node.getTextToDisplay(), (string) null, (string) null, (java.lang.Integer) null);
			}
			
			public ListDisplayFilter(SelectEntityFieldsDialog owner) : base()
			{
				this.owner = owner;
			}
		}
		
		/// <summary>
		/// Ignores the value it is given and reads the state from stateModel, returning that
		/// state's tree view.
		/// </summary>
		public class TreeViewFilter : Filter
		{
			private SelectEntityFieldsDialog owner;
			public readonly Model stateModel;
			
			public virtual object filter(object o)
			{
				SelectEntityFieldsDialogState dState = (SelectEntityFieldsDialogState) this.stateModel.get();
				return dState.getTreeView();
			}
			
			public TreeViewFilter(SelectEntityFieldsDialog owner, Model stateModel) : base()
			{
				this.owner = owner;
				this.stateModel = stateModel;
			}
		}
		
		/// <summary>
		/// The order list takes its values from OrderListFilter and its selection from
		/// NoSelectionFilter, both filtering the same state model. Its rows are rendered by
		/// ListDisplayFilter.
		/// </summary>
		private CompHandle createOrderList()
		{
			Model fModel = new FilterModel(this.dialogStateSM.getModel(), new SelectEntityFieldsDialog.OrderListFilter(this));
			ArgProc changeOuterSel = new SelectEntityFieldsDialog.OrderListSetter(this);
			Model orderListFilteredModel = new FilterModel(this.dialogStateSM.getModel(), new SelectEntityFieldsDialog.NoSelectionFilter(this));
			return this.createList(changeOuterSel, orderListFilteredModel, fModel, this.getListDisplayFilter());
		}
		
		private ListFilter getListDisplayFilter()
		{
			return new SelectEntityFieldsDialog.ListDisplayFilter(this);
		}
		
		private CompHandle createList(ArgProc setter, Model getter, Model values, ListFilter filter)
		{
			// Binds setter, selection getter, values and item renderer into one ListAction,
			// passing CompsHelper.MODEL_TRUE as its second argument. The list is then sized with
			// 12 row units and 20 character units.
			ListAction listAction = new ListAction(setter, CompsHelper.MODEL_TRUE, getter, values, filter);
			return this.cFactory.createNewList(RowGraphicUnit.create(12), CharGraphicUnit.create(20), listAction, (Menu) null);
		}
		
		private Model getTreeModel(Model model)
		{
			return new FilterModel(model, new SelectEntityFieldsDialog.TreeViewFilter(this, model));
		}
		
		/// <summary>
		/// OK yields the current selection through tryGetSelectedFields, and Cancel yields null.
		/// Any other dialog result is raised as an error.
		/// </summary>
		private SelectedEntityFieldArray tryShow(ParentComp pc)
		{
			Model titleM = this.favourites ? this.dictionary.get(TitleDictLabelKeys.getFavourites()) : this.dictionary.get(TitleDictLabelKeys.getFieldsToInsert());
			DialogResult selected = OkCancelDialog.show(pc, this.cFactory, titleM, this.createContent(), this.dictionary);
			SelectedEntityFieldArray result;
			if (selected.isOK())
			{
				result = this.tryGetSelectedFields();
				return result;
			}
			if (selected.isCANCEL())
			{
				result = null;
				return result;
			}
			
			throw Err.errM((object) selected);
		}
		
		/// <summary>
		/// Falls back to a plain format with no break symbol in three cases: the entity has no
		/// attribute dictionary, the key is not in it, or the entry has no format.
		/// </summary>
		private genrap.ufn.intf.types.ExprFormat getUFFormat(string key, genrap.odl.intf.types.expr.EntityRef ent)
		{
			UFAttrDict attrDict = this.ufn.getAttr().getByEntAttr().tryGet(ent.getEntityName());
			if (attrDict == null)
			{
				return genrap.ufn.intf.types.ExprFormat.create(genrap.ufn.intf.types.ExprFormatKind.createPlain(), genrap.ufn.intf.types.BreakSymbolFormat.createNone());
			}
			else
			{
				UFAttrName attrName = attrDict.tryGet(key);
				if (attrName == null)
				{
					return genrap.ufn.intf.types.ExprFormat.create(genrap.ufn.intf.types.ExprFormatKind.createPlain(), genrap.ufn.intf.types.BreakSymbolFormat.createNone());
				}
				else if (attrName.tryGetFormat() != null)
				{
					return attrName.tryGetFormat();
				}
				else
				{
					return genrap.ufn.intf.types.ExprFormat.create(genrap.ufn.intf.types.ExprFormatKind.createPlain(), genrap.ufn.intf.types.BreakSymbolFormat.createNone());
				}
			}
		}
		
		/// <summary>
		/// Resolves the entity at the end of path before looking up the format, the same way
		/// getUFName does.
		/// </summary>
		private genrap.ufn.intf.types.ExprFormat getUFFormat(string key, genrap.odl.intf.types.expr.EntityRef start, genrap.odl.intf.types.expr.LinkPath path)
		{
			genrap.odl.intf.types.expr.EntityRef target = resolveTarget(this.er, start, path);
			return this.getUFFormat(key, target);
		}
		
		private static void addToPanel(Panel panel, CompHandle handle)
		{
			genrap.ui.framework.types.ImmOption noOption = genrap.ui.framework.types.ImmOption.createNone();
			panel.add(handle, noOption);
		}
		
		private static CompHandle createTextLabel(genrap.ui.compLib.@base.CompsFactory cFactory, Model textM)
		{
			return cFactory.createTextLabel(textM);
		}
		
		/// <summary>
		/// Uses the user-facing entity name when the UFN entity dictionary has one, and otherwise
		/// the raw entity name.
		/// </summary>
		private string getUFNEntityName(genrap.odl.intf.types.expr.EntityRef ent)
		{
			string name = ent.getEntityName();
			UFEntityName ufn = this.ufn.getEnt().getByEnt().tryGet(name);
			string displayName;
			if (ufn == null)
			{
				displayName = name;
			}
			else
			{
				displayName = ufn.getName();
			}
			return displayName;
		}
		
		/// <summary>
		/// Returns the user-facing attribute name when one exists, and otherwise the key itself.
		/// For example, with no dictionary entry for the key, the key is returned unchanged.
		/// </summary>
		private string getUFName(string key, genrap.odl.intf.types.expr.EntityRef ent)
		{
			UFAttrDict attrDict = this.ufn.getAttr().getByEntAttr().tryGet(ent.getEntityName());
			if (attrDict == null)
			{
				return key;
			}
			else
			{
				UFAttrName attrName = attrDict.tryGet(key);
				if (attrName == null)
				{
					return key;
				}
				else
				{
					return attrName.getName();
				}
			}
		}
		
		private string getUFName(string key, genrap.odl.intf.types.expr.EntityRef start, genrap.odl.intf.types.expr.LinkPath path)
		{
			genrap.odl.intf.types.expr.EntityRef target = resolveTarget(this.er, start, path);
			return this.getUFName(key, target);
		}
		
		/// <summary>
		/// Only the last link of the path decides the target. An empty path, or a last link whose
		/// relationship cannot be found, yields start. A forward link yields the relationship's
		/// target entity, and a backward link yields its source entity.
		/// </summary>
		private static genrap.odl.intf.types.expr.EntityRef resolveTarget(genrap.odl.intf.types.erschema.ERSchema er, genrap.odl.intf.types.expr.EntityRef start, genrap.odl.intf.types.expr.LinkPath path)
		{
			genrap.odl.intf.types.expr.EntityRef target;
			if (path.size() == 0)
			{
				target = start;
			}
			else
			{
				RelLink relLink = path.get(path.size() - 1);
				Relationship rel = SelectEntityFieldsDialog.tryGetRelationship(relLink, er.getRels());
				if (rel == null)
				{
					target = start;
				}
				else
				{
					if (!relLink.getForward())
					{
						target = rel.getEntFrom();
					}
					else
					{
						target = rel.getEntTo();
					}
				}
			}
			return target;
		}
		
		/// <summary>
		/// A user-defined relationship attached to the link takes precedence. Otherwise the
		/// relationship is looked up by name in the schema's relationship defs, and the result can
		/// be null.
		/// </summary>
		private static Relationship tryGetRelationship(RelLink relLink, RelationshipDefs rels)
		{
			UserDefRel userDefRel = relLink.tryGetUserDefRel();
			Relationship found;
			if (userDefRel != null)
			{
				found = userDefRel.getRel();
			}
			else
			{
				found = rels.tryGet(relLink.getRelRef().getRelName());
			}
			return found;
		}
		
		/// <summary>
		/// Keeps a default field only if melvoRoIntf.checkAttr accepts it for the privilege group
		/// on the entity its link path leads to. Expressions are checked by wrapping their name in
		/// an AttrRef. The privilege group is taken from privilegesOrNull once, before the loop.
		/// </summary>
		private DefaultFields filterDefaultFields(genrap.odl.intf.types.expr.EntityRef ent, DefaultFields all, genrap.odl.intf.types.erschema.SchemaPrivileges privilegesOrNull)
		{
			DefaultFields filtered = DefaultFields.EMPTY;
			UFNIntf ufnIntf = UFNFactory.create();
			PrivilegeGroup group = ufnIntf.tryGetGroup(privilegesOrNull);
			int i;
			for (i = 0; i < all.size(); i = i + 1)
			{
				DefaultField df = all.get(i);
				genrap.odl.intf.types.expr.EntityRef parent = this.getParentEntity(df, this.er, ent);
				AttrOrExpr aeOrE = df.getAttrOrExpr();
				if (aeOrE.isAttr())
				{
					if (this.melvoRoIntf.checkAttr(group, parent, aeOrE.asAttr()))
					{
						filtered = filtered.add(df);
					}
				}
				else if (aeOrE.isExpr())
				{
					AttrRef attrRef = AttrRef.create(aeOrE.asExpr().getName());
					if (this.melvoRoIntf.checkAttr(group, parent, attrRef))
					{
						filtered = filtered.add(df);
					}
				}
				else
				{
					throw Err.errM((object) aeOrE);
				}
			}
			return filtered;
		}
		
		/// <summary>
		/// Resolves the entity that owns a default field, using the inner path of an aggregate link
		/// path or the simple path as is.
		/// </summary>
		private genrap.odl.intf.types.expr.EntityRef getParentEntity(DefaultField df, genrap.odl.intf.types.erschema.ERSchema er, genrap.odl.intf.types.expr.EntityRef ent)
		{
			ScalarLinkPath spath = df.getLinkPath();
			genrap.odl.intf.types.expr.EntityRef parent;
			if (spath.isAggr())
			{
				AggrLinkPath aggr = spath.asAggr();
				parent = resolveTarget(er, ent, aggr.getLinkPath());
			}
			else if (spath.isSimple())
			{
				parent = resolveTarget(er, ent, spath.asSimple());
			}
			else
			{
				throw Err.errM((object) spath);
			}
			return parent;
		}
		
		/// <summary>
		/// When the UFN factory has no default fields for the entity, the result is EMPTY. That
		/// makes tryShow open the dialog instead of returning defaults.
		/// </summary>
		private DefaultFields getDefaultFields(genrap.odl.intf.types.expr.EntityRef ent, genrap.odl.intf.types.erschema.SchemaPrivileges privilegesOrNull)
		{
			DefaultFields allFields = UFNFactory.create().tryGetEntityUFFields(this.ufn, ent);
			DefaultFields fields;
			if (allFields != null)
			{
				fields = this.filterDefaultFields(ent, allFields, privilegesOrNull);
			}
			else
			{
				fields = DefaultFields.EMPTY;
			}
			return fields;
		}
	}
}
