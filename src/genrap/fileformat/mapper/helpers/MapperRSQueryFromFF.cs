/*
 * Converts query and expression trees read from the file format into the matching ODL interface
 * types by recursive descent over each variant type, testing each case with is-checks and
 * unwrapping it with as-accessors. Methods named map always return a result, while tryMap methods
 * return null when some part cannot be converted. Callers either pass that null upward or put a
 * placeholder in its place, such as an error node or an expression reference carrying a marker
 * name. Unknown variants are tolerated and degrade this way, but a variant that no branch handles
 * raises Err.errM. Lists are rebuilt by starting from EMPTY and reassigning the result of each add
 * or put. Some nodes are handed to MapperRSQueryFromFFHelper, MapperOdlFromFF and
 * MapperErschemaFromFF, which are given file-format parts taken from the tree.
 */
using genrap.fileformat.mapper.helpers;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using ocean.common;
using System;
using BinaryExprKind = genrap.fileformat.types.expr.BinaryExprKind;
using DataLimit = genrap.fileformat.types.query.DataLimit;
using EmptyValueExpr = genrap.fileformat.types.expr.EmptyValueExpr;
using EnvRef = genrap.fileformat.types.expr.EnvRef;
using EnvRefKind = genrap.fileformat.types.expr.EnvRefKind;
using ForExpr = genrap.fileformat.types.expr.ForExpr;
using ForExprVal = genrap.fileformat.types.expr.ForExprVal;
using ForEntities = genrap.fileformat.types.expr.ForEntities;
using GroupByForExpr = genrap.fileformat.types.expr.GroupByForExpr;
using GroupByExpr = genrap.fileformat.types.expr.GroupByExpr;
using GroupItem = genrap.fileformat.types.expr.GroupItem;
using GroupItems = genrap.fileformat.types.expr.GroupItems;
using IdentExpr = genrap.fileformat.types.query.IdentExpr;
using IterGroupExpr = genrap.fileformat.types.expr.IterGroupExpr;
using LinkPath = genrap.fileformat.types.expr.LinkPath;
using LocalEnvRef = genrap.fileformat.types.expr.LocalEnvRef;
using OrderedForExpr = genrap.fileformat.types.query.OrderedForExpr;
using RelLink = genrap.fileformat.types.expr.RelLink;
using RSQueryArg = genrap.fileformat.types.query.RSQueryArg;
using RSQueryArgs = genrap.fileformat.types.query.RSQueryArgs;
using RSQueryArgValue = genrap.fileformat.types.query.RSQueryArgValue;
using RSQueryBaseRef = genrap.fileformat.types.query.RSQueryBaseRef;
using RSQueryValueParams = genrap.fileformat.types.query.RSQueryValueParams;
using RSQueryVarRef = genrap.fileformat.types.query.RSQueryVarRef;
using SortOrder = genrap.fileformat.types.query.SortOrder;
using OrderExpr = genrap.fileformat.types.query.OrderExpr;
using UnaryExprKind = genrap.fileformat.types.expr.UnaryExprKind;
using UserDefRel = genrap.fileformat.types.expr.UserDefRel;
using UnaryValueExpr = genrap.fileformat.types.expr.UnaryValueExpr;
using ValueExpr = genrap.fileformat.types.expr.ValueExpr;
using ValueExprs = genrap.fileformat.types.expr.ValueExprs;


namespace genrap.fileformat.mapper.helpers {
    /// <summary>
    /// Stateless holder of static overloads; the only shared data are the constants below, so calls
    /// can be made in any order.
    /// </summary>
    public class MapperRSQueryFromFF {

        /// <summary>
        /// An Empty value expression of the Pi kind, used as the filter when a plain IterGroup is
        /// mapped, because that source form supplies no filter to carry over.
        /// </summary>
        private static readonly genrap.odl.intf.types.expr.ValueExpr TRUE_VALUE_EXPR = genrap.odl.intf.types.expr.ValueExpr.createEmpty(genrap.odl.intf.types.expr.EmptyValueExpr.createPi());

        /// <summary>
        /// These marker names are written into the output as expression or relation reference
        /// names, so unsupported or unreadable input still yields a node whose name shows what was
        /// dropped.
        /// </summary>
        private const String UNSUPPORTED_HIER_REF = "UNSUPPORTED_HIERARCHICAL_EXPRESSION";

        private const String UNSUPPORTED_HIER_LINK_REF = "UNSUPPORTED_HIERARCHICAL_LINK";

        private const String DEPRECATED_ENTIY_EXPRESSION = "DEPRECATED_ENTIY_EXPRESSION";

        private const String DEPRECATED_CMP_MANY_EXPRESSION = "DEPRECATED_CMP_MANY_EXPRESSION";

        private const String UNKNOWN_EXPR = "UNKNOWN_EXPRESSION";

        //-------------------

        public static genrap.odl.intf.types.expr.EnvRef tryMap(EnvRef @ref) {
            // Returns null only for an unknown variant; tryMap(IdentExpr) relies on that null to
            // reject the whole identifier.
            EnvRefKind ek = @ref.getRef();
            if (ek.isParam()) {
                return genrap.odl.intf.types.expr.EnvRef.createParam(ek.asParam());
            }
            else if (ek.isLocal()) {
                // The plain local form carries a single value, so the second argument is fixed at
                // 0, while the extended form below supplies both a stack index and an item index.
                return genrap.odl.intf.types.expr.EnvRef.mkLocal(ek.asLocal(), 0);
            }
            else if (ek.isLocalExt()) {
                return genrap.odl.intf.types.expr.EnvRef.createLocal(map(ek.asLocalExt()));
            }
            else if (ek.isUnknownVariant()) {
                return null;
            }
            else {
                throw Err.errM(ek);
            }
        }

        /// <summary>
        /// Copies the stack index and item index one to one.
        /// </summary>
        private static genrap.odl.intf.types.expr.LocalEnvRef map(LocalEnvRef @ref) {
            return genrap.odl.intf.types.expr.LocalEnvRef.create(@ref.getStackIx(), @ref.getItemIx());
        }

        public static genrap.odl.intf.types.query.RSQueryVarRef map(genrap.fileformat.types.query.RSQueryVarRef r) {
            // The inner expression is mapped by the helper class, not by an overload in this
            // class.
            return genrap.odl.intf.types.query.RSQueryVarRef.create(MapperRSQueryFromFFHelper.map(r.getExpr()));
        }

        public static genrap.odl.intf.types.query.RSQueryBaseRef map(genrap.fileformat.types.query.RSQueryBaseRef r) {
            // Unlike the variable reference, the inner expression here is resolved to one of this
            // class's own map overloads.
            return genrap.odl.intf.types.query.RSQueryBaseRef.create(map(r.getExpr()));
        }

        //-------------------

        public static genrap.odl.intf.types.query.RSQueryValueParams map(RSQueryValueParams r) {
            genrap.odl.intf.types.query.RSQueryValueParams res = genrap.odl.intf.types.query.RSQueryValueParams.EMPTY;
            foreach (RSQueryValueParams.Entry ee in r.getAll()) {
                // Null entries in the source parameter list are skipped rather than mapped, so
                // they never reach MapperOdlFromFF.mapParam.
                if (ee != null) {
                    res = res.put(ee.key, MapperOdlFromFF.mapParam(ee.value));
                }
            }
            return res;
        }

        public static genrap.odl.intf.types.query.RSQueryArgs map(RSQueryArgs r) {
            genrap.odl.intf.types.query.RSQueryArgs res = genrap.odl.intf.types.query.RSQueryArgs.EMPTY;
            // Arguments are added in source order, so their positions in the output match the
            // input.
            for (int i = 0; i < r.size(); i++) {
                res = res.add(map(r.get(i)));
            }
            return res;
        }

        private static genrap.odl.intf.types.query.RSQueryArg map(RSQueryArg r) {
            return genrap.odl.intf.types.query.RSQueryArg.create(r.getName(), map(r.getValue()));
        }

        private static genrap.odl.intf.types.query.RSQueryArgValue map(RSQueryArgValue r) {
            // A value with no items becomes the None variant rather than an empty array.
            if (r.size() == 0) {
                return genrap.odl.intf.types.query.RSQueryArgValue.createNone();
            }
            else {
                // Items are copied into the array in order without conversion; for example, a
                // value holding 3 items yields an array of those 3 items in the same positions.
                genrap.odl.intf.types.datatypes.DataValueArray dataValue = genrap.odl.intf.types.datatypes.DataValueArray.EMPTY;
                for (int i = 0; i < r.size(); i++) {
                    dataValue = dataValue.add(r.get(i));
                }
                return genrap.odl.intf.types.query.RSQueryArgValue.createValue(dataValue);
            }
        }

        //-------------------

        public static genrap.odl.intf.types.query.DataLimit tryMap(DataLimit pOrNull) {
            // Null passes straight through, so an absent limit stays absent.
            if (pOrNull == null) {
                return null;
            }
            else {
                return map(pOrNull);
            }
        }

        private static genrap.odl.intf.types.query.DataLimit map(DataLimit d) {
            // The result is never null: an unknown variant becomes FetchAll, so no row limit is
            // applied, and only an unrecognised known variant throws.
            if (d.isFetchAll()) {
                return genrap.odl.intf.types.query.DataLimit.createFetchAll();
            }
            else if (d.isRowLimit()) {
                return genrap.odl.intf.types.query.DataLimit.createRowLimit(d.asRowLimit());
            }
            else if (d.isUnknownVariant()) {
                return genrap.odl.intf.types.query.DataLimit.createFetchAll();
            }
            else {
                throw Err.errM(d);
            }
        }

        //-------------------

        private static genrap.odl.intf.types.query.OrderedForExpr map(OrderedForExpr o) {
            // The iteration goes through map(ForExpr), so it can come out as an error node but
            // never as null.
            return genrap.odl.intf.types.query.OrderedForExpr.create(map(o.getIter()), map(o.getSortOrder()));
        }

        private static genrap.odl.intf.types.query.SortOrder map(SortOrder r) {
            genrap.odl.intf.types.query.SortOrder res = genrap.odl.intf.types.query.SortOrder.EMPTY;
            for (int i = 0; i < r.size(); i++) {
                res = res.add(map(r.get(i)));
            }
            return res;
        }

        private static genrap.odl.intf.types.query.OrderExpr map(OrderExpr o) {
            // The sort expression is mapped by the helper, and the ascending flag is copied
            // unchanged.
            return genrap.odl.intf.types.query.OrderExpr.create(MapperRSQueryFromFFHelper.map(o.getExpr()), o.getAscending());
        }

        //-------------------

        public static genrap.odl.intf.types.expr.ForExpr map(genrap.fileformat.types.expr.ForExpr f) {
            // Always returns a node: when a branch's tryMap yields null, control leaves the chain
            // and reaches the Error result at the end, as do the Error and unknown variants.
            if (f.isForEntity()) {
                genrap.odl.intf.types.expr.ForEntity a = MapperRSQueryFromFFHelper.tryMap(f.asForEntity());
                if (a != null) {
                    return genrap.odl.intf.types.expr.ForExpr.createForEntity(a);
                }
            }
            else if (f.isForJoin()) {
                genrap.odl.intf.types.expr.ForEntities a = tryMap(f.asForJoin());
                if (a != null) {
                    return genrap.odl.intf.types.expr.ForExpr.createForJoin(a);
                }
            }
            else if (f.isGroupBy()) {
                genrap.odl.intf.types.expr.GroupByExpr a = tryMap(f.asGroupBy());
                if (a != null) {
                    return genrap.odl.intf.types.expr.ForExpr.createGroupBy(a);
                }
            }
            else if (f.isIterGroup()) {
                // The plain IterGroup form has no reference or filter of its own, so 0 and
                // TRUE_VALUE_EXPR are used for them.
                return genrap.odl.intf.types.expr.ForExpr.mkIterGroup(0, TRUE_VALUE_EXPR);
            }
            else if (f.isIterGroupExt()) {
                return genrap.odl.intf.types.expr.ForExpr.createIterGroup(map(f.asIterGroupExt()));
            }
            else if (f.isError() || f.isUnknownVariant()) {
                //fallthrough
            }
            else {
                throw Err.errM(f);
            }
            // Reached by Error and unknown variants, and by entity, join or group-by branches
            // whose conversion returned null.
            return genrap.odl.intf.types.expr.ForExpr.createError(DataErrorInfo.createUnknown());
        }

        /// <summary>
        /// All-or-nothing: if any entity fails to map, the whole join becomes null, and
        /// map(ForExpr) then turns it into an error node.
        /// </summary>
        private static genrap.odl.intf.types.expr.ForEntities tryMap(ForEntities r) {
            genrap.odl.intf.types.expr.ForEntities res = genrap.odl.intf.types.expr.ForEntities.EMPTY;
            for (int i = 0; i < r.size(); i++) {
                genrap.odl.intf.types.expr.ForEntity e = MapperRSQueryFromFFHelper.tryMap(r.get(i));
                // Returning early drops any entities already collected in res.
                if (e == null) {
                    return null;
                }
                res = res.add(e);
            }
            return res;
        }

        private static genrap.odl.intf.types.expr.GroupByExpr tryMap(GroupByExpr g) {
            // The iteration must convert; when it cannot, the whole group-by becomes null and the
            // items and filter are not mapped.
            genrap.odl.intf.types.expr.GroupByForExpr iter = tryMap(getIter(g));
            if (iter != null) {
                return genrap.odl.intf.types.expr.GroupByExpr.create(iter, map(getItems(g)), map(g.getFilter()));
            }
            else {
                return null;
            }
        }

        private static GroupItems getItems(GroupByExpr g) {
            // The group entry is inserted at the front; for example, group G with items [A, B]
            // gives [G, A, B].
            return g.getGroupItems().insert(0, g.getGroup());
        }

        private static GroupByForExpr getIter(GroupByExpr g) {
            // The extended iteration is preferred when present. Otherwise the older entity-only
            // iteration is wrapped as a ForEntity variant, so tryMap(GroupByForExpr) only has to
            // handle that one shape.
            GroupByForExpr gie = g.tryGetIterExt();

            if (gie != null) {
                return gie;
            }
            else {
                return GroupByForExpr.createForEntity(g.getIter());
            }
        }

        private static genrap.odl.intf.types.expr.GroupByForExpr tryMap(GroupByForExpr expr) {
            // Null results come from a failed entity mapping or from an unknown variant; the
            // IterGroupExt branch always returns a value.
            if (expr.isForEntity()) {
                genrap.odl.intf.types.expr.ForEntity fe = MapperRSQueryFromFFHelper.tryMap(expr.asForEntity());
                if (fe != null) {
                    return genrap.odl.intf.types.expr.GroupByForExpr.createForEntity(fe);
                }
            }
            else if (expr.isIterGroupExt()) {
                return genrap.odl.intf.types.expr.GroupByForExpr.createIterGroup(map(expr.asIterGroupExt()));
            }
            else if (expr.isUnknownVariant()) {
                //fallthrough
            }
            else {
                throw Err.errM(expr);
            }
            return null;
        }

        private static genrap.odl.intf.types.expr.IterGroupExpr map(IterGroupExpr expr) {
            // The reference is copied as is, and only the filter is converted.
            return genrap.odl.intf.types.expr.IterGroupExpr.create(expr.getRef(), map(expr.getFilter()));
        }

        /// <summary>
        /// Unknown items are silently dropped instead of failing the whole list, unlike the join
        /// mapping above; for example, [G, unknown, A] becomes [G, A].
        /// </summary>
        private static genrap.odl.intf.types.expr.GroupItems map(GroupItems items) {
            genrap.odl.intf.types.expr.GroupItems res = genrap.odl.intf.types.expr.GroupItems.EMPTY;
            for (int i = 0; i < items.size(); i++) {
                genrap.odl.intf.types.expr.GroupItem g = tryMap(items.get(i));
                if (g != null) {
                    res = res.add(g);
                }
            }
            return res;
        }

        private static genrap.odl.intf.types.expr.GroupItem tryMap(GroupItem g) {
            // Returns null only for an unknown variant, which the list mapping above then leaves
            // out.
            if (g.isExpr()) {
                return genrap.odl.intf.types.expr.GroupItem.createExpr(map(g.asExpr()));
            }
            else if (g.isEntity()) {
                return genrap.odl.intf.types.expr.GroupItem.createEntity(map(g.asEntity()));
            }
            else if (g.isUnknownVariant()) {
                return null;
            }
            else {
                throw Err.errM(g);
            }
        }

        //-------------------

        public static genrap.odl.intf.types.expr.LinkPath map(genrap.fileformat.types.expr.LinkPath r) {
            genrap.odl.intf.types.expr.LinkPath res = genrap.odl.intf.types.expr.LinkPath.EMPTY;
            // Links are mapped one by one in path order.
            for (int i = 0; i < r.size(); i++) {
                res = res.add(map(r.get(i)));
            }
            return res;
        }

        public static genrap.odl.intf.types.expr.RelLink map(RelLink r) {
            // The relation reference is mapped first in both branches, because the iterate branch
            // also needs its name to build the marker.
            genrap.odl.intf.types.expr.RelRef rr = MapperErschemaFromFF.map(r.getRelRef());
            if (r.getIterate()) {
                // Iterating (hierarchical) links are not carried over; the relation is replaced by
                // a marker name, and the user-defined relation is dropped as null. For example,
                // relation name Parent becomes UNSUPPORTED_HIERARCHICAL_LINK_Parent, with the
                // forward flag kept.
                return genrap.odl.intf.types.expr.RelLink.create(genrap.odl.intf.types.expr.RelRef.create(UNSUPPORTED_HIER_LINK_REF + "_" + rr.getRelName()), r.getForward(), null);
            }
            else {
                // The user-defined relation is optional, so it goes through the null-tolerant
                // tryMap.
                return genrap.odl.intf.types.expr.RelLink.create(rr, r.getForward(), MapperErschemaFromFF.tryMap(r.tryGetUserDefRel()));
            }
        }

        public static genrap.odl.intf.types.expr.ValueExprs tryMap(genrap.fileformat.types.expr.ValueExprs pOrNull) {
            // Null passes through so that optional expression lists stay absent.
            if (pOrNull == null) {
                return null;
            }
            else {
                return map(pOrNull);
            }
        }

        /// <summary>
        /// Each element goes through map(ValueExpr), which never returns null, so the output list
        /// always has as many elements as the input.
        /// </summary>
        public static genrap.odl.intf.types.expr.ValueExprs map(genrap.fileformat.types.expr.ValueExprs r) {
            genrap.odl.intf.types.expr.ValueExprs res = genrap.odl.intf.types.expr.ValueExprs.EMPTY;
            for (int i = 0; i < r.size(); i++) {
                res = res.add(map(r.get(i)));
            }
            return res;
        }

        /// <summary>
        /// Returns null only for an unknown variant; a reference is copied as is, and a ForExpr is
        /// mapped through map(ForExpr).
        /// </summary>
        private static genrap.odl.intf.types.expr.ForExprVal tryMap(ForExprVal f) {
            if (f.isForExpr()) {
                return genrap.odl.intf.types.expr.ForExprVal.createForExpr(map(f.asForExpr()));
            }
            else if (f.isRef()) {
                return genrap.odl.intf.types.expr.ForExprVal.createRef(f.asRef());
            }
            else if (f.isUnknownVariant()) {
                return null;
            }
            else {
                throw Err.errM(f);
            }
        }

        //-------------------

        public static genrap.odl.intf.types.query.IdentExpr tryMap(IdentExpr expr) {
            // If the environment reference cannot be resolved the result is null, and the link
            // path is mapped only after that check passes.
            genrap.odl.intf.types.expr.EnvRef e = tryMap(expr.getEnvRef());
            if (e != null) {
                return genrap.odl.intf.types.query.IdentExpr.create(e, map(expr.getLinkPath()));
            }
            return null;
        }

        //-------------------

        public static genrap.odl.intf.types.expr.EmptyValueExpr tryMap(EmptyValueExpr expr) {
            // Unknown variants fall through to the null at the end, which makes map(ValueExpr)
            // emit the UNKNOWN_EXPR marker.
            if (expr.isE()) {
                return genrap.odl.intf.types.expr.EmptyValueExpr.createE();
            }
            else if (expr.isPi()) {
                return genrap.odl.intf.types.expr.EmptyValueExpr.createPi();
            }
            else if (expr.isUnknownVariant()) {
                // fall through
            }
            else {
                throw Err.errM(expr);
            }
            return null;
        }

        //-------------------

        public static genrap.odl.intf.types.expr.ValueExpr map(ValueExpr v) {
            // Central dispatcher for value expressions. It never returns null: any branch whose
            // tryMap gives null leaves the chain and ends at the UNKNOWN_EXPR reference below.
            if (v.isConstVal()) {
                return genrap.odl.intf.types.expr.ValueExpr.createConstVal(MapperOdlFromFF.map(v.asConstVal()));
            }
            else if (v.isEmpty()) {
                genrap.odl.intf.types.expr.EmptyValueExpr e = tryMap(v.asEmpty());
                if (e != null) {
                    return genrap.odl.intf.types.expr.ValueExpr.createEmpty(e);
                }
            }
            else if (v.isParentheses()) {
                // The parenthesised inner expression is mapped recursively through this same
                // method.
                return genrap.odl.intf.types.expr.ValueExpr.createParentheses(map(v.asParentheses()));
            }
            else if (v.isValueParam()) {
                return genrap.odl.intf.types.expr.ValueExpr.createValueParam(v.asValueParam());
            }
            else if (v.isUnary()) {
                genrap.odl.intf.types.expr.UnaryValueExpr u = MapperRSQueryFromFFHelper.tryMap(v.asUnary());
                if (u != null) {
                    return genrap.odl.intf.types.expr.ValueExpr.createUnary(u);
                }
            }
            else if (v.isBinaryExpr()) {
                // String concatenation is checked before the generic binary mapping, and is
                // rebuilt as a multi-expression instead of a binary node.
                if (v.asBinaryExpr().getKind().eq(BinaryExprKind.createStrCat())) {
                    return mapStrCat(v.asBinaryExpr().getE1(), v.asBinaryExpr().getE2());
                }
                genrap.odl.intf.types.expr.BinaryValueExpr e = MapperRSQueryFromFFHelper.tryMap(v.asBinaryExpr());
                if (e != null) {
                    return genrap.odl.intf.types.expr.ValueExpr.createBinaryExpr(e);
                }
            }
            else if (v.isMultiExpr()) {
                genrap.odl.intf.types.expr.MultiValueExpr me = MapperRSQueryFromFFHelper.tryMap(v.asMultiExpr());
                if (me != null) {
                    return genrap.odl.intf.types.expr.ValueExpr.createMultiExpr(me);
                }
            }
            else if (v.isAttribute()) {
                genrap.odl.intf.types.expr.AttrValueExpr a = MapperRSQueryFromFFHelper.tryMap(v.asAttribute());
                if (a != null) {
                    return genrap.odl.intf.types.expr.ValueExpr.createAttribute(a);
                }
            }
            else if (v.isValueRef()) {
                // As with plain local references, the plain value reference carries one value and
                // 0 fills the second argument.
                return genrap.odl.intf.types.expr.ValueExpr.mkValueRef(v.asValueRef(), 0);
            }
            else if (v.isValueRefExt()) {
                return genrap.odl.intf.types.expr.ValueExpr.createValueRef(map(v.asValueRefExt()));
            }
            else if (v.isAggregation()) {
                genrap.odl.intf.types.expr.AggregationWithRefExpr a = MapperRSQueryFromFFHelper.tryMap(v.asAggregation());
                if (a != null) {
                    return genrap.odl.intf.types.expr.ValueExpr.createAggregationWithRef(a);
                }
            }
            else if (v.isCmpMany()) {
                // Deprecated comparisons against many values are not converted; a marker reference
                // stands in their place.
                return genrap.odl.intf.types.expr.ValueExpr.createExprRef(DEPRECATED_CMP_MANY_EXPRESSION);
            }
            else if (v.isExists()) {
                // The older Exists and Count forms hold a ForExpr directly. It is wrapped as the
                // ForExpr variant of ForExprVal, and because map(ForExpr) never returns null these
                // branches always produce a node.
                return genrap.odl.intf.types.expr.ValueExpr.createExistsWithRef(genrap.odl.intf.types.expr.ForExprVal.createForExpr(map(v.asExists())));
            }
            else if (v.isCount()) {
                return genrap.odl.intf.types.expr.ValueExpr.createCountWithRef(genrap.odl.intf.types.expr.ForExprVal.createForExpr(map(v.asCount())));
            }
            else if (v.isExprRef()) {
                return genrap.odl.intf.types.expr.ValueExpr.createExprRef(v.asExprRef());
            }
            else if (v.isError()) {
                return genrap.odl.intf.types.expr.ValueExpr.createError(DataErrorInfo.createUnknown());
            }
            else if (v.isSpecialSql()) {
                return genrap.odl.intf.types.expr.ValueExpr.createSpecialSql(v.asSpecialSql());
            }
            else if (v.isForExpr()) {
                // A bare for-expression used as a value is deprecated and becomes a marker
                // reference.
                return genrap.odl.intf.types.expr.ValueExpr.createExprRef(DEPRECATED_ENTIY_EXPRESSION);
            }
            else if (v.isAggregationWithRef()) {
                // This overload is the private one in this class, not the helper's, and it needs
                // both the aggregate function and the iteration to convert.
                genrap.odl.intf.types.expr.AggregationWithRefExpr a = tryMap(v.asAggregationWithRef());
                if (a != null) {
                    return genrap.odl.intf.types.expr.ValueExpr.createAggregationWithRef(a);
                }
            }
            else if (v.isCmpManyWithRef()) {
                return genrap.odl.intf.types.expr.ValueExpr.createExprRef(DEPRECATED_CMP_MANY_EXPRESSION);
            }
            else if (v.isExistsWithRef()) {
                // Exists and Count with a reference return nothing here when their ForExprVal is
                // an unknown variant, so they end as UNKNOWN_EXPR.
                genrap.odl.intf.types.expr.ForExprVal fe = tryMap(v.asExistsWithRef());
                if (fe != null) {
                    return genrap.odl.intf.types.expr.ValueExpr.createExistsWithRef(fe);
                }
            }
            else if (v.isCountWithRef()) {
                genrap.odl.intf.types.expr.ForExprVal fe = tryMap(v.asCountWithRef());
                if (fe != null) {
                    return genrap.odl.intf.types.expr.ValueExpr.createCountWithRef(fe);
                }
            }
            else if (v.isHierarchyExpr()) {
                // Hierarchy expressions are unsupported and become the hierarchy marker reference.
                return genrap.odl.intf.types.expr.ValueExpr.createExprRef(UNSUPPORTED_HIER_REF);
            }
            else if (v.isUnknownVariant()) {
                //fallthrough
            }
            else {
                throw Err.errM(v);
            }
            // Reached by unknown variants and by every branch above whose conversion returned
            // null.
            return genrap.odl.intf.types.expr.ValueExpr.createExprRef(UNKNOWN_EXPR);
        }

        /// <summary>
        /// Both operands are mapped through map(ValueExpr). Nested concatenations are not
        /// flattened: (a || b) || c becomes a multi-expression of [multi-expression of [a, b], c].
        /// </summary>
        private static genrap.odl.intf.types.expr.ValueExpr mapStrCat(ValueExpr e1, ValueExpr e2) {
            genrap.odl.intf.types.expr.ValueExprs vve = genrap.odl.intf.types.expr.ValueExprs.EMPTY;
            vve = vve.add(map(e1));
            vve = vve.add(map(e2));
            return genrap.odl.intf.types.expr.ValueExpr.mkMultiExpr(vve, genrap.odl.intf.types.expr.MultiExprKind.createStrCat());
        }

        /// <summary>
        /// Only sum, average, maximum and minimum are recognised; an unknown variant yields null,
        /// which makes the enclosing aggregation null as well.
        /// </summary>
        public static genrap.odl.intf.types.expr.AggrFunction tryMap(genrap.fileformat.types.expr.AggrFunction a) {
            if (a.isSum()) {
                return genrap.odl.intf.types.expr.AggrFunction.createSum();
            }
            else if (a.isAvg()) {
                return genrap.odl.intf.types.expr.AggrFunction.createAvg();
            }
            else if (a.isMax()) {
                return genrap.odl.intf.types.expr.AggrFunction.createMax();
            }
            else if (a.isMin()) {
                return genrap.odl.intf.types.expr.AggrFunction.createMin();
            }
            else if (a.isUnknownVariant()) {
                return null;
            }
            else {
                throw Err.errM(a);
            }

        }

        /// <summary>
        /// Null passes through. Any non-null input gets a non-null result, because map never
        /// returns null.
        /// </summary>
        public static genrap.odl.intf.types.expr.ValueExpr tryMap(ValueExpr exprOrNull) {
            if (exprOrNull == null) {
                return null;
            }
            else {
                return map(exprOrNull);
            }
        }

        private static genrap.odl.intf.types.expr.AggregationWithRefExpr tryMap(genrap.fileformat.types.expr.AggregationWithRefExpr a) {
            // Both the function and the iteration are converted before the check, so an unhandled
            // variant in either one throws even if the other would have made the result null.
            genrap.odl.intf.types.expr.AggrFunction f = tryMap(a.getAggrFunc());
            genrap.odl.intf.types.expr.ForExprVal iter = tryMap(a.getIter());
            if (f != null && iter != null) {
                // The aggregated expression is mapped only once both parts have converted.
                return genrap.odl.intf.types.expr.AggregationWithRefExpr.create(iter, map(a.getExpr()), f);
            }
            return null;

        }
    }
}
