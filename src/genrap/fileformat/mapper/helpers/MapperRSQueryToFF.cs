/*
 * Converts query and expression trees from the genrap.odl.intf types into the matching
 * genrap.fileformat types, one overloaded static map method per node type. Each method tests which
 * variant a source node is, builds the matching target variant and recurses into child nodes.
 * Unknown variants throw the error from Err.errM. Constant values go to MapperOdlToFF, schema
 * names and relations to MapperErschemaToFF, and operator-style expressions to
 * MapperRSQueryToFFHelper. Lists are built by starting from the EMPTY value and assigning back
 * what add returns for each element. The tryMap overloads turn a null source into a null result.
 */
namespace genrap.fileformat.mapper.helpers {
    using genrap.fileformat.types;
    using genrap.fileformat.types.expr;
    using genrap.fileformat.types.query;
    using ocean.common;

    public class MapperRSQueryToFF {
        /// <summary>
        /// ForEntity over DomainExpr.mkAll("") whose filter is the boolean constant "true". The
        /// GroupByExpr mapping converts it and passes it as the first argument on every call, in
        /// place of anything read from the source node.
        /// </summary>
        public static readonly genrap.odl.intf.types.expr.ForEntity DUMB_FORENTITY = genrap.odl.intf.types.expr.ForEntity.create(genrap.odl.intf.types.expr.DomainExpr.mkAll(""), genrap.odl.intf.types.expr.ValueExpr.createConstVal(genrap.odl.intf.types.datatypes.TypedValue.create("true", genrap.odl.intf.types.datatypes.DataType.createBoolean())));

        /// <summary>
        /// Keeps the param or local kind of the reference; a reference that is neither throws.
        /// </summary>
        public static EnvRef map(global::genrap.odl.intf.types.expr.EnvRef e) {
            EnvRef ret_ = default(EnvRef);
            EnvRefKind kind;
            if (e.isParam()) {
                kind = EnvRefKind.createParam(e.asParam());
            }
            else if (e.isLocal()) {
                kind = EnvRefKind.createLocalExt(MapperRSQueryToFF.map(e.asLocal()));
            }
            else {
                throw Err.errM(e);
            }
            // The entity reference is always built from an empty string, not read from the source.
            ret_ = EnvRef.create(kind, EntityRef.create(""));
            return ret_;
        }

        /// <summary>
        /// An aggregate path or a simple path; any other variant throws.
        /// </summary>
        public static ScalarLinkPath map(genrap.odl.intf.types.query.ScalarLinkPath s) {
            var ret_ = default(ScalarLinkPath);
            if (s.isAggr()) {
                ret_ = ScalarLinkPath.createAggr(MapperRSQueryToFF.map(s.asAggr()));
            }
            else if (s.isSimple()) {
                ret_ = ScalarLinkPath.createSimple(MapperRSQueryToFF.map(s.asSimple()));
            }
            else {
                throw Err.errM(s);
            }
            
            return ret_;
        }

        private static AggrLinkPath map(genrap.odl.intf.types.query.AggrLinkPath a) {
            // The link path is mapped recursively, and the aggregation kind is converted by the
            // helper class.
            return AggrLinkPath.create(MapperRSQueryToFF.map(a.getLinkPath()), MapperRSQueryToFFHelper.map(a.getAggrKind()));
        }

        public static RSQueryVarRef map(genrap.odl.intf.types.query.RSQueryVarRef r) {
            // The text is left empty; only the mapped expression carries content.
            return RSQueryVarRef.create(ValueExprWithText.create("", MapperRSQueryToFF.map(r.getExpr())));
        }

        public static RSQueryBaseRef map(genrap.odl.intf.types.query.RSQueryBaseRef r) {
            return RSQueryBaseRef.create(MapperRSQueryToFF.map(r.getExpr()));
        }

        /// <summary>
        /// Keys are copied unchanged and each value is converted by MapperOdlToFF.
        /// </summary>
        public static RSQueryValueParams map(genrap.odl.intf.types.query.RSQueryValueParams r) {
            RSQueryValueParams ret_ = RSQueryValueParams.EMPTY;
            foreach (genrap.odl.intf.types.query.RSQueryValueParams.Entry e in r.getAll()) {
                // Null entries are skipped, so a source with only null entries maps to EMPTY.
                if (e != null) {
                    ret_ = ret_.put(e.key, MapperOdlToFF.map(e.value));
                }
            }
            
            return ret_;
        }

        public static RSQueryArgs map(genrap.odl.intf.types.query.RSQueryArgs a) {
            RSQueryArgs ret_ = RSQueryArgs.EMPTY;
            
            
            // Index order is kept, so the arguments come out in the same positions as in the
            // source.
            for (int i = 0; i < a.size(); i++) {
                ret_ = ret_.add(MapperRSQueryToFF.map(a.get(i)));
            }
            return ret_;
        }

        private static RSQueryArg map(genrap.odl.intf.types.query.RSQueryArg r) {
            // The name is copied and only the value is converted.
            return RSQueryArg.create(r.getName(), MapperRSQueryToFF.map(r.getValue()));
        }

        /// <summary>
        /// A "none" value and a value holding an empty array both give RSQueryArgValue.EMPTY, so
        /// the result does not tell the two apart.
        /// </summary>
        private static RSQueryArgValue map(global::genrap.odl.intf.types.query.RSQueryArgValue a) {
            RSQueryArgValue ret_;
            if (a.isNone()) {
                ret_ = RSQueryArgValue.EMPTY;
            }
            else if (a.isValue()) {
                ret_ = RSQueryArgValue.EMPTY;
                genrap.odl.intf.types.datatypes.DataValueArray array = a.asValue();
                
                int i = 0;
                // Elements of the DataValueArray are added as they are, without conversion. For an
                // array of 3 values, add runs for i = 0, 1, 2 and ret_ ends up holding those 3 in
                // order.
                while (i < array.size()) {
                    ret_ = ret_.add(array.get(i));
                    i++;
                }
            }
            else {
                throw Err.errM(a);
            }
            return ret_;
        }

        /// <summary>
        /// Null means the source has no limit, and it stays null here. Any other value goes through
        /// the private map, which throws on an unknown variant.
        /// </summary>
        public static DataLimit tryMap(genrap.odl.intf.types.query.DataLimit sOrNull) {
            DataLimit ret_ = default(DataLimit);
            if (null == sOrNull) {
                ret_ = null;
            }
            else {
                ret_ = MapperRSQueryToFF.map(sOrNull);
            }
            return ret_;
        }

        private static DataLimit map(genrap.odl.intf.types.query.DataLimit d) {
            global::genrap.fileformat.types.query.DataLimit ret_ = default(DataLimit);
            if (d.isFetchAll()) {
                ret_ = DataLimit.createFetchAll();
            }
            else if (d.isRowLimit()) {
                // The row limit value is passed through unchanged.
                ret_ = DataLimit.createRowLimit(d.asRowLimit());
            }
            else {
                throw Err.errM(d);
            }
            return ret_;
        }

        private static OrderedForExpr map(genrap.odl.intf.types.query.OrderedForExpr o) {
            // The iteration expression and the sort order are mapped separately and then paired
            // again.
            return OrderedForExpr.create(MapperRSQueryToFF.map(o.getIter()), MapperRSQueryToFF.map(o.getSortOrder()));
        }

        private static SortOrder map(genrap.odl.intf.types.query.SortOrder a) {
            global::genrap.fileformat.types.query.SortOrder ret_ = global::genrap.fileformat.types.query.SortOrder.EMPTY;
            
            
            // Sort keys are added in source order, so the first key stays the primary sort key.
            for (int i = 0; i < a.size(); i++) {
                ret_ = ret_.add(MapperRSQueryToFF.map(a.get(i)));
            }
            return ret_;
        }

        private static OrderExpr map(global::genrap.odl.intf.types.query.OrderExpr o) {
            // The ascending flag is copied, and the expression text is left empty as in the other
            // ValueExprWithText wrappers.
            global::genrap.fileformat.types.query.OrderExpr ret_ = OrderExpr.create(
                global::genrap.fileformat.types.expr.ValueExprWithText.create("", global::genrap.fileformat.mapper.helpers.MapperRSQueryToFF.map(o.getExpr())), 
                o.getAscending());
            return ret_;
        }

        /// <summary>
        /// Null-tolerant entry point for ForExpr; a non-null input takes the same path as the
        /// public map below.
        /// </summary>
        public static global::genrap.fileformat.types.expr.ForExpr tryMap(global::genrap.odl.intf.types.expr.ForExpr sOrNull) {
            global::genrap.fileformat.types.expr.ForExpr ret_ = default(global::genrap.fileformat.types.expr.ForExpr);
            if (null == sOrNull) {
                ret_ = null;
            }
            else {
                ret_ = MapperRSQueryToFF.map(sOrNull);
            }
            
            return ret_;
        }

        /// <summary>
        /// Five variants are recognised, and the error variant becomes an error marker without
        /// payload.
        /// </summary>
        public static ForExpr map(genrap.odl.intf.types.expr.ForExpr f) {
            global::genrap.fileformat.types.expr.ForExpr ret_ = default(ForExpr);
            if (f.isForEntity()) {
                ret_ = ForExpr.createForEntity(MapperRSQueryToFF.map(f.asForEntity()));
            }
            else if (f.isForJoin()) {
                ret_ = ForExpr.createForJoin(MapperRSQueryToFF.map(f.asForJoin()));
            }
            else if (f.isGroupBy()) {
                // Overload resolution picks the GroupByExpr mapping here and the IterGroupExpr
                // mapping on the next branch.
                ret_ = ForExpr.createGroupBy(map(f.asGroupBy()));
            }
            else if (f.isIterGroup()) {
                ret_ = ForExpr.createIterGroupExt(map(f.asIterGroup()));
            }
            else if (f.isError()) {
                ret_ = ForExpr.createError();
            }
            else {
                throw Err.errM(f);
            }
            return ret_;
        }

        private static ForEntities map(genrap.odl.intf.types.expr.ForEntities a) {
            ForEntities ret_ = ForEntities.EMPTY;
            
            
            // Entities are added in source order, so later lookups by index still line up with the
            // source.
            for (int i = 0; i < a.size(); i++) {
                ret_ = ret_.add(MapperRSQueryToFF.map(a.get(i)));
            }
            return ret_;
        }

        private static GroupByExpr map(genrap.odl.intf.types.expr.GroupByExpr g) {
            // The group items are converted before the call so that the first item and the rest
            // can be passed as separate arguments.
            GroupItems groupItems = MapperRSQueryToFF.map(g.getGroupItems());
            // Needs at least one group item. For items a, b, c, the converted a goes in on its
            // own, and the value returned by groupItems.remove(0) goes in as the next argument.
            // The converted DUMB_FORENTITY always fills the first slot.
            GroupByExpr ret_ = GroupByExpr.create(
                MapperRSQueryToFF.map(DUMB_FORENTITY), 
                MapperRSQueryToFF.map(g.getIter()), 
                groupItems.get(0), 
                groupItems.remove(0), 
                MapperRSQueryToFF.map(g.getFilter()));
            return ret_;
        }

        private static GroupByForExpr map(global::genrap.odl.intf.types.expr.GroupByForExpr expr) {
            GroupByForExpr ret_ = default(GroupByForExpr);
            // Only the for-entity and iter-group forms can be grouped over; any other variant
            // throws.
            if (expr.isForEntity()) {
                ret_ = GroupByForExpr.createForEntity(MapperRSQueryToFF.map(expr.asForEntity()));
            }
            else if (expr.isIterGroup()) {
                ret_ = GroupByForExpr.createIterGroupExt(MapperRSQueryToFF.map(expr.asIterGroup()));
            }
            else {
                throw Err.errM(expr);
            }
            return ret_;
        }

        private static IterGroupExpr map(global::genrap.odl.intf.types.expr.IterGroupExpr expr) {
            // The reference is copied as it is; only the filter is converted.
            return IterGroupExpr.create(expr.getRef(), MapperRSQueryToFF.map(expr.getFilter()));
        }

        private static GroupItems map(global::genrap.odl.intf.types.expr.GroupItems items) {
            GroupItems ret_ = GroupItems.EMPTY;
            
            
            for (int i = 0; i < items.size(); i++) {
                ret_ = ret_.add(map(items.get(i)));
            }
            return ret_;
        }

        /// <summary>
        /// An expression item or an entity item; any other variant throws.
        /// </summary>
        private static GroupItem map(genrap.odl.intf.types.expr.GroupItem g) {
            GroupItem ret_ = default(GroupItem);
            if (g.isExpr()) {
                ret_ = GroupItem.createExpr(MapperRSQueryToFF.map(g.asExpr()));
            }
            else if (g.isEntity()) {
                ret_ = GroupItem.createEntity(MapperRSQueryToFF.map(g.asEntity()));
            }
            else {
                throw Err.errM(g);
            }
            return ret_;
        }

        public static genrap.fileformat.types.expr.LinkPath map(genrap.odl.intf.types.expr.LinkPath a) {
            var ret_ = default(genrap.fileformat.types.expr.LinkPath);
            
            ret_ = genrap.fileformat.types.expr.LinkPath.EMPTY;
            
            int i = 0;
            // Each link is mapped in order, so a path of 2 links gives a 2-element LinkPath with
            // the same direction of travel.
            while (i < a.size()) {
                ret_ = ret_.add(map(a.get(i)));
                ++i;
            }
            
            return ret_;
        }

        public static RelLink map(genrap.odl.intf.types.expr.RelLink r) {
            // The relation reference must be present, while the user-defined relation goes through
            // tryMap and may be absent. The forward flag is copied, and the last argument is
            // always false.
            return RelLink.create(MapperErschemaToFF.map(r.getRelRef()), r.getForward(), MapperErschemaToFF.tryMap(r.tryGetUserDefRel()), false);
        }

        private static ForEntity map(genrap.odl.intf.types.expr.ForEntity f) {
            // The domain is mapped recursively. The filter is wrapped with empty text, like the
            // other ValueExprWithText values in this class.
            return ForEntity.create(MapperRSQueryToFF.map(f.getDomain()), ValueExprWithText.create("", MapperRSQueryToFF.map(f.getFilter())));
        }

        /// <summary>
        /// Link domains recurse back into the env-ref and link-path mappings, while all-domains
        /// only need the entity name converted by MapperErschemaToFF.
        /// </summary>
        private static DomainExpr map(genrap.odl.intf.types.expr.DomainExpr d) {
            DomainExpr ret_ = default(DomainExpr);
            if (d.isLink()) {
                ret_ = DomainExpr.createLink(MapperRSQueryToFF.map(d.asLink()));
            }
            else if (d.isAll()) {
                ret_ = DomainExpr.createAll(MapperErschemaToFF.map(d.asAll()));
            }
            else if (d.isWhere()) {
                ret_ = DomainExpr.createWhere(MapperRSQueryToFF.map(d.asWhere()));
            }
            else if (d.isUserFunct()) {
                ret_ = DomainExpr.createUserFunct(MapperRSQueryToFF.map(d.asUserFunct()));
            }
            else {
                throw Err.errM(d);
            }
            return ret_;
        }

        private static LinkExpr map(genrap.odl.intf.types.expr.LinkExpr l) {
            // The environment reference and the link path are mapped on their own and then
            // recombined.
            return LinkExpr.create(MapperRSQueryToFF.map(l.getEnvRef()), MapperRSQueryToFF.map(l.getLinkPath()));
        }

        private static WhereDomain map(genrap.odl.intf.types.expr.WhereDomain w) {
            // The entity name is converted by MapperErschemaToFF, and the condition goes through
            // the full ValueExpr mapping.
            return WhereDomain.create(MapperErschemaToFF.map(w.getEntity()), MapperRSQueryToFF.map(w.getCondition()));
        }

        private static UserFunct map(genrap.odl.intf.types.expr.UserFunct u) {
            // The function name goes through the schema mapper, and the arguments go element by
            // element through the ValueExprs mapping.
            return UserFunct.create(MapperErschemaToFF.map(u.getName()), MapperRSQueryToFF.map(u.getArgs()));
        }

        public static genrap.fileformat.types.expr.ValueExprs map(genrap.odl.intf.types.expr.ValueExprs a) {
            genrap.fileformat.types.expr.ValueExprs ret_ = default(genrap.fileformat.types.expr.ValueExprs);
            
            ret_ = genrap.fileformat.types.expr.ValueExprs.EMPTY;
            
            // Converts each element through the ValueExpr dispatcher, which can recurse back into
            // this method for nested expression lists.
            for (int i = 0; i < a.size(); i++) {
                ret_ = ret_.add(global::genrap.fileformat.mapper.helpers.MapperRSQueryToFF.map(a.get(i)));
            }
            
            return ret_;
        }

        public static IdentExpr map(genrap.odl.intf.types.query.IdentExpr expr) {
            // Public because other mappers convert identifier expressions directly; the same
            // env-ref and link-path mappings are used as for LinkExpr.
            return IdentExpr.create(MapperRSQueryToFF.map(expr.getEnvRef()), MapperRSQueryToFF.map(expr.getLinkPath()));
        }

        /// <summary>
        /// Central dispatcher for value expressions. Value params, expression refs and special SQL
        /// are passed through as they are. Constants go to MapperOdlToFF, and the unary, binary,
        /// multi, attribute and aggregation-style variants go to MapperRSQueryToFFHelper. A variant
        /// not in this chain throws.
        /// </summary>
        public static genrap.fileformat.types.expr.ValueExpr map(global::genrap.odl.intf.types.expr.ValueExpr v) {
            global::genrap.fileformat.types.expr.ValueExpr ret_ = default(genrap.fileformat.types.expr.ValueExpr);
            if (v.isConstVal()) {
                ret_ = genrap.fileformat.types.expr.ValueExpr.createConstVal(global::genrap.fileformat.mapper.helpers.MapperOdlToFF.map(v.asConstVal()));
            }
            else if (v.isEmpty()) {
                ret_ = ValueExpr.createEmpty(MapperRSQueryToFF.map(v.asEmpty()));
            }
            else if (v.isParentheses()) {
                ret_ = ValueExpr.createParentheses(MapperRSQueryToFF.map(v.asParentheses()));
            }
            else if (v.isValueParam()) {
                ret_ = ValueExpr.createValueParam(v.asValueParam());
            }
            else if (v.isUnary()) {
                ret_ = ValueExpr.createUnary(MapperRSQueryToFFHelper.map(v.asUnary()));
            }
            else if (v.isBinaryExpr()) {
                ret_ = ValueExpr.createBinaryExpr(MapperRSQueryToFFHelper.map(v.asBinaryExpr()));
            }
            else if (v.isMultiExpr()) {
                ret_ = ValueExpr.createMultiExpr(MapperRSQueryToFFHelper.map(v.asMultiExpr()));
            }
            else if (v.isAttribute()) {
                ret_ = ValueExpr.createAttribute(MapperRSQueryToFFHelper.map(v.asAttribute()));
            }
            else if (v.isValueRef()) {
                ret_ = ValueExpr.createValueRefExt(MapperRSQueryToFF.map(v.asValueRef()));
            }
            else if (v.isExprRef()) {
                ret_ = ValueExpr.createExprRef(v.asExprRef());
            }
            else if (v.isError()) {
                ret_ = ValueExpr.createError();
            }
            else if (v.isSpecialSql()) {
                ret_ = ValueExpr.createSpecialSql(v.asSpecialSql());
            }
            else if (v.isAggregationWithRef()) {
                ret_ = ValueExpr.createAggregationWithRef(MapperRSQueryToFFHelper.map(v.asAggregationWithRef()));
            }
            else if (v.isExistsWithRef()) {
                ret_ = ValueExpr.createExistsWithRef(MapperRSQueryToFFHelper.map(v.asExistsWithRef()));
            }
            else if (v.isCountWithRef()) {
                ret_ = ValueExpr.createCountWithRef(MapperRSQueryToFFHelper.map(v.asCountWithRef()));
            }
            else {
                throw Err.errM(v);
            }
            return ret_;
        }

        /// <summary>
        /// Only the E and Pi variants exist here; both carry no data, so the target is built from
        /// the variant alone.
        /// </summary>
        private static EmptyValueExpr map(global::genrap.odl.intf.types.expr.EmptyValueExpr expr) {
            EmptyValueExpr ret_ = default(EmptyValueExpr);
            if (expr.isE()) {
                ret_ = EmptyValueExpr.createE();
            }
            else if (expr.isPi()) {
                ret_ = EmptyValueExpr.createPi();
            }
            else {
                throw Err.errM(expr);
            }
            return ret_;
        }

        private static genrap.fileformat.types.expr.LocalEnvRef map(global::genrap.odl.intf.types.expr.LocalEnvRef @ref) {
            // The stack index and item index are copied unchanged, so a local reference still
            // points at the same stack slot after mapping.
            global::genrap.fileformat.types.expr.LocalEnvRef ret_ = LocalEnvRef.create(@ref.getStackIx(), @ref.getItemIx());
            return ret_;
        }

        /// <summary>
        /// Lets callers pass optional expressions without a null check; a null input gives a null
        /// result, and anything else goes to the dispatcher above.
        /// </summary>
        public static global::genrap.fileformat.types.expr.ValueExpr tryMap(global::genrap.odl.intf.types.expr.ValueExpr exprOrNull) {
            global::genrap.fileformat.types.expr.ValueExpr ret_ = null;
            
            if (null == exprOrNull) {
                ret_ = null;
            }
            else {
                ret_ = MapperRSQueryToFF.map(exprOrNull);
            }
            
            return ret_;
        }
    }
}
