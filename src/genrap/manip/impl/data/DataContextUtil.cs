/*
 * Builds data contexts for positions in a report and computes the remapping actions offered when
 * entities or values are pasted or inserted there. A position pointer is walked edge by edge
 * through grids and table cells. Grid levels may contribute their base iteration ref, and the
 * resulting stack is wrapped with the report's entity and value params into a DataContext.
 * createInitialEnv turns that context into a QueryEnv by pushing every stack ref. Action
 * generators then search relationship paths from the available entities or link to stack items,
 * params and groups, and rank the results. filterUniqueRemapperNames finally renames every
 * parameter-creating action so each new name is registered before the next is chosen.
 */
using System;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.odl.helpers;
using genrap.manip.impl.err;
using genrap.manip.impl.helpers;
using genrap.manip.impl.types;
using genrap.manip.impl.structmanip;
using genrap.manip.impl.data.helpers;
using genrap.manip.impl.common.visitors;
using genrap.manip.impl.common;
using genrap.manip.impl.common.helpers;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using genrap.reportschema.clipboard;
using genrap.ufn.intf.types;
using genrap.ufn.helpers;

namespace genrap.manip.impl.data {
    /// <summary>
    /// Holds only static methods and no instance state.
    /// </summary>
    public class DataContextUtil {
        public DataContextUtil() {
        }

        /// <summary>
        /// Takes the stack at the pointer with isFolio false and lastDetailInsert true, then puts
        /// the element's own base ref on top. getIterRef accepts only grid elements.
        /// </summary>
        public static DataContext getElemDataContext(ReportSchema report, RSContentElem elem, RSReportContPtr ptr) {
            RSIterRefArray stck = getDataStack(report, ptr, false, true);
            stck = stck.add(getIterRef(elem));
            return DataContext.create(report.getEntityParams(), report.getValueParams(), stck);
        }

        /// <summary>
        /// Only a grid element yields an iteration ref here; any other element kind raises an
        /// internal error.
        /// </summary>
        private static IterRef getIterRef(RSContentElem elem) {
            IterRef iter;
            if (elem.isGrid()) {
                iter = elem.asGrid().getBaseRef();
            } else {
                throw ManipErrors.internalError();
            }
            return iter;
        }

        /// <summary>
        /// Passes both flags straight through to the stack walk, so the caller decides whether grid
        /// base refs along the path are included.
        /// </summary>
        public static DataContext getDataContext(ReportSchema report, RSReportContPtr ptr, bool isFolio, bool lastDetailInsert) {
            return DataContext.create(report.getEntityParams(), report.getValueParams(), getDataStack(report, ptr, isFolio, lastDetailInsert));
        }

        /// <summary>
        /// Same walk with lastDetailInsert fixed to true, plus the given ref pushed on top of the
        /// resulting stack.
        /// </summary>
        public static DataContext getDataContext(ReportSchema report, RSReportContPtr ptr, IterRef iterRef, bool isFolio) {
            return DataContext.create(report.getEntityParams(), report.getValueParams(), getDataStack(report, ptr, isFolio, true).add(iterRef));
        }

        /// <summary>
        /// Default flags: isFolio false, lastDetailInsert true. A pointer ending on a grid detail
        /// edge therefore includes that grid's base ref.
        /// </summary>
        public static DataContext getDataContext(ReportSchema report, RSReportContPtr ptr) {
            return DataContext.create(report.getEntityParams(), report.getValueParams(), getDataStack(report, ptr, false, true));
        }

        /// <summary>
        /// As the two-argument overload, with the extra ref appended as the innermost stack entry.
        /// </summary>
        public static DataContext getDataContext(ReportSchema report, RSReportContPtr ptr, IterRef iterRef) {
            return DataContext.create(report.getEntityParams(), report.getValueParams(), getDataStack(report, ptr, false, true).add(iterRef));
        }

        /// <summary>
        /// Picks the root content by the pointer's kind, then walks the inner edge list from there.
        /// </summary>
        private static RSIterRefArray getDataStack(ReportSchema rs, RSReportContPtr repPtr, bool isFolio, bool lastDetailInsert) {
            return getDataStack(ContentHelper.getContent(rs, repPtr.getKind()), repPtr.getPtr(), isFolio, lastDetailInsert);
        }

        /// <summary>
        /// Recursive walk that consumes the first edge on each call; an empty pointer is the base
        /// case and gives an empty stack. Inner levels are resolved first and each grid level
        /// inserts its ref at index 0. Outer grids therefore end up at the bottom. For an outer
        /// grid A detail edge followed by an inner grid B detail edge, the result is [A base, B
        /// base].
        /// </summary>
        private static RSIterRefArray getDataStack(RSContent content, RSContentPtr ptr, bool isFolio, bool lastDetailInsert) {
            RSIterRefArray res;
            if (ptr.size() == 0) {
                res = RSIterRefArray.EMPTY;
            } else {
                RSContentEdge edge = ptr.get(0);
                ptr = ptr.remove(0);
                RSContentElemEdge celEdge = edge.getElemEdge();
                if (celEdge.isGrid()) {
                    // The edge's position indexes the content's element list. The element there
                    // must be of the kind the edge claims, as asGrid or asTable is called on it
                    // directly.
                    res = goGridEdge(content.getElems().get(edge.getPos()).asGrid(), celEdge.asGrid(), ptr, isFolio, lastDetailInsert);
                } else if (celEdge.isTable()) {
                    res = goTableEdge(content.getElems().get(edge.getPos()).asTable(), celEdge.asTable(), ptr, isFolio, lastDetailInsert);
                } else {
                    // Edges that are neither grid nor table edges have no defined descent and are
                    // reported as an inconsistent schema.
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return res;
        }

        /// <summary>
        /// Resolves which cell content a grid edge leads into and decides whether the grid's base
        /// ref belongs on the stack. Only detail rows recompute the flag. It becomes true when
        /// further edges remain, otherwise it takes lastDetailInsert. Header and footer rows keep
        /// the incoming isFolio. Example: a pointer of a single detail edge gives [grid base] when
        /// lastDetailInsert is true and an empty stack when it is false. A header edge under
        /// isFolio false adds nothing.
        /// </summary>
        private static RSIterRefArray goGridEdge(RSGrid grid, RSGridEdge edge, RSContentPtr ptr, bool isFolio, bool lastDetailInsert) {
            RSContent content;
            bool newIsFolio = isFolio;
            RSIterEdge rowEdge = edge.getRow();
            if (rowEdge.isDetail()) {
                content = grid.getColumns().get(edge.getCol()).getDetail().getContent();
                // Descending further into a detail cell always means being inside the iteration.
                // Only a pointer that stops exactly at the detail edge depends on
                // lastDetailInsert.
                newIsFolio = ptr.size() != 0 ? true : lastDetailInsert;
            } else if (rowEdge.isFooter()) {
                content = grid.tryGetNormalFooter().getCells().get(edge.getCol()).getContent();
            } else if (rowEdge.isHeader()) {
                content = grid.tryGetNormalHeader().getCells().get(edge.getCol()).getContent();
            } else if (rowEdge.isPageFooter()) {
                content = grid.tryGetPageFooter().getHeader().getCells().get(edge.getCol()).getContent();
            } else if (rowEdge.isPageHeader()) {
                content = grid.tryGetPageHeader().getHeader().getCells().get(edge.getCol()).getContent();
            } else {
                // Row kinds other than detail, normal header/footer and page header/footer are not
                // handled and throw.
                throw ManipErrors.notYetImplemented();
            }
            // The inner walk receives the original isFolio, not newIsFolio. Each grid level
            // decides its own inclusion independently.
            RSIterRefArray contStack = getDataStack(content, ptr, isFolio, lastDetailInsert);
            if (newIsFolio) {
                contStack = contStack.insert(0, grid.getBaseRef());
            }
            return contStack;
        }

        /// <summary>
        /// Table edges never add an iteration ref; they only step into the addressed cell's content
        /// and continue the walk there.
        /// </summary>
        private static RSIterRefArray goTableEdge(RSTable table, RSTableEdge edge, RSContentPtr ptr, bool isFolio, bool lastDetailInsert) {
            RSCell cell = TableCellHelper.asCell(table.getRows().get(edge.getRow()).getCells().get(edge.getCol())).getCell();
            return getDataStack(cell.getContent(), ptr, isFolio, lastDetailInsert);
        }

        /// <summary>
        /// Unpacks the user-defined schema into its ER schema, user-defined relations and entities
        /// without primary key for the main overload.
        /// </summary>
        private static RemapperActionArray getAvailableActions(EntityTail tail, UserdefERSchema schema, DataContext context, bool special, bool isAttribute, UFNames ufn) {
            return getAvailableActions(tail, schema.getEr(), schema.getUf(), schema.getEntsWithoutPK(), context, special, isAttribute, ufn);
        }

        /// <summary>
        /// Entity tails whose function returns a simple value get no actions at all. Otherwise, in
        /// the non-special mode, default actions win when any exist, and normal search actions are
        /// used only as a fallback. filterActions then keeps just the top-ranked ones. In special
        /// mode, normal actions are merged with defaults not already present, and the whole list is
        /// kept but ordered by rank. Both modes may finally gain a DomainAll action.
        /// </summary>
        private static RemapperActionArray getAvailableActions(EntityTail tail, ERSchema schema, UserDefRels udRels, EntsWithoutPK entsWPK, DataContext context, bool special, bool isAttribute, UFNames ufn) {
            RemapperActionArray res = RemapperActionArray.EMPTY;
            RemapperActionArray res2;
            if (isScalarFunction(schema, tail)) {
                res2 = res;
            } else {
                // The env is built once from the context and reused to rank actions in either
                // branch.
                QueryEnv env = createInitialEnv(schema, context);
                if (!special) {
                    res = getAvailableDefaultActions(tail, schema, context);
                    if (res.size() == 0) {
                        res = getAvailableNormalActions(tail, schema, udRels, entsWPK, context, tail.getAllowIterGroup(), ufn);
                    }
                    res = filterActions(env, Tail.createEntity(tail), res, isAttribute);
                } else {
                    res = getAvailableNormalActions(tail, schema, udRels, entsWPK, context, tail.getAllowIterGroup(), ufn);
                    RemapperActionArray defAct = getAvailableDefaultActions(tail, schema, context);
                    res = addDefaultActions(res, defAct);
                    res = sortActions(env, Tail.createEntity(tail), res);
                }
                res = addDomainAllIfNeeded(res, tail, schema);
                res2 = res;
            }
            return res2;
        }

        /// <summary>
        /// Appends a DomainAll choice only when there is a real choice (more than one action), none
        /// of them is already DomainAll, and the tail is not a function. Example: two LinkTo
        /// actions for an ER entity become three. A single action is returned unchanged. The
        /// appended list may be empty if the tail type is not an ER entity.
        /// </summary>
        private static RemapperActionArray addDomainAllIfNeeded(RemapperActionArray res, EntityTail tail, ERSchema schema) {
            if (res.size() > 1 && !hasDomainAllAction(res) && !isFunction(tail.getKind())) {
                res = res.concat(getAvailableDefaultDomainAllActions(tail, schema));
            }
            return res;
        }

        /// <summary>
        /// Linear scan; because isDomainAll throws on unknown kinds, an unrecognised action aborts
        /// the whole check.
        /// </summary>
        private static bool hasDomainAllAction(RemapperActionArray res) {
            for (int i = 0, sz = res.size(); i < sz; i++) {
                if (isDomainAll(res.get(i))) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Every known non-DomainAll kind is listed explicitly, so an action kind outside this set
        /// is treated as a schema inconsistency rather than as false.
        /// </summary>
        private static bool isDomainAll(RemapperAction action) {
            bool res;
            if (action.isDomainAll()) {
                res = true;
            } else {
                if (action.isAddParam() || action.isAddOptParam() || action.isLinkTo() || action.isIterGroup() || action.isAddVParam() || action.isLinkToValue() || action.isFunction()) {
                    res = false;
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return res;
        }

        /// <summary>
        /// Looks the tail's entity name up among schema functions. A name that is not a function
        /// gives false. A simple return type gives true, while table or unknown return types give
        /// false. Any other return type kind throws.
        /// </summary>
        private static bool isScalarFunction(ERSchema schema, EntityTail tail) {
            System.String name = tail.getTailType().getEntityName();
            Function f = schema.getFunctions().tryGet(name);
            bool res;
            if (f == null) {
                res = false;
            } else {
                ReturnType rt = f.getReturnType();
                if (rt.isSimple()) {
                    res = true;
                } else {
                    if (rt.isTable() || rt.isUnknown()) {
                        res = false;
                    } else {
                        throw ManipErrors.inconsistentSchema();
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Appends each default action not equal (by eq) to one already collected, preserving
        /// order. Because the check runs against the growing list, duplicates inside defaultActs
        /// are also added only once.
        /// </summary>
        private static RemapperActionArray addDefaultActions(RemapperActionArray res, RemapperActionArray defaultActs) {
            for (int i = 0, cnt = defaultActs.size(); i < cnt; i++) {
                RemapperAction defAction = defaultActs.get(i);
                if (!hasAct(res, defAction)) {
                    res = res.add(defAction);
                }
            }
            return res;
        }

        /// <summary>
        /// Equality uses the action's own eq, not reference identity.
        /// </summary>
        private static bool hasAct(RemapperActionArray res, RemapperAction act) {
            for (int i = 0, cnt = res.size(); i < cnt; i++) {
                if (res.get(i).eq(act)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Produces one remapper per entity param and per value param of clipboard content pasted
        /// at a place. The grid paste check returns the tail names to be joined as grid columns, or
        /// null. Null disables grid mapping of the place and leaves an empty name set. The place is
        /// mapped before the context is computed, so actions are ranked against the mapped
        /// position.
        /// </summary>
        public static DataRemapperArray getRemappers(UserdefERSchema schema, ClipboardDataContext context, RSContent content, ReportSchema report, RSPlace place, bool special, UFNames ufn) {
            StringSet gridPasteGridTailNames = GridPasteChecker.tryGetGridPasteGridTailNames(schema.getEr(), place, report, content, context.getParams());
            bool doGridMapping = true;
            if (gridPasteGridTailNames == null) {
                doGridMapping = false;
                gridPasteGridTailNames = StringSet.EMPTY;
            }
            place = GridPasteMapper.mapPlace(schema.getEr(), place, report, doGridMapping);
            DataContext dataContext = getDataContextAtPlace(report, place);
            DataRemapperArray res = DataRemapperArray.EMPTY;
            {
                EntityTails @params = context.getParams();
                foreach (EntityTails.Entry entry in @params.getAll()) {
                    // A null entry in the clipboard params is treated as an internal error rather
                    // than skipped.
                    if (entry == null) {
                        throw ManipErrors.internalError();
                    }
                    EntityTail tail = entry.value;
                    RemapperActionArray acts;
                    // Tails pasted as grid columns get a single fixed LinkTo action instead of a
                    // search.
                    if (gridPasteGridTailNames.hasKey(entry.key)) {
                        acts = getColJoinActions(tail.getTailType());
                    } else {
                        acts = getAvailableActions(tail, schema, dataContext, special, false, ufn);
                    }
                    // Entity remappers are keyed by a param env ref with the clipboard key and
                    // named by the tail's entity.
                    res = res.add(DataRemapper.create(getEntKey(entry.key), tail.getTailType().getEntityName(), getRefKind(tail), acts));
                }
            }
            {
                ValueTails vparams = context.getVparams();
                foreach (ValueTails.Entry entry in vparams.getAll()) {
                    ValueTail tail = entry.value;
                    RemapperActionArray acts;
                    if (gridPasteGridTailNames.hasKey(entry.key)) {
                        // Here the tail is a ValueTail, so its data type selects the LinkToValue
                        // overload; the entity branch above passes an EntityRef and gets LinkTo.
                        acts = getColJoinActions(tail.getTailType());
                    } else {
                        acts = getAvailableActions(tail, schema.getEr(), dataContext, special);
                    }
                    // Value remappers all use the literal entity name "value".
                    res = res.add(DataRemapper.create(getVKey(entry.key), "value", getRefKind(tail), acts));
                }
            }
            // Param-creating actions across all remappers are renamed against the report's
            // existing entity and value params.
            return filterUniqueRemapperNames(report.getEntityParams(), report.getValueParams(), res);
        }

        /// <summary>
        /// Both column-join overloads target local env ref (0, 0), the first item of the first env
        /// stack position, with an unknown ident.
        /// </summary>
        private static RemapperActionArray getColJoinActions(DataType tailType) {
            return RemapperActionArray.EMPTY.add(RemapperAction.mkLinkToValue(EnvRef.createLocal(LocalEnvRef.create(0, 0)), EnvIdent.createUnknown()));
        }

        private static RemapperActionArray getColJoinActions(EntityRef @ref) {
            return RemapperActionArray.EMPTY.add(RemapperAction.mkLinkTo(@ref, EnvRef.createLocal(LocalEnvRef.create(0, 0)), LinkPath.EMPTY, EnvIdent.createUnknown()));
        }

        /// <summary>
        /// Value tails always map to a value ref kind carrying the tail's data type.
        /// </summary>
        private static RefKind getRefKind(ValueTail tail) {
            return RefKind.createValue(tail.getTailType());
        }

        private static RemapperKey getVKey(System.String key) {
            return RemapperKey.createVParam(key);
        }

        /// <summary>
        /// A single-valued tail becomes a variable ref and a multi-valued one a base ref; any other
        /// quantity throws.
        /// </summary>
        private static RefKind getRefKind(EntityTail entTail) {
            Qty qty = entTail.getMaxTailQty();
            RefKind res;
            if (qty.isOne()) {
                res = RefKind.createVarRef();
            } else {
                if (qty.isMany()) {
                    res = RefKind.createBaseRef();
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return res;
        }

        /// <summary>
        /// Wraps the clipboard key as a param env ref.
        /// </summary>
        private static RemapperKey getEntKey(System.String key) {
            return RemapperKey.createEnvRef(EnvRef.createParam(key));
        }

        /// <summary>
        /// For grid places and table lines or crosses, the context is that of the content
        /// containing the grid or table, so the element's own base ref is not included. A caret
        /// uses its prefix pointer. Charts get the chart context with the chart's base ref on top.
        /// Unknown place kinds throw.
        /// </summary>
        public static DataContext getDataContextAtPlace(ReportSchema report, RSPlace place) {
            DataContext res;
            if (place.isCaret()) {
                res = getDataContext(report, place.asCaret().getPrefix());
            } else if (place.isGridPlace()) {
                RSContentElemPtr gPtr = place.asGridPlace().getGridPtr();
                res = getDataContext(report, gPtr.getContent());
            } else if (place.isTableCross()) {
                res = getDataContext(report, place.asTableCross().getTablePtr().getContent());
            } else if (place.isTableVLine()) {
                res = getDataContext(report, place.asTableVLine().getTablePtr().getContent());
            } else if (place.isChart()) {
                res = getChartDataContext(report, place.asChart().getChartPtr());
            } else {
                throw ManipErrors.inconsistentSchema();
            }
            return res;
        }

        /// <summary>
        /// The element at the pointer's position must be a chart. Other known element kinds are
        /// reported as wrong data, unknown ones as a schema inconsistency. The chart's base ref is
        /// appended above the container's stack.
        /// </summary>
        private static DataContext getChartDataContext(ReportSchema report, RSContentElemPtr ptr) {
            RSReportContPtr cont = ptr.getContent();
            int pos = ptr.getPos();
            RSContent content = ReportManip.getContent(report, cont);
            RSContentElem elem = content.getElems().get(pos);
            DataContext res;
            if (elem.isChart()) {
                res = getDataContext(report, ptr.getContent());
                res = res.setStack(res.getStack().add(elem.asChart().getBaseRef()));
            } else {
                if (elem.isGrid() || elem.isPageBr() || elem.isPar() || elem.isTable()) {
                    throw ManipErrors.wrongData();
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return res;
        }

        /// <summary>
        /// Builds a pointer into the detail cell of column 0 (detail index 0) and uses default
        /// flags. Since that detail edge is the last one, getDataStack sets newIsFolio from
        /// lastDetailInsert true and the grid's base ref is included. The grid needs at least one
        /// column.
        /// </summary>
        public static DataContext getGridDataContext(ReportSchema report, RSContentElemPtr gridPtr) {
            return getDataContext(report, ContextHelper.addEdge(gridPtr.getContent(), RSContentEdge.create(gridPtr.getPos(), RSContentElemEdge.createGrid(RSGridEdge.create(0, RSIterEdge.createDetail(0))))));
        }

        /// <summary>
        /// Chooses the context inside an element: grids give their detail context and charts their
        /// chart context. Page breaks, paragraphs and tables give the context of the containing
        /// content, as they add no iteration. Other kinds throw.
        /// </summary>
        public static DataContext getDetailDataContext(ReportSchema report, RSContentElemPtr ptr) {
            RSReportContPtr cont = ptr.getContent();
            int pos = ptr.getPos();
            RSContent content = ReportManip.getContent(report, cont);
            RSContentElem elem = content.getElems().get(pos);
            DataContext res;
            if (elem.isGrid()) {
                res = getGridDataContext(report, ptr);
            } else {
                if (elem.isPageBr() || elem.isPar() || elem.isTable()) {
                    res = getDataContext(report, cont);
                } else {
                    if (elem.isChart()) {
                        res = getChartDataContext(report, ptr);
                    } else {
                        throw ManipErrors.inconsistentSchema();
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Stack at the container with default flags, plus the given ref as the innermost entry.
        /// </summary>
        public static DataContext getDetailDataContext(ReportSchema report, RSReportContPtr ptr, IterRef iterRef) {
            RSIterRefArray res = getDataStack(report, ptr, false, true);
            res = res.add(iterRef);
            return DataContext.create(report.getEntityParams(), report.getValueParams(), res);
        }

        /// <summary>
        /// Actions for a single-valued tail. Entities reachable from the context are used as start
        /// nodes and searched for one-to-one paths to the target entity. Each found path becomes an
        /// action. A new-parameter action is added unless the target is a function or an entity
        /// without a primary key. The search schema carries the user relations but an empty
        /// entities-without-PK set.
        /// </summary>
        private static RemapperActionArray getAvailableVarActions(System.String entity, ERSchema schema, UserDefRels udRels, EntsWithoutPK entsWPK, DataContext context, UFNames ufn) {
            EntityInfoArray avail = EntityActionsGenerator.getAvaliableEntities(schema, context);
            SearchInfo searchInfo = prepareNodePathArray(avail);
            searchInfo = SearchPaths.searchOneToOne(UserdefERSchema.create(schema, udRels, EntsWithoutPK.EMPTY), searchInfo, entity);
            RemapperActionArray res = new EntityActionsGenerator(createInitialEnv(schema, context)).extractRemapperActions(searchInfo.getNodeMap(), entity);
            if (!isFunction(schema, entity) && !entsWPK.hasKey(entity)) {
                res = res.add(createParamRemapperWithoutLinkPath(entity, ufn));
            }
            return res;
        }

        private static bool isFunction(ERSchema schema, System.String entity) {
            return schema.getFunctions().hasKey(entity);
        }

        /// <summary>
        /// Actions for a multi-valued tail, searching all paths instead of one-to-one ones. The
        /// order of the result is path actions, then DomainAll (always added), then AddParam
        /// (unless the entity has no primary key), then iteration group actions when allowed. Ties
        /// in ranking keep this order.
        /// </summary>
        private static RemapperActionArray getAvailableBaseActions(System.String entity, ERSchema schema, UserDefRels udRels, EntsWithoutPK entsWPK, DataContext context, bool allowIterGroup, UFNames ufn) {
            EntityInfoArray avail = EntityActionsGenerator.getAvaliableEntities(schema, context);
            SearchInfo searchInfo = prepareNodePathArray(avail);
            searchInfo = SearchPaths.searchAll(UserdefERSchema.create(schema, udRels, EntsWithoutPK.EMPTY), searchInfo, entity);
            RemapperActionArray res = new EntityActionsGenerator(createInitialEnv(schema, context)).extractRemapperActions(searchInfo.getNodeMap(), entity);
            res = res.add(RemapperAction.createDomainAll(EntityRef.create(entity)));
            if (!entsWPK.hasKey(entity)) {
                res = res.add(createParamRemapperWithoutLinkPath(entity, ufn));
            }
            if (allowIterGroup) {
                res = res.concat(getIterGroupActions(entity, schema, context));
            }
            return res;
        }

        /// <summary>
        /// The parameter name comes from the user-facing names table; the empty link path attaches
        /// the parameter directly to the entity.
        /// </summary>
        private static RemapperAction createParamRemapperWithoutLinkPath(System.String entity, UFNames ufn) {
            System.String paramName = UFNHelpers.getEntityUFName(ufn, entity);
            return RemapperAction.createAddParam(AddParamAction.create(EntityRef.create(entity), paramName, LinkPath.EMPTY));
        }

        /// <summary>
        /// Turns each available entity into an initial node bound to its env ref. The path array
        /// receives index i for each entity in the same order, so there is one starting path per
        /// entity. Example: three entities give three initial nodes and the indices 0, 1, 2.
        /// </summary>
        private static SearchInfo prepareNodePathArray(EntityInfoArray entities) {
            NodeMap map = NodeMap.EMPTY;
            NodePathArray pthArr = NodePathArray.EMPTY;
            for (int i = 0; i < entities.size(); i++) {
                map = map.add(NodeInfo.create(entities.get(i).getEntity(), NodeInfoType.createInitial(entities.get(i).getEnvRef())));
                pthArr = pthArr.add(i);
            }
            return SearchInfo.create(map, NodeDict.EMPTY, pthArr);
        }

        /// <summary>
        /// Walks the content in the env derived from the context and lets the visitor collect the
        /// keys the content depends on; the visitor's result is the answer.
        /// </summary>
        public static RemapperKeys getNeededKeys(ERSchema schema, DataContext context, RSContent content, ExprDict exprs) {
            QueryEnv queryEnv = createInitialEnv(schema, context);
            ContextCutVisitor visitor = new ContextCutVisitor(schema, queryEnv, exprs);
            DataWalker walker = new DataWalker(schema);
            walker.walk(queryEnv, content, visitor);
            return visitor.getResult();
        }

        /// <summary>
        /// Starts from an env holding only the context's params and value params, then pushes the
        /// iteration stack on top.
        /// </summary>
        public static QueryEnv createInitialEnv(ERSchema schema, DataContext context) {
            QueryEnv env = DataEnvHelpers.createEmpty(context.getParams(), context.getVparams());
            return createInitialStack(schema, env, context.getStack());
        }

        /// <summary>
        /// Refs are pushed in array order, bottom first, each under its own ident. The outermost
        /// iteration therefore comes first.
        /// </summary>
        private static QueryEnv createInitialStack(ERSchema schema, QueryEnv env, RSIterRefArray stack) {
            for (int i = 0; i < stack.size(); i++) {
                IterRef iterRef = stack.get(i);
                env = DataEnvManip.push(schema, env, iterRef.getQuery(), EnvIdent.createIdent(iterRef.getIdent()));
            }
            return env;
        }

        /// <summary>
        /// The grid-column check uses the unmapped place, before mapPlace rewrites it. When content
        /// can be inserted as grid columns, the tail is forced to quantity one, so single-valued
        /// (var) actions are searched instead of base actions. The returned remapper is still of
        /// base ref kind.
        /// </summary>
        public static DataRemapperArray getRemappersForEntity(UserdefERSchema schema, EntityTail tail, ReportSchema report, RSPlace place, bool special, bool isAttribute, UFNames ufn) {
            EntityRef type = tail.getTailType();
            bool canInsertContentAsGridCols = GridPasteChecker.canInsertContentAsGridCols(schema.getEr(), place, report, type);
            place = GridPasteMapper.mapPlace(schema.getEr(), place, report, false);
            DataContext context = getDataContextAtPlace(report, place);
            if (canInsertContentAsGridCols) {
                tail = tail.setMaxTailQty(Qty.createOne());
            }
            RemapperActionArray actions = getAvailableActions(tail, schema, context, special, isAttribute, ufn);
            return filterUniqueRemapperNames(report.getEntityParams(), report.getValueParams(), DataRemapperArray.EMPTY.add(DataRemapper.create(getEntityKey(tail), type.getEntityName(), RefKind.createBaseRef(), actions)));
        }

        /// <summary>
        /// Keys the remapper by a param env ref named after the tail's entity.
        /// </summary>
        private static RemapperKey getEntityKey(EntityTail tail) {
            return RemapperKey.createEnvRef(EnvRef.createParam(tail.getTailType().getEntityName()));
        }

        /// <summary>
        /// Makes the names of new parameters unique. For each action a candidate key is derived
        /// from its entity key against the set of all params. For parameter-creating actions that
        /// key is written into the action and added to the set before the next action. Two AddParam
        /// actions for the same entity, in one remapper or in different ones, thus see each other's
        /// names. Remappers and actions are replaced in place by index.
        /// </summary>
        private static DataRemapperArray filterUniqueRemapperNames(RSEntityParams entParams, RSQueryValueParams vParams, DataRemapperArray map) {
            AllParams @params = DataEnvHelpers.getAllParams(entParams, vParams);
            for (int i = 0; i < map.size(); i++) {
                DataRemapper dRemapper = map.get(i);
                RemapperActionArray actions = dRemapper.getActions();
                for (int j = 0; j < actions.size(); j++) {
                    RemapperAction action = actions.get(j);
                    System.String currEntityKey = getActionEntKey(action);
                    System.String uniqueKey = ContentRefUpdater.createNewKeyName(@params, currEntityKey);
                    if (isParam(action)) {
                        action = setUniqueActionName(action, uniqueKey);
                        @params = @params.put(uniqueKey, uniqueKey);
                        actions = actions.put(j, action);
                    }
                }
                dRemapper = dRemapper.setActions(actions);
                map = map.put(i, dRemapper);
            }
            return map;
        }

        /// <summary>
        /// Only AddParam, AddVParam and AddOptParam create parameters; the other known kinds are
        /// false and unknown kinds throw.
        /// </summary>
        private static bool isParam(RemapperAction act) {
            bool res;
            if (act.isAddParam() || act.isAddVParam() || act.isAddOptParam()) {
                res = true;
            } else {
                if (act.isLinkTo() || act.isLinkToValue() || act.isDomainAll() || act.isIterGroup() || act.isFunction()) {
                    res = false;
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return res;
        }

        /// <summary>
        /// Rebuilds parameter actions with the new entity or value name; link, DomainAll, group and
        /// function actions are returned as they are.
        /// </summary>
        private static RemapperAction setUniqueActionName(RemapperAction act, System.String key) {
            RemapperAction res;
            if (act.isAddParam()) {
                res = RemapperAction.createAddParam(act.asAddParam().setEntity(key));
            } else {
                if (act.isAddVParam()) {
                    res = RemapperAction.createAddVParam(act.asAddVParam().setName(key));
                } else {
                    if (act.isLinkTo() || act.isLinkToValue()) {
                        res = act;
                    } else {
                        if (act.isDomainAll() || act.isIterGroup() || act.isFunction()) {
                            res = act;
                        } else {
                            if (act.isAddOptParam()) {
                                res = RemapperAction.createAddOptParam(act.asAddOptParam().setEntity(key));
                            } else {
                                throw ManipErrors.inconsistentSchema();
                            }
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Extracts the name each action kind is based on. LinkToValue has no entity and
        /// contributes a fixed literal, and functions use the function name.
        /// </summary>
        private static System.String getActionEntKey(RemapperAction act) {
            System.String res;
            if (act.isAddParam()) {
                res = act.asAddParam().getEntity();
            } else {
                if (act.isAddVParam()) {
                    res = act.asAddVParam().getName();
                } else {
                    if (act.isLinkTo()) {
                        res = act.asLinkTo().getRef().getEntityName();
                    } else {
                        if (act.isDomainAll()) {
                            res = act.asDomainAll().getEntityName();
                        } else {
                            if (act.isIterGroup()) {
                                res = act.asIterGroup().getEntityRef().getEntityName();
                            } else {
                                if (act.isAddOptParam()) {
                                    res = act.asAddOptParam().getEntity();
                                } else {
                                    if (act.isLinkToValue()) {
                                        res = "linkToValue";
                                    } else {
                                        if (act.isFunction()) {
                                            res = act.asFunction().getRef().getFn();
                                        } else {
                                            throw ManipErrors.inconsistentSchema();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// DomainAll is offered only when the tail type is an entity of the ER schema, so function
        /// tails get nothing here.
        /// </summary>
        private static RemapperActionArray getAvailableDefaultDomainAllActions(EntityTail tail, ERSchema schema) {
            RemapperActionArray acts = RemapperActionArray.EMPTY;
            if (schema.getEntities().hasKey(tail.getTailType().getEntityName())) {
                acts = acts.add(RemapperAction.createDomainAll(tail.getTailType()));
            }
            return acts;
        }

        /// <summary>
        /// Function tails have no default actions, so in the non-special path they always fall back
        /// to normal actions.
        /// </summary>
        private static RemapperActionArray getAvaibleDefaultFunctionActions(EntityTail tail, ERSchema schema, DataContext context) {
            return RemapperActionArray.EMPTY;
        }

        /// <summary>
        /// Offers LinkTo actions to entities already on the env stack. Each stack position i
        /// addresses its main item as local (i, 0) and its extra items as (i, 1 + j). An entity
        /// item matching a root path element type yields a link along that element's cut path,
        /// provided the path fits the tail's maximum quantity.
        /// </summary>
        private static RemapperActionArray getAvailableDefaultStackActions(EntityTail tail, ERSchema schema, DataContext context, bool iterate) {
            EnvStack stack = createInitialEnv(schema, context).getStack();
            RemapperActionArray res = RemapperActionArray.EMPTY;
            RootPathElems rootPathElems = getRootPathElems(tail, schema, iterate);
            for (int i = 0; i < stack.size(); i++) {
                EnvStackItem curStackElem = stack.get(i);
                res = addDefaultStackItemActions(tail.getMaxTailQty(), schema, res, rootPathElems, curStackElem.getItem(), curStackElem.getIdent(), EnvRef.mkLocal(i, 0), iterate);
                for (int j = 0; j < curStackElem.getItems().size(); j++) {
                    res = addDefaultStackItemActions(tail.getMaxTailQty(), schema, res, rootPathElems, curStackElem.getItems().get(j), curStackElem.getIdent(), EnvRef.mkLocal(i, 1 + j), iterate);
                }
            }
            return res;
        }

        /// <summary>
        /// Value items and entity options that do not resolve to a concrete entity contribute
        /// nothing. Every root path element of the matching type whose path fits the quantity adds
        /// one LinkTo.
        /// </summary>
        private static RemapperActionArray addDefaultStackItemActions(Qty maxQty, ERSchema schema, RemapperActionArray actions, RootPathElems rootPathElems, EnvItem item, EnvIdent ident, EnvRef envRef, bool iterate) {
            RemapperActionArray res;
            if (item.isEntity()) {
                EntityRefOption entRef = item.asEntity();
                EntityRef entity = EntityRefHelpers.tryGetEntity(entRef);
                if (entity == null) {
                    res = actions;
                } else {
                    for (int i = 0; i < rootPathElems.size(); i++) {
                        RootPathElem rootPathElem = rootPathElems.get(i);
                        EntityRef type = rootPathElem.getElemType();
                        LinkPath cutPath = rootPathElem.getCutPath();
                        if (type.eq(entity) && isValidPathQty(schema, cutPath, maxQty)) {
                            actions = actions.add(RemapperAction.mkLinkTo(type, envRef, cutPath, ident));
                        }
                    }
                    res = actions;
                }
            } else {
                if (item.isValue()) {
                    res = actions;
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return res;
        }

        /// <summary>
        /// A path fits when no link in it has a higher quantity than the tail allows; an empty path
        /// always fits. Example: for a single-valued tail, a path containing one forward link to a
        /// many side is rejected. A many-valued tail accepts any path.
        /// </summary>
        private static bool isValidPathQty(ERSchema schema, LinkPath cutPath, Qty maxQty) {
            for (int i = 0, sz = cutPath.size(); i < sz; i++) {
                RelLink rel = cutPath.get(i);
                Qty qty = getLinkQty(schema, rel);
                if (isGreater(qty, maxQty)) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Only many over one counts as greater; one is never greater, and many against many is
        /// not. Unknown quantities throw.
        /// </summary>
        private static bool isGreater(Qty qty1, Qty qty2) {
            bool res;
            if (qty1.isOne()) {
                res = false;
            } else {
                if (qty1.isMany()) {
                    if (qty2.isOne()) {
                        res = true;
                    } else {
                        res = false;
                    }
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return res;
        }

        /// <summary>
        /// A user-defined relation takes precedence over a schema relation. A relation name not
        /// found in the schema is treated as many. Forward links read the target-side quantity,
        /// backward links the source side.
        /// </summary>
        private static Qty getLinkQty(ERSchema schema, RelLink link) {
            bool forward = link.getForward();
            UserDefRel udRel = link.tryGetUserDefRel();
            Relationship rel;
            Qty res;
            if (udRel != null) {
                rel = udRel.getRel();
            } else {
                rel = schema.getRels().tryGet(link.getRelRef().getRelName());
                if (rel == null) {
                    return Qty.createMany();
                }
            }
            if (forward) {
                res = getQty(rel.getQtyTo());
            } else {
                res = getQty(rel.getQtyFrom());
            }
            return res;
        }

        /// <summary>
        /// One-or-none is treated as one, so optional links do not multiply rows.
        /// </summary>
        private static Qty getQty(RelQty qtyTo) {
            Qty res;
            if (qtyTo.isOne() || qtyTo.isOneOrNone()) {
                res = Qty.createOne();
            } else {
                if (qtyTo.isMany()) {
                    res = Qty.createMany();
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return res;
        }

        /// <summary>
        /// Lists the entity types from which the tail can be reached, each with the path from that
        /// type to the tail. The first element is always the tail type with an empty path. Without
        /// iterate, the combined root and cut path is walked backwards. One link is reversed per
        /// step and prepended to the role path. The walk stops at the first link whose far side is
        /// not a concrete entity. Example: path A to B to C with tail type C gives (C, []), (B, [B
        /// to C]), (A, [A to B, B to C]).
        /// </summary>
        private static RootPathElems getRootPathElems(EntityTail tail, ERSchema schema, bool iterate) {
            RootPathElems res = RootPathElems.EMPTY;
            LinkPath pth = tail.getRootPath().concat(tail.getCutPath());
            LinkPath rolePath = LinkPath.EMPTY;
            EntityRef typ = tail.getTailType();
            res = res.add(RootPathElem.create(typ, LinkPath.EMPTY));
            if (!iterate) {
                for (int i = pth.size() - 1; i >= 0; i--) {
                    RelLink rel = pth.get(i);
                    rolePath = rolePath.insert(0, rel);
                    LinkPath revPath = DataEnvManip.reversePath(LinkPath.EMPTY.add(rel));
                    EntityRefOption newTyp = DataEnvManip.tryGetEntityFromPath(schema, typ.getEntityName(), revPath);
                    if (newTyp == null) {
                        break;
                    } else {
                        typ = EntityRefHelpers.tryGetEntity(newTyp);
                        if (typ == null) {
                            break;
                        }
                        res = res.add(RootPathElem.create(typ, rolePath));
                    }
                }
            }
            return res;
        }

        private static RemapperActionArray getAvailableDefaultActions(EntityTail tail, ERSchema schema, DataContext context) {
            return getAllAvailableDefaultActions(tail, schema, context);
        }

        /// <summary>
        /// Dispatches on the tail's kind. Stack tails use stack links without iteration, param
        /// tails use report params, and group tails use iteration groups. Unknown kinds throw.
        /// </summary>
        private static RemapperActionArray getAllAvailableDefaultActions(EntityTail tail, ERSchema schema, DataContext context) {
            TailKind kind = tail.getKind();
            RemapperActionArray res;
            if (kind.isStack()) {
                res = getAvailableDefaultStackActions(tail, schema, context, false);
            } else {
                if (kind.isDomainAll()) {
                    res = getAvailableDefaultDomainAllActions(tail, schema);
                } else {
                    if (kind.isParam()) {
                        res = getAvailableDefaultParamsActions(tail, schema, context);
                    } else {
                        if (kind.isIterGroup()) {
                            res = getAvailableDefaultIterGroupActions(tail, schema, context);
                        } else {
                            if (kind.isFunction()) {
                                res = getAvaibleDefaultFunctionActions(tail, schema, context);
                            } else {
                                throw ManipErrors.inconsistentSchema();
                            }
                        }
                    }
                }
            }
            return res;
        }

        private static RemapperActionArray getAvailableDefaultIterGroupActions(EntityTail tail, ERSchema schema, DataContext context) {
            RemapperActionArray acts = RemapperActionArray.EMPTY;
            RemapperActionArray act = getIterGroupActions(tail.getTailType().getEntityName(), schema, context);
            acts = acts.concat(act);
            return acts;
        }

        /// <summary>
        /// Collects one IterGroup action for each env stack position whose group is over the named
        /// entity.
        /// </summary>
        private static RemapperActionArray getIterGroupActions(System.String entityName, ERSchema schema, DataContext context) {
            QueryEnv env = createInitialEnv(schema, context);
            RemapperActionArray res = RemapperActionArray.EMPTY;
            for (int i = 0; i < env.getStack().size(); i++) {
                RemapperAction act = tryGetIterGroupAction(entityName, env, i);
                if (act != null) {
                    res = res.add(act);
                }
            }
            return res;
        }

        /// <summary>
        /// Returns null when the position has no group, the group's entity is not concrete, or it
        /// is a different entity. Otherwise it returns a group action carrying the position index
        /// and that position's ident.
        /// </summary>
        private static RemapperAction tryGetIterGroupAction(System.String entity, QueryEnv env, int ix) {
            GroupEnv group = tryGetGroup(env, ix);
            RemapperAction res;
            if (group != null) {
                EntityRef ent = EntityRefHelpers.tryGetEntity(group.getEntity());
                if (ent == null) {
                    res = null;
                } else {
                    if (ent.eq(EntityRef.create(entity))) {
                        res = RemapperAction.mkIterGroup(ix, EntityRef.create(entity), getIdent(env, ix));
                    } else {
                        res = null;
                    }
                }
            } else {
                res = null;
            }
            return res;
        }

        private static EnvIdent getIdent(QueryEnv env, int ix) {
            return env.getStack().get(ix).getIdent();
        }

        /// <summary>
        /// Positions past the end of the stack yield null instead of failing.
        /// </summary>
        private static GroupEnv tryGetGroup(QueryEnv env, int ix) {
            GroupEnv res;
            if (ix >= env.getStack().size()) {
                res = null;
            } else {
                res = env.getStack().get(ix).tryGetGroup();
            }
            return res;
        }

        /// <summary>
        /// Links the tail to report entity params. Each param whose ref equals a root path element
        /// type produces a LinkTo through that param along the element's cut path, identified by
        /// the param key. Unlike stack links, no quantity check is applied.
        /// </summary>
        private static RemapperActionArray getAvailableDefaultParamsActions(EntityTail tail, ERSchema schema, DataContext context) {
            RSEntityParams.Entry[] @params = context.getParams().getAll();
            RemapperActionArray res = RemapperActionArray.EMPTY;
            RootPathElems rootPathElems = getRootPathElems(tail, schema, false);
            int rootPathElemsLen = rootPathElems.size();
            for (int i = 0; i < @params.Length; i++) {
                for (int j = 0; j < rootPathElemsLen; j++) {
                    RootPathElem rootPathElem = rootPathElems.get(j);
                    EntityRef type = rootPathElem.getElemType();
                    LinkPath cutPath = rootPathElem.getCutPath();
                    if (@params[i].value.getRef().eq(type)) {
                        res = res.add(RemapperAction.mkLinkTo(type, EnvRef.createParam(@params[i].key), cutPath, EnvIdent.createIdent(@params[i].key)));
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Function tails search function actions; others branch on maximum quantity, one to var
        /// actions and many to base actions, and any other quantity throws.
        /// </summary>
        private static RemapperActionArray getAvailableNormalActions(EntityTail tail, ERSchema schema, UserDefRels udRels, EntsWithoutPK entsWPK, DataContext context, bool allowIterGroup, UFNames ufn) {
            Qty maxQty = tail.getMaxTailQty();
            RemapperActionArray res;
            if (isFunction(tail.getKind())) {
                res = getAvailbleFunctionActions(tail.getTailType().getEntityName(), schema, udRels, context);
            } else {
                if (maxQty.isOne()) {
                    res = getAvailableVarActions(tail.getTailType().getEntityName(), schema, udRels, entsWPK, context, ufn);
                } else {
                    if (maxQty.isMany()) {
                        res = getAvailableBaseActions(tail.getTailType().getEntityName(), schema, udRels, entsWPK, context, allowIterGroup, ufn);
                    } else {
                        throw ManipErrors.inconsistentSchema();
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Report params are removed from the context first, so only stack entities serve as
        /// starting points. The search is one-to-one, and a direct Function action is appended
        /// last.
        /// </summary>
        private static RemapperActionArray getAvailbleFunctionActions(System.String entity, ERSchema schema, UserDefRels udRels, DataContext context) {
            context = excludeParamsFromContext(context);
            EntityInfoArray avail = EntityActionsGenerator.getAvaliableEntities(schema, context);
            SearchInfo searchInfo = prepareNodePathArray(avail);
            searchInfo = SearchPaths.searchOneToOne(UserdefERSchema.create(schema, udRels, EntsWithoutPK.EMPTY), searchInfo, entity);
            RemapperActionArray res = new EntityActionsGenerator(createInitialEnv(schema, context)).extractRemapperActions(searchInfo.getNodeMap(), entity);
            res = res.add(RemapperAction.mkFunction(FunctionRef.create(entity)));
            return res;
        }

        private static DataContext excludeParamsFromContext(DataContext context) {
            return context.setParams(RSEntityParams.EMPTY);
        }

        private static bool isFunction(TailKind kind) {
            bool res;
            if (kind.isStack() || kind.isDomainAll() || kind.isParam() || kind.isIterGroup()) {
                res = false;
            } else {
                if (kind.isFunction()) {
                    res = true;
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return res;
        }

        /// <summary>
        /// Keeps only the highest-ranked actions, in their original order. A comparison of 0 adds a
        /// tie, and -1 means the new action outranks the current best and restarts the list. Other
        /// results leave it unchanged. Example: ranks [2, 3, 3, 1] end as the two actions ranked 3.
        /// An empty input gives an empty result.
        /// </summary>
        private static RemapperActionArray filterActions(QueryEnv env, Tail tail, RemapperActionArray actions, bool isAttribute) {
            RemapperActionArray res = RemapperActionArray.EMPTY;
            if (actions.size() > 0) {
                RemapperAction action = actions.get(0);
                res = res.add(action);
                ActionValue maxActVal = ActionValueHelper.getActionValue(env, tail, action, isAttribute);
                for (int i = 1, sz = actions.size(); i < sz; i++) {
                    action = actions.get(i);
                    ActionValue actVal = ActionValueHelper.getActionValue(env, tail, action, isAttribute);
                    int cmp = ActionValueHelper.cmp(maxActVal, actVal, false);
                    if (cmp == 0) {
                        res = res.add(action);
                    } else {
                        if (cmp == -1) {
                            maxActVal = actVal;
                            res = RemapperActionArray.EMPTY.add(action);
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Returns the index of the best action after startIdx that outranks the action at
        /// startIdx, or -1 when none does. Only a strict -1 comparison replaces the best, so among
        /// equals the earliest wins.
        /// </summary>
        private static int getMaxIdx(QueryEnv env, Tail tail, RemapperActionArray actions, int startIdx) {
            int sz = actions.size();
            int outIdx = -1;
            if (startIdx < sz) {
                RemapperAction action = actions.get(startIdx);
                ActionValue maxActVal = ActionValueHelper.getActionValue(env, tail, action, false);
                for (int i = startIdx + 1; i < sz; i++) {
                    action = actions.get(i);
                    ActionValue actVal = ActionValueHelper.getActionValue(env, tail, action, false);
                    int cmp = ActionValueHelper.cmp(maxActVal, actVal, true);
                    if (cmp == -1) {
                        outIdx = i;
                        maxActVal = actVal;
                    }
                }
            }
            int res = outIdx;
            return res;
        }

        /// <summary>
        /// Selection sort into descending rank. At each position the best later action, if it
        /// outranks the current one, is moved forward. Removing before inserting keeps the other
        /// actions in their relative order. Example: ranks [1, 3, 2] become [3, 1, 2] and then [3,
        /// 2, 1].
        /// </summary>
        private static RemapperActionArray sortActions(QueryEnv env, Tail tail, RemapperActionArray actions) {
            for (int i = 0, sz = actions.size(); i < sz; i++) {
                int maxIdx = getMaxIdx(env, tail, actions, i);
                if (maxIdx > i) {
                    RemapperAction act = actions.get(maxIdx);
                    actions = actions.remove(maxIdx);
                    actions = actions.insert(i, act);
                }
            }
            return actions;
        }

        /// <summary>
        /// Value tail actions, in order: links to matching value params, links to matching values
        /// on the env stack, and a new value parameter, which is always present. Special mode ranks
        /// all of them; otherwise only the top-ranked survive.
        /// </summary>
        private static RemapperActionArray getAvailableActions(ValueTail tail, ERSchema schema, DataContext context, bool special) {
            QueryEnv env = createInitialEnv(schema, context);
            RemapperActionArray res = prepareLinkToVParamActions(tail, env.getVParams());
            res = res.concat(prepareLinkToVRefActions(tail.getTailType(), env.getStack()));
            res = res.add(RemapperAction.mkAddVParam(getValueParamName(tail.getIdent()), tail.getTailType(), tail.getIsList()));
            if (special) {
                res = sortActions(env, Tail.createValue(tail), res);
            } else {
                res = filterActions(env, Tail.createValue(tail), res, false);
            }
            return res;
        }

        /// <summary>
        /// A tail without an ident gets the default parameter name "vparam"; unknown ident kinds
        /// throw.
        /// </summary>
        private static System.String getValueParamName(TailIdent ident) {
            System.String valParamName;
            if (ident.isNone()) {
                valParamName = "vparam";
            } else {
                if (ident.isIdent()) {
                    valParamName = ident.asIdent().getIdent();
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return valParamName;
        }

        /// <summary>
        /// Builds the single remapper for a copied value, keyed by the fixed clipboard parameter
        /// name, with the place mapped without grid mapping.
        /// </summary>
        public static DataRemapperArray getRemappersForValue(UserdefERSchema schema, ReportSchema report, RSPlace place, ValueClipboardExt clipboard, bool special) {
            place = GridPasteMapper.mapPlace(schema.getEr(), place, report, false);
            DataContext context = getDataContextAtPlace(report, place);
            DataRemapperArray map = DataRemapperArray.EMPTY;
            ValueTail tail = clipboard.getTail();
            map = map.add(DataRemapper.create(getVKey(getValueClipParamName()), "value", getRefKind(tail), getAvailableActions(tail, schema.getEr(), context, special)));
            return filterUniqueRemapperNames(report.getEntityParams(), report.getValueParams(), map);
        }

        /// <summary>
        /// A value param matches when its declared type is compatible with the tail's type together
        /// with its list flag.
        /// </summary>
        private static RemapperActionArray prepareLinkToVParamActions(ValueTail type, RSQueryValueParams vParams) {
            RemapperActionArray res = RemapperActionArray.EMPTY;
            RSQueryValueParams.Entry[] vparams = vParams.getAll();
            for (int i = 0; i < vparams.Length; i++) {
                if (DatatypeComparator.isMatchingParamType(vparams[i].value, ParamDataType.create(type.getTailType(), type.getIsList()))) {
                    EnvRef @ref = EnvRef.createParam(vparams[i].key);
                    res = res.add(RemapperAction.mkLinkToValue(@ref, EnvIdent.createIdent(vparams[i].key)));
                }
            }
            return res;
        }

        /// <summary>
        /// Uses the same (i, 0) and (i, 1 + j) local addressing as the entity stack actions, so
        /// both refer to env items the same way.
        /// </summary>
        private static RemapperActionArray prepareLinkToVRefActions(DataType type, EnvStack stack) {
            RemapperActionArray res = RemapperActionArray.EMPTY;
            for (int i = 0; i < stack.size(); i++) {
                EnvStackItem curStackVal = stack.get(i);
                res = addLinkToVRefAction(type, res, curStackVal.getItem(), EnvRef.mkLocal(i, 0), curStackVal.getIdent());
                EnvItems curItems = curStackVal.getItems();
                for (int j = 0; j < curItems.size(); j++) {
                    res = addLinkToVRefAction(type, res, curItems.get(j), EnvRef.mkLocal(i, 1 + j), curStackVal.getIdent());
                }
            }
            return res;
        }

        private static RemapperActionArray addLinkToVRefAction(DataType type, RemapperActionArray res, EnvItem item, EnvRef @ref, EnvIdent ident) {
            if (isValueOfType(item, type)) {
                res = res.add(RemapperAction.mkLinkToValue(@ref, ident));
            }
            return res;
        }

        /// <summary>
        /// Entity items never match a value type; unknown item kinds throw.
        /// </summary>
        private static bool isValueOfType(EnvItem item, DataType type) {
            bool isValueOfType;
            if (item.isEntity()) {
                isValueOfType = false;
            } else {
                if (item.isValue()) {
                    isValueOfType = DatatypeComparator.isMatchingType(type, item.asValue().getType());
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return isValueOfType;
        }

        public static System.String getValueClipParamName() {
            return VALUE_CLIP_PARAM_NAME;
        }

        /// <summary>
        /// Offers remapping choices for an existing report param at the current selection. Special
        /// mode keeps every action, ordered by rank. The remapper is tagged with the param's title,
        /// and the first and only remapper is returned.
        /// </summary>
        public static DataRemapper getRemapper(UserdefERSchema ufErSchema, RSSel curSel, ReportSchema report, RSEntityParam param, UFNames ufn) {
            DataContext cont = getDataContext(report, SelHelper.getContext(curSel));
            bool special = true;
            bool isAttribute = false;
            EntityTail tail = createTailForParam(param.getRef());
            RemapperActionArray actions = getAvailableActions(tail, ufErSchema, cont, special, isAttribute, ufn);
            DataRemapperArray dRemappers = filterUniqueRemapperNames(report.getEntityParams(), report.getValueParams(), DataRemapperArray.EMPTY.add(DataRemapper.create(getEntityKey(tail), tail.getTailType().getEntityName(), RefKind.createParam(param.getTitle()), actions)));
            return dRemappers.get(0);
        }

        /// <summary>
        /// A param-kind tail without ident or paths, with quantity one. Its default actions
        /// therefore come from matching report params, and its normal actions from the one-to-one
        /// search.
        /// </summary>
        private static EntityTail createTailForParam(EntityRef entityToMap) {
            System.String ident = null;
            return EntityTail.create(TailKind.createParam(), TailIdent.createNone(), entityToMap, LinkPath.EMPTY, LinkPath.EMPTY, Qty.createOne(), false, ident);
        }

        private const System.String VALUE_CLIP_PARAM_NAME = "p";
    }
}
