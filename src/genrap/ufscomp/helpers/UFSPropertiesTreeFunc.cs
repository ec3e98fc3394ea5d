/*
 * Builds lists of tree-view nodes from an ER schema and its UF naming layer. getTreeViewNodes
 * turns one entity's elements into leaf nodes: attributes and expressions come first, then
 * relationship links, each group sorted, and each node id is the element's position in the input.
 * getOwnerNodes and getNonOwnerNodes walk every schema entity and function and split them by
 * whether the property's owner list names them. They drop what the melvoRo privilege checks
 * refuse, optionally keep only UF-named items, and give each node an id built from a prefix and a
 * counter that advances once per schema entry. Owner-side entries with excluded elements get
 * bullet children counting the excluded elements of each kind, and the remaining public methods
 * forward to UFSPropertiesFunc.
 */
using System;

namespace genrap.ufscomp.helpers {
    
    
    /// <summary>
    /// Stateless helper: every member is static, and the only shared data are the constant
    /// prefixes, ids and icon instances below, so callers need no setup or call order.
    /// </summary>
    public class UFSPropertiesTreeFunc {
        
        /// <summary>
        /// Prefix for entity node ids in the non-owner list; getNonOwnerNodes appends "_FUN" for
        /// functions, giving ids such as NON_OWNER_3 and NON_OWNER__FUN0.
        /// </summary>
        private const string NON_OWNER_PREFIX = "NON_OWNER_";

        /// <summary>
        /// Prefix for entity node ids in the owner list; function ids get "_FUN" appended, e.g.
        /// OWNER_2 for an entity and OWNER__FUN2 for a function.
        /// </summary>
        private const string OWNER_PREFIX = "OWNER_";

        /// <summary>
        /// Icons are created once and shared by every node built here; ICON_ENTITY and
        /// ICON_ENTITY_UFN mark schema entities without and with a UF entity name.
        /// </summary>
        private static readonly genrap.ufscomp.types.Icon ICON_ENTITY = genrap.ufscomp.types.Icon.createEntity();

        /// <summary>
        /// Function icons, plain and with a UF function name, chosen by addFunctionNode and
        /// addFunctionNodeWithExcludes according to the function-name dictionary.
        /// </summary>
        private static readonly genrap.ufscomp.types.Icon ICON_FUNC = genrap.ufscomp.types.Icon.createFunc();

        private static readonly genrap.ufscomp.types.Icon ICON_ENTITY_UFN = genrap.ufscomp.types.Icon.createGridWithUfName();

        private static readonly genrap.ufscomp.types.Icon ICON_FUN_UFN = genrap.ufscomp.types.Icon.createFuncWithUfName();

        /// <summary>
        /// User-defined entity icons, chosen by addEntityNode when isUserDefEnt reports a query,
        /// filtered, union or filtered XML entity; the path that builds nodes with excludes never
        /// uses them.
        /// </summary>
        private static readonly genrap.ufscomp.types.Icon ICON_USER_DEF_ENT = genrap.ufscomp.types.Icon.createUserQuery();

        private static readonly genrap.ufscomp.types.Icon ICON_USER_DEF_ENT_WITH_UFNAME = genrap.ufscomp.types.Icon.createUserQueryWithUfName();

        /// <summary>
        /// Fixed ids of the excluded-summary children, one per element kind; the same ids repeat
        /// under every parent, so they are unique only among the children of one node.
        /// </summary>
        private const string EXCLUDED_USER_RELS_NODE_ID = "4";

        private const string EXCLUDED_RELS_NODE_ID = "3";

        private const string EXCLUDED_EXPRS_NODE_ID = "2";

        private const string EXCLUDED_ATTRS_NODE_ID = "1";

       

        /// <summary>
        /// Builds the flat node list for one entity's elements. The node id is the element's index
        /// in elems as a string, so ids stay tied to input positions even after sorting. Attributes
        /// and UF expressions share one group, and links and user-defined relationships share
        /// another. Each group is sorted on its own and links are appended after attributes, so a
        /// link never sorts in among attributes. An element of any other kind stops the build by
        /// throwing.
        /// </summary>
        public static genrap.ufscomp.types.TreeViewNodes getTreeViewNodes(genrap.ufn.intf.types.UFEntityElems elems, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.RelationshipDefs rels, genrap.odl.intf.types.expr.EntityRef entity) {
            genrap.ufscomp.impl.TreeViewNodesBuilder attrs = new genrap.ufscomp.impl.TreeViewNodesBuilder();
            genrap.ufscomp.impl.TreeViewNodesBuilder links = new genrap.ufscomp.impl.TreeViewNodesBuilder();
            int i = 0;
            for (; i < elems.size(); i++) {
                genrap.ufn.intf.types.UFEntityElem elem = elems.get(i);
                if (elem.isAttr()) {
                    attrs.add(createEntityAttrNode(elem.asAttr(), ufn, i, elem));
                } else
                    if (elem.isUfExpr()) {
                        attrs.add(createUserExprNode(elem.asUfExpr(), i, elem));
                    } else
                        if (elem.isLink()) {
                            links.add(createLinkNode(elem.asLink(), i, elem, entity, rels, ufn));
                        } else
                            if (elem.isUserdefRel()) {
                                // tryGetUserDefRels may give null; createUserLinkNode then keeps
                                // the raw ident as label and the generic added-related-grid icon.
                                links.add(createUserLinkNode(elem.asUserdefRel(), i, elem, ufn.tryGetUserDefRels(), entity));
                            } else {
                                throw ocean.common.Err.errM(elem);
                            }
            }
            // Each group is sorted separately before they are joined, so the result is the sorted
            // attribute group followed by the sorted link group.
            attrs.sort();
            links.sort();
            // links is disposed into attrs, then attrs is disposed to give the result; neither
            // builder is touched after this.
            attrs.concat(links.dispose());
            return attrs.dispose();
        }
        
        /// <summary>
        /// Builds the node for a user-defined relationship. Without the relationship array, the
        /// label is the ident and the icon is the generic added-related-grid one. With it, the
        /// relationship must be found by ident. Its forward name is used when its from-entity is
        /// the current entity and its backward name otherwise, and the icon is one-to-one only when
        /// both ends have quantity one or one-or-none.
        /// </summary>
        private static genrap.ufscomp.types.TreeViewNode createUserLinkNode(genrap.ufn.intf.types.UserDefRelWithExcludeDirection rel, 
                                                                            int i, 
                                                                            genrap.ufn.intf.types.UFEntityElem elem, 
                                                                            genrap.ufn.intf.types.UFUserDefRelArray ufRelsOrNull, 
                                                                            genrap.odl.intf.types.expr.EntityRef entity) {
            genrap.ufscomp.types.Icon icon = genrap.ufscomp.types.Icon.createAddedRelatedGrid();
            string ident = rel.getIdent();
            string label = ident;
            if (ufRelsOrNull != null) {
                genrap.ufn.intf.types.UFUserDefRel r = tryFindRel(ident, ufRelsOrNull);
                // A matching relationship is expected for every ident when the array is present; r
                // goes through Err.errN before it is dereferenced below.
                ocean.common.Err.errN(r);
                // Direction is judged from the entity being shown: a relationship from Order to
                // Customer shown on Order is labelled with getName, and shown on Customer it is
                // labelled with getNameBkw.
                if (r.getRel().getRel().getEntFrom().eq(entity)) {
                    label = r.getName();
                } else {
                    label = r.getNameBkw();
                }
                genrap.odl.intf.types.expr.RelQty from = r.getRel().getRel().getQtyFrom();
                genrap.odl.intf.types.expr.RelQty to = r.getRel().getRel().getQtyTo();
                // Both ends count: one or one-or-none on both sides gives the one-one icon, and
                // many on either side gives one-many; any other quantity kind throws inside
                // isOneOne.
                if (isOneOne(from) && isOneOne(to)) {
                    icon = genrap.ufscomp.types.Icon.createAddedRelatedGridOneOne();
                } else {
                    icon = genrap.ufscomp.types.Icon.createAddedRelatedGridOneMany();
                }
            }
            return createNode("" + i, label, icon, elem);
        }

        /// <summary>
        /// Maps a quantity to a one-to-one flag: one and one-or-none give true, many gives false,
        /// and any other kind throws rather than falling back to a default.
        /// </summary>
        private static bool isOneOne(genrap.odl.intf.types.expr.RelQty qty) {
            if (qty.isOne() || qty.isOneOrNone()) {
                return true;
            }
            if (qty.isMany()) {
                return false;
            }
            throw ocean.common.Err.errM(qty);
        }
        
        /// <summary>
        /// Linear search by exact, case-sensitive string equality; returns the first relationship
        /// with this ident, or null when none matches.
        /// </summary>
        private static genrap.ufn.intf.types.UFUserDefRel tryFindRel(string ident, genrap.ufn.intf.types.UFUserDefRelArray ufRels) {
            for (int i = 0; i < ufRels.size(); i++) {
                genrap.ufn.intf.types.UFUserDefRel r = ufRels.get(i);
                if (r.getIdent().Equals(ident)) {
                    return r;
                }
            }
            return null;
        }
        
        /// <summary>
        /// Builds the node for a schema relationship link. The label comes from the UF naming layer
        /// for this link, read in the direction seen from entity. When there is no UF name, the
        /// relationship name is used with the plain related-grid icons; otherwise the UF-name icon
        /// variants are used. The icon depends only on the relationship's to-quantity: one and
        /// one-or-none give one-one, many gives one-many, and anything else throws.
        /// </summary>
        private static genrap.ufscomp.types.TreeViewNode createLinkNode(genrap.ufn.intf.types.UFRelLinkWithDirection link, 
                                                                        int i, 
                                                                        genrap.ufn.intf.types.UFEntityElem elem, 
                                                                        genrap.odl.intf.types.expr.EntityRef entity, 
                                                                        genrap.odl.intf.types.erschema.RelationshipDefs rels, 
                                                                        genrap.ufn.intf.types.UFNames ufn) {
            // A new UFN interface is created on each call; nothing is cached between nodes.
            genrap.ufn.intf.UFNIntf ufnIntf = genrap.ufn.UFNFactory.create();
            genrap.odl.intf.types.expr.RelRef @ref = link.getRelRef();
            // An empty user-defined relationship array is passed, so only schema relationship
            // names are looked up; getFwd decides whether the link is read forward or backward.
            string label = ufnIntf.tryGetLinkUFName(ufn, genrap.ufn.intf.types.UFUserDefRelArray.EMPTY, genrap.odl.intf.types.expr.RelLink.create(@ref, getFwd(link, entity), null));
            genrap.ufscomp.types.Icon icon;
            // The relationship must exist in rels under the link's name; it passes through
            // Err.errN before its quantity is read.
            genrap.odl.intf.types.expr.Relationship r = rels.tryGet(link.getRelRef().getRelName());
            ocean.common.Err.errN(r);
            // Only the to side is read: the direction affects the label lookup but not which
            // quantity picks the icon.
            genrap.odl.intf.types.expr.RelQty to = r.getQtyTo();
            if (label == null) {
                label = @ref.getRelName();
                if (to.isOne()) {
                    icon = genrap.ufscomp.types.Icon.createRelatedGridOneOne();
                } else
                    if (to.isOneOrNone()) {
                        icon = genrap.ufscomp.types.Icon.createRelatedGridOneOne();
                    } else
                        if (to.isMany()) {
                            icon = genrap.ufscomp.types.Icon.createRelatedGridOneMany();
                        } else {
                            throw ocean.common.Err.errM(to);
                        }
            } else
                if (to.isOne()) {
                    icon = genrap.ufscomp.types.Icon.createRelatedGridWithUfNameOneOne();
                } else
                    if (to.isOneOrNone()) {
                        icon = genrap.ufscomp.types.Icon.createRelatedGridWithUfNameOneOne();
                    } else
                        if (to.isMany()) {
                            icon = genrap.ufscomp.types.Icon.createRelatedGridWithUfNameOneMany();
                        } else {
                            throw ocean.common.Err.errM(to);
                        }
            return createNode("" + i, label, icon, elem);
        }

        /// <summary>
        /// True when the link starts at the entity being shown, meaning it is read forward; any
        /// other start means backward.
        /// </summary>
        private static bool getFwd(genrap.ufn.intf.types.UFRelLinkWithDirection link, genrap.odl.intf.types.expr.EntityRef entity) {
            if (link.getStart().eq(entity)) {
                return true;
            }
            return false;
        }
        

        /// <summary>
        /// Expression nodes are labelled with the attribute key and carry the UF-expression icon,
        /// with no UF-name lookup.
        /// </summary>
        private static genrap.ufscomp.types.TreeViewNode createUserExprNode(genrap.odl.intf.types.erschema.EntityAttrRef @ref, int i, genrap.ufn.intf.types.UFEntityElem elem) {
            return createNode("" + i, @ref.getAttr().getKey(), genrap.ufscomp.types.Icon.createUfExpr(), elem);
        }
        
        /// <summary>
        /// Labels an attribute with its UF name when the naming layer has one and with the raw
        /// attribute key otherwise; the icon records which case applied.
        /// </summary>
        private static genrap.ufscomp.types.TreeViewNode createEntityAttrNode(genrap.odl.intf.types.erschema.EntityAttrRef @ref, 
                                                                              genrap.ufn.intf.types.UFNames ufn, 
                                                                              int i, 
                                                                              genrap.ufn.intf.types.UFEntityElem elem) {
            genrap.ufn.intf.UFNIntf ufnIntf = genrap.ufn.UFNFactory.create();
            string label = ufnIntf.tryGetAttrUFName(ufn, @ref.getEntity(), @ref.getAttr());
            genrap.ufscomp.types.Icon icon;
            if (label == null) {
                label = @ref.getAttr().getKey();
                icon = genrap.ufscomp.types.Icon.createColumns();
            } else {
                icon = genrap.ufscomp.types.Icon.createColumnWithUfName();
            }
            return createNode("" + i, label, icon, elem);
        }

        /// <summary>
        /// Leaf node for an entity element: not editable, no children, null as the fifth argument,
        /// and the element wrapped with UFSTreeNode.createEntity so the node refers back to it.
        /// </summary>
        private static genrap.ufscomp.types.TreeViewNode createNode(string id, string label, genrap.ufscomp.types.Icon icon, genrap.ufn.intf.types.UFEntityElem elem) {
            genrap.ufscomp.types.UFSTreeNode node = genrap.ufscomp.types.UFSTreeNode.createEntity(elem);
            return genrap.ufscomp.types.TreeViewNode.create(id, label, genrap.ufscomp.types.EditableOption.createNo(), icon, null, node, genrap.ufscomp.types.TreeChildren.createNone());
        }
        
        /// <summary>
        /// Advances a node id by one. At Int32.MaxValue the counter would overflow, so instead the
        /// prefix gets an extra underscore and the count restarts: (OWNER_, 2147483647) becomes
        /// (OWNER__, 0), which idToString renders as OWNER__0.
        /// </summary>
        private static genrap.ufscomp.types.UFSNodeId getNextId(genrap.ufscomp.types.UFSNodeId id) {
            if (id.getNum() == Int32.MaxValue) {
                return genrap.ufscomp.types.UFSNodeId.create(id.getPrefix() + "_", 0);
            }
            return genrap.ufscomp.types.UFSNodeId.create(id.getPrefix(), id.getNum() + 1);
        }
        
        /// <summary>
        /// Renders an id as the prefix followed by the decimal counter, e.g. (OWNER_, 12) gives
        /// OWNER_12.
        /// </summary>
        private static string idToString(genrap.ufscomp.types.UFSNodeId id) {
            return id.getPrefix() + id.getNum();
        }

        /// <summary>
        /// Walks every schema entity in enumeration order and keeps those whose presence in index
        /// matches getOwners; getNonOwnerNodes passes false, so only entities not named as owners
        /// are kept. The id advances for every entity, kept or not, so an entity's id reflects its
        /// position: the third entity enumerated gets NON_OWNER_2 if it is kept. No
        /// excluded-element children are built on this path.
        /// </summary>
        private static genrap.ufscomp.types.TreeViewNodes getEntitiesNodesForNonOwners(genrap.ufscomp.types.PropertyOwnersIndex index, 
                                                                                        bool ufnOnly, 
                                                                                        bool getOwners,                                                                                        
                                                                                        genrap.ufn.intf.types.UFSchema ufs, 
                                                                                        genrap.odl.intf.types.erschema.ERSchema erschema, 
                                                                                        genrap.ufn.intf.types.UFNames ufn, 
                                                                                        genrap.ufn.intf.UFNIntf ufnIntf, 
                                                                                        genrap.melvoro.intf.MelvoRoIntfFunc melvoRo, 
                                                                                        genrap.odl.intf.types.erschema.PrivilegeGroup privilegeGroupOrNull, 
                                                                                        genrap.ufscomp.types.UFSNodeId id,
                                                                                        genrap.odl.intf.types.erschema.Mapping mapping) {
            genrap.ufscomp.types.TreeViewNodes nodes = genrap.ufscomp.types.TreeViewNodes.EMPTY;
            System.Collections.IEnumerator iter = erschema.getEntities().getAll().GetEnumerator();
            while (iter.MoveNext()) {
                genrap.odl.intf.types.erschema.EntityDefs.Entry entry = (genrap.odl.intf.types.erschema.EntityDefs.Entry)(iter.Current);
                // Each entry passes through Err.errN before its key and value are used.
                ocean.common.Err.errN(entry);
                // The two-sided test lets one loop serve both lists: getOwners true keeps names
                // found in index, false keeps the rest.
                if ((getOwners && index.hasKey(entry.key)) || (!getOwners && !index.hasKey(entry.key))) {
                    nodes = addEntityNode(entry.value, entry.key, nodes, ufnOnly, ufn, ufnIntf, melvoRo, privilegeGroupOrNull, id, mapping);
                }
                // Reassigning id changes only this method's copy of the reference; the caller's id
                // stays at its starting value.
                id = getNextId(id);
            }
            {
                return nodes;
            }
        }

        /// <summary>
        /// Same walk as the non-owner variant, but each entity is first looked up in excludesIndex
        /// by name. An entity with at least one excluded element is added with summary children and
        /// without the owner-index test. Any other entity is filtered by the owner test as before.
        /// The id still advances once per entity.
        /// </summary>
        private static genrap.ufscomp.types.TreeViewNodes getEntitiesNodesForOwners(genrap.ufscomp.types.PropertyOwnersIndex index, 
                                                                                    bool ufnOnly, 
                                                                                    bool getOwners,
                                                                                    genrap.ufscomp.types.ExcludesForEntitiesDict excludesIndex, 
                                                                                    genrap.odl.intf.types.erschema.ERSchema erschema, 
                                                                                    genrap.ufn.intf.types.UFNames ufn, 
                                                                                    genrap.ufn.intf.UFNIntf ufnIntf, 
                                                                                    genrap.melvoro.intf.MelvoRoIntfFunc melvoRo, 
                                                                                    genrap.odl.intf.types.erschema.PrivilegeGroup privilegeGroupOrNull, 
                                                                                    genrap.ufscomp.types.UFSPropertiesDict dict, 
                                                                                    genrap.ufscomp.types.UFSNodeId id,
                                                                                    genrap.odl.intf.types.erschema.Mapping mapping) {
            genrap.ufscomp.types.TreeViewNodes nodes = genrap.ufscomp.types.TreeViewNodes.EMPTY;
            System.Collections.IEnumerator iter = erschema.getEntities().getAll().GetEnumerator();
            while (iter.MoveNext()) {
                genrap.odl.intf.types.erschema.EntityDefs.Entry entry = (genrap.odl.intf.types.erschema.EntityDefs.Entry)(iter.Current);
                ocean.common.Err.errN(entry);
                string entityName = entry.key;
                genrap.ufscomp.types.ExcludesForEntity excludes = excludesIndex.tryGet(entityName);
                genrap.ufn.intf.types.UFEntityElems excluded;
                // An entity with no entry in the excludes dictionary is treated like one with an
                // empty list, so it takes the plain path.
                if (excludes == null) {
                    excluded = genrap.ufn.intf.types.UFEntityElems.EMPTY;
                } else {
                    excluded = excludes.getElems();
                }
                // This branch skips the index test, so an entity with excludes is added even when
                // index does not name it, subject only to the checks inside
                // addEntityNodeWithExcludes.
                if (excluded.size() > 0) {
                    nodes = addEntityNodeWithExcludes(entry.value, entityName, nodes, ufnOnly, excluded, ufn, ufnIntf, melvoRo, privilegeGroupOrNull, dict, id);
                } else
                    if ((getOwners && index.hasKey(entityName)) || (!getOwners && !index.hasKey(entityName))) {
                        nodes = addEntityNode(entry.value, entityName, nodes, ufnOnly, ufn, ufnIntf, melvoRo, privilegeGroupOrNull, id, mapping);
                    }
                id = getNextId(id);
            }
            {
                return nodes;
            }
        }

        /// <summary>
        /// Adds one entity's node and returns the new list; nodes is reassigned from nodes.add, so
        /// callers must use the return value. The entity is skipped when the melvoRo check fails,
        /// when it is a return entity, or when ufnOnly is set and it has no UF name. The label is
        /// the UF entity name if there is one, else the schema name.
        /// </summary>
        private static genrap.ufscomp.types.TreeViewNodes addEntityNode(genrap.odl.intf.types.erschema.Entity entity, 
                                                                        string name, 
                                                                        genrap.ufscomp.types.TreeViewNodes nodes, 
                                                                        bool ufnOnly, 
                                                                        genrap.ufn.intf.types.UFNames ufn, 
                                                                        genrap.ufn.intf.UFNIntf ufnIntf, 
                                                                        genrap.melvoro.intf.MelvoRoIntfFunc melvoRo, 
                                                                        genrap.odl.intf.types.erschema.PrivilegeGroup privilegeGroupOrNull, 
                                                                        genrap.ufscomp.types.UFSNodeId id,
                                                                        genrap.odl.intf.types.erschema.Mapping mapping) {
            // Both the reference and the node data are built from the entity name alone, so the
            // node identifies the entity only by its name.
            genrap.odl.intf.types.expr.EntityRef entityRef = genrap.odl.intf.types.expr.EntityRef.create(name);
            genrap.ufn.intf.types.UFSchemaElemWithProperty data = genrap.ufn.intf.types.UFSchemaElemWithProperty.createEntity(entityRef);
            if (doCheckEntity(entityRef, melvoRo, privilegeGroupOrNull)) {
                if (!entity.getIsReturnEntity()) {
                    bool inUfn = belongsToUfn(entityRef, ufn, ufnIntf);
                    genrap.ufscomp.types.Icon icon;
                    // Icon choice: a user-defined entity with or without a UF name, else an
                    // ordinary entity with or without one; e.g. an SQL query entity with a UF name
                    // gets ICON_USER_DEF_ENT_WITH_UFNAME.
                    if (isUserDefEnt(entityRef, mapping)) {
                        if (inUfn) {
                            icon = ICON_USER_DEF_ENT_WITH_UFNAME;
                        } else {
                            icon = ICON_USER_DEF_ENT;
                        }
                    } else if (inUfn) {
                        icon = ICON_ENTITY_UFN;
                    } else {
                        icon = ICON_ENTITY;
                    }
                    // The node is built before the ufnOnly test and simply dropped if that test
                    // fails.
                    genrap.ufscomp.types.TreeViewNode node = createNode(idToString(id), getEntityLabel(entityRef, ufn), icon, data);
                    if (ufnOnly) {
                        if (inUfn) {
                            nodes = nodes.add(node);
                        }
                    } else {
                        nodes = nodes.add(node);
                    }
                }
            }
            return nodes;
        }

        /// <summary>
        /// Dispatches on the mapping kind: for SQL mappings, checks whether the table definition is
        /// anything other than a plain table; for XML mappings, checks whether the entity has a
        /// filter; any other kind throws.
        /// </summary>
        private static bool isUserDefEnt(genrap.odl.intf.types.expr.EntityRef entityRef, genrap.odl.intf.types.erschema.Mapping mapping) {
            if (mapping.isSql()) {
                return isUserDefEnt(mapping.asSql(), entityRef);
            }
            if (mapping.isXml()) {
                return isFilterEnt(mapping.asXml(), entityRef);
            }
            throw ocean.common.Err.errM(mapping);
        }

        /// <summary>
        /// True only when the XML mapping lists the entity and its mapping carries a filter; an
        /// unlisted entity or a null entry gives false.
        /// </summary>
        private static bool isFilterEnt(genrap.odl.intf.types.erschema.XMLMapping mapping, genrap.odl.intf.types.expr.EntityRef entityRef) {
            genrap.odl.intf.types.erschema.EntitiesXMLMapping entities = mapping.getEntities();
            string entityName = entityRef.getEntityName();
            if (!entities.hasKey(entityName)) {
                return false;
            }
            genrap.odl.intf.types.erschema.EntityXMLMapping entityXMLMapping = entities.tryGet(entityName);
            if (entityXMLMapping != null) {
                if (entityXMLMapping.tryGetFilter() != null) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when the entity's SQL table definition is a query, an entity with a filter or a
        /// union. A plain table name or an entity missing from the mapping gives false, and any
        /// other definition kind throws.
        /// </summary>
        private static bool isUserDefEnt(genrap.odl.intf.types.erschema.SQLMapping mapping, genrap.odl.intf.types.expr.EntityRef entityRef) {
            genrap.odl.intf.types.erschema.EntitiesSQLMapping entities = mapping.getEntities();
            string entityName = entityRef.getEntityName();
            if (!entities.hasKey(entityName)) {
                return false;
            }
            genrap.odl.intf.types.erschema.EntitiesSQLMapping.Entry entityAndMapping = entities.tryGetEntry(entityName);
            if (entityAndMapping != null) {
                genrap.odl.intf.types.erschema.SQLTableDef sqlTableDef = entityAndMapping.value.getSqlTable();
                // A plain table name falls through to the false at the end.
                if (sqlTableDef.isSqlTableName()) {
                } else if (sqlTableDef.isSqlQuery() || sqlTableDef.isEntWithFilter() || sqlTableDef.isUnionEnt()) {
                    return true;
                }
                else {
                    throw ocean.common.Err.errM(sqlTableDef);
                }
            }
            return false;
        }

        /// <summary>
        /// Privilege check through melvoRo; privilegeGroupOrNull is passed on unchanged, null
        /// included, and the result decides whether a node is built at all.
        /// </summary>
        private static bool doCheckEntity(genrap.odl.intf.types.expr.EntityRef entityRef, 
                                          genrap.melvoro.intf.MelvoRoIntfFunc melvoRo, 
                                          genrap.odl.intf.types.erschema.PrivilegeGroup privilegeGroupOrNull) {
            return melvoRo.checkEntity(privilegeGroupOrNull, entityRef);
        }

        /// <summary>
        /// Like addEntityNode, but the node gets children summarising the excluded elements. Its
        /// icon is picked only from ICON_ENTITY and ICON_ENTITY_UFN, because no mapping is passed
        /// in. Nodes are skipped by the same rules: a failed check, a return entity, or ufnOnly
        /// without a UF name.
        /// </summary>
        private static genrap.ufscomp.types.TreeViewNodes addEntityNodeWithExcludes(genrap.odl.intf.types.erschema.Entity entity, 
                                                                                    string name, 
                                                                                    genrap.ufscomp.types.TreeViewNodes nodes, 
                                                                                    bool ufnOnly, 
                                                                                    genrap.ufn.intf.types.UFEntityElems excludedElems, 
                                                                                    genrap.ufn.intf.types.UFNames ufn, 
                                                                                    genrap.ufn.intf.UFNIntf ufnIntf, 
                                                                                    genrap.melvoro.intf.MelvoRoIntfFunc melvoRo, 
                                                                                    genrap.odl.intf.types.erschema.PrivilegeGroup privilegeGroupOrNull, 
                                                                                    genrap.ufscomp.types.UFSPropertiesDict dict, 
                                                                                    genrap.ufscomp.types.UFSNodeId id) {
            genrap.odl.intf.types.expr.EntityRef entityRef = genrap.odl.intf.types.expr.EntityRef.create(name);
            genrap.ufn.intf.types.UFSchemaElemWithProperty data = genrap.ufn.intf.types.UFSchemaElemWithProperty.createEntity(entityRef);
            if (doCheckEntity(entityRef, melvoRo, privilegeGroupOrNull)) {
                if (!entity.getIsReturnEntity()) {
                    bool inUfn = belongsToUfn(entityRef, ufn, ufnIntf);
                    // The children are built before the ufnOnly test, so that work is done even
                    // when the node is then dropped.
                    genrap.ufscomp.types.TreeViewNodes excluded = createExcluded(excludedElems, data, dict);
                    genrap.ufscomp.types.TreeViewNode node = createNodeWithChildren(idToString(id), getEntityLabel(entityRef, ufn), !inUfn ? ICON_ENTITY : ICON_ENTITY_UFN, data, excluded);
                    if (ufnOnly) {
                        if (inUfn) {
                            nodes = nodes.add(node);
                        }
                    } else {
                        nodes = nodes.add(node);
                    }
                }
            }
            return nodes;
        }

        /// <summary>
        /// Counts excluded elements per kind and adds one summary child for each non-zero kind, in
        /// the order attributes, expressions, relationships, user-defined relationships. E.g. two
        /// attributes and one link give two children: the excluded-attributes text followed by 2
        /// with id 1, then the excluded-relationships text followed by 1 with id 3. An empty list
        /// gives no children.
        /// </summary>
        private static genrap.ufscomp.types.TreeViewNodes createExcluded(genrap.ufn.intf.types.UFEntityElems excludedElems, genrap.ufn.intf.types.UFSchemaElemWithProperty data, genrap.ufscomp.types.UFSPropertiesDict dict) {
            int attrsCount = countAttrs(excludedElems);
            int exprsCount = countExprs(excludedElems);
            int relsCount = countRels(excludedElems);
            int userRelsCount = countUserRels(excludedElems);
            genrap.ufscomp.impl.TreeViewNodesBuilder excluded = new genrap.ufscomp.impl.TreeViewNodesBuilder();
            if (attrsCount > 0) {
                excluded.add(createExcludedAttrsNode(attrsCount, data, dict));
            }
            if (exprsCount > 0) {
                excluded.add(createExcludedExprsNode(exprsCount, data, dict));
            }
            if (relsCount > 0) {
                excluded.add(createExcludedRelsNode(relsCount, data, dict));
            }
            if (userRelsCount > 0) {
                excluded.add(createExcludedUserRelsNode(userRelsCount, data, dict));
            }
            return excluded.dispose();
        }

        /// <summary>
        /// Every summary child uses the bullet icon and carries the owner's data rather than any
        /// excluded element, so it refers back to the owning entity or function.
        /// </summary>
        private static genrap.ufscomp.types.TreeViewNode createExcludedSummaryNode(string label, string id, genrap.ufn.intf.types.UFSchemaElemWithProperty elem) {
            return genrap.ufscomp.types.TreeViewNode.create(id, label, genrap.ufscomp.types.EditableOption.createNo(), genrap.ufscomp.types.Icon.createBullet(), null, genrap.ufscomp.types.UFSTreeNode.createSchemaWithProperty(elem), genrap.ufscomp.types.TreeChildren.createNone());
        }

        private static genrap.ufscomp.types.TreeViewNode createExcludedUserRelsNode(int userRelsCount, genrap.ufn.intf.types.UFSchemaElemWithProperty data, genrap.ufscomp.types.UFSPropertiesDict dict) {
            // The label is the dictionary text, a space and the count, e.g. the
            // excluded-user-relationships text followed by " 3" for three of them.
            string label = dict.getExcludedUserRels() + " " + userRelsCount;
            return createExcludedSummaryNode(label, EXCLUDED_USER_RELS_NODE_ID, data);
        }

        private static genrap.ufscomp.types.TreeViewNode createExcludedRelsNode(int relsCount, genrap.ufn.intf.types.UFSchemaElemWithProperty data, genrap.ufscomp.types.UFSPropertiesDict dict) {
            string label = dict.getExcludedRels() + " " + relsCount;
            return createExcludedSummaryNode(label, EXCLUDED_RELS_NODE_ID, data);
        }

        private static genrap.ufscomp.types.TreeViewNode createExcludedExprsNode(int userExprsCount, genrap.ufn.intf.types.UFSchemaElemWithProperty data, genrap.ufscomp.types.UFSPropertiesDict dict) {
            string label = dict.getExcludedExprs() + " " + userExprsCount;
            return createExcludedSummaryNode(label, EXCLUDED_EXPRS_NODE_ID, data);
        }

        private static genrap.ufscomp.types.TreeViewNode createExcludedAttrsNode(int attrsCount, genrap.ufn.intf.types.UFSchemaElemWithProperty data, genrap.ufscomp.types.UFSPropertiesDict dict) {
            string label = dict.getExcludedAttrs() + " " + attrsCount;
            return createExcludedSummaryNode(label, EXCLUDED_ATTRS_NODE_ID, data);
        }

        /// <summary>
        /// Counts UF expressions; attributes, links and user-defined relationships are skipped, and
        /// any other kind throws, so this also validates the whole list.
        /// </summary>
        private static int countExprs(genrap.ufn.intf.types.UFEntityElems excludedElems) {
            int i = 0;
            for (int j = 0; j < excludedElems.size(); j++) {
                genrap.ufn.intf.types.UFEntityElem elem = excludedElems.get(j);
                if (elem.isAttr() || elem.isLink() || elem.isUserdefRel()) {
                    continue;
                }
                if (elem.isUfExpr()) {
                    i++;
                } else {
                    throw ocean.common.Err.errM(elem);
                }
            }
            return i;
        }
        
        /// <summary>
        /// Counts schema relationship links, skipping the other three known kinds and throwing on
        /// anything else.
        /// </summary>
        private static int countRels(genrap.ufn.intf.types.UFEntityElems excludedElems) {
            int i = 0;
            for (int j = 0; j < excludedElems.size(); j++) {
                genrap.ufn.intf.types.UFEntityElem elem = excludedElems.get(j);
                if (elem.isAttr() || elem.isUfExpr() || elem.isUserdefRel()) {
                    continue;
                }
                if (elem.isLink()) {
                    i++;
                } else {
                    throw ocean.common.Err.errM(elem);
                }
            }
            return i;
        }
        
        /// <summary>
        /// Counts user-defined relationships, skipping the other three known kinds and throwing on
        /// anything else.
        /// </summary>
        private static int countUserRels(genrap.ufn.intf.types.UFEntityElems excludedElems) {
            int i = 0;
            for (int j = 0; j < excludedElems.size(); j++) {
                genrap.ufn.intf.types.UFEntityElem elem = excludedElems.get(j);
                if (elem.isAttr() || elem.isUfExpr() || elem.isLink()) {
                    continue;
                }
                if (elem.isUserdefRel()) {
                    i++;
                } else {
                    throw ocean.common.Err.errM(elem);
                }
            }
            return i;
        }
        
        /// <summary>
        /// Counts attributes, skipping expressions, links and user-defined relationships and
        /// throwing on any other kind.
        /// </summary>
        private static int countAttrs(genrap.ufn.intf.types.UFEntityElems excludedElems) {
            int i = 0;
            for (int j = 0; j < excludedElems.size(); j++) {
                genrap.ufn.intf.types.UFEntityElem elem = excludedElems.get(j);
                if (elem.isAttr()) {
                    i++;
                } else {
                    if (elem.isUfExpr() || elem.isLink() || elem.isUserdefRel()) {
                        continue;
                    }
                    throw ocean.common.Err.errM(elem);
                }
            }
            return i;
        }
        
        /// <summary>
        /// An entity has a UF name when the naming layer's lookup for it returns non-null.
        /// </summary>
        private static bool hasUFName(genrap.odl.intf.types.expr.EntityRef ent, genrap.ufn.intf.types.UFNames ufn, genrap.ufn.intf.UFNIntf ufnIntf) {
            return ufnIntf.tryGetEntityUFName(ufn, ent) != null;
        }

        /// <summary>
        /// An entity counts as belonging to the UF naming set exactly when it has a UF name.
        /// </summary>
        private static bool belongsToUfn(genrap.odl.intf.types.expr.EntityRef ent, genrap.ufn.intf.types.UFNames ufn, genrap.ufn.intf.UFNIntf ufnIntf) {
            return hasUFName(ent, ufn, ufnIntf);
        }

        /// <summary>
        /// A table return type gives true, simple and unknown give false, and anything else throws;
        /// addFunctionNode uses this to choose between the function check and the entity check.
        /// </summary>
        private static bool returnsTable(genrap.odl.intf.types.erschema.Function func) {
            genrap.odl.intf.types.erschema.ReturnType returnType = func.getReturnType();
            if (returnType.isTable()) {
                return true;
            }
            if (returnType.isSimple() || returnType.isUnknown()) {
                return false;
            }
            throw ocean.common.Err.errM(returnType);
        }

        /// <summary>
        /// Adds one function's node. A function that does not return a table is shown when
        /// melvoRo.checkFunction allows it. Any function is also shown when checkEntity allows an
        /// entity of the same name, which is the only way a table-returning function passes.
        /// Because of ||, the entity check runs only when the first test fails. Unlike entities,
        /// there is no return-entity test. ufnOnly drops functions without a UF function name.
        /// </summary>
        private static genrap.ufscomp.types.TreeViewNodes addFunctionNode(genrap.odl.intf.types.erschema.Function func, 
                                                                          string name, 
                                                                          genrap.ufscomp.types.TreeViewNodes nodes, 
                                                                          bool ufnOnly, 
                                                                          genrap.ufn.intf.types.UFNames ufn, 
                                                                          genrap.melvoro.intf.MelvoRoIntfFunc melvoRo, 
                                                                          genrap.odl.intf.types.erschema.PrivilegeGroup privilegeGroupOrNull, 
                                                                          genrap.ufscomp.types.UFSNodeId id) {
            genrap.odl.intf.types.expr.FunctionRef funRef = genrap.odl.intf.types.expr.FunctionRef.create(name);
            genrap.ufn.intf.types.UFSchemaElemWithProperty data = genrap.ufn.intf.types.UFSchemaElemWithProperty.createFun(funRef);
            if ((!returnsTable(func) && melvoRo.checkFunction(privilegeGroupOrNull, funRef)) || doCheckEntity(genrap.odl.intf.types.expr.EntityRef.create(name), melvoRo, privilegeGroupOrNull)) {
                // This local shadows the belongsToUfn method; it consults the function-name
                // dictionary, not the entity one.
                bool belongsToUfn = hasUFName(name, ufn);
                genrap.ufscomp.types.TreeViewNode node = createNode(idToString(id), getFunctionLabel(funRef, ufn), !belongsToUfn ? ICON_FUNC : ICON_FUN_UFN, data);
                if (ufnOnly) {
                    if (belongsToUfn) {
                        nodes = nodes.add(node);
                    }
                } else {
                    nodes = nodes.add(node);
                }
            }
            return nodes;
        }

        /// <summary>
        /// Function counterpart of addEntityNodeWithExcludes: it uses the same visibility test as
        /// addFunctionNode and adds summary children for the excluded elements.
        /// </summary>
        private static genrap.ufscomp.types.TreeViewNodes addFunctionNodeWithExcludes(genrap.odl.intf.types.erschema.Function func, 
                                                                                      string name, 
                                                                                      genrap.ufscomp.types.TreeViewNodes nodes, 
                                                                                      bool ufnOnly, 
                                                                                      genrap.ufn.intf.types.UFEntityElems excludedElems, 
                                                                                      genrap.ufn.intf.types.UFNames ufn, 
                                                                                      genrap.melvoro.intf.MelvoRoIntfFunc melvoRo, 
                                                                                      genrap.odl.intf.types.erschema.PrivilegeGroup privilegeGroupOrNull, 
                                                                                      genrap.ufscomp.types.UFSPropertiesDict dict, 
                                                                                      genrap.ufscomp.types.UFSNodeId id) {
            genrap.odl.intf.types.expr.FunctionRef funRef = genrap.odl.intf.types.expr.FunctionRef.create(name);
            genrap.ufn.intf.types.UFSchemaElemWithProperty data = genrap.ufn.intf.types.UFSchemaElemWithProperty.createFun(funRef);
            if ((!returnsTable(func) && melvoRo.checkFunction(privilegeGroupOrNull, funRef)) || doCheckEntity(genrap.odl.intf.types.expr.EntityRef.create(name), melvoRo, privilegeGroupOrNull)) {
                bool belongsToUfn = hasUFName(name, ufn);
                genrap.ufscomp.types.TreeViewNodes excluded = createExcluded(excludedElems, data, dict);
                genrap.ufscomp.types.TreeViewNode node = createNodeWithChildren(idToString(id), getFunctionLabel(funRef, ufn), !belongsToUfn ? ICON_FUNC : ICON_FUN_UFN, data, excluded);
                if (ufnOnly) {
                    if (belongsToUfn) {
                        nodes = nodes.add(node);
                    }
                } else {
                    nodes = nodes.add(node);
                }
            }
            return nodes;
        }

        /// <summary>
        /// Looks the name up in the UF function-name dictionary; a non-null entry means the
        /// function has a UF name.
        /// </summary>
        private static bool hasUFName(string funRef, genrap.ufn.intf.types.UFNames ufn) {
            return (ufn.getFun().getByFun().tryGet(funRef) != null);
        }

        /// <summary>
        /// Uses the UF function name when the dictionary has one, else the raw function name.
        /// </summary>
        private static string getFunctionLabel(genrap.odl.intf.types.expr.FunctionRef funRef, genrap.ufn.intf.types.UFNames ufn) {
            string lbl = funRef.getFn();
            genrap.ufn.intf.types.UFFunDictElem e = ufn.getFun().getByFun().tryGet(funRef.getFn());
            return e != null ? e.getVal().getName() : lbl;
        }

        /// <summary>
        /// Walks every schema function the way the entity walks do. excludesIndex is looked up by
        /// function name, so functions share one name space with entities there and in the owner
        /// index. Non-empty excludes give a node with summary children, with no owner test;
        /// otherwise the owner test decides. The id advances once per function.
        /// </summary>
        private static genrap.ufscomp.types.TreeViewNodes getFunctionsNodes(genrap.ufscomp.types.PropertyOwnersIndex index, 
                                                                            bool ufnOnly, 
                                                                            bool getOwners, 
                                                                            genrap.ufscomp.types.ExcludesForEntitiesDict excludesIndex, 
                                                                            genrap.odl.intf.types.erschema.ERSchema erschema, 
                                                                            genrap.ufn.intf.types.UFNames ufn, 
                                                                            genrap.melvoro.intf.MelvoRoIntfFunc melvoRo, 
                                                                            genrap.odl.intf.types.erschema.PrivilegeGroup privilegeGroupOrNull, 
                                                                            genrap.ufscomp.types.UFSPropertiesDict dict, 
                                                                            genrap.ufscomp.types.UFSNodeId id) {
            genrap.ufscomp.types.TreeViewNodes nodes = genrap.ufscomp.types.TreeViewNodes.EMPTY;
            System.Collections.IEnumerator iter = erschema.getFunctions().getAll().GetEnumerator();
            while (iter.MoveNext()) {
                genrap.odl.intf.types.erschema.FunctionDefs.Entry entry = (genrap.odl.intf.types.erschema.FunctionDefs.Entry)(iter.Current);
                ocean.common.Err.errN(entry);
                string funcName = entry.key;
                genrap.ufscomp.types.ExcludesForEntity excludes = excludesIndex.tryGet(funcName);
                genrap.ufn.intf.types.UFEntityElems excluded;
                if (excludes == null) {
                    excluded = genrap.ufn.intf.types.UFEntityElems.EMPTY;
                } else {
                    excluded = excludes.getElems();
                }
                if (excluded.size() > 0) {
                    nodes = addFunctionNodeWithExcludes(entry.value, funcName, nodes, ufnOnly, excluded, ufn, melvoRo, privilegeGroupOrNull, dict, id);
                } else
                    if ((getOwners && index.hasKey(funcName)) || (!getOwners && !index.hasKey(funcName))) {
                        nodes = addFunctionNode(entry.value, funcName, nodes, ufnOnly, ufn, melvoRo, privilegeGroupOrNull, id);
                    }
                // Advancing once per function fixes a function's id by its position, kept or not;
                // e.g. the fifth function enumerated is OWNER__FUN4 in the owner list.
                id = getNextId(id);
            }
            {
                return nodes;
            }
        }

        /// <summary>
        /// Leaf node for a schema entity or function: not editable, no children, and the data
        /// wrapped with createSchemaWithProperty.
        /// </summary>
        private static genrap.ufscomp.types.TreeViewNode createNode(string id, string label, genrap.ufscomp.types.Icon icon, genrap.ufn.intf.types.UFSchemaElemWithProperty elem) {
            return genrap.ufscomp.types.TreeViewNode.create(id, label, genrap.ufscomp.types.EditableOption.createNo(), icon, null, genrap.ufscomp.types.UFSTreeNode.createSchemaWithProperty(elem), genrap.ufscomp.types.TreeChildren.createNone());
        }

        /// <summary>
        /// Same as the leaf variant, except the given nodes become the children.
        /// </summary>
        private static genrap.ufscomp.types.TreeViewNode createNodeWithChildren(string id, string label, genrap.ufscomp.types.Icon icon, genrap.ufn.intf.types.UFSchemaElemWithProperty elem, genrap.ufscomp.types.TreeViewNodes children) {
            return genrap.ufscomp.types.TreeViewNode.create(id, label, genrap.ufscomp.types.EditableOption.createNo(), icon, null, genrap.ufscomp.types.UFSTreeNode.createSchemaWithProperty(elem), genrap.ufscomp.types.TreeChildren.createChildren(children));
        }

        /// <summary>
        /// Uses the UF entity name when the entity dictionary holds one, else the schema entity
        /// name.
        /// </summary>
        private static string getEntityLabel(genrap.odl.intf.types.expr.EntityRef entity, genrap.ufn.intf.types.UFNames ufn) {
            string lbl = entity.getEntityName();
            genrap.ufn.intf.types.UFEntityName e = ufn.getEnt().getByEnt().tryGet(lbl);
            return e != null ? e.getName() : lbl;
        }

        /// <summary>
        /// Builds the list of entities and functions that the property's owners name, plus those
        /// with excluded elements. Entity ids run OWNER_0, OWNER_1 and so on by schema position,
        /// and function ids run OWNER__FUN0 and so on. The two lists are sorted separately and
        /// functions are appended after entities, so no function sorts in among entities.
        /// </summary>
        public static genrap.ufscomp.types.TreeViewNodes getOwnerNodes(genrap.ufscomp.types.Property property, 
                                                                       bool ufnOnly, 
                                                                       genrap.ufn.intf.types.UFEntityElems allExcludedElems, 
                                                                       genrap.ufn.intf.types.UFSchema ufs, 
                                                                       genrap.odl.intf.types.erschema.ERSchema erschema, 
                                                                       genrap.odl.intf.types.erschema.PrivilegeGroup privilegeGroupOrNull, 
                                                                       genrap.ufscomp.types.UFSPropertiesDict dict, 
                                                                       genrap.melvoro.types.UFSCompConfig config,
                                                                       genrap.odl.intf.types.erschema.Mapping mapping) {
            genrap.ufn.intf.UFNIntf ufnIntf = genrap.ufn.UFNFactory.create();
            // The melvoRo interface is built from config without its properties check; only its
            // entity and function checks are used here.
            genrap.melvoro.intf.MelvoRoIntfFunc melvoRo = genrap.melvoro.factory.MelvoRoFactoryFunc.createMelvoRoIntfWithoutPropertiesCheck(config);
            genrap.ufscomp.types.PropertyOwnersIndex index = createOwnersIdx(property.getOwners());
            // Excludes are grouped by entity or function name using the owner index, so both walks
            // below can look them up by name.
            genrap.ufscomp.types.ExcludesForEntitiesDict excludesIndex = genrap.ufscomp.impl.UFSPropertiesFunc.getExcludesForEntitiesDict(erschema.getEntities(), allExcludedElems, ufs, index);
            genrap.ufscomp.types.UFSNodeId id = genrap.ufscomp.types.UFSNodeId.create(OWNER_PREFIX, 0);
            genrap.ufscomp.types.TreeViewNodes entities = getEntitiesNodesForOwners(index, ufnOnly, true, excludesIndex, erschema, ufs.getNames(), ufnIntf, melvoRo, privilegeGroupOrNull, dict, id, mapping);
            entities = sort(entities);
            // id is still the starting OWNER_0 here, because the walk reassigned only its own
            // copy; the function prefix becomes OWNER__FUN.
            id = genrap.ufscomp.types.UFSNodeId.create(id.getPrefix() + "_FUN", 0);
            entities = concat(entities, sort(getFunctionsNodes(index, ufnOnly, true, excludesIndex, erschema, ufs.getNames(), melvoRo, privilegeGroupOrNull, dict, id)));
            return entities;
        }

        /// <summary>
        /// Copies nodes into a builder, sorts it and returns the built list; the order is whatever
        /// TreeViewNodesBuilder.sort defines.
        /// </summary>
        private static genrap.ufscomp.types.TreeViewNodes sort(genrap.ufscomp.types.TreeViewNodes nodes) {
            genrap.ufscomp.impl.TreeViewNodesBuilder builder = new genrap.ufscomp.impl.TreeViewNodesBuilder(nodes);
            builder.sort();
            return builder.dispose();
        }

        /// <summary>
        /// Returns base followed by others, built through a builder seeded with base.
        /// </summary>
        private static genrap.ufscomp.types.TreeViewNodes concat(genrap.ufscomp.types.TreeViewNodes @base, genrap.ufscomp.types.TreeViewNodes others) {
            genrap.ufscomp.impl.TreeViewNodesBuilder builder = new genrap.ufscomp.impl.TreeViewNodesBuilder(@base);
            builder.concat(others);
            return builder.dispose();
        }

        /// <summary>
        /// Builds the list of entities and functions that the property's owners do not name, with
        /// ids NON_OWNER_n and NON_OWNER__FUNn. No excluded-element children are made: entities
        /// take the non-owner walk and functions get an empty excludes dictionary. The two lists
        /// are sorted separately and functions follow entities.
        /// </summary>
        public static genrap.ufscomp.types.TreeViewNodes getNonOwnerNodes(genrap.ufscomp.types.Property property, bool ufnOnly, genrap.ufn.intf.types.UFSchema ufs, genrap.odl.intf.types.erschema.ERSchema erschema, genrap.odl.intf.types.erschema.PrivilegeGroup privilegeGroupOrNull, genrap.ufscomp.types.UFSPropertiesDict dict, genrap.melvoro.types.UFSCompConfig config, genrap.odl.intf.types.erschema.Mapping mapping) {
            genrap.ufn.intf.UFNIntf ufnIntf = genrap.ufn.UFNFactory.create();
            genrap.melvoro.intf.MelvoRoIntfFunc melvoRo = genrap.melvoro.factory.MelvoRoFactoryFunc.createMelvoRoIntfWithoutPropertiesCheck(config);
            genrap.ufscomp.types.PropertyOwnersIndex index = createOwnersIdx(property.getOwners());
            genrap.ufscomp.types.UFSNodeId id = genrap.ufscomp.types.UFSNodeId.create(NON_OWNER_PREFIX, 0);
            genrap.ufscomp.types.TreeViewNodes entities = getEntitiesNodesForNonOwners(index, ufnOnly, false, ufs, erschema, ufs.getNames(), ufnIntf, melvoRo, privilegeGroupOrNull, id, mapping);
            entities = sort(entities);
            // id.getNum() is still 0 here, because the entity walk did not change the caller's id,
            // so function ids start at NON_OWNER__FUN0.
            id = genrap.ufscomp.types.UFSNodeId.create(id.getPrefix() + "_FUN", id.getNum());
            entities = concat(entities, sort(getFunctionsNodes(index, ufnOnly, false, genrap.ufscomp.types.ExcludesForEntitiesDict.EMPTY, erschema, ufs.getNames(), melvoRo, privilegeGroupOrNull, dict, id)));
            return entities;
        }
        
        /// <summary>
        /// Builds an index of owner names. An entity owner adds its entity name and a function
        /// owner adds its function name, so an entity and a function with the same name both count
        /// as owners. Any other owner kind throws.
        /// </summary>
        private static genrap.ufscomp.types.PropertyOwnersIndex createOwnersIdx(genrap.ufn.intf.types.UFSchemaElemWithPropertyArray owners) {
            genrap.ufscomp.types.PropertyOwnersIndex idx = genrap.ufscomp.types.PropertyOwnersIndex.EMPTY;
            for (int i = 0; i < owners.size(); i++) {
                genrap.ufn.intf.types.UFSchemaElemWithProperty owner = owners.get(i);
                string name;
                if (owner.isEntity()) {
                    name = owner.asEntity().getEntityName();
                } else if (owner.isFun()) {
                    name = owner.asFun().getFn();
                }
                else {
                    throw ocean.common.Err.errM(owner);
                }
                // idx.put returns a new index, which is reassigned, so the result is built up one
                // owner at a time.
                idx = idx.put(genrap.ufscomp.types.PropertyOwnersIndexElem.create(name, true));
            }
            return idx;
        }
        
        /// <summary>
        /// Forwards to UFSPropertiesFunc.createUserdefRelDict with the array unchanged.
        /// </summary>
        public static genrap.ufscomp.types.UserdefRelDict createUserdefRelDict(genrap.ufn.intf.types.UFUserDefRelArray userDefRels) {
            return genrap.ufscomp.impl.UFSPropertiesFunc.createUserdefRelDict(userDefRels);
        }
        
        /// <summary>
        /// Forwards to UFSPropertiesFunc.getAllEntityElems for the given entity, schema and UF
        /// schema.
        /// </summary>
        public static genrap.ufn.intf.types.UFEntityElems getAllEntityElems(genrap.odl.intf.types.expr.EntityRef @ref, genrap.odl.intf.types.erschema.ERSchema er, genrap.ufn.intf.types.UFSchema ufs) {
            return genrap.ufscomp.impl.UFSPropertiesFunc.getAllEntityElems(@ref, er, ufs);
        }

        
        /// <summary>
        /// Forwards to UFSPropertiesFunc.getExcludedEntityElems, narrowing allExcludedElems to one
        /// entity name with help from userdefRelDict.
        /// </summary>
        public static genrap.ufn.intf.types.UFEntityElems getExcludedEntityElems(string entityName, genrap.ufn.intf.types.UFEntityElems allExcludedElems, genrap.ufscomp.types.UserdefRelDict userdefRelDict) {
            return genrap.ufscomp.impl.UFSPropertiesFunc.getExcludedEntityElems(entityName, allExcludedElems, userdefRelDict);
        }

        
        /// <summary>
        /// Forwards to UFSPropertiesFunc.removeExcludesForEntity with the same arguments in a
        /// different order.
        /// </summary>
        public static genrap.ufn.intf.types.UFEntityElems removeExcludesForEntity(genrap.ufn.intf.types.UFEntityElems allExcluded, string entityName, genrap.ufn.intf.types.UFSchema ufs) {
            return genrap.ufscomp.impl.UFSPropertiesFunc.removeExcludesForEntity(allExcluded, entityName, ufs);
        }
        
        /// <summary>
        /// Public sort for property arrays, forwarded to UFSPropertiesFunc; the private overload
        /// above sorts tree node lists instead.
        /// </summary>
        public static genrap.ufscomp.types.PropertyArray sort(genrap.ufscomp.types.PropertyArray props) {
            return genrap.ufscomp.impl.UFSPropertiesFunc.sort(props);
        }

        
        /// <summary>
        /// Forwards to UFSPropertiesFunc.tryGetFirst; callers must handle the null that the name
        /// allows.
        /// </summary>
        public static genrap.ufn.intf.types.UFSchemaElemWithProperty tryGetFirst(genrap.ufn.intf.types.UFSchemaElemWithPropertyArray selElems) {
            return genrap.ufscomp.impl.UFSPropertiesFunc.tryGetFirst(selElems);
        }
    }
}
