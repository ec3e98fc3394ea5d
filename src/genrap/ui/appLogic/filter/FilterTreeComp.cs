/*
 * Builds and drives the tree of filter building blocks a user can pick from: variable references,
 * base references with their own header and footer items, the root entity's attributes and
 * relations, aggregate functions over detail or related rows, and a free expression node. The
 * whole tree is an immutable TreeView held in one SimpleModel, and every change builds a new
 * TreeView and writes it back. The tree widget reports selection, double click, expand and
 * collapse through FilterTreeMM, which calls back into this component. SelectedNodeFilter derives
 * the selected FilterTreeNode from the same model for whoever calls getSelectedModel. To-one
 * relations are built lazily on first expand; every other subtree is built eagerly when the tree
 * is created.
 */
using genrap.logic.intf.types;
using genrap.ufn.intf.types;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.datatypes;
using genrap.ui.compLib.types;
using genrap.ui.compLib.@base;
using genrap.ui.appLogic.erschema.types;
using genrap.ui.appLogic.filter.types;
using genrap.melvoro.intf;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.resources;
using genrap.ui.lang;
using genrap.lang.helpers;
using genrap.ui.framework;
using genrap.ui.framework.types;
using ocean.common;
using ocean.models;
using Dim = genrap.ui.framework.types.Dim;

namespace genrap.ui.appLogic.filter
{
    public class FilterTreeComp
    {

        /// <summary>
        /// One shared data object for every aggregation group node (the per-function groups and the
        /// "other elements" group), so group nodes carry no per-group data of their own.
        /// </summary>
        private static readonly FilterTreeNode AGGREGATIONS_NODE = FilterTreeNode.createAggregations(); 

        private static readonly TreeViewNodes EMPTY_NODES = TreeViewNodes.EMPTY; 

        /// <summary>
        /// Constant boolean true condition used for to-many relations, so the aggregation ranges
        /// over every related row without further restriction.
        /// </summary>
        private static readonly ValueExpr TRUE_FILTER = ValueExpr.createConstVal(TypedValue.create("true", DataType.createBoolean())); 

        /// <summary>
        /// Shared data for every to-many relation node; the relation itself is only encoded in that
        /// node's eagerly built aggregation children.
        /// </summary>
        private static readonly FilterTreeNode REL_TO_MANY = FilterTreeNode.createRelToMany(); 

        private static readonly AggrFunction MIN = AggrFunction.createMin(); 

        private static readonly AggrFunction MAX = AggrFunction.createMax(); 

        private static readonly AggrFunction AVG = AggrFunction.createAvg(); 

        private static readonly AggrFunction SUM = AggrFunction.createSum(); 

        /// <summary>
        /// Children marker for leaf nodes; tryExpand treats it as nothing to build.
        /// </summary>
        private static readonly TreeChildren NONE_NODE = TreeChildren.createNone(); 

        private readonly SimpleModel treeModel; 

        private readonly Dictionary dictionary; 

        private readonly CompsFactory cFactory; 

        private readonly FilterMgr.EntityIntf entityFunc; 

        private readonly FilterMgr.EntityLabelIntf labelFunc; 

        private const int HEIGHT = 0x140; 

        private const int FIELDS_WIDTH = 0xc8; 

        /// <summary>
        /// Environment used for attributes of the root entity and of a base reference's detail
        /// rows; nested relation nodes keep this environment and only extend the link path.
        /// </summary>
        private static readonly EnvRef TOP_REF = EnvRef.createLocal(LocalEnvRef.create(0, 0)); 

        private readonly MelvoRoIntfFunc melvoRoIntf; 

        public FilterTreeComp(FilterAvailableFields avlFields, CompsFactory cFact, FilterMgr.EntityIntf entityFunc, FilterMgr.EntityLabelIntf labelFunc, Dictionary dictionary, MelvoRoIntfFunc melvoRoIntf)
        {
            this.cFactory = cFact;
            this.entityFunc = entityFunc;
            this.labelFunc = labelFunc;
            this.dictionary = dictionary;
            this.melvoRoIntf = melvoRoIntf;
            // Must run after the fields above are set, because building the tree already reads
            // entityFunc, labelFunc and dictionary for icons, labels and attributes.
            this.treeModel = new SimpleModel(this.createTreeView(avlFields));
        }

        public virtual CompHandle getHandle(Action addAction)
        {
            return this.createAvlFields(addAction);
        }

        /// <summary>
        /// The returned model is recomputed from the tree model through SelectedNodeFilter, so it
        /// follows every selection change made by doSelectNode.
        /// </summary>
        public virtual Model getSelectedModel()
        {
            ocean.models.Filter f = new SelectedNodeFilter(this);
            return new FilterModel(this.getTreeModel(), f);
        }

        private FilterTreeNode tryAsFilterTreeNode(schema.runtime.datatypes.ImmObject selectedOrNull)
        {
            // A null selection passes through as null; any other data must be a FilterTreeNode,
            // since the direct cast throws otherwise.
            return ((FilterTreeNode)(object)(selectedOrNull));
        }

        /// <summary>
        /// Top-level order is variable references, base references, the optional root entity
        /// folder, and finally the expression node. Because the expression node is always added,
        /// the list is never empty and the initial selection is the first top-level node, "/0".
        /// </summary>
        private TreeView createTreeView(FilterAvailableFields avlFields)
        {
            TreeViewNodes nodes = FilterTreeComp.EMPTY_NODES;
            nodes = this.addVarRefsNodes(nodes, avlFields.getVarRefs());
            nodes = this.addBaseRefsNodes(nodes, avlFields.getBaseRefs());
            {
                EntityField eef = avlFields.tryGetEntity();
                
                if (eef != null)
                    nodes = this.addRootEntityTreeNode(nodes, eef);
            }
            nodes = this.addNode(nodes, FilterTreeNode.createExpr(), ((string)(this.dictionary.get(OtherlabelDictLabelKeys.getFilterExprName()).get())), IconsFunc.FUNCTION, FilterTreeComp.NONE_NODE);
            TreeNodePtr ptr = TreeNodePtr.EMPTY;
            if (nodes.size() > 0)
                ptr = ptr.add(this.getTreeNodeId(0));
            return TreeView.create(ptr, nodes, TreeNodePtrSet.EMPTY);
        }

        /// <summary>
        /// Recursive through createBaseRefNodes, since a base reference may itself hold
        /// header/footer base references; each level gets its own id sequence starting at "/0".
        /// </summary>
        private TreeViewNodes addBaseRefsNodes(TreeViewNodes nodes, FilterAvailableBaseRefs baseRefs)
        {
            for (int i = 0, size = baseRefs.size(); i < size; i++)
            {
                FilterAvailableBaseRef baseRef = baseRefs.get(i);
                FilterTreeNode n = FilterTreeNode.mkBaseRef(baseRef.getId());
                string label = this.getLabel(baseRef);
                TreeChildren children = this.createBaseRefNodes(baseRef);
                nodes = this.addNode(nodes, n, label, this.getEntityIconForBaseRef(baseRef), children);
            }
            return nodes;
        }

        /// <summary>
        /// A base reference without an entity type gets the generic grid icon; a typed one gets its
        /// entity's icon.
        /// </summary>
        private Image getEntityIconForBaseRef(FilterAvailableBaseRef baseRef)
        {
            EntityRef type = baseRef.tryGetType();
            Image x;
            if (type == null)
                x = IconsFunc.GRID;
            else
                x = this.entityFunc.getIconForEntity(type);
            return x;
        }

        /// <summary>
        /// Children are the header/footer expressions, nested header/footer base references and,
        /// only when the base reference has an entity type, count/exist and aggregations over its
        /// detail rows. The detail rows are addressed through a for-expression built from the base
        /// reference id.
        /// </summary>
        private TreeChildren createBaseRefNodes(FilterAvailableBaseRef baseRef)
        {
            EntityRef type = baseRef.tryGetType();
            TreeViewNodes nodes = FilterTreeComp.EMPTY_NODES;
            ForExprFilterExpr forExpr = ForExprFilterExpr.createExprId(baseRef.getId());
            nodes = this.addVarRefsNodes(nodes, baseRef.getHeaderFooterExprs());
            nodes = this.addBaseRefsNodes(nodes, baseRef.getHeaderFooterBaseRefs());
            if (type != null)
                nodes = this.addAggregationNodes(nodes, type, forExpr, baseRef.getDetailExprs());
            return TreeChildren.createChildren(nodes);
        }

        /// <summary>
        /// Count and exist nodes are always added; the SUM, AVG, MAX and MIN groups follow in that
        /// order, each dropped by addAggregs when no expression or attribute qualifies for that
        /// function. The attribute list is fetched once and reused for all four functions.
        /// </summary>
        private TreeViewNodes addAggregationNodes(TreeViewNodes nodes, EntityRef entityRef, ForExprFilterExpr forExpr, FilterAvailableVarRefArray exprs)
        {
            FilterTreeNode countNode = this.createCountTreeNode(forExpr);
            FilterTreeNode existNode = this.createExistTreeNode(forExpr);
            nodes = this.addNode(nodes, countNode, ((string)(this.dictionary.get(OtherlabelDictLabelKeys.getNumberOfRecord()).get())), IconsFunc.FUNCTION_GRID, FilterTreeComp.NONE_NODE);
            nodes = this.addNode(nodes, existNode, ((string)(this.dictionary.get(OtherlabelDictLabelKeys.getExistRecord()).get())), IconsFunc.FUNCTION_GRID, FilterTreeComp.NONE_NODE);
            genrap.ui.appLogic.erschema.types.EntityAttrOrExprArray attrs = this.entityFunc.getAllAttrs(entityRef);
            nodes = this.addAggregs(nodes, this.createAggregationsNodes(entityRef, attrs, exprs, forExpr, FilterTreeComp.SUM), FilterTreeComp.SUM);
            nodes = this.addAggregs(nodes, this.createAggregationsNodes(entityRef, attrs, exprs, forExpr, FilterTreeComp.AVG), FilterTreeComp.AVG);
            nodes = this.addAggregs(nodes, this.createAggregationsNodes(entityRef, attrs, exprs, forExpr, FilterTreeComp.MAX), FilterTreeComp.MAX);
            nodes = this.addAggregs(nodes, this.createAggregationsNodes(entityRef, attrs, exprs, forExpr, FilterTreeComp.MIN), FilterTreeComp.MIN);
            return nodes;
        }

        /// <summary>
        /// Detail expressions come first. If none of them qualifies for the function, the entity
        /// attributes are listed flat; otherwise the attributes are nested under an "other
        /// elements" group, which is itself dropped when empty. Example: two qualifying expressions
        /// and three qualifying attributes give two leaf nodes plus one group with three children.
        /// </summary>
        private TreeViewNodes createAggregationsNodes(EntityRef entityRef, genrap.ui.appLogic.erschema.types.EntityAttrOrExprArray attrs, FilterAvailableVarRefArray varRefs, ForExprFilterExpr forExpr, AggrFunction fun)
        {
            TreeViewNodes res = FilterTreeComp.EMPTY_NODES;
            res = this.addVarRefAggregationNodes(varRefs, forExpr, fun, res);
            if (res.size() == 0)
                res = this.addAttrAggregationNodes(entityRef, attrs, forExpr, fun, res);
            else
            {
                TreeViewNodes other = FilterTreeComp.EMPTY_NODES;
                other = this.addAttrAggregationNodes(entityRef, attrs, forExpr, fun, other);
                res = this.addAggregs(res, other, IconsFunc.GRID, ((string)(this.dictionary.get(OtherlabelDictLabelKeys.getOtherElems()).get())));
            }
            return res;
        }

        private TreeViewNodes addVarRefAggregationNodes(FilterAvailableVarRefArray varRefs, ForExprFilterExpr forExpr, AggrFunction fun, TreeViewNodes res)
        {
            for (int i = 0, size = varRefs.size(); i < size; i++)
            {
                ValueRefExpr refExpr = varRefs.get(i);
                res = this.addAggreg(res, fun, forExpr, refExpr);
            }
            return res;
        }

        private TreeViewNodes addAttrAggregationNodes(EntityRef entityRef, genrap.ui.appLogic.erschema.types.EntityAttrOrExprArray attr, ForExprFilterExpr forExpr, AggrFunction fun, TreeViewNodes res)
        {
            for (int i = 0, size = attr.size(); i < size; i++)
            {
                // Attributes here are always relative to TOP_REF with an empty path, i.e. the rows
                // the for-expression iterates.
                ValueRefExpr refExpr = this.mkAttrRefExpr(entityRef, attr.get(i), FilterTreeComp.TOP_REF, LinkPath.EMPTY);
                res = this.addAggreg(res, fun, forExpr, refExpr);
            }
            return res;
        }

        /// <summary>
        /// An expression whose data type FilterArgHelper rejects for this function is skipped,
        /// leaving the list unchanged. Otherwise a leaf is added whose data is the full aggregation
        /// expression combining the row source, the value and the function.
        /// </summary>
        private TreeViewNodes addAggreg(TreeViewNodes res, AggrFunction fun, ForExprFilterExpr forExpr, ValueRefExpr refExpr)
        {
            DataType type = FilterArgHelper.getType(refExpr);
            TreeViewNodes x;
            if (!FilterArgHelper.isAggregationType(type, fun))
                x = res;
            else
            {
                string label = this.getLabel(refExpr);
                AggregationFilterArg falg = AggregationFilterArg.create(forExpr, refExpr);
                AggregationFilterExp faExp = AggregationFilterExp.create(falg, fun);
                FilterTreeNode n = this.createAggregationNode(AggregationNode.createFun(faExp));
                x = this.addNode(res, n, label, this.getIcon(refExpr), FilterTreeComp.NONE_NODE);
            }
            return x;
        }

        private TreeViewNodes addAggregs(TreeViewNodes res, TreeViewNodes aggregs, AggrFunction fun)
        {
            return this.addAggregs(res, aggregs, IconsFunc.FUNCTION_GRID, this.getLabel(fun));
        }

        /// <summary>
        /// Wraps a non-empty list as the eagerly built children of a shared aggregation group node;
        /// an empty list adds nothing, so no empty groups appear.
        /// </summary>
        private TreeViewNodes addAggregs(TreeViewNodes res, TreeViewNodes aggregs, Image image, string label)
        {
            TreeViewNodes x;
            if (aggregs.size() == 0)
                x = res;
            else
            {
                TreeChildren children = TreeChildren.createChildren(aggregs);
                x = this.addNode(res, FilterTreeComp.AGGREGATIONS_NODE, label, image, children);
            }
            return x;
        }

        private FilterTreeNode createExistTreeNode(ForExprFilterExpr forExpr)
        {
            return this.createAggregationNode(AggregationNode.createExist(forExpr));
        }

        private FilterTreeNode createCountTreeNode(ForExprFilterExpr forExpr)
        {
            return this.createAggregationNode(AggregationNode.createCount(forExpr));
        }

        private FilterTreeNode createAggregationNode(AggregationNode agg)
        {
            return FilterTreeNode.createAggregation(agg);
        }

        /// <summary>
        /// A plain attribute becomes an attribute value read at the given environment and link
        /// path. A user expression is first remapped onto that environment and path, and its type
        /// is replaced by the type entityFunc resolves for the remapped expression, keeping the
        /// declared type when none resolves. Any other kind throws via Err.errM.
        /// </summary>
        private ValueRefExpr mkAttrRefExpr(EntityRef entityRef, genrap.ui.appLogic.erschema.types.EntityAttrOrExpr entityAttr, EnvRef envRef, LinkPath path)
        {
            AttrExpr ae;
            genrap.ui.appLogic.erschema.types.AttrRefOrValExpr attrOrExpr = entityAttr.getAttrOrExpr();
            DataType type = entityAttr.getType();
            if (attrOrExpr.isAttr())
                ae = AttrExpr.createAttrValueExpr(AttrValueExpr.create(envRef, attrOrExpr.asAttr(), path));
            else
            {
                if (attrOrExpr.isExpr())
                {
                    ExprWithName ex = attrOrExpr.asExpr();
                    ex = this.remapExpr(ex, entityRef, envRef, path);
                    DataType tmpOptType = this.entityFunc.tryResolveType(ex.getExpr());
                    if (tmpOptType != null)
                        type = tmpOptType;
                    ae = AttrExpr.createUserExpr(ex);
                }
                else
                    throw ocean.common.Err.errM(attrOrExpr);
            }
            return ValueRefExpr.mkAttrRefExpr((string)null, ae, entityRef, type);
        }

        /// <summary>
        /// The result of setExpr is returned, so callers must use the returned value rather than
        /// the argument.
        /// </summary>
        private ExprWithName remapExpr(ExprWithName ewn, EntityRef entityRef, EnvRef envRef, LinkPath path)
        {
            ValueExpr ve = ewn.getExpr();
            ve = this.entityFunc.remapExpr(ve, entityRef, envRef, path);
            ewn = ewn.setExpr(ve);
            return ewn;
        }

        private TreeViewNodes addNode(TreeViewNodes nodes, FilterTreeNode n, string text, Image image, TreeChildren children)
        {
            // The id is the current sibling count, so ids are positions within one sibling list:
            // the first node gets "/0", the third "/2". Nodes are not editable and use the same
            // image in both image slots.
            nodes = nodes.add(TreeViewNode.create(this.getTreeNodeId(nodes.size()), text, EditableOption.createNo(), image, image, (string)null, n, children));
            return nodes;
        }

        /// <summary>
        /// Each variable reference becomes a leaf carrying the reference itself as its data.
        /// </summary>
        private TreeViewNodes addVarRefsNodes(TreeViewNodes nodes, FilterAvailableVarRefArray varRefs)
        {
            for (int i = 0, size = varRefs.size(); i < size; i++)
            {
                ValueRefExpr refExpr = varRefs.get(i);
                FilterTreeNode n = FilterTreeNode.createRefExpr(refExpr);
                string text = this.getLabel(refExpr);
                nodes = this.addNode(nodes, n, text, IconsFunc.EXPRESSION, FilterTreeComp.NONE_NODE);
            }
            return nodes;
        }

        /// <summary>
        /// Attribute values take the icon entityFunc assigns to that attribute of the entity; user
        /// expressions share the added-column icon; any other kind throws.
        /// </summary>
        private Image getIcon(AttrRefExpr are)
        {
            AttrExpr attr = are.getAttrExpr();
            Image x;
            if (attr.isAttrValueExpr())
                x = this.entityFunc.getIconForAttr(are.getEntity(), attr.asAttrValueExpr().getAttrRef());
            else
            {
                if (attr.isUserExpr())
                    x = IconsFunc.ADDED_COLUMN;
                else
                    throw ocean.common.Err.errM(attr);
            }
            return x;
        }

        private Image getIcon(ValueRefExpr e)
        {
            Image x;
            // A plain reference expression is shown with the same icon as a user expression.
            if (e.isRefExpr())
                x = IconsFunc.ADDED_COLUMN;
            else
            {
                if (e.isAttrRefExpr())
                    x = this.getIcon(e.asAttrRefExpr());
                else
                    throw ocean.common.Err.errM(e);
            }
            return x;
        }

        /// <summary>
        /// The root entity's attributes and relations are built one level deep right away and
        /// placed under an "all elements" folder.
        /// </summary>
        private TreeViewNodes addRootEntityTreeNode(TreeViewNodes nodes, EntityField entity)
        {
            TreeViewNodes tvNodes = this.expandEntityNode(EntityRefNode.create(entity.getType(), FilterTreeComp.TOP_REF, LinkPath.EMPTY));
            FilterTreeNode n = FilterTreeNode.createEntity();
            nodes = this.addNode(nodes, n, ((string)(this.dictionary.get(OtherlabelDictLabelKeys.getAllElems()).get())), IconsFunc.FOLDER, TreeChildren.createChildren(tvNodes));
            return nodes;
        }

        /// <summary>
        /// Attributes come first, then one node per relation. A to-many relation gets eagerly built
        /// count, exist and aggregation children over the related rows. A to-one relation gets lazy
        /// children that doExpand builds on first expand. Link paths accumulate: a to-one reached
        /// from another to-one carries both links. Building to-one children only on demand keeps
        /// the tree finite even if relations lead back to an entity already shown.
        /// </summary>
        private TreeViewNodes expandEntityNode(EntityRefNode refNode)
        {
            EntityRef type = refNode.getType();
            LinkPath link = refNode.getLink();
            EnvRef envRef = refNode.getEnvRef();
            TreeViewNodes nodes = this.createEntityAttrNodes(type, link, envRef);
            EntityRelArray rels = this.entityFunc.getAllRelFromEntity(type);
            for (int i = 0; i < rels.size(); i++)
            {
                EntityRel rel = rels.get(i);
                ToEntityRel toRel;
                FilterTreeNode n;
                TreeChildren children;
                Image image;
                if (rel.isToMany())
                {
                    toRel = rel.asToMany();
                    n = FilterTreeComp.REL_TO_MANY;
                    children = this.createAggregationsNodes(toRel.getToEntity(), envRef, link.add(toRel.getLink()));
                    image = IconsFunc.FUNCTION_GRID;
                }
                else
                {
                    if (rel.isToOne())
                    {
                        toRel = rel.asToOne();
                        n = FilterTreeNode.createEntityRef(EntityRefNode.create(toRel.getToEntity(), envRef, link.add(toRel.getLink())));
                        children = TreeChildren.createLazy();
                        image = this.entityFunc.getIconForRel(type, toRel.getToEntity(), toRel.getLink());
                    }
                    else
                        throw ocean.common.Err.errM(rel);
                }
                nodes = this.addNode(nodes, n, this.getLabel(toRel), image, children);
            }
            return nodes;
        }

        /// <summary>
        /// Attributes whose type is the error type are left out via isValid, so they cannot be
        /// picked for a filter.
        /// </summary>
        private TreeViewNodes createEntityAttrNodes(EntityRef entity, LinkPath path, EnvRef envRef)
        {
            TreeViewNodes res = FilterTreeComp.EMPTY_NODES;
            genrap.ui.appLogic.erschema.types.EntityAttrOrExprArray attrs = this.entityFunc.getAllAttrs(entity);
            for (int i = 0, size = attrs.size(); i < size; i++)
            {
                ValueRefExpr refExpr = this.mkAttrRefExpr(entity, attrs.get(i), envRef, path);
                if (this.isValid(refExpr))
                {
                    FilterTreeNode n = FilterTreeNode.createRefExpr(refExpr);
                    res = this.addNode(res, n, this.getLabel(refExpr), this.getIcon(refExpr), FilterTreeComp.NONE_NODE);
                }
            }
            return res;
        }

        private bool isValid(ValueRefExpr expr)
        {
            bool x;
            if (expr.isRefExpr())
                x = !this.isError(expr.asRefExpr().getType());
            else
            {
                if (expr.isAttrRefExpr())
                    x = !this.isError(expr.asAttrRefExpr().getType());
                else
                    throw ocean.common.Err.errM(expr);
            }
            return x;
        }

        /// <summary>
        /// Integer, boolean, decimal, string and datetime count as usable, the error type as
        /// unusable, and any other type throws via Err.errM, so a new data type needs a case here
        /// before an entity using it can be shown.
        /// </summary>
        private bool isError(DataType type)
        {
            bool x;
            if (type.isInteger() || type.isBoolean() || type.isDecimal() || type.isString() || type.isDatetime())
                x = false;
            else
            {
                if (type.isError())
                    x = true;
                else
                    throw ocean.common.Err.errM(type);
            }
            return x;
        }

        /// <summary>
        /// The aggregation's row source is every entity reached by following the path from the
        /// environment, filtered by the constant true condition. No extra expressions are passed,
        /// so the attributes end up listed flat under each function.
        /// </summary>
        private TreeChildren createAggregationsNodes(EntityRef toEntity, EnvRef envRef, LinkPath path)
        {
            LinkExpr le = LinkExpr.create(envRef, path);
            ForExprFilterExpr ffts = ForExprFilterExpr.createForEntity(ForEntity.create(DomainExpr.createLink(le), FilterTreeComp.TRUE_FILTER));
            return this.createAggregationNodes(toEntity, ffts, FilterAvailableVarRefArray.EMPTY);
        }

        private TreeChildren createAggregationNodes(EntityRef toEntity, ForExprFilterExpr forExpr, FilterAvailableVarRefArray exprs)
        {
            return TreeChildren.createChildren(this.addAggregationNodes(FilterTreeComp.EMPTY_NODES, toEntity, forExpr, exprs));
        }

        private string getLabel(ToEntityRel ent)
        {
            return this.labelFunc.getLabelForRel(ent);
        }

        /// <summary>
        /// A base reference is labelled by its raw id, with no dictionary lookup.
        /// </summary>
        private string getLabel(FilterAvailableBaseRef baseRef)
        {
            return baseRef.getId();
        }

        /// <summary>
        /// Each function maps to its own dictionary label; a function outside sum, avg, max and min
        /// throws.
        /// </summary>
        private string getLabel(AggrFunction fun)
        {
            string x;
            if (fun.isSum())
                x = ((string)(this.dictionary.get(OtherlabelDictLabelKeys.getSum()).get()));
            else
            {
                if (fun.isAvg())
                    x = ((string)(this.dictionary.get(OtherlabelDictLabelKeys.getAvg()).get()));
                else
                {
                    if (fun.isMax())
                        x = ((string)(this.dictionary.get(OtherlabelDictLabelKeys.getMax()).get()));
                    else
                    {
                        if (fun.isMin())
                            x = ((string)(this.dictionary.get(OtherlabelDictLabelKeys.getMin()).get()));
                        else
                            throw ocean.common.Err.errM(fun);
                    }
                }
            }
            return x;
        }

        /// <summary>
        /// A reference expression uses its id. An attribute reference uses its own id when set,
        /// otherwise labelFunc derives a label for the attribute value or user expression within
        /// its entity; any other kind throws.
        /// </summary>
        private string getLabel(ValueRefExpr v)
        {
            string label;
            if (v.isRefExpr())
                label = v.asRefExpr().getId();
            else
            {
                if (v.isAttrRefExpr())
                {
                    AttrRefExpr are = v.asAttrRefExpr();
                    string txt = are.tryGetId();
                    if (txt != null)
                        label = txt;
                    else
                    {
                        AttrExpr expr = are.getAttrExpr();
                        if (expr.isAttrValueExpr())
                            label = this.labelFunc.getLabelForAttr(expr.asAttrValueExpr(), are.getEntity());
                        else
                        {
                            if (expr.isUserExpr())
                                label = this.labelFunc.getLabelForUserExpr(expr.asUserExpr(), are.getEntity());
                            else
                                throw ocean.common.Err.errM(expr);
                        }
                    }
                }
                else
                    throw ocean.common.Err.errM(v);
            }
            return label;
        }

        private string getTreeNodeId(int i)
        {
            return "/" + i;
        }

        private CompHandle createAvlFields(Action addAction)
        {
            // Panel with the dictionary's "available fields" label above the tree.
            genrap.ui.framework.Panel res = genrap.ui.framework.FrameworkCreator.createPanel(new UniLayout(0x0, 0x2, 0x0, 0x5));
            res.add(this.cFactory.createTextLabel(this.dictionary.get(LabelDictLabelKeys.getFilterAvailableFields())), ImmOption.createNone());
            CompHandle h = this.createTree(addAction);
            res.add(h, ImmOption.createNone());
            // The focus transfer is taken from the tree, so focusing the returned handle focuses
            // the tree rather than the label.
            return CompHandleHelper.createHandleWithFocusTransfer(res.getHandle(), h.getFocusTransfer());
        }

        private CompHandle createTree(Action addAction)
        {
            // The tree is bound to the same model that getSelectedModel filters, and its context
            // menu holds only the add action.
            return this.cFactory.createSingleTree(Dim.create(0xc8, 0x12c), this.getTreeModel(), this.createTreeMM(addAction), new ConstModel(FilterTreeComp.createMenu(addAction)));
        }

        private static Menu createMenu(Action addAction)
        {
            Menu.ItemArray menuItems = Menu.ItemArray.ZERO;
            menuItems = menuItems.add(new Menu.Item(addAction));
            return new Menu(menuItems);
        }

        private SingleTreeMM createTreeMM(Action addAction)
        {
            return new FilterTreeMM(this, addAction);
        }

        private Model getTreeModel()
        {
            return this.treeModel.getModel();
        }

        /// <summary>
        /// Only the node pointer changes; the new TreeView is written back through the model's
        /// setter so listeners such as the selected model see it.
        /// </summary>
        private void doSelectNode(TreeNodePtr ptr)
        {
            TreeView tv = ((TreeView)(this.treeModel.getModel().get()));
            tv = tv.setNodePtr(ptr);
            this.treeModel.getSetter().run(tv);
        }

        /// <summary>
        /// Lazy children under the pointer are built first, then the pointer is toggled in the
        /// expanded set by TreeViewHelper. Once built, a node holds real children, so a second
        /// expand after a collapse finds nothing lazy and only changes the expanded set.
        /// </summary>
        private void doExpand(TreeNodePtr ptr)
        {
            TreeView tree = ((TreeView)(this.treeModel.get()));
            TreeViewNodes nodes = this.tryExpand(tree.getNodes(), ptr);
            if (nodes != null)
                tree = tree.setNodes(nodes);
            TreeNodePtrSet ptrExp = TreeViewHelper.changeExpNodePtrSet(tree.getExpandedNodes(), ptr);
            tree = tree.setExpandedNodes(ptrExp);
            this.treeModel.set(tree);
        }

        /// <summary>
        /// Null means the tree itself needs no change: the pointer matches no node, the node is a
        /// leaf, or its children already exist. Only lazy children lead to building.
        /// </summary>
        private TreeViewNodes tryExpand(TreeViewNodes root, TreeNodePtr ptr)
        {
            TreeViewNode tv = TreeViewHelper.tryFindTreeNode(root, ptr);
            TreeViewNodes x;
            if (tv == null)
                x = null;
            else
            {
                TreeChildren children = tv.getChildren();
                if (children.isNone() || children.isChildren())
                    x = null;
                else
                {
                    if (children.isLazy())
                        x = this.tryExpand(tv, root, ptr);
                    else
                        throw ocean.common.Err.errM(children);
                }
            }
            return x;
        }

        /// <summary>
        /// Only to-one entity reference nodes can build children; nodes with no data or any other
        /// known kind return null, and an unknown kind throws.
        /// </summary>
        private TreeViewNodes tryExpand(TreeViewNode tv, TreeViewNodes root, TreeNodePtr ptr)
        {
            FilterTreeNode n = this.tryAsFilterTreeNode(tv.tryGetData());
            TreeViewNodes x;
            if (n == null)
                x = null;
            else
            {
                if (n.isEntity() || n.isBaseRef() || n.isRefExpr() || n.isRelToMany() || n.isAggregations() || n.isAggregation() || n.isExpr())
                    x = null;
                else
                {
                    if (n.isEntityRef())
                        x = this.expandEntityNode(root, ptr, tv, n.asEntityRef());
                    else
                        throw ocean.common.Err.errM(n);
                }
            }
            return x;
        }

        private TreeViewNodes expandEntityNode(TreeViewNodes root, TreeNodePtr ptr, TreeViewNode tv, EntityRefNode refNode)
        {
            // The node is rebuilt with its expanded children and written back into the root at the
            // same pointer, giving a new root list.
            tv = tv.setChildren(TreeChildren.createChildren(this.expandEntityNode(refNode)));
            return TreeViewHelper.setTreeViewNode(root, ptr, tv);
        }

        /// <summary>
        /// Maps a TreeView to an option holding the selected node's FilterTreeNode, or none when
        /// the pointer finds no node or the node carries no data.
        /// </summary>
        public class SelectedNodeFilter : ocean.models.Filter
        {
            private readonly FilterTreeComp outer;
            
            public virtual object filter(object o)
            {
                TreeView tv = (genrap.ui.compLib.types.TreeView)o;
                TreeViewNode found = TreeViewHelper.tryFindTreeNode(tv.getNodes(), tv.getNodePtr());
                schema.runtime.datatypes.ImmObject selectedOrNull = found != null ? found.tryGetData() : null;
                FilterTreeNode n = this.outer.tryAsFilterTreeNode(selectedOrNull);
                return n != null ? FilterTreeNodeOption.createFilter(n) : FilterTreeNodeOption.createNone();
            }
            
            public SelectedNodeFilter(FilterTreeComp outer)
            {
                this.outer = outer;
            }
        }

        /// <summary>
        /// Callbacks from the tree widget. Dragging is always refused, and each event is handed
        /// back to the owning component, which replaces the TreeView in its model.
        /// </summary>
        public class FilterTreeMM : SingleTreeMM
        {
            private readonly FilterTreeComp outer;
            
            public readonly Action addAction;
            
            public virtual void setSelectedNode(TreeNodePtr ptr)
            {
                this.outer.doSelectNode(ptr);
            }
            
            public virtual bool startDrag(bool special)
            {
                return false;
            }
            
            public virtual void handleDoubleClick(TreeNodePtr ptr)
            {
                // Selecting first means the add action runs with the double-clicked node already
                // being the selection.
                this.outer.doSelectNode(ptr);
                this.addAction.handler.run();
            }
            
            public virtual void expand(TreeNodePtr ptr)
            {
                this.outer.doExpand(ptr);
            }
            
            public virtual void collapse(TreeNodePtr ptr)
            {
                // Collapsing only removes the pointer from the expanded set; any children already
                // built stay in the tree and are reused on the next expand.
                FilterTreeComp tt = this.outer;
                TreeView tv = ((TreeView)(tt.treeModel.get()));
                TreeNodePtrSet ptrExp = TreeViewHelper.getCollapsedNodePtrSet(tv.getExpandedNodes(), ptr);
                tv = tv.setExpandedNodes(ptrExp);
                tt.treeModel.set(tv);
            }
            
            public FilterTreeMM(FilterTreeComp outer, Action addAction)
            {
                this.outer = outer;
                this.addAction = addAction;
            }
        }
    }
}
