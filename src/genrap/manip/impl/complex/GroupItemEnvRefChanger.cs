/*
 * Rewrites a report grid so that references into one data-environment level stay valid after a
 * group item at index itemIx has been removed from that level. The static entry point captures the
 * stack size of the given environment and hands every column's detail content to a DataWalker
 * together with MyDataWalkerVisitor. The visitor rewrites grids, expressions, charts and parameter
 * prompts by passing their value, identifier and for-expressions to MyExprWalker. MyExprWalker
 * descends through the expression trees, pushing a nested environment wherever a for-expression
 * opens a new scope, and renumbers, replaces or keeps each local reference that targets the
 * captured level. Every setter returns the updated value, which is reassigned and written back up
 * through each enclosing object.
 */
using System;
namespace genrap.manip.impl.complex {
#pragma warning disable 1591

    using ERSchema = genrap.odl.intf.types.erschema.ERSchema;
    using QueryEnv = genrap.odl.intf.types.query.QueryEnv;
    using ExprDict = genrap.odl.intf.types.query.ExprDict;
    using RSGrid = genrap.reportschema.document.RSGrid;
    using RSChart = genrap.reportschema.document.RSChart;    
    using ManipErrors = genrap.manip.impl.err.ManipErrors;

    /**
     * When a group item is removed, the environment gets inconsistent.  The reason is that the
     * indexes have to be decreased for one nested envrionment level.
     */
    public class GroupItemEnvRefChanger {

        /// <summary>
        /// Receives the DataWalker callbacks for grids, expressions, charts, identifiers and
        /// prompts, and sends every embedded expression through the owner's shared MyExprWalker
        /// with the environment the callback supplies.
        /// </summary>
        private sealed class MyDataWalkerVisitor : genrap.manip.impl.common.visitors.DataWalkerVisitor {
            private readonly GroupItemEnvRefChanger owner;

            public MyDataWalkerVisitor( GroupItemEnvRefChanger owner ) {
                this.owner = owner;
            }

            /// <summary>
            /// The grid's base iteration reference is rewritten through change and set back on the
            /// grid.
            /// </summary>
            public RSGrid walkGrid( QueryEnv env, RSGrid grid ) {
                grid = grid.setBaseRef( change( grid.getBaseRef(), env ) );
                return grid;
            }

            /// <summary>
            /// Rewrites the query held by an iteration reference: its sort order is walked inside
            /// the environment the reference opens, while its iteration for-expression is walked in
            /// the enclosing env.
            /// </summary>
            private genrap.reportschema.document.IterRef change( genrap.reportschema.document.IterRef @ref, QueryEnv env ) {
                var query = @ref.getQuery();
                var expr = query.getExpr();
                // The push uses the reference as it was passed in, before any of its parts are
                // rewritten; sort expressions see the items of this iteration, so they need the
                // deeper environment.
                var envDown2 = genrap.manip.impl.common.helpers.DataEnvManip.push( owner.er, env, @ref );
                expr = expr.setSortOrder( changeSortOrder( expr.getSortOrder(), envDown2 ) );
                // The iteration itself is defined in terms of the outer scope, so it is walked
                // with env, not envDown2.
                expr = expr.setIter( changeForExpr( expr.getIter(), env ) );
                @ref = @ref.setQuery( query.setExpr( expr ) );
                return @ref;
            }

            private genrap.odl.intf.types.expr.ForExpr changeForExpr( genrap.odl.intf.types.expr.ForExpr forExpr, QueryEnv env ) {
                forExpr = owner.exprWalker.walk( forExpr, env );
                return forExpr;
            }

            /// <summary>
            /// Walks each order expression in place; the result of put is reassigned to sorts on
            /// every pass, and an empty sort order is returned as it came.
            /// </summary>
            private genrap.odl.intf.types.query.SortOrder changeSortOrder( genrap.odl.intf.types.query.SortOrder sorts, QueryEnv env ) {                
                int sortIx;
                for ( sortIx = 0; sortIx < sorts.size(); sortIx++ ) {
                    genrap.odl.intf.types.query.OrderExpr oe = sorts.@get(sortIx);
                    oe = oe.setExpr( owner.exprWalker.walk( oe.getExpr(), env ) );
                    sorts = sorts.put( sortIx, oe );
                }
                return sorts;
            }

            /// <summary>
            /// Shared by global expressions, folio sums and wordy parts: only the inner value
            /// expression of the variable reference is walked.
            /// </summary>
            private genrap.odl.intf.types.query.RSQueryVarRef changeVarRef(QueryEnv env, genrap.odl.intf.types.query.RSQueryVarRef @ref) {
                var expr = @ref.getExpr();
                expr = owner.exprWalker.walk( expr, env );
                @ref = @ref.setExpr( expr );
                return @ref;
            }

            /// <summary>
            /// Chooses the environment by expression kind: global expressions use env, local
            /// expressions use folioEnv; origin is not used here.
            /// </summary>
            public genrap.reportschema.document.Expr walkExpr(QueryEnv env, QueryEnv folioEnv,
                    genrap.reportschema.document.Expr expr, genrap.odl.intf.types.query.ExprOrigin origin) {
                genrap.reportschema.document.ExprKind kind = expr.getExpr();
                kind = changeExprKind( kind, env, folioEnv );
                expr = expr.setExpr( kind );
                return expr;
            }

            /// <summary>
            /// Dispatches on the three accepted kinds; error expressions are kept as they are, and
            /// any other kind is treated as a broken schema.
            /// </summary>
            private genrap.reportschema.document.ExprKind changeExprKind(
                    genrap.reportschema.document.ExprKind expr, QueryEnv env, QueryEnv folioEnv) {
                if ( expr.isGlobal() ) {
                    expr = genrap.reportschema.document.ExprKind.createGlobal( changeVarRef( env, expr.asGlobal() ) );
                } else if ( expr.isLocal() ) {
                    expr = genrap.reportschema.document.ExprKind.createLocal( changeLocalExprKind( folioEnv, expr.asLocal() ) );
                } else if ( expr.isError() ) {
                    // keep it!
                } else {
                    // Raised for an expression kind this walker does not know, so an unhandled
                    // kind stops the manipulation instead of passing through unchanged.
                    throw ManipErrors.inconsistentSchema();
                }
                return expr;
            }

            /// <summary>
            /// Only folio sums and wordy values carry variable references; the page, row, even and
            /// odd row kinds hold none and are returned unchanged.
            /// </summary>
            private genrap.reportschema.document.NewLocalExpr changeLocalExprKind(
                    QueryEnv folioEnv, genrap.reportschema.document.NewLocalExpr kind) {
                if ( kind.isFolioSum() ) {
                    // A folio sum is summed over the folio environment, so its reference is walked
                    // with folioEnv rather than the grid environment.
                    var folioSum = kind.asFolioSum();
                    folioSum = folioSum.setExpr( changeVarRef( folioEnv, folioSum.getExpr() ) );
                    kind = genrap.reportschema.document.NewLocalExpr.createFolioSum( folioSum );
                } else if ( kind.isPageNr() || kind.isPagesCount() || 
                                kind.isRowNr() || kind.isRowsCount() || 
                                kind.isEvenRow() || kind.isOddRow() ) {
                } else if ( kind.isWordy() ) {
                    var wordy = kind.asWordy();
                        // Wordy values are mapped against the folio environment the walker
                        // passes in.
                        wordy = wordy.setValue( mapVarRef( folioEnv, wordy.getValue() ) );
                        wordy = wordy.setMajorText( mapVarRef( folioEnv, wordy.getMajorText() ) );
                        wordy = wordy.setMinorText( mapVarRef( folioEnv, wordy.getMinorText() ) );
                        kind = genrap.reportschema.document.NewLocalExpr.createWordy( wordy );
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
                return kind;
            }

            /// <summary>
            /// Replaces only the query part of a report variable reference, walking it with the
            /// environment given by the caller.
            /// </summary>
            private genrap.reportschema.document.VarRef mapVarRef(QueryEnv env, genrap.reportschema.document.VarRef @ref) {
                var res = @ref.setQuery(
                        changeVarRef( env, @ref.getQuery() ));
                return res;
            }

            /// <summary>
            /// Rewrites a chart's base reference, each series expression and the x-label
            /// expression, writing a part back only when the walk produced a value that differs by
            /// eq.
            /// </summary>
            public genrap.reportschema.document.RSChart walkChart(QueryEnv env, RSChart chart) {
                var baseRef = chart.getBaseRef();
                baseRef = change( baseRef, env );
                // The comparison avoids a setBaseRef call when nothing under the base reference
                // was renumbered.
                if ( !baseRef.eq( chart.getBaseRef() ) ) {
                    chart = chart.setBaseRef(baseRef);
                }
                
                // Set when any series changed, so that setSeries is called at most once, after the
                // loop, with the updated collection.
                bool changed = false;
                var series = chart.getSeries();
                int seriesIx;
                for ( seriesIx = 0; seriesIx < series.size(); seriesIx++ ) {
                    var serie = series.@get( seriesIx );
                    var origE = serie.getExpr().getExpr();
                    // Chart expressions pass env for both the grid and the folio environment, so
                    // local kinds such as folio sums are also walked against env here.
                    var newE = this.walkExpr( env, env, origE,
                            genrap.odl.intf.types.query.ExprOrigin.createOther() );
                    if ( !newE.eq( origE ) ) {
                        var e = serie.getExpr();
                        e = e.setExpr( newE );
                        serie = serie.setExpr( e );
                        series = series.put(seriesIx, serie );
                        changed = true;
                    }
                }
                if (changed) {
                    chart = chart.setSeries( series );
                }
                
                // The x labels hold one expression, handled like a single series: walked with env
                // and set back only when it differs.
                var xlabels = chart.getXLabels();
                var xorig = xlabels.getExpr();
                var xnew = this.walkExpr( env, env, xorig,
                        genrap.odl.intf.types.query.ExprOrigin.createOther() );
                if ( !xnew.eq( xorig ) ) {
                    xlabels = xlabels.setExpr( xnew );
                    chart = chart.setXLabels(xlabels);
                }
                
                return chart;
            }

            /// <summary>
            /// Identifier expressions go straight to the shared walker; the id argument is not
            /// used.
            /// </summary>
            public genrap.odl.intf.types.query.IdentExpr walkExpr(QueryEnv env, String id, genrap.odl.intf.types.query.IdentExpr expr) {
                return owner.exprWalker.walk( expr, env );
            }

            /// <summary>
            /// A prompt has three parts that can refer to the environment: its display condition,
            /// its read-only condition and its parameter type.
            /// </summary>
            public genrap.reportschema.document.ParamPrompt walkPrompt(QueryEnv env, genrap.reportschema.document.ParamPrompt prompt) {                
                prompt = prompt.setDisplayCondition( walkPromptCondition( prompt.getDisplayCondition(), env ) );
                prompt = prompt.setReadOnly( walkPromptCondition( prompt.getReadOnly(), env ) );
                prompt = prompt.setParamType( walkPromptType( prompt.getParamType(), env ) );
                return prompt;
            }

            /// <summary>
            /// Each of the three prompt types is rebuilt around its walked content; any other type
            /// is rejected as an inconsistent schema.
            /// </summary>
            private genrap.reportschema.document.ParamPromptType walkPromptType(
                    genrap.reportschema.document.ParamPromptType paramType, QueryEnv env) {
                if ( paramType.isEntity() ) {
                    paramType = genrap.reportschema.document.ParamPromptType.createEntity( walkPromptEV( paramType.asEntity(), env ) );
                } else if ( paramType.isSingleValue() ) {
                    paramType = genrap.reportschema.document.ParamPromptType.createSingleValue( walkPromptSV( paramType.asSingleValue(), env ) );
                } else if ( paramType.isValueList() ) {
                    paramType = genrap.reportschema.document.ParamPromptType.createValueList( walkPromptVL( paramType.asValueList(), env ) );
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
                return paramType;
            }

            /// <summary>
            /// A single-value prompt may have a value list and a default value; both are walked
            /// with env.
            /// </summary>
            private genrap.reportschema.document.SingleValueParamPrompt walkPromptSV(
                    genrap.reportschema.document.SingleValueParamPrompt prompt, QueryEnv env) {
                // The value list is optional: tryGetFromList returns null when the prompt has
                // none, and then the prompt is left as it is.
                var list = prompt.tryGetFromList();
                if ( list != null ) {                    
                    list = walkPromptFromList( list, env );
                    prompt = prompt.setFromList( list );
                }
                // Only an expression default can hold references; constants, none and not-set are
                // kept, and any other default kind throws.
                var ss = prompt.getDefaultValue();
                if ( ss.isExpr() ) {
                    ss = genrap.reportschema.document.SingleValueParamDefault.createExpr( owner.exprWalker.walk( ss.asExpr(), env ) );
                    prompt = prompt.setDefaultValue( ss );
                } else if ( ss.isVal() ){
                    // ok, constant
                } else if ( ss.isNone() ) {
                    // ok
                } else if ( ss.isNotSet() ) {
                    // consistency problem (but let it be)
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
                return prompt;
            }

            /// <summary>
            /// A list-value prompt is checked for an editable input kind, then its default list and
            /// its default for a new field are walked.
            /// </summary>
            private genrap.reportschema.document.ListValueParamPrompt walkPromptVL(
                    genrap.reportschema.document.ListValueParamPrompt prompt, QueryEnv env) {
                // Editable is the only input kind accepted; any other kind throws before any
                // default is examined.
                var iKind = prompt.getInputKind();
                if ( iKind.isEditable() ) {
                    // nothing to do
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
                // A default given as a value list is walked through walkPromptFromList, because a
                // dynamic list holds expressions.
                var lvpd = prompt.getDefaultValue();
                if ( lvpd.isVal() ) {
                    lvpd = genrap.reportschema.document.ListValueParamDefault.createVal( walkPromptFromList( lvpd.asVal(), env ) );
                    prompt = prompt.setDefaultValue( lvpd );
                } else if ( lvpd.isNone() ) {
                    // ok
                } else if ( lvpd.isNotSet() ) {
                    // consistency problem (but let it be)
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
                // The default for a new field can also be an expression, walked like any other
                // value expression; constant and not-set defaults are kept.
                var def = prompt.getDefaultValueForNewField();
                if ( def.isExpr() ) {
                    def = genrap.reportschema.document.NewListValueDefault.createExpr( owner.exprWalker.walk( def.asExpr(), env ) );
                    prompt = prompt.setDefaultValueForNewField( def );
                } else if ( def.isVal() ) {
                    //NOP
                } else if ( def.isNotSet() ) {
                    // consistency problem (but let it be)
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
                return prompt;
            }

            /// <summary>
            /// Static lists hold fixed values and need no change; a dynamic list holds a column and
            /// a for-expression, both walked with the same env.
            /// </summary>
            private genrap.reportschema.document.ValueFromList walkPromptFromList(
                    genrap.reportschema.document.ValueFromList list, QueryEnv env) {
                if ( list.isStatic() ) {
                    // nothing to do
                } else if ( list.isDynamic() ) {
                    // The updated dvl is stored back into the list returned below.
                    var dvl = list.asDynamic();
                    dvl = dvl.setColumn( owner.exprWalker.walk(dvl.getColumn(), env));
                    dvl = dvl.setForExpr( owner.exprWalker.walk(dvl.getForExpr(), env));
                    list = genrap.reportschema.document.ValueFromList.createDynamic( dvl );
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
                return list;
            }

            /// <summary>
            /// Both the display expression and the display value filter are optional; each is
            /// walked only when its tryGet call returns a non-null value.
            /// </summary>
            private genrap.reportschema.document.EntityParamPrompt walkPromptEV(genrap.reportschema.document.EntityParamPrompt prompt, QueryEnv env) {
                genrap.odl.intf.types.expr.ValueExpr exp = prompt.tryGetDisplayExpr();
                if (exp != null) {
                    prompt = prompt.setDisplayExpr( owner.exprWalker.walk(exp, env) );
                }
                var valueFilter = prompt.tryGetDisplayValueFilter();
                if ( valueFilter != null ) {
                    prompt = prompt.setDisplayValueFilter( owner.exprWalker.walk(valueFilter, env ) );
                }
                return prompt;
            }

            /// <summary>
            /// Never and always carry no expression; only a when-true condition is walked and
            /// rebuilt.
            /// </summary>
            private genrap.reportschema.document.ParamPromptCondition walkPromptCondition(
                    genrap.reportschema.document.ParamPromptCondition cond, QueryEnv env) {
                if ( cond.isNever() ) {
                    // OK        
                } else if ( cond.isAllways() ) {
                    // OK
                } else if ( cond.isWhenTrue() ) {
                    var valueExpr = owner.exprWalker.walk( cond.asWhenTrue(), env );
                    cond = genrap.reportschema.document.ParamPromptCondition.createWhenTrue( valueExpr );
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
                return cond;
            }
        }

        /// <summary>
        /// Recursive rewriter over value, identifier and for-expressions; it reads itemIx,
        /// stackSize, er and exprDict from the owner, and pushes a deeper environment wherever a
        /// for-expression opens a scope over its filter or grouped items.
        /// </summary>
        private sealed class MyExprWalker {
            private readonly GroupItemEnvRefChanger owner;

            public MyExprWalker( GroupItemEnvRefChanger owner ) {
                this.owner = owner;
            }

            /// <summary>
            /// Handles a direct value reference, which can be replaced by a placeholder expression
            /// instead of being removed.
            /// </summary>
            private genrap.odl.intf.types.expr.ValueExpr walkValueRef( genrap.odl.intf.types.expr.LocalEnvRef @ref, QueryEnv env ) {
                // The targeted level is found by subtracting the stack size captured at
                // construction from the current one; e.g. with a captured size of 3 and a current
                // size of 4, only stackIx 1 is matched.
                if ( @ref.getStackIx() == genrap.manip.impl.common.helpers.DataEnvHelpers.getStackSize( env ) - owner.stackSize ) {
                    int ix = @ref.getItemIx();
                    // Like walkAttr, a value reference to the removed index itself is replaced by
                    // a placeholder. The ix > 0 guard means index 0 is never decremented below
                    // zero.
                    if ( ix == owner.itemIx ) {
                        return genrap.odl.intf.types.expr.ValueExpr.createExprRef("removed_group_item");
                    }
                    if ( ix > owner.itemIx && ix > 0 ) {
                        return genrap.odl.intf.types.expr.ValueExpr.createValueRef( @ref.setItemIx( ix-1 ) );
                    }
                }
                // References to other levels, and to indexes below itemIx, are rebuilt unchanged.
                return genrap.odl.intf.types.expr.ValueExpr.createValueRef(@ref);
            }
            
            /// <summary>
            /// Attribute expressions keep their form when the reference can be mapped; a reference
            /// to the removed item turns the whole attribute into the placeholder expression.
            /// </summary>
            private genrap.odl.intf.types.expr.ValueExpr walkAttr( genrap.odl.intf.types.expr.AttrValueExpr expr, QueryEnv env ) {
                var @ref = expr.getEnvRef();
                @ref = tryMapRef( @ref, env );
                genrap.odl.intf.types.expr.ValueExpr newExpr;
                if ( @ref != null ) {
                    newExpr = genrap.odl.intf.types.expr.ValueExpr.createAttribute(expr.setEnvRef(@ref));
                } else {
                    // The same placeholder name as in walkValueRef is used, so both kinds of lost
                    // references end up as one recognisable expression reference.
                    newExpr = genrap.odl.intf.types.expr.ValueExpr.createExprRef("removed_group_item");
                }
                return newExpr;
            }

            /// <summary>
            /// Returns the renumbered reference, the same reference, or null when it points at the
            /// removed item; callers decide what a null means for their expression.
            /// </summary>
            private genrap.odl.intf.types.expr.EnvRef tryMapRef( genrap.odl.intf.types.expr.EnvRef @ref, QueryEnv env) {   
                if ( @ref.isParam() ) {
                    // environment params are not affected
                } else if ( @ref.isLocal() ) {
                    var local = @ref.asLocal();
                    // Only references at the captured level are renumbered; e.g. with itemIx 2,
                    // item 3 becomes 2, item 2 yields null, and items 0 and 1 stay.
                    if ( local.getStackIx() == genrap.manip.impl.common.helpers.DataEnvHelpers.getStackSize( env ) - owner.stackSize ) {
                        if ( local.getItemIx() > owner.itemIx ) {
                            local = local.setItemIx( local.getItemIx() - 1 );
                            @ref = genrap.odl.intf.types.expr.EnvRef.createLocal( local );
                        } else if( local.getItemIx() == owner.itemIx ) {
                            // Null marks a reference to the removed item; walkAttr replaces the
                            // expression, walk(IdentExpr) and walkLinkExpr keep it as it was.
                            return null;
                        }
                    }
                } else {
                    // Only parameter and local references are expected; any other kind throws.
                    throw ManipErrors.inconsistentSchema();
                }
                return @ref;
            }

            /// <summary>
            /// When tryMapRef returns null, the identifier keeps its old reference.
            /// </summary>
            public genrap.odl.intf.types.query.IdentExpr walk( genrap.odl.intf.types.query.IdentExpr expr, QueryEnv env ) {
                var @ref = expr.getEnvRef();
                @ref = tryMapRef( @ref, env );
                if ( @ref != null ) {
                    expr = expr.setEnvRef( @ref );
                } else {
                    // no valid stuffs
                }
                return expr;
            }

            /// <summary>
            /// Dispatches on every value-expression kind: leaves such as constants, parameters,
            /// expression references, special SQL and errors are returned as they are, while
            /// composite kinds are rebuilt around their walked children.
            /// </summary>
            public genrap.odl.intf.types.expr.ValueExpr walk( genrap.odl.intf.types.expr.ValueExpr expr, QueryEnv env ) {
                genrap.odl.intf.types.expr.ValueExpr res;
                if ( expr.isConstVal() ) {
                    res = expr;
                } else if ( expr.isEmpty() ) {
                    res = expr;
                } else if ( expr.isParentheses() ) {
                    res = genrap.odl.intf.types.expr.ValueExpr.createParentheses(walk(expr.asParentheses(), env));
                } else if ( expr.isValueParam() ) {
                    res = expr;
                } else if ( expr.isUnary() ) {
                    res = genrap.odl.intf.types.expr.ValueExpr.createUnary(this.walkUnary( expr.asUnary(), env ) );
                } else if ( expr.isBinaryExpr() ) {
                    res = genrap.odl.intf.types.expr.ValueExpr.createBinaryExpr(this.walkBinary( expr.asBinaryExpr(), env ) );
                } else if (  expr.isMultiExpr()  ) {
                    res = genrap.odl.intf.types.expr.ValueExpr.createMultiExpr(this.walkMulti( expr.asMultiExpr(), env ));
                } else if (  expr.isAttribute() ) {
                    res = walkAttr( expr.asAttribute(), env );
                } else if (  expr.isValueRef() ) {
                    res = walkValueRef( expr.asValueRef(), env );
                } else if (  expr.isExprRef() ) {
                    res = expr;
                } else if (  expr.isSpecialSql() ) {
                    res = expr;
                } else if (  expr.isAggregationWithRef() ) {
                    res = genrap.odl.intf.types.expr.ValueExpr.createAggregationWithRef(this.walkAggr( expr.asAggregationWithRef(), env ) );
                } else if ( expr.isExistsWithRef() ) {
                    res = genrap.odl.intf.types.expr.ValueExpr.createExistsWithRef(walkForExprVal( expr.asExistsWithRef(), env ));
                } else if ( expr.isCountWithRef() ) {
                    res = genrap.odl.intf.types.expr.ValueExpr.createCountWithRef(walkForExprVal( expr.asCountWithRef(), env ));
                } else if (  expr.isError() ) {
                    res = expr;
                } else {
                    // An unknown expression kind throws rather than being copied, so any kind
                    // missing from this chain stops the manipulation.
                    throw ManipErrors.inconsistentSchema();
                }
                return res;
            }

            /// <summary>
            /// The link's reference is mapped like an attribute's; if it points at the removed
            /// item, the link is returned unchanged.
            /// </summary>
            private genrap.odl.intf.types.expr.LinkExpr walkLinkExpr( QueryEnv env, genrap.odl.intf.types.expr.LinkExpr expr ) {
                var @ref = expr.getEnvRef();
                @ref = tryMapRef( @ref, env );
                genrap.odl.intf.types.expr.LinkExpr res;
                if ( @ref != null ) {
                    res = expr.setEnvRef( @ref );
                } else {
                    // no valid stuffs
                    res = expr;
                }
                return res;
            }
            
            private genrap.odl.intf.types.expr.UnaryValueExpr walkUnary( genrap.odl.intf.types.expr.UnaryValueExpr expr, QueryEnv env) {
                expr = expr.setExpr( this.walk(expr.getExpr(), env) );
                return expr;
            }
            
            /// <summary>
            /// Both operands are walked in the same environment; neither opens a new scope.
            /// </summary>
            private genrap.odl.intf.types.expr.BinaryValueExpr walkBinary( genrap.odl.intf.types.expr.BinaryValueExpr expr, QueryEnv env) {
                expr = expr.setE1( this.walk(expr.getE1(), env) );
                expr = expr.setE2( this.walk(expr.getE2(), env) );
                return expr;
            }

            /// <summary>
            /// Each element is walked in env, and the result of put is reassigned on every pass; an
            /// empty list is returned unchanged.
            /// </summary>
            private genrap.odl.intf.types.expr.MultiValueExpr walkMulti( genrap.odl.intf.types.expr.MultiValueExpr expr, QueryEnv env) {
                genrap.odl.intf.types.expr.ValueExprs items = expr.getExprs();
                for ( int itemIx = 0; itemIx < items.size(); itemIx++ ) {
                    items = items.put( itemIx, walk( items.@get(itemIx), env ));
                }
                expr = expr.setExprs(items);
                return expr;
            }
            
            /// <summary>
            /// The aggregation's iteration is walked in the outer env, while the aggregated
            /// expression is walked in the environment that iteration opens.
            /// </summary>
            private genrap.odl.intf.types.expr.AggregationWithRefExpr walkAggr( genrap.odl.intf.types.expr.AggregationWithRefExpr expr, QueryEnv env) {
                var iter = expr.getIter();
                // The inner environment is computed from the iteration before it is rewritten.
                var e = this.push( env, iter );
                expr = expr.setIter( walkForExprVal( iter, env ) );
                expr = expr.setExpr( this.walk( expr.getExpr(), e ) );
                return expr;
            }

            /// <summary>
            /// Resolves a for-expression value through the expression dictionary; when
            /// tryGetForExpr gives null, for example for a reference that cannot be resolved, no
            /// level is pushed and env itself is returned.
            /// </summary>
            private genrap.odl.intf.types.query.QueryEnv push( QueryEnv env, genrap.odl.intf.types.expr.ForExprVal iter) {
                var forExpr = genrap.manip.impl.common.helpers.IdHelper.tryGetForExpr( iter, owner.exprDict );
                genrap.odl.intf.types.query.QueryEnv newEnv;
                if ( forExpr != null ) {
                    newEnv = genrap.manip.impl.common.helpers.DataEnvManip.push( owner.er, env, forExpr, genrap.odl.intf.types.query.EnvIdent.createUnknown() );
                } else {
                    newEnv = env;
                }
                return newEnv;
            }
            
            /// <summary>
            /// Inline for-expressions are walked; a reference-form value is kept, since it holds no
            /// expression to rewrite here.
            /// </summary>
            private genrap.odl.intf.types.expr.ForExprVal walkForExprVal( genrap.odl.intf.types.expr.ForExprVal val, QueryEnv env ) {
                genrap.odl.intf.types.expr.ForExprVal res;
                if ( val.isForExpr() ) {
                    res = genrap.odl.intf.types.expr.ForExprVal.createForExpr( this.walk( val.asForExpr(), env ) );
                } else if ( val.isRef() ) {
                    res = val;
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
                return res;
            }
            
            /// <summary>
            /// Entity, group-by and iter-group loops are walked; join loops and error loops are
            /// returned as they are; any other kind throws.
            /// </summary>
            public genrap.odl.intf.types.expr.ForExpr walk( genrap.odl.intf.types.expr.ForExpr forExpr, QueryEnv env ) {
                genrap.odl.intf.types.expr.ForExpr res;
                if ( forExpr.isForEntity() ) {
                    res = genrap.odl.intf.types.expr.ForExpr.createForEntity(this.walkForEntity( forExpr.asForEntity(), env ));
                } else if ( forExpr.isForJoin() ) {
                    // Join loops are not descended into.
                    res = forExpr;
                } else if ( forExpr.isGroupBy() ) {
                    res = genrap.odl.intf.types.expr.ForExpr.createGroupBy(this.walkGroupBy( forExpr.asGroupBy(), env ));
                } else if ( forExpr.isIterGroup() ) {
                    res = genrap.odl.intf.types.expr.ForExpr.createIterGroup(this.walkIterGroup( forExpr.asIterGroup(), env ));
                } else if ( forExpr.isError() ) {
                    res = forExpr;
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
                return res;
            }

            /// <summary>
            /// The domain belongs to the outer scope and is walked with env; the filter sees the
            /// entity's items and is walked with the environment this loop opens.
            /// </summary>
            private genrap.odl.intf.types.expr.ForEntity walkForEntity(genrap.odl.intf.types.expr.ForEntity expr, QueryEnv env) {
                var envDown = this.push( env, genrap.odl.intf.types.expr.ForExpr.createForEntity(expr) );
                expr = expr.setDomain( this.walkDomain( expr.getDomain(), env) );
                expr = expr.setFilter( this.walk( expr.getFilter(), envDown ) );
                return expr;
            }
            
            /// <summary>
            /// An iter-group has only a filter to walk, and that filter is evaluated inside the
            /// group's own environment.
            /// </summary>
            private genrap.odl.intf.types.expr.IterGroupExpr walkIterGroup(genrap.odl.intf.types.expr.IterGroupExpr expr, QueryEnv env) {
                var envDown = this.push( env, genrap.odl.intf.types.expr.ForExpr.createIterGroup(expr) );
                expr = expr.setFilter( this.walk( expr.getFilter(), envDown ) );
                return expr;
            }
            
            /// <summary>
            /// All four domain kinds are walked in the enclosing env: link references are mapped, a
            /// where condition and each user-function argument are walked, and all is kept.
            /// </summary>
            private genrap.odl.intf.types.expr.DomainExpr walkDomain( genrap.odl.intf.types.expr.DomainExpr dExpr, QueryEnv env ) {
                genrap.odl.intf.types.expr.DomainExpr res;
                if ( dExpr.isLink() ) {
                    res = genrap.odl.intf.types.expr.DomainExpr.createLink(this.walkLinkExpr( env, dExpr.asLink() ));
                } else if ( dExpr.isAll() ) {
                    res = dExpr;
                } else if ( dExpr.isWhere() ) {
                    var where = dExpr.asWhere();
                    res = genrap.odl.intf.types.expr.DomainExpr.createWhere(where.setCondition( walk(where.getCondition(), env) ));
                } else if ( dExpr.isUserFunct() ) {
                    var uf = dExpr.asUserFunct();
                    var args = uf.getArgs();
                    for ( int i = 0; i < args.size(); i++ ) {
                        args = args.put(i, walk( args.@get(i), env ));
                    }
                    res = genrap.odl.intf.types.expr.DomainExpr.createUserFunct(uf.setArgs(args));
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
                return res;
            }

            /// <summary>
            /// Pushes the scope of a for-expression with an unknown identifier, so that nested
            /// references see one more level.
            /// </summary>
            private genrap.odl.intf.types.query.QueryEnv push(QueryEnv env, genrap.odl.intf.types.expr.ForExpr expr) {
                return genrap.manip.impl.common.helpers.DataEnvManip.push( owner.er, env, expr, genrap.odl.intf.types.query.EnvIdent.createUnknown() );
            }

            /// <summary>
            /// Three steps in order: the iteration is walked in env; the group items are walked in
            /// the environment of the iteration; the filter is walked in the environment opened by
            /// the group-by built from the rewritten iteration and items.
            /// </summary>
            private genrap.odl.intf.types.expr.GroupByExpr walkGroupBy(genrap.odl.intf.types.expr.GroupByExpr expr, QueryEnv env) {
                var envDown = this.push( env, genrap.odl.helpers.ForExprHelpers.toForExpr(expr.getIter()) );
                expr = expr.setIter( walkGroupByForExpr( expr.getIter(), env ) );
                expr = expr.setGroupItems( walkGroupItems( expr.getGroupItems(), envDown ) );
                // This push uses the rewritten expr, so the filter's environment reflects the
                // updated iteration and group items.
                var envDown2 = this.push( env, genrap.odl.intf.types.expr.ForExpr.createGroupBy(expr) );
                expr = expr.setFilter( this.walk( expr.getFilter(), envDown2 ) );
                return expr;
            }
            
            /// <summary>
            /// The group-by iteration is converted to a general for-expression, walked, and
            /// converted back, which reuses the dispatch in walk(ForExpr).
            /// </summary>
            private genrap.odl.intf.types.expr.GroupByForExpr walkGroupByForExpr( genrap.odl.intf.types.expr.GroupByForExpr iter, QueryEnv env ) {                
                var r = genrap.odl.helpers.ForExprHelpers.toGroupByForExpr(walk(
                            genrap.odl.helpers.ForExprHelpers.toForExpr(iter), env));
                return r;
            }

            /// <summary>
            /// Each group item is rewritten in turn; the item list itself keeps its length.
            /// </summary>
            private genrap.odl.intf.types.expr.GroupItems walkGroupItems(genrap.odl.intf.types.expr.GroupItems items, QueryEnv env) {
                for ( int itemIx = 0; itemIx < items.size(); itemIx++ ) {
                    items = items.put( itemIx, walkGroupItem( items.@get(itemIx), env ));
                }
                return items;
            }

            /// <summary>
            /// Expression items are walked; entity items hold no expression and are kept; any other
            /// kind throws.
            /// </summary>
            private genrap.odl.intf.types.expr.GroupItem walkGroupItem(genrap.odl.intf.types.expr.GroupItem item, QueryEnv env) {
                genrap.odl.intf.types.expr.GroupItem res;
                if ( item.isExpr() ) {
                    var expr = item.asExpr();
                    expr = this.walk( expr, env );
                    res = genrap.odl.intf.types.expr.GroupItem.createExpr(expr);
                } else if ( item.isEntity() ) {
                    res = item;
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
                return res;
            }
        }

        /// <summary>
        /// Index of the removed group item; local references at the targeted level above it are
        /// decremented, and references equal to it are dropped or replaced.
        /// </summary>
        private readonly int itemIx;
        private readonly ERSchema er;
        private readonly QueryEnv env;
        /// <summary>
        /// Stack size of the starting environment, captured once so that the walker can find the
        /// targeted level as it descends into deeper environments.
        /// </summary>
        private readonly int stackSize;
        /// <summary>
        /// One walker, shared by every visitor and nested walk, that reads this object's fields.
        /// </summary>
        private readonly MyExprWalker exprWalker;
        /// <summary>
        /// Used by push(env, ForExprVal) to resolve for-expression values when opening an
        /// aggregation's scope.
        /// </summary>
        private readonly ExprDict exprDict;
        /// <summary>
        /// The stack size is computed from env here, before any walking starts, and the walker is
        /// created last with this instance as its owner.
        /// </summary>
        private GroupItemEnvRefChanger( int itemIx, ERSchema er, QueryEnv env, ExprDict exprDict ) {
            this.itemIx = itemIx;
            this.er = er;
            this.env = env;
            this.exprDict = exprDict;
            this.stackSize = genrap.manip.impl.common.helpers.DataEnvHelpers.getStackSize( env );
            this.exprWalker = new MyExprWalker( this );
        }

        /**
         * Function changes ALL environment references. environment indexes referencing
         * higher values than removed are decreased by one. References to removed value
         * are removed. environment-overlap references are left unchanged. Before making this
         * call the itemIx group item of this data-env must not exist, and all the ref indexes
         * are prepared to this.
         */ 
        public static RSGrid changeGroupItemEnvRefs(RSGrid grid, int itemIx, ERSchema er, QueryEnv env
                , ExprDict exprDict) {
            // Each call builds a fresh helper bound to this itemIx and env, so no state is carried
            // from one call to the next.
            GroupItemEnvRefChanger helper = new GroupItemEnvRefChanger(itemIx, er, env, exprDict);
            return helper.changeGrid( grid );
        }

        /// <summary>
        /// A new DataWalker and visitor are created for each content, and the walk starts from the
        /// captured env.
        /// </summary>
        private genrap.reportschema.document.RSContent changeContent(genrap.reportschema.document.RSContent content) {
            genrap.manip.impl.common.DataWalker dw = new genrap.manip.impl.common.DataWalker( this.er );
            content = dw.walk(this.env, content, new MyDataWalkerVisitor( this ));
            return content;
        }

        /// <summary>
        /// Only the detail content of each column is rewritten here; grids inside that content
        /// reach walkGrid through the DataWalker.
        /// </summary>
        private genrap.reportschema.document.RSGrid changeGrid(genrap.reportschema.document.RSGrid grid) {
            var columns = grid.getColumns();
            for ( int columnIx = 0; columnIx < columns.size(); columnIx++ ) {
                var column = columns.@get(columnIx);
                var detail = column.getDetail();
                detail = detail.setContent(this.changeContent( detail.getContent() ));
                column = column.setDetail( detail );
                // The updated column is put back at the same index, and the rebuilt column list is
                // set on the grid after the loop.
                columns = columns.put(columnIx, column);
            }
            grid = grid.setColumns(columns);
            return grid;
        }
    }
}
