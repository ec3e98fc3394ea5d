// Field tree of the expression creator: the entities and values of the environment stack, the report parameters, all entities of the data set and the procedures, each with the text it inserts into the expression.
using System.Text;
using genrap.melvoro.intf;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.ui.appLogic.ctrls.exprcreator.types;
using genrap.ui.appLogic.erschema.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.resources;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using ocean.common;
using ocean.models;
using schema.runtime.datatypes;
using genrap.lang.helpers;
using Dictionary = genrap.ui.lang.Dictionary;
using EntityDefs = genrap.odl.intf.types.erschema.EntityDefs;
using EntityRelArray = genrap.ui.appLogic.ctrls.exprcreator.types.EntityRelArray;
using EntityRel = genrap.ui.appLogic.ctrls.exprcreator.types.EntityRel;

namespace genrap.ui.appLogic.ctrls.exprcreator.helpers
{
	/// <summary>
	/// Selecting a node shows the text it would insert, double-clicking inserts it; both go to the
	/// dialog through FieldsTreeMM. The inserted text follows the expression syntax of the
	/// printer: an attribute is [env/links/name] (for example "[./->Orders/Amount]", "[/param/Name]",
	/// "[./../2/Name]"), an entity reached by links is [env/links], a whole entity is [*Name], a
	/// value of the stack is valueref(stack, item) and a value parameter is param("name").
	/// Entities open lazily, so cyclic relations never build an endless tree.
	/// </summary>
	public class FieldsTree
	{
		public interface FieldsTreeMM
		{
			void insertField(FieldSpecInfo fsi);
			void selectedField(FieldSpecInfo fsi);
			void selectedEmpty();
		}

		private readonly CompsFactory cFactory;
		private readonly FieldsTreeMM mm;
		private readonly Dictionary dict;
		private readonly ExpressionCreatorIntf ecIntf;
		private readonly MelvoRoIntfFunc melvoRoIntf;
		private readonly SimpleModel treeSM;

		public FieldsTree(CompsFactory cFactory, FieldsTreeMM mm, Dictionary dict, ExpressionCreatorIntf ecIntf)
		{
			this.cFactory = cFactory;
			this.mm = mm;
			this.dict = dict;
			this.ecIntf = ecIntf;
			this.melvoRoIntf = ecIntf.createMelvoRoIntf();
			this.treeSM = new SimpleModel(TreeView.create(TreeNodePtr.EMPTY, createNodes(ecIntf.getStack()), TreeNodePtrSet.EMPTY));
		}

		public virtual CompHandle getHandle()
		{
			return cFactory.createSingleTree(Config.TREE_SIZE, treeSM.getModel(), new TreeMM(this), new ConstModel(new Menu(Menu.ItemArray.ZERO)));
		}

		/// <summary>
		/// Rebuilds the tree for the stack at the caret; expanded nodes and the selection are reset.
		/// </summary>
		public virtual void updateStack(EnvStack envStack)
		{
			treeSM.set(TreeView.create(TreeNodePtr.EMPTY, createNodes(ecIntf.convertEnvStack(envStack)), TreeNodePtrSet.EMPTY));
		}

		/// <summary>
		/// The stack comes first (level 0 is the innermost), then the report parameters, all
		/// entities and the procedures, each group only when it has something to show.
		/// </summary>
		private TreeViewNodes createNodes(Stack stack)
		{
			TreeViewNodes nodes = TreeViewNodes.EMPTY;
			for (int i = 0; i < stack.size(); i++)
			{
				StackElem elem = stack.get(i);
				StackItems items = elem.getItems();
				for (int j = 0; j < items.size(); j++)
				{
					nodes = addStackItem(nodes, elem.getIdent(), items.get(j), i, j);
				}
			}
			nodes = addGroup(nodes, getStr(dict.get(OtherlabelDictLabelKeys.getReportParams())), createParamNodes());
			nodes = addGroup(nodes, getStr(dict.get(OtherlabelDictLabelKeys.getExpressionCreatorAllEntities())), createDomainNodes());
			TreeViewNodes procs = ProceduresTree.getTree(dict, ecIntf, ecIntf.getUFNames().getFun().getByFun(), this);
			nodes = addGroup(nodes, getStr(dict.get(OtherlabelDictLabelKeys.getMetadataFuns())), procs);
			return nodes;
		}

		private TreeViewNodes addStackItem(TreeViewNodes nodes, EnvIdent ident, StackItem item, int stackIx, int itemIx)
		{
			if (item.isEntity())
			{
				EntityRefOption entOpt = item.asEntity();
				string label = ecIntf.getEntityLabel(ident, entOpt);
				if (entOpt.isEntity())
				{
					EntityRef entRef = entOpt.asEntity();
					return addEntity(nodes, label, entRef, EnvRef.mkLocal(stackIx, itemIx), LinkPath.EMPTY, ecIntf.getIconForEntity(entRef));
				}
				else if (entOpt.isUnknown())
				{
					// An entity of unknown type has no attributes to offer.
					TreeViewNode n = TreeViewNode.create(getId(nodes), label, EditableOption.createNo(), IconsFunc.GRID, IconsFunc.GRID, null, null, TreeChildren.createNone());
					return nodes.add(n);
				}
				else
				{
					throw Err.errM(entOpt);
				}
			}
			else if (item.isValue())
			{
				string label = ecIntf.getValueLabel(ident, item.asValue());
				FieldTreeNode data = FieldTreeNode.createValue(LocalEnvRef.create(stackIx, itemIx));
				TreeViewNode n = TreeViewNode.create(getId(nodes), label, EditableOption.createNo(), IconsFunc.COLUMN, IconsFunc.COLUMN, null, data, TreeChildren.createNone());
				return nodes.add(n);
			}
			else
			{
				throw Err.errM(item);
			}
		}

		/// <summary>
		/// Entity parameters open like stack entities, rooted at the parameter; value parameters
		/// are leaves.
		/// </summary>
		private TreeViewNodes createParamNodes()
		{
			TreeViewNodes nodes = TreeViewNodes.EMPTY;
			VEParams @params = ecIntf.getParams(melvoRoIntf);
			for (int i = 0; i < @params.size(); i++)
			{
				VEParam p = @params.get(i);
				if (p.isEntity())
				{
					EntityParam ep = p.asEntity();
					nodes = addEntity(nodes, ep.getName(), ep.getRef(), EnvRef.createParam(ep.getParam()), LinkPath.EMPTY, ecIntf.getIconForEntity(ep.getRef()));
				}
				else if (p.isValue())
				{
					ValueParam vp = p.asValue();
					FieldTreeNode data = FieldTreeNode.createParam(vp.getParam());
					TreeViewNode n = TreeViewNode.create(getId(nodes), vp.getName(), EditableOption.createNo(), IconsFunc.BULLET_ARROW, IconsFunc.BULLET_ARROW, null, data, TreeChildren.createNone());
					nodes = nodes.add(n);
				}
				else
				{
					throw Err.errM(p);
				}
			}
			return nodes;
		}

		/// <summary>
		/// Every entity the privileges allow, inserted as a whole ([*Name]); sorted by label.
		/// </summary>
		private TreeViewNodes createDomainNodes()
		{
			TreeViewNodes nodes = TreeViewNodes.EMPTY;
			EntityDefs.Entry[] entries = ecIntf.getEntities().getAll();
			for (int i = 0; i < entries.Length; i++)
			{
				EntityDefs.Entry e = entries[i];
				Err.errN(e);
				EntityRef entRef = EntityRef.create(e.key);
				if (ecIntf.checkEntity(melvoRoIntf, entRef))
				{
					Image icon = ecIntf.getIconForEntity(entRef);
					// The environment reference is not used for a whole entity; the domain flag
					// selects the [*Name] form.
					FieldTreeNode data = FieldTreeNode.mkEntity(entRef, EnvRef.mkLocal(0, 0), LinkPath.EMPTY, true);
					TreeViewNode n = TreeViewNode.create(getId(nodes), ecIntf.getDomainLabel(entRef), EditableOption.createNo(), icon, icon, null, data, TreeChildren.createNone());
					nodes = nodes.add(n);
				}
			}
			return TreeHelper.sortByName(nodes);
		}

		private TreeViewNodes addEntity(TreeViewNodes nodes, string label, EntityRef entRef, EnvRef envRef, LinkPath link, Image icon)
		{
			FieldTreeNode data = FieldTreeNode.mkEntity(entRef, envRef, link, false);
			TreeViewNode n = TreeViewNode.create(getId(nodes), label, EditableOption.createNo(), icon, icon, null, data, TreeChildren.createLazy());
			return nodes.add(n);
		}

		private static TreeViewNodes addGroup(TreeViewNodes nodes, string label, TreeViewNodes children)
		{
			if (children.size() == 0)
			{
				return nodes;
			}
			TreeViewNode n = TreeViewNode.create(getId(nodes), label, EditableOption.createNo(), IconsFunc.FOLDER, IconsFunc.FOLDER, null, null, TreeChildren.createChildren(children));
			return nodes.add(n);
		}

		/// <summary>
		/// Adds the attributes (and user expressions) of the entity reached from envRef by link,
		/// then its relations, each relation opening lazily one link further.
		/// </summary>
		public virtual TreeViewNodes addEntityRefNodes(TreeViewNodes nodes, EnvRef envRef, LinkPath link, EntityRef entRef)
		{
			string prefix = ecIntf.getLabel(envRef) + getLinkText(link);
			EntityAttrOrExprArray attrs = ecIntf.getAttrOrExprArray(melvoRoIntf, entRef);
			for (int i = 0; i < attrs.size(); i++)
			{
				EntityAttrOrExpr attr = attrs.get(i);
				AttrRefOrValExpr ae = attr.getAttrOrExpr();
				Image icon = ae.isAttr() ? ecIntf.getIconForAttr(entRef, ae.asAttr()) : IconsFunc.EXPRESSION_CREATOR;
				string label = new StringBuilder().Append(attr.getName()).Append(" : ").Append(ecIntf.getTypeLabel(attr.getType())).ToString();
				string text = new StringBuilder().Append("[").Append(prefix).Append(attr.getName()).Append("]").ToString();
				FieldTreeNode data = FieldTreeNode.mkField(attr.getName(), text);
				TreeViewNode n = TreeViewNode.create(getId(nodes), label, EditableOption.createNo(), icon, icon, null, data, TreeChildren.createNone());
				nodes = nodes.add(n);
			}
			EntityRelArray rels = ecIntf.getRefs(melvoRoIntf, entRef);
			for (int i = 0; i < rels.size(); i++)
			{
				EntityRel rel = rels.get(i);
				Image icon = ecIntf.getIconForRel(entRef, rel.getToEntity(), rel.getLink());
				nodes = addEntity(nodes, ecIntf.getRelLabel(rel.getLink()), rel.getToEntity(), envRef, link.add(rel.getLink()), icon);
			}
			return nodes;
		}

		/// <summary>
		/// "-&gt;A/&lt;-B/" for a forward link A then a backward link B; "" for no links.
		/// </summary>
		private string getLinkText(LinkPath link)
		{
			StringBuilder buf = new StringBuilder();
			for (int i = 0; i < link.size(); i++)
			{
				RelLink rl = link.get(i);
				buf.Append(rl.getForward() ? "->" : "<-").Append(ecIntf.getRelLabel(rl)).Append("/");
			}
			return buf.ToString();
		}

		/// <summary>
		/// The text an entity node inserts: [*Name] for a whole entity, otherwise [env/links] as
		/// the printer writes a link, e.g. "[.]", "[./->Orders]" or "[/param]".
		/// </summary>
		private string getEntityText(EntityRefNode ent)
		{
			if (ent.getDomain())
			{
				return ecIntf.getDomainLabel(ent.getType());
			}
			string env = ecIntf.getLabel(ent.getEnvRef());
			env = env.Substring(0, env.Length - 1);
			StringBuilder buf = new StringBuilder().Append("[").Append(env);
			if (ent.getLink().size() > 0)
			{
				string links = getLinkText(ent.getLink());
				buf.Append("/").Append(links.Substring(0, links.Length - 1));
			}
			return buf.Append("]").ToString();
		}

		private FieldSpecInfo tryGetSpec(FieldTreeNode node)
		{
			FieldSpecInfo spec = FieldHelper.tryGetFieldSpec(node);
			if (spec == null && node.isEntity())
			{
				string text = getEntityText(node.asEntity());
				spec = FieldSpecInfo.create(text, text.Length);
			}
			return spec;
		}

		private TreeView getTreeView()
		{
			return (TreeView)treeSM.get();
		}

		private FieldTreeNode tryGetData(TreeNodePtr ptr)
		{
			TreeViewNode node = TreeViewHelper.tryFindTreeNode(getTreeView().getNodes(), ptr);
			return node == null ? null : (FieldTreeNode)node.tryGetData();
		}

		/// <summary>
		/// Node ids are the sibling positions, "0", "1", ...
		/// </summary>
		private static string getId(TreeViewNodes nodes)
		{
			return nodes.size().ToString();
		}

		private static string getStr(Model strModel)
		{
			return (string)strModel.get();
		}

		private class Expander : TreeViewHelper.LazyChildrenExpander
		{
			private readonly FieldsTree owner;

			public Expander(FieldsTree owner)
			{
				this.owner = owner;
			}

			public virtual TreeViewNodes figureChildren(ImmObject parentData)
			{
				EntityRefNode ent = ((FieldTreeNode)parentData).asEntity();
				return owner.addEntityRefNodes(TreeViewNodes.EMPTY, ent.getEnvRef(), ent.getLink(), ent.getType());
			}
		}

		private class TreeMM : SingleTreeMM
		{
			private readonly FieldsTree owner;

			public TreeMM(FieldsTree owner)
			{
				this.owner = owner;
			}

			public virtual void setSelectedNode(TreeNodePtr ptr)
			{
				owner.treeSM.set(owner.getTreeView().setNodePtr(ptr));
				FieldTreeNode data = owner.tryGetData(ptr);
				FieldSpecInfo spec = data == null ? null : owner.tryGetSpec(data);
				if (spec == null)
				{
					owner.mm.selectedEmpty();
				}
				else
				{
					owner.mm.selectedField(spec);
				}
			}

			public virtual bool startDrag(bool special)
			{
				return false;
			}

			/// <summary>
			/// An entity's attributes and relations are built the first time it opens.
			/// </summary>
			public virtual void expand(TreeNodePtr ptr)
			{
				TreeView v = owner.getTreeView();
				TreeViewNodes nodes = TreeViewHelper.tryExpand(v.getNodes(), ptr, new Expander(owner));
				if (nodes != null)
				{
					v = v.setNodes(nodes);
				}
				owner.treeSM.set(v.setExpandedNodes(TreeViewHelper.changeExpNodePtrSet(v.getExpandedNodes(), ptr)));
			}

			public virtual void collapse(TreeNodePtr ptr)
			{
				TreeView v = owner.getTreeView();
				owner.treeSM.set(v.setExpandedNodes(TreeViewHelper.getCollapsedNodePtrSet(v.getExpandedNodes(), ptr)));
			}

			/// <summary>
			/// Inserts the node's text; folders and unknown entities insert nothing.
			/// </summary>
			public virtual void handleDoubleClick(TreeNodePtr ptr)
			{
				FieldTreeNode data = owner.tryGetData(ptr);
				FieldSpecInfo spec = data == null ? null : owner.tryGetSpec(data);
				if (spec != null)
				{
					owner.mm.insertField(spec);
				}
			}
		}
	}
}
