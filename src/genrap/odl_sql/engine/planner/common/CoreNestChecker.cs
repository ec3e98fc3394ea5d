/*
 * Walks a core or an expression recursively and reports whether every core reference stays within
 * the configured maximum depth and whether aggregates nest cores only where compound aggregates
 * are allowed. offset holds the current nesting depth: it grows by one on entering each nested
 * core and shrinks on leaving it. Each referenced core number is checked as number plus offset
 * against that maximum. insideAggr is set only while an aggregate's own expression is walked, and
 * reaching a nested core while it is set fails unless compound aggregates are allowed. isCleanCore
 * also requires the top core to have no subcore, no grouping and no aggregate extensions.
 */
namespace genrap.odl_sql.engine.planner.common {
using System;
using genrap.odl;
using genrap.odl.intf;
using genrap.odl.intf.types.expr;
using genrap.odl_sql.engine.planner.types;
using genrap.odl_sql.engine.planner.common;
using LinkName = System.String;
using EntityName = System.String;
using AttrName = System.String;
using Ob = ocean.common.Err;
using TblRef = System.String;

public class CoreNestChecker {
    private readonly Int32 maxRef;
    /// <summary>
    /// Starts at 0 for a core check and at -1 for an expression check, so a core reached from a
    /// bare expression is checked at depth 0.
    /// </summary>
    private Int32 offset;
    private Boolean insideAggr;
    private readonly Boolean allowCompoundAggrs;
    
    private CoreNestChecker(Int32 offset, MixedSettings mixedSettings) {
        this.offset = offset;
        this.maxRef = mixedSettings.getMaxCoreRef();
        this.allowCompoundAggrs = mixedSettings.getAllowCompoundAggrs();
        this.insideAggr = false;
    }

    /// <summary>
    /// The cheap structural tests run first and short-circuit. The walk then calls checkCoreRefs
    /// directly, so the top core neither raises the offset nor meets the aggregate test.
    /// </summary>
    public static Boolean isCleanCore(Core core, MixedSettings mixedSettings) {
        Boolean out_ = core.tryGetSubcore() == null
            && !core.getIsGroupped()
            && core.getAggrExts().size() == 0
            && new CoreNestChecker(0, mixedSettings).checkCoreRefs(core);
        return out_;
    }
    
        
    public static Boolean isClean(CExpr expr, MixedSettings mixedSettings) {
        // With offset -1, a reference to core 1 made directly in the expression counts as 1 + (-1)
        // = 0.
        CoreNestChecker c = new CoreNestChecker(-1, mixedSettings);
        return c.checkRefs(expr);
    }

    ///////////////////////////////////
    
    private Boolean checkRefs(Core core) {
        Boolean out_;
        // A nested core reached inside an aggregate's expression fails at once unless compound
        // aggregates are allowed. Otherwise the offset is raised only while that core is checked.
        if (this.insideAggr && !this.allowCompoundAggrs)
            out_ = false;
        else {
            this.offset++;
            Boolean isClean = this.checkCoreRefs(core);
            this.offset += (-1);
            out_ = isClean;
        }
        return out_;
    }
    
    /// <summary>
    /// Checks the parts in a fixed order and stops at the first one that fails.
    /// </summary>
    private Boolean checkCoreRefs(Core core) {
        Boolean out_;
        if (!this.checkRefs(core.getTables()))
            out_ = false;                   
        else if (!this.checkRefs(core.getFilters()))
            out_ = false;           
        else if (!this.checkRefs(core.getSimpleDetailAggrs()))
            out_ = false;           
        else if (!this.checkRefs(core.getValues()))
            out_ = false;           
        else if (!this.checkRefs(core.getAggrExts()))
            out_ = false;           
        else if (!this.checkRefs(core.tryGetSubcore()))
            out_ = false;           
        else
            out_ = true;
        return out_;
    }
    
    private Boolean checkRefs(Subcore subcoreOrNull) {
        Boolean out_;
        // A missing subcore counts as clean.
        if (subcoreOrNull == null)
            out_ = true;
        else
            out_ = this.checkRefs(subcoreOrNull.getCore());
        return out_;
    }
    
    private Boolean checkRefs(CoreAggrExts aggrExts) {
        for (Int32 nelements = aggrExts.size(), i = 0; i < nelements; i++) {
            Boolean isClean = this.checkRefs(aggrExts.get(i));
            if (!isClean)
                return false;                   
        }//for
        return true;
    }

    private Boolean checkRefs(CoreAggrExt ext) {
        Boolean out_;
        // The aggregate expression is checked at the current depth; the extension's core goes
        // through checkRefs(Core), which checks it one level deeper.
        if (!this.checkRefs(ext.getAggrExpr()))
            out_ = false;           
        else
            out_ = this.checkRefs(ext.getCore());
        return out_;
    }
    
    private Boolean checkRefs(CAggrExprs aggrExprs) {
        for (Int32 nelements = aggrExprs.size(), i = 0; i < nelements; i++) {
            Boolean isClean = this.checkRefs(aggrExprs.get(i));
            if (!isClean)
                return false;                   
        }//for
        return true;
    }
    
    private Boolean checkRefs(CAggrExpr expr) {
        CAggrExprBody body = expr.getBody();
        Boolean out_;
        // A count body holds no expression, so there is nothing to check.
        if (body.isNormal())
            out_ = this.checkRefs(body.asNormal().getExpr());
        else if (body.isCount())
            out_ = true;
        else
            throw Ob.errM(body);
        return out_;
    }
    
    private Boolean checkRefs(CValues values) {
        for (Int32 nelements = values.size(), i = 0; i < nelements; i++) {
            Boolean isClean = this.checkRefs(values.get(i));
            if (!isClean)
                return false;                   
        }//for
        return true;
    }
    
    private Boolean checkRefs(CValue value) {
        CValueKind kind = value.getKind();
        Boolean out_;
        // Only expression values can hold references; parameter, subcore, aggregate-extension and
        // simple-detail-aggregate values pass.
        if (kind.isExpr())
            out_ = this.checkRefs(kind.asExpr().getExpr());
        else if (kind.isParam() || kind.isSubcore() || kind.isAggrExt()
                || kind.isSimpleDetailAggr())
            out_ = true;
        else
            throw Ob.errM(kind);
        return out_;
    }

    private Boolean checkRefs(CSimpleAggrExprs simpleDetailAggrs) {
        for (Int32 nelements = simpleDetailAggrs.size(), i = 0; i < nelements; i++) {
            Boolean isClean = this.checkRefs(simpleDetailAggrs.get(i));
            if (!isClean)
                return false;                   
        }//for
        return true;
    }

    private Boolean checkRefs(CSimpleAggrExpr expr) {
        CAggrExprBody body = expr.getBody();
        Boolean out_;
        if (body.isNormal())
            out_ = this.checkRefs(body.asNormal().getExpr());
        else if (body.isCount())
            out_ = true;
        else
            throw Ob.errM(body);
        return out_;
    }

    private Boolean checkRefs(CTables tables) {
        for (Int32 nelements = tables.size(), i = 0; i < nelements; i++) {
            Boolean isClean = this.checkRefs(tables.get(i));
            if (!isClean)
                return false;                   
        }//for
        return true;
    }
    
    private Boolean checkRefs(CExprs filters) {
        for (Int32 nelements = filters.size(), i = 0; i < nelements; i++) {
            Boolean isClean = this.checkRefs(filters.get(i));
            if (!isClean)
                return false;                   
        }//for
        return true;
    }
    
    private Boolean checkRefs(CExpr expr) {
        Boolean out_;
        // Constants pass. Attribute, value and entity-equality expressions check their core
        // numbers directly, while the other kinds recurse into their parts and nests.
        if (expr.isConst())
            out_ = true;
        else if (expr.isSimple())
            out_ = this.checkRefs(expr.asSimple().getExprs());
        else if (expr.isAttr())
            out_ = this.checkRef(expr.asAttr().getCore());
        else if (expr.isEntityEq()) {
            EntityEqCExpr equal = expr.asEntityEq();
            // The 1/0 integer carries the same result as the && expression.
            Int32 isClean = this.checkRef(equal.getLeft()) && this.checkRef(equal.getRight()) ? 1 : 0;
            out_ = isClean != 0;
        }else if (expr.isValue())
            out_ = this.checkRef(expr.asValue().getCore());
        else if (expr.isAggr()) {
            AggrCExpr aggr = expr.asAggr();
            // The flag covers only the aggregated expression; the nest is checked after it is
            // restored. The previous value is kept, so leaving an inner aggregate restores the
            // flag of the outer one.
            Boolean wasInsideAggr = this.insideAggr;
            this.insideAggr = true;
            Boolean test = this.checkRefs(aggr.getExpr());
            this.insideAggr = wasInsideAggr;
            Int32 isClean = test && this.checkRefs(aggr.getNest()) ? 1 : 0;
            out_ = isClean != 0;
        }else if (expr.isSubquery()) {
            SubqueryCExpr subquery = expr.asSubquery();
            // The subquery's expression and its nest are both checked, and both must pass.
            Int32 isClean = this.checkRefs(subquery.getExpr()) && this.checkRefs(subquery.getNest()) ? 1 : 0;
            out_ = isClean != 0;
        }else if (expr.isExists())
            out_ = this.checkRefs(expr.asExists().getNest());
        else if (expr.isCount())
            out_ = this.checkRefs(expr.asCount().getNest());
        else if (expr.isValEq()) {
            ValEqCExpr equal = expr.asValEq();
            Int32 isClean = this.checkRefs(equal.getLeft()) && this.checkRefs(equal.getRight()) ? 1 : 0;
            out_ = isClean != 0;
        } else
            throw Ob.errM(expr);
        return out_;
    }
    
    private Boolean checkRef(CoreTblRef coreTblRef) {
        return this.checkRef(coreTblRef.getCore());
    }
    
    private Boolean checkRef(Int32 core) {
        Boolean out_;
        // Core 0 always passes. With maxRef 2 and offset 1, core 1 gives 2 and passes, while core
        // 2 gives 3 and fails.
        if (core + this.offset > this.maxRef && core != 0)
            out_ = false;           
        else
            out_ = true;
        return out_;
    }

    private Boolean checkRefs(CTable table) {
        CTableSource source = table.getSource();
        Boolean out_;
        // Subcore and aggregate-extension sources pass here; their contents are reached through
        // tryGetSubcore and getAggrExts in checkCoreRefs.
        if (source.isDbTable())
            out_ = this.checkRefs(source.asDbTable());
        else if (source.isFunction())
            out_ = this.checkRefs(source.asFunction().getArgs());
        else if (source.isSubcore() || source.isAggrExt())
            out_ = true;
        else
            throw Ob.errM(source);
        return out_;
    }
    
    private Boolean checkRefs(DbTable table) {
        Boolean out_;
        // Checks the entity kind first, then the table kind.
        if (!this.checkRefs(table.getEntityKind()))
            out_ = false;           
        else if (!this.checkRefs(table.getKind()))
            out_ = false;           
        else
            out_ = true;
        return out_;
    }
    
    private Boolean checkRefs(DbTableKind kind) {
        Boolean out_;
        // All and parameter tables pass, where-kinds are walked, and link tables check the core
        // number of the link.
        if (kind.isAll() || kind.isParam())
            out_ = true;
        else if (kind.isWhere())
            out_ = this.checkRefs(kind.asWhere());
        else if (kind.isLink())
            out_ = this.checkRef(kind.asLink().getCore());
        else
            throw Ob.errM(kind);
        
        return out_;
    }

    private Boolean checkRefs(EntityKind entKind) {
        // Plain entities and unions pass, a filtered entity core is walked, and any other kind
        // raises an error.
        if (entKind.isEnt() || entKind.isUnion())
            return true;

        Boolean out_;
        if (entKind.isFilteredEntityCore()) {
            if (!this.checkRefs(entKind.asFilteredEntityCore()))
                out_ = false;                   
            else
                out_ = true;
        } else
            throw Ob.errM(entKind);
        
        return out_;
    }
}//class
}//package
