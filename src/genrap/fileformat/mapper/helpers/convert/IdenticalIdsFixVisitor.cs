/*
 * Walks a report and makes identifiers unique in visit order. The first occurrence of an id keeps
 * it, and each later duplicate is renamed to the id plus the smallest counter that is free in this
 * walk and unused in the earlier passes' set. The original-to-new mapping is kept in idMap, and
 * VarRef, filter and function-argument references are rewritten through it. Because the map only
 * holds renames made so far, a reference is redirected only if the duplicate it names was visited
 * earlier. An IdentExpr whose id repeats throws instead of being renamed.
 */
namespace genrap.fileformat.mapper.helpers.convert {
    using ocean.common;
    using genrap.fileformat.mapper.helpers.types;
    using genrap.fileformat.types.document;
    using genrap.fileformat.types.expr;
    using genrap.fileformat.types.query;
    using System;

    public class IdenticalIdsFixVisitor : DataWalkerVisitor {
        /// <summary>
        /// Holds the ids claimed so far in this walk, including the generated replacements.
        /// </summary>
        private IdDict ids;
        /// <summary>
        /// Maps an original id to the replacement most recently chosen for it.
        /// </summary>
        private IdMap idMap;
        /// <summary>
        /// Holds the ids known from earlier passes, which a generated replacement must avoid even
        /// if they have not been visited yet.
        /// </summary>
        private readonly IdDict exprs;

        public IdenticalIdsFixVisitor(IdDict exprs) {
            this.exprs = exprs;
            this.ids = IdDict.EMPTY;
            this.idMap = IdMap.EMPTY;
        }

        public virtual IdentExpr walkExpr(string id, IdentExpr expr) {
            if (this.updateIds(id)) {
                return expr;
            }

            throw Err.err();
        }

        public virtual Expr walkExpr(Expr expr) {
            // A null result means the expression carries no variable reference, so it is returned
            // unchanged.
            VarRefOption varRefOption = IdHelper.tryGetVarRefOption(expr);
            Expr updatedExpr;
            if (varRefOption == null) {
                updatedExpr = expr;
            } else if (varRefOption.isGlobal()) {
                updatedExpr = this.walkGlobalExpr(expr, varRefOption.asGlobal());
            } else if (varRefOption.isFolioNew()) {
                updatedExpr = this.walkFolioNewExpr(expr, varRefOption.asFolioNew());
            } else if (varRefOption.isWordy()) {
                updatedExpr = this.walkWordyExpr(expr, varRefOption.asWordy());
            } else if (varRefOption.isId()) {
                updatedExpr = this.fixExprId(varRefOption.asId(), expr);
            } else {
                throw Err.errM(varRefOption);
            }

            return updatedExpr;
        }

        /// <summary>
        /// The expression's own id is claimed or renamed first. Its reference is then rewritten
        /// through idMap, and the expression is rebuilt only if the reference actually changed.
        /// </summary>
        private Expr walkGlobalExpr(Expr expr, VarRef vRef) {
            expr = this.fixExprId(vRef.getIdent(), expr);
            VarRef updatedRef = this.fixVarRef(vRef);
            if (!vRef.eq(updatedRef)) {
                expr = IdHelper.setVarRefForGlobal(expr, updatedRef.getQuery());
            }

            return expr;
        }

        private Expr walkFolioNewExpr(Expr expr, VarRef vRef) {
            expr = this.fixExprId(vRef.getIdent(), expr);
            VarRef updatedRef = this.fixVarRef(vRef);
            if (!vRef.eq(updatedRef)) {
                // A folio-new reference lives in a local, so it is written back at index 0.
                expr = IdHelper.setVarRefForLocal(expr, updatedRef.getQuery(), 0);
            }

            return expr;
        }

        /// <summary>
        /// A Wordy's main id is fixed like a global id. Its value, major and minor refs are then
        /// fixed at local indexes 0, 1 and 2.
        /// </summary>
        private Expr walkWordyExpr(Expr expr, VarRefWordyStruct wordy) {
            expr = this.fixExprId(wordy.getMainId(), expr);
            expr = this.updateWordyExpr(expr, wordy.getValue(), 0);
            expr = this.updateWordyExpr(expr, wordy.getMajor(), 1);
            expr = this.updateWordyExpr(expr, wordy.getMinor(), 2);
            return expr;
        }

        private Expr updateWordyExpr(Expr expr, VarRef vRef, int wordyValueIndex) {
            string id = vRef.getIdent();
            string fixId = this.fixId(id);
            if (!id.Equals(fixId)) {
                expr = IdHelper.setIdForLocal(expr, fixId, wordyValueIndex);
            }

            VarRef updatedRef = this.fixVarRef(vRef);
            if (!vRef.eq(updatedRef)) {
                expr = IdHelper.setVarRefForLocal(expr, updatedRef.getQuery(), wordyValueIndex);
            }

            return expr;
        }

        /// <summary>
        /// The iterator's own ident is deduplicated first. The filters and function arguments
        /// inside its query are then rewritten, and the query is rebuilt only if the iterator
        /// changed.
        /// </summary>
        public virtual IterRef walkIterRef(IterRef iterRef) {
            string id = iterRef.getIdent();
            string fixId = this.fixId(id);
            if (!id.Equals(fixId)) {
                iterRef = iterRef.setIdent(fixId);
            }

            ForExpr updatedIter = this.walkForExpr(iterRef.getQuery().getExpr().getIter());
            if (!updatedIter.eq(iterRef.getQuery().getExpr().getIter())) {
                iterRef = iterRef.setQuery(RSQueryBaseRef.create(iterRef.getQuery().getExpr()
                    .setIter(updatedIter)));
            }

            return iterRef;
        }

        /// <summary>
        /// A fresh visitor is created on each call so that it sees the current idMap, including
        /// renames made earlier in the walk.
        /// </summary>
        private VarRef fixVarRef(VarRef @ref) {
            IdChangeRefVisitor visitor = new IdChangeRefVisitor(this.idMap);
            VarRefWalker walker = new VarRefWalker(visitor);
            return walker.walk(@ref);
        }

        private Expr fixExprId(string id, Expr expr) {
            string fixId = this.fixId(id);
            if (!id.Equals(fixId)) {
                expr = IdHelper.setIdForGlobal(expr, fixId);
            }

            return expr;
        }

        /// <summary>
        /// Example: if "a" was already seen and the earlier passes' set contains "a1", then "a1" is
        /// skipped and "a2" is tried. If "a2" is neither an idMap key nor already seen, updateIds
        /// claims it and idMap records a→a2. The loop condition short-circuits, so updateIds only
        /// claims a candidate once the first two checks pass.
        /// </summary>
        private string fixId(string id) {
            string fixId;
            int i;
            if (this.updateIds(id)) {
                fixId = id;
            } else {
                i = 1;
                do {
                    fixId = getFixId(i++, id);
                } while (this.exprs.hasKey(fixId) || this.idMap.hasKey(fixId) || !this.updateIds(fixId));

                // A later duplicate of the same id overwrites this entry, so subsequent references
                // follow the newest rename.
                this.updateIdMap(id, fixId);
            }

            return fixId;
        }

        /// <summary>
        /// Appends the counter directly to the id, for example "total" with 2 gives "total2".
        /// </summary>
        private static String getFixId(int diff, string id) {
            string @ref = new java.lang.StringBuffer().append(id).append(diff)
                .ToString();
            return @ref;
        }

        /// <summary>
        /// Has a side effect: it returns true and claims the id when it is new, and returns false
        /// without changes when the id was already seen.
        /// </summary>
        private bool updateIds(string id) {
            bool branchResult;
            if (this.ids.hasKey(id)) {
                branchResult = false;
            } else {
                this.ids = this.ids.put(IdEntry.create(id));
                branchResult = true;
            }

            bool @ref = branchResult;
            return @ref;
        }

        private void updateIdMap(string id, string newId) {
            this.idMap = this.idMap.put(IdMapEntry.create(id, newId));
        }

        /// <summary>
        /// ForJoin is rejected. Error, plain IterGroup and unknown iterators are left unchanged,
        /// and other recognised variants have their filters and arguments rewritten.
        /// </summary>
        private ForExpr walkForExpr(ForExpr iter) {
            ForExpr updatedIter;
            if (iter.isForEntity()) {
                updatedIter = ForExpr.createForEntity(
                    this.walkForEntity(iter.asForEntity()));
            } else if (iter.isForJoin()) {
                throw Err.err();
            } else if (iter.isGroupBy()) {
                updatedIter = ForExpr.createGroupBy(
                    this.walkGroupBy(iter.asGroupBy()));
            } else if (iter.isIterGroupExt()) {
                updatedIter = ForExpr.createIterGroupExt(
                    this.walkIterGroup(iter.asIterGroupExt()));
            } else if (!iter.isError() && !iter.isIterGroup() && !iter.isUnknownVariant()) {
                throw Err.errM(iter);
            } else {
                updatedIter = iter;
            }

            return updatedIter;
        }

        private IterGroupExpr walkIterGroup(IterGroupExpr expr) {
            expr = expr.setFilter(this.fixValueExpr(expr.getFilter()));
            return expr;
        }

        private GroupByExpr walkGroupBy(GroupByExpr expr) {
            // The nested iterator is optional. When present, it is walked through the ForExpr
            // round trip in ForExprHelpers.
            GroupByForExpr iterExt = expr.tryGetIterExt();
            if (iterExt != null) {
                expr = expr.setIterExt(this.walkGroupByForExpr(iterExt));
            }

            expr = expr.setFilter(this.fixValueExpr(expr.getFilter()));
            return expr;
        }

        private GroupByForExpr walkGroupByForExpr(GroupByForExpr iter) {
            return ForExprHelpers.toGroupByForExpr(
                this.walkForExpr(ForExprHelpers.toForExpr(iter)));
        }

        private ForEntity walkForEntity(ForEntity entity) {
            ValueExprWithText filter = entity.getFilter();
            entity = entity.setDomain(this.walkDomain(entity.getDomain()));
            entity = entity.setFilter(filter.setExpr(
                this.fixValueExpr(filter.getExpr())));
            return entity;
        }

        /// <summary>
        /// Only a UserFunct domain has its arguments rewritten. Link, All, Where and unknown
        /// domains are returned as they are.
        /// </summary>
        private DomainExpr walkDomain(DomainExpr domain) {
            DomainExpr updatedDomain;
            if (!domain.isLink() && !domain.isAll()) {
                UserFunct function;
                if (domain.isWhere()) {
                    updatedDomain = domain;
                } else if (domain.isUserFunct()) {
                    function = domain.asUserFunct();
                    function = function.setArgs(this.walkArgs(function.getArgs()));
                    updatedDomain = DomainExpr.createUserFunct(function);
                } else if (!domain.isUnknownVariant()) {
                    throw Err.errM(domain);
                } else {
                    updatedDomain = domain;
                }
            } else {
                updatedDomain = domain;
            }

            return updatedDomain;
        }

        /// <summary>
        /// Each argument is replaced in place by index. The size is read once, and every put
        /// returns the new collection that the next iteration uses.
        /// </summary>
        private ValueExprs walkArgs(ValueExprs args) {
            int size = args.size();
            for (int i = 0; i < size; i++) {
                args = args.put(i, this.fixValueExpr(args.get(i)));
            }

            return args;
        }

        /// <summary>
        /// Rewrites every identifier inside the value expression through the current idMap.
        /// </summary>
        private ValueExpr fixValueExpr(ValueExpr vExpr) {
            IdChangeRefVisitor visitor = new IdChangeRefVisitor(this.idMap);
            VarRefWalker walker = new VarRefWalker(visitor);
            return walker.walk(vExpr);
        }

        /// <summary>
        /// Content and paragraph elements carry nothing this pass changes, so they are returned
        /// unchanged.
        /// </summary>
        public virtual RSContentElem updateContentElem(RSContentElem elem) {
            return elem;
        }

        public virtual RSParElem updateParElem(RSParElem elem) {
            return elem;
        }
    }
}
