/*
 * Implements grouping commands on report grids: reading the expression under a caret, proposing
 * group items from a selection, grouping, adding and removing group items, ungrouping, and
 * replacing a grid's grouping expression. Query methods find the grid that encloses a caret by
 * walking the caret's content path from its innermost edge outward. They then decide from the kind
 * of the grid's iteration expression (entity, join, group-by, iteration group) whether the
 * operation applies. Edit methods validate their inputs, hand the change to GroupBy, remap the
 * caret, convert the result with the given breaks and carets, and validate the converted result.
 * Most type switches here list every known variant and throw inconsistentSchema for anything else.
 */
namespace genrap.manip.impl
{
    using genrap.manip.impl.complex;
    using genrap.manip.impl.data;
    using genrap.manip.impl.err;
    using genrap.manip.impl.shape;
    using genrap.manip.impl.structmanip;
    using genrap.manip.impl.types;
    using genrap.manip.impl.validator;
    using genrap.manip.intf;
    using genrap.manip.intf.types;
    using genrap.odl.helpers;
    using genrap.odl.intf.types.datatypes;
    using genrap.odl.intf.types.erschema;
    using genrap.odl.intf.types.expr;
    using genrap.odl.intf.types.query;
    using Obj = com.ms.vjsharp.lang.ObjectImpl;
    using Str = com.ms.vjsharp.lang.StringImpl;
    using genrap.reportschema;
    using genrap.reportschema.clipboard;
    using genrap.reportschema.document;
    using genrap.reportschema.selAndPtrs;

    /// <summary>
    /// Implementation of GroupByManip.
    /// </summary>
    public class GroupByManipImpl : genrap.manip.intf.GroupByManip
    {
        /// <summary>
        /// <b>[intf]</b> See GroupByManip.
        /// </summary>
        /// 
        /// <param name="sel">In selection.
        /// 	<ul>
        /// 		<li><code>.table</code> - selection covering full table, fragment of grid, full grid row, special grid
        /// 		rows, fragment of table.</li>
        /// 		<li><code>.grid</code> - full column, partial grid columns, partial grid rows, partial grid.</li>
        /// 		<li><code>.caret</code> - caret in grid or table.</li>
        /// 		<li><code>.normal</code> - full table body.</li>
        /// 	</ul>
        ///	Only caret selection is meaningful, all other selections result in an empty [None] result.
        /// </param>
        /// <param name="rs">Report schema.</param>
        /// <returns>	The result expression with format.
        /// </returns>
        public virtual ValueExprWithFormat tryGetExpr(ReportSchema rs, RSSel sel)
        {
            // Returns null unless the selection resolves to a base-ref element. Of the selections
            // that do, only a caret is examined further, so grid, table and normal selections also
            // give null.
            GroupByManipImpl _this = this;
            if (BaseRefManip.tryGetBaseRefElemPtr(rs, sel) == null)
            {
                return null;
            }
            else if (sel.isCaret())
            {
                return _this.tryGetExpr(rs, sel.asCaret());
            }
            return null;
        }


        /// <summary>
        /// Caret form of tryGetExpr. The caret's nearest enclosing grid must iterate over an entity
        /// or an iteration group. The expression under the caret is then returned only if it is a
        /// global query expression (see tryGetExprAtCaret).
        /// </summary>
        private ValueExprWithFormat tryGetExpr(ReportSchema rs, RSCaret caret)
        {
            GroupByManipImpl _this = this;
            genrap.manip.impl.validator.Validator.validate(rs, caret);
            RSGrid grid = _this.tryGetCurrentgrid(rs, caret);
            if (grid == null)
            {
                return null;
            }
            if (!_this.isGrouppableForExpr(_this.getForExpr(grid)))
            {
                return null;
            }
            return _this.tryGetExprAtCaret(rs, caret);
        }


        /// <summary>
        /// Decides whether a grid can be grouped further. Plain entity iteration and iteration
        /// groups qualify; grids already grouped, joins and error expressions do not. Any other
        /// ForExpr kind throws inconsistentSchema, so a new kind must be added to this switch.
        /// </summary>
        private bool isGrouppableForExpr(ForExpr expr)
        {
            bool retval;
            if ((expr.isForEntity() || expr.isIterGroup()))
            {
                retval = true;
            }
            else
            {
                if (expr.isGroupBy() || expr.isForJoin() || expr.isError())
                {
                    retval = false;
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return retval;
        }


        /// <summary>
        /// <b>[intf]</b> See GroupByManip.
        /// </summary>
        /// 
        /// <param name="sel">In selection. This method handles a special case of .caret, general
        /// 	specifications is that implies caret of the iterGroup row expression.</param>
        /// <param name="rs">Report schema.</param>
        /// <returns>	The result expression with format.
        /// </returns>
        public virtual ValueExprWithFormat tryGetExprToAddGroupItem(ReportSchema rs, RSSel sel)
        {
            GroupByManipImpl _this = this;
            // Non-caret selections of known kinds yield null here, while an unknown selection kind
            // throws inside tryAsCaret.
            RSCaret caret = tryAsCaret(sel);
            if (caret == null)
            {
                return null;
            }
            genrap.manip.impl.validator.Validator.validate(rs, caret);
            RSGrid grid = _this.tryGetCurrentgrid(rs, caret);
            if (grid == null)
            {
                return null;
            }
            // Only a grid iterating over an iteration group whose reference is 0 accepts a new
            // group item. An entity grid that tryGetExpr would accept returns null here.
            if (!_this.isIterGroupTop(_this.getForExpr(grid)))
            {
                return null;
            }
            return _this.tryGetExprAtCaret(rs, caret);
        }


        /// <summary>
        /// Converts a selection to its caret. Grid, normal and table selections give null, and any
        /// other kind throws inconsistentSchema. isCaret and the caret-only public methods depend
        /// on this split between null and throw.
        /// </summary>
        private static RSCaret tryAsCaret(RSSel sel)
        {
            RSCaret retval;
            if (sel.isCaret())
            {
                retval = sel.asCaret();
            }
            else
            {
                if (sel.isGrid() || sel.isNormal() || sel.isTable())
                {
                    retval = null;
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return retval;
        }


        /// <summary>
        /// <b>[intf]</b> See GroupByManip.
        /// </summary>
        /// 
        /// <param name="sel">In selection.
        /// 	<ul>
        /// 		<li><code>.table</code> - selection covering full table, fragment of grid, full grid row, special grid
        /// 		rows, fragment of table.</li>
        /// 		<li><code>.grid</code> - full column, partial grid columns, partial grid rows, partial grid.</li>
        /// 		<li><code>.caret</code> - caret in grid or table.</li>
        /// 		<li><code>.normal</code> - full table body.</li>
        /// 	</ul>
        ///	Only caret selection is meaningful, all other selections result in an empty [None] result.
        /// </param>
        /// <param name="rs">Report schema.</param>
        /// <returns>	A GroupCmdEntityItemWithFormat creater, no body.
        /// </returns>
        public virtual GroupCmdEntityItemWithFormat tryGetLinkExpr(ReportSchema rs, RSSel sel)
        {
            GroupByManipImpl _this = this;
            // Unlike tryGetExpr, no base-ref element check is made before the caret branch; the
            // caret overload does its own grid lookup.
            if (sel.isCaret())
            {
                return _this.tryGetLinkExpr(rs, sel.asCaret());
            }
            return null;
        }


        /// <summary>
        /// Uses the same gate as the caret form of tryGetExpr: the enclosing grid must be
        /// groupable. The result is a link-based group item built by tryDoGetLinkExpr instead of
        /// the bare expression.
        /// </summary>
        private GroupCmdEntityItemWithFormat tryGetLinkExpr(ReportSchema rs, RSCaret caret)
        {
            GroupByManipImpl _this = this;
            genrap.manip.impl.validator.Validator.validate(rs, caret);
            RSGrid grid = _this.tryGetCurrentgrid(rs, caret);
            if (grid == null)
            {
                return null;
            }
            if (!_this.isGrouppableForExpr(_this.getForExpr(grid)))
            {
                return null;
            }
            return _this.tryDoGetLinkExpr(rs, caret);
        }


        /// <summary>
        /// <b>[intf]</b> See GroupByManip.
        /// </summary>
        /// 
        /// <param name="sel">In selection. This method handles a special case of .caret, general
        /// 	specifications is that implies caret of the iterGroup row expression.</param>
        /// <param name="rs">Report schema.</param>
        /// <returns>	A GroupCmdEntityItemWithFormat creater, body needed.
        /// </returns>
        public virtual GroupCmdEntityItemWithFormat tryGetLinkExprToAddGroupItem(ReportSchema rs, RSSel sel)
        {
            GroupByManipImpl _this = this;
            RSCaret caret = tryAsCaret(sel);
            if (caret == null)
            {
                return null;
            }
            genrap.manip.impl.validator.Validator.validate(rs, caret);
            RSGrid grid = _this.tryGetCurrentgrid(rs, caret);
            if (grid == null)
            {
                return null;
            }
            // Same iteration-group requirement as tryGetExprToAddGroupItem; only the kind of
            // result differs.
            if (!_this.isIterGroupTop(_this.getForExpr(grid)))
            {
                return null;
            }
            return _this.tryDoGetLinkExpr(rs, caret);
        }


        /// <summary>
        /// True only for an iteration-group expression whose getRef() is 0. The other four known
        /// kinds give false, and an unknown kind throws. For example, an iteration group with ref 1
        /// gives false, so neither add-group-item query applies to it.
        /// </summary>
        private bool isIterGroupTop(ForExpr forExpr)
        {
            bool retval;
            if ((forExpr.isForEntity() || forExpr.isForJoin() || forExpr.isGroupBy() || forExpr.isError()))
            {
                retval = false;
            }
            else
            {
                if (forExpr.isIterGroup())
                {
                    retval = forExpr.asIterGroup().getRef() == 0;
                    return retval;
                    
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return retval;
        }


        /// <summary>
        /// Builds a group item from the expression under the caret through four checks, each
        /// returning null on failure. The expression must be global, it must be an attribute, its
        /// environment reference must be the innermost local frame (isStackTop), and its link path
        /// must be non-empty. The item combines that link path with the attribute reference and
        /// keeps the expression's format.
        /// </summary>
        private GroupCmdEntityItemWithFormat tryDoGetLinkExpr(ReportSchema rs, RSCaret caret)
        {
            GroupByManipImpl _this = this;
            ValueExprWithFormat exprWithFormat = _this.tryGetExprAtCaret(rs, caret);
            if (exprWithFormat == null)
            {
                return null;
            }
            AttrValueExpr attr = tryAsAttribute(exprWithFormat.getExpr());
            if (attr == null)
            {
                return null;
            }
            if (!_this.isStackTop(attr.getEnvRef()))
            {
                return null;
            }
            // An empty link path leaves nothing to build the entity item's path from, so null is
            // returned.
            if (attr.getLinkPath().size() == 0)
            {
                return null;
            }
            return GroupCmdEntityItemWithFormat.create(GroupCmdEntityItem.create(attr.getLinkPath(), attr.getAttrRef()), exprWithFormat.getFormat());
        }


        /// <summary>
        /// A parameter reference never counts as the stack top. A local reference does only when
        /// its stack index is 0, the index that tryGetBaseRefPtr maps to the innermost enclosing
        /// grid.
        /// </summary>
        private bool isStackTop(EnvRef @ref)
        {
            if (@ref.isParam())
            {
                return false;
            }
            else
            {
                if (@ref.isLocal())
                {
                    return @ref.asLocal().getStackIx() == 0;
                    
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
        }


        /// <summary>
        /// Returns the attribute when the expression is an attribute, and null for every other
        /// known expression kind; an unknown kind throws. It is public and static, so callers need
        /// no instance.
        /// </summary>
        public static AttrValueExpr tryAsAttribute(ValueExpr expr)
        {
            AttrValueExpr retval;
            if (expr.isConstVal() || expr.isParentheses() || expr.isValueParam() || expr.isUnary() || expr.isBinaryExpr() || expr.isMultiExpr() || expr.isValueRef() || expr.isSpecialSql() || expr.isAggregationWithRef() || expr.isCountWithRef() || expr.isExistsWithRef() || expr.isError() || expr.isExprRef() || expr.isEmpty())
            {
                retval = null;
            }
            else
            {
                if (expr.isAttribute())
                {
                    retval = expr.asAttribute();
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return retval;
        }


        /// <summary>
        /// Finds the nearest grid enclosing the caret and returns it. Returns null when the caret's
        /// path has no grid edge, including when the path is empty.
        /// </summary>
        private RSGrid tryGetCurrentgrid(ReportSchema rs, RSCaret caret)
        {
            GroupByManipImpl _this = this;
            RSContentElemPtr ptr = _this.tryGetgridPtr(rs, caret);
            if (ptr == null)
            {
                return null;
            }
            return _this.getGrid(rs, ptr);
        }


        /// <summary>
        /// Resolves an element pointer to the grid it addresses. It fetches the content named by
        /// the pointer's container path, takes the element at the pointer's position, and unwraps
        /// it with toGrid, which throws if that element is not a grid.
        /// </summary>
        private RSGrid getGrid(ReportSchema rs, RSContentElemPtr elemPtr)
        {
            GroupByManipImpl _this = this;
            RSContent content = ReportManip.getContent(rs, elemPtr.getContent());
            RSContentElem elem = content.getElems().@get(elemPtr.getPos());
            return _this.toGrid(elem);
        }


        /// <summary>
        /// Callers pass only positions taken from grid edges. A paragraph, table, page break or
        /// chart here means the pointer and schema disagree, which raises internalError; an unknown
        /// element kind raises inconsistentSchema.
        /// </summary>
        private RSGrid toGrid(RSContentElem elem)
        {
            if ((elem.isPar() || elem.isTable() || elem.isPageBr() || elem.isChart()))
            {
                throw ManipErrors.internalError();
            }
            else
            {
                if (elem.isGrid())
                {
                    return elem.asGrid();
                    
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
        }


        /// <summary>
        /// Scans the caret's content edges from the last (innermost) to the first, skipping table
        /// edges, and returns a pointer to the first grid met: the path of edges before it plus
        /// that edge's position. Example: edges [table@1, grid@4, table@2] visit index 2 (table,
        /// skipped), then index 1 (grid), giving path [table@1] and position 4. Any other edge kind
        /// throws; null means there is no grid edge.
        /// </summary>
        private RSContentElemPtr tryGetgridPtr(ReportSchema rs, RSCaret caret)
        {
            RSReportContPtr repPtr = caret.getPrefix();
            RSContentPtr ptr = repPtr.getPtr();
            for (int n = ptr.size() - 1; n >= 0; n += -1)
            {
                RSContentEdge edge = ptr.@get(n);
                RSContentElemEdge elemEdge = edge.getElemEdge();
                if (elemEdge.isGrid())
                {
                    return RSContentElemPtr.create(GroupByManipImpl.getPrefix(repPtr, n), edge.getPos());
                }
                else
                {
                    if (elemEdge.isTable())
                    {
                        continue;
                    }
                    else
                    {
                        throw ManipErrors.inconsistentSchema();
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Returns the container pointer with its content path cut to the first n edges. Example:
        /// path [a, b, c] with n = 2 gives [a, b], and n = 0 gives RSContentPtr.EMPTY. Callers pass
        /// the index of a grid edge, so the result is the path to the content that holds that grid.
        /// </summary>
        private static RSReportContPtr getPrefix(RSReportContPtr repPtr, int n)
        {
            RSContentPtr ptr = repPtr.getPtr();
            RSContentPtr newPtr = RSContentPtr.EMPTY;
            {
                for (int i = 0; i < n; i++)
                {
                    newPtr = newPtr.@add(ptr.@get(i));
                }
            }
            return repPtr.setPtr(newPtr);
        }


        /// <summary>
        /// Reads the formatted expression at the caret through ExprPtrHelper. It returns the value
        /// expression with its format only when the expression is global. Local and error
        /// expressions, and a caret that is on no expression, give null.
        /// </summary>
        private ValueExprWithFormat tryGetExprAtCaret(ReportSchema rs, RSCaret caret)
        {
            GroupByManipImpl _this = this;
            FormatExpr formatExpr = ExprPtrHelper.tryGetCurrentExpr(rs, caret);
            if (formatExpr == null)
            {
                return null;
            }
            genrap.reportschema.document.Expr expr = formatExpr.getExpr();
            // The format is taken from the expression's formatting, so group items built from this
            // result carry the cell's format.
            ExprFormat format = formatExpr.getFormatting().getFormat();
            genrap.reportschema.document.ExprKind exprKind = expr.getExpr();
            if (exprKind.isError() || exprKind.isLocal())
            {
                return null;
            }
            else
            {
                if (exprKind.isGlobal())
                {
                    return ValueExprWithFormat.create(exprKind.asGlobal().getExpr(), format);
                    
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
        }


        /// <summary>
        /// <b>[intf]</b> See GroupByManip.
        /// </summary>
        /// 
        /// <param name="sel">In selection. Only caret and normal are meaningful.</param>
        /// <param name="schema">Ocean schema.</param>
        /// <param name="rs">Report schema.</param>
        /// <param name="expr">Grouping expression.</param>
        /// <param name="breaks">Breaks.</param>
        /// <param name="carets">Carets.</param>
        /// <param name="style">Element style.</param>
        /// <param name="stratExpr">Stratification date expression.</param>
        /// <returns>	Updated report, caret, clipboard.
        /// </returns>
        public virtual ManipResult groupBy(
                RSSel sel,
                ERSchema schema,
                ReportSchema rs, 
				GroupCmdItem expr,
                RSLinePtrs breaks,
                RSDualCaretArray carets,
                NewElemStyle style,
				StratificationDateExpr stratExpr)
        {
            // Validation runs at both ends: on the inputs before GroupBy.performGroupBy runs, and
            // on the converted result afterwards. breaks and carets are used only when converting
            // the result.
            Validator.validate(rs, sel);
            Validator.validate(rs, breaks);
            return Validator.validate(ResultConverter.convert(GroupBy.performGroupBy(schema, rs, sel, expr, style, stratExpr),breaks, carets));
        }


        /// <summary>
        /// <b>[intf]</b> See GroupByManip.
        /// </summary>
        /// 
        /// <param name="caret">Caret in grid.</param>
        /// <param name="rs">Report schema.</param>
        /// <param name="expr">Grouping expression.</param>
        /// <param name="breaks">Breaks.</param>
        /// <param name="carets">Carets.</param>
        /// <param name="style">Element style.</param>
        /// <returns>	Updated report, caret, clipboard.
        /// </returns>
        public virtual ManipResult addGroupItem(
                RSCaret caret,
                ReportSchema rs,
				GroupCmdItem expr,
                RSLinePtrs breaks,
                RSDualCaretArray carets,
                NewElemStyle style)
        {
            GroupByManipImpl _this = this;
            genrap.manip.impl.validator.Validator.validate(rs, caret);
            RSContentElemPtr elemPtr = _this.tryGetgridPtr(rs, caret);
            // Unlike the query methods, a caret outside any grid is an error here (wrongData)
            // rather than a null result.
            if (elemPtr == null)
            {
                throw ManipErrors.wrongData();
            }
            genrap.manip.impl.validator.Validator.validate(rs, breaks);
            return Validator.validate(ResultConverter.convert(_this.performAddGroupBy(rs, elemPtr, expr, caret, style),breaks, carets));
        }


        /// <summary>
        /// The new item is added relative to the grid's parent grid, found by findParentBaseRefPtr,
        /// which throws wrongData when the grid is not nested in another grid. The caret is then
        /// mapped through the shape of the new result so that it refers to the edited layout.
        /// </summary>
        private NewManipResult performAddGroupBy(ReportSchema rs,
				RSContentElemPtr elemPtr,
				GroupCmdItem expr,
				RSCaret caret,
                NewElemStyle style)
        {
            RSContentElemPtr baseRefPtr = GroupByManipImpl.findParentBaseRefPtr(elemPtr, rs);
            NewManipResult newRes = GroupBy.addGroupByItem(rs, elemPtr, expr, baseRefPtr, style);
            caret = MapCaretFacade.mapCaret(caret, newRes.getShape());
            return newRes.setCaret(CaretResult.createCaret(caret));
        }


        /// <summary>
        /// <b>[intf]</b> See GroupByManip.
        /// <p>
        /// <b>Remark:</b> caret must be selected.
        /// </p>
        /// </summary>
        /// 
        /// <param name="rs">Report schema.</param>
        /// <param name="caret">Caret in grid.</param>
        /// <returns>	True iff the caret is in an ungroupable grid.
        /// </returns>
        public virtual bool canUngroup(ReportSchema rs, RSCaret caret)
        {
            // True only when the caret has an enclosing grid whose iteration, after unwrapping
            // group-by layers, is an iteration group with ref 0.
            GroupByManipImpl _this = this;
            genrap.manip.impl.validator.Validator.validate(rs, caret);
            RSGrid grid = _this.tryGetCurrentgrid(rs, caret);
            if (grid == null)
            {
                return false;
            }
            if (!_this.isUngroupableForExpr(_this.getForExpr(grid)))
            {
                return false;
            }
            // tryGetCurrentgrid has already found a grid pointer for this caret. A null here would
            // mean the two lookups disagree, which internalError reports.
            RSContentElemPtr ptr = _this.tryGetgridPtr(rs, caret);
            if (ptr == null)
            {
                throw ManipErrors.internalError();
            }
            return true;
        }


        /// <summary>
        /// Unwraps through tryGetIterGroupExpr, so a group-by grid whose inner iteration is such an
        /// iteration group also counts. Examples: a group-by over an iteration group with ref 0
        /// gives true; a group-by over an entity iteration gives false; an iteration group with ref
        /// 2 gives false.
        /// </summary>
        private bool isUngroupableForExpr(ForExpr expr)
        {
            GroupByManipImpl _this = this;
            IterGroupExpr itr = _this.tryGetIterGroupExpr(expr);
            return itr != null && itr.getRef() == 0;
        }


        /// <summary>
        /// <b>[intf]</b> See GroupByManip.
        /// </summary>
        /// 
        /// <param name="caret">Caret in grid.</param>
        /// <param name="rs">Report schema.</param>
        /// <param name="breaks">Breaks.</param>
        /// <param name="carets">Carets.</param>
        /// <returns>	Updated report, caret, clipboard.
        /// </returns>
        public virtual ManipResult ungroup(
                RSCaret caret,
                ReportSchema rs, 
				RSLinePtrs breaks, 
                RSDualCaretArray carets)
        {
            // Validates the caret and breaks and requires an enclosing grid (wrongData otherwise).
            // It then performs the change and validates the converted result.
            GroupByManipImpl _this = this;
            genrap.manip.impl.validator.Validator.validate(rs, caret);
            RSContentElemPtr elemPtr = _this.tryGetgridPtr(rs, caret);
            if (elemPtr == null)
            {
                throw ManipErrors.wrongData();
            }
            genrap.manip.impl.validator.Validator.validate(rs, breaks);
            ManipResult res = ResultConverter.convert(_this.ungroup(rs, elemPtr, caret), breaks, carets);
            return Validator.validate(res);
        }


        /// <summary>
        /// Checks again that the grid can be ungrouped, so ungroup fails with wrongData even when
        /// canUngroup was not called first. GroupBy.ungroup works on the parent grid and this grid.
        /// The caret is remapped using the parent's container pointer and position plus the
        /// ungrouped grid's pointer, all taken from the report before the change.
        /// </summary>
        private NewManipResult ungroup(ReportSchema rs, RSContentElemPtr elemPtr, RSCaret caret)
        {
            GroupByManipImpl _this = this;
            RSGrid grid = _this.getGrid(rs, elemPtr);
            ForExpr expr = _this.getForExpr(grid);
            if (!_this.isUngroupableForExpr(expr))
            {
                throw ManipErrors.wrongData();
            }
            RSContentElemPtr baseRefPtr = GroupByManipImpl.findParentBaseRefPtr(elemPtr, rs);
            NewManipResult newRes = GroupBy.ungroup(rs,baseRefPtr, elemPtr);
            int pos = baseRefPtr.getPos();
            RSReportContPtr ptr1 = baseRefPtr.getContent();
            caret = GroupByManipImpl.mapCaretUngroup(caret, ptr1, pos, elemPtr);
            return newRes.setCaret(CaretResult.createCaret(caret));
        }


        /// <summary>
        /// Follows group-by layers down to an iteration group. A group-by is unwrapped to its inner
        /// iteration, converted back with ForExprHelpers.toForExpr, and examined again. Entity,
        /// join and error iterations give null, and unknown kinds throw.
        /// </summary>
        private IterGroupExpr tryGetIterGroupExpr(ForExpr expr)
        {
            GroupByManipImpl _this = this;
            if (expr.isForEntity() || expr.isForJoin() || expr.isError())
            {
                return null;
            }
            else
            {
                if (expr.isGroupBy())
                {
                    GroupByForExpr groupExpr = expr.asGroupBy().getIter();
                    return _this.tryGetIterGroupExpr((ForExprHelpers.toForExpr(groupExpr)));
                }
                else
                {
                    if (expr.isIterGroup())
                    {
                        return expr.asIterGroup();
                    }
                    else
                    {
                        throw ManipErrors.inconsistentSchema();
                    }
                }
            }
        }


        /// <summary>
        /// Runs the same outward scan as tryGetgridPtr, but over the path that contains the given
        /// element, so it returns the grid around that element rather than the element itself. When
        /// no grid encloses it, wrongData is thrown instead of returning null. Example: an element
        /// whose content path is [grid@0, table@3] skips the table and yields path [] and position
        /// 0.
        /// </summary>
        private static RSContentElemPtr findParentBaseRefPtr(RSContentElemPtr ptr, ReportSchema report)
        {
            RSReportContPtr repPtr = ptr.getContent();
            RSContentPtr cPtr = repPtr.getPtr();
            {
                for (int n = cPtr.size() - 1; n >= 0; n += -1)
                {
                    RSContentEdge edge = cPtr.@get(n);
                    RSContentElemEdge elemEdge = edge.getElemEdge();
                    if (elemEdge.isTable())
                    {
                        continue;
                    }
                    else
                    {
                        if (elemEdge.isGrid())
                        {
                            return RSContentElemPtr.create(GroupByManipImpl.getPrefix(repPtr, n), edge.getPos());
                        }
                        else
                        {
                            throw ManipErrors.inconsistentSchema();
                        }
                    }
                }
                throw ManipErrors.wrongData();
            }
        }


        /// <summary>
        /// Navigates from the grid to its base reference, query, ordered for-expression and finally
        /// the iteration part. Every grouping decision in this class inspects this value.
        /// </summary>
        private ForExpr getForExpr(RSGrid grid)
        {
            return grid.getBaseRef().getQuery().getExpr().getIter();
        }


        /// <summary>
        /// Delegates to MapCaretFacade. ptr and pos name the parent grid, and elemPtr names the
        /// grid being ungrouped.
        /// </summary>
        private static RSCaret mapCaretUngroup(
                RSCaret caret,
                RSReportContPtr ptr,
                int pos,
                RSContentElemPtr elemPtr)
        {
            return MapCaretFacade.mapCaretUngroup(caret, ptr, pos, elemPtr);
        }


        /// <summary>
        /// <b>[intf]</b> See GroupByManip.
        /// </summary>
        /// 
        /// <param name="caret">Caret in grid.</param>
        /// <param name="rs">Report schema.</param>
        /// <param name="breaks">Breaks.</param>
        /// <param name="carets">Carets.</param>
        /// <param name="er">ER Schema.</param>
        /// <returns>	Updated report, caret, clipboard.
        /// </returns>
        public virtual ManipResult removeGroupItem(RSCaret caret, ReportSchema rs, RSLinePtrs breaks, RSDualCaretArray carets, ERSchema er)
        {
            GroupByManipImpl _this = this;
            genrap.manip.impl.validator.Validator.validate(rs, caret);
            genrap.manip.impl.validator.Validator.validate(rs, breaks);
            // Any failure while locating or removing the item comes back as null from
            // tryPerformRemoveGroupItem and is reported as wrongData here.
            NewManipResult newRes = _this.tryPerformRemoveGroupItem(rs, caret, er);
            if (newRes == null)
            {
                throw ManipErrors.wrongData();
            }
            ManipResult result = ResultConverter.convert(newRes, breaks, carets);
            return Validator.validate(result);
        }


        /// <summary>
        /// Locates the group item under the caret. The expression must be global, and must be an
        /// attribute or value reference with a local environment reference. Its stack index picks
        /// the grid (0 is the innermost enclosing grid, see tryGetBaseRefPtr), and its item index
        /// picks the item that GroupBy.tryRemoveGroupItem removes. A null from any step, including
        /// the removal, gives null.
        /// </summary>
        private NewManipResult tryPerformRemoveGroupItem(ReportSchema rs,
                RSCaret caret,
                ERSchema er)
        {
            GroupByManipImpl _this = this;
            ValueExprWithFormat exprWithFormat = _this.tryGetExprAtCaret(rs, caret);
            if (exprWithFormat == null)
            {
                return null;
            }
            LocalEnvRef locEnvRef = GroupByManipImpl.tryGetGroupItemRef(exprWithFormat.getExpr());
            if (locEnvRef == null)
            {
                return null;
            }
            RSContentElemPtr ptr = GroupByManipImpl.tryGetBaseRefPtr(rs, caret, locEnvRef.getStackIx());
            if (ptr == null)
            {
                return null;
            }
            NewManipResult res = GroupBy.tryRemoveGroupItem(rs, ptr, locEnvRef.getItemIx(), er);
            if (res == null)
            {
                return null;
            }
            // The caret is not remapped, unlike in addGroupItem and ungroup; the original caret is
            // placed in the result.
            return res.setCaret(CaretResult.createCaret(caret));
        }


        /// <summary>
        /// <b>[intf]</b> See GroupByManip.
        /// </summary>
        /// 
        /// <param name="caret">Caret in grid.</param>
        /// <param name="rs">Report schema.</param>
        /// <returns>	True - if the caret is in a group by item in iterGroup element.
        /// </returns>
        public virtual bool canRemoveGroupItem(ReportSchema rs, RSCaret caret)
        {
            // Uses the same lookup as tryPerformRemoveGroupItem, then also requires the target
            // grid to be a group-by with at least two items, so a check that passes never permits
            // removing the last item. Example: items [region, year] give true, while [region]
            // alone gives false.
            GroupByManipImpl _this = this;
            ValueExprWithFormat exprWithFormat = _this.tryGetExprAtCaret(rs, caret);
            if (exprWithFormat == null)
            {
                return false;
            }
            LocalEnvRef locEnvRef = GroupByManipImpl.tryGetGroupItemRef(exprWithFormat.getExpr());
            if (locEnvRef == null)
            {
                return false;
            }
            RSContentElemPtr ptr = GroupByManipImpl.tryGetBaseRefPtr(rs, caret, locEnvRef.getStackIx());
            if (ptr == null)
            {
                return false;
            }
            RSGrid grid = _this.getGrid(rs, ptr);
            ForExpr expr = _this.getForExpr(grid);
            GroupByExpr groupExpr = GroupByManipImpl.tryAsGroupBy(expr);
            if (groupExpr == null)
            {
                return false;
            }
            if (groupExpr.getGroupItems().size() <= 1)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Returns the group-by expression of a grid iteration. The other four known kinds give
        /// null, and an unknown kind throws.
        /// </summary>
        private static GroupByExpr tryAsGroupBy(ForExpr forExpr)
        {
            if (forExpr.isForEntity() || forExpr.isForJoin() || forExpr.isIterGroup() || forExpr.isError())
            {
                return null;
            }
            else
            {
                if (forExpr.isGroupBy())
                {
                    return forExpr.asGroupBy();
                    
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
        }


        /// <summary>
        /// Counts grid edges outward from the caret, skipping tables, and returns a pointer to the
        /// grid at depth stackIx, where 0 is the innermost. Example: stackIx 1 with edges [grid@2,
        /// table@0, grid@5]: index 2 is a grid, so stackIx drops to 0; index 1 is skipped; index 0
        /// is returned with an empty path and position 2. Returns null when fewer than stackIx + 1
        /// grids enclose the caret.
        /// </summary>
        private static RSContentElemPtr tryGetBaseRefPtr(ReportSchema rs, RSCaret caret, int stackIx)
        {
            RSContentPtr ptr = caret.getPrefix().getPtr();
            for (int n = ptr.size() - 1; n >= 0; n += -1)
            {
                RSContentElemEdge elemEdge = ptr.@get(n).getElemEdge();
                if (elemEdge.isGrid())
                {
                    if (stackIx == 0)
                    {
                        RSContentEdge edge = ptr.@get(n);
                        return RSContentElemPtr.create(GroupByManipImpl.getPrefix(caret.getPrefix(), n), edge.getPos());
                    }
                    else
                    {
                        stackIx += -1;
                    }
                }
                else
                {
                    if (elemEdge.isTable())
                    {
                        continue;
                    }
                    else
                    {
                        throw ManipErrors.inconsistentSchema();
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Maps an expression to the local environment reference that names a group item. An
        /// attribute gives its environment reference when that reference is local; a parameter
        /// reference gives null. A value reference is returned as it is. Every other known kind
        /// gives null, and unknown kinds throw.
        /// </summary>
        private static LocalEnvRef tryGetGroupItemRef(ValueExpr expr)
        {
            if ((expr.isConstVal() || expr.isParentheses() || expr.isValueParam() || expr.isUnary() || expr.isBinaryExpr() || expr.isMultiExpr() || expr.isExprRef() || expr.isError() || expr.isSpecialSql() || expr.isAggregationWithRef() || expr.isExistsWithRef() || expr.isCountWithRef() || expr.isEmpty()))
            {
                return null;
            }
            else
            {
                if (expr.isAttribute())
                {
                    EnvRef envRef = expr.asAttribute().getEnvRef();
                    if (envRef.isParam())
                    {
                        return null;
                    }
                    else
                    {
                        if (envRef.isLocal())
                        {
                            return envRef.asLocal();
                        }
                        else
                        {
                            throw ManipErrors.inconsistentSchema();
                        }
                    }
                }
                else
                {
                    if (expr.isValueRef())
                    {
                        return expr.asValueRef();
                    }
                    else
                    {
                        throw ManipErrors.inconsistentSchema();
                    }
                }
            }
        }


        /// <summary>
        /// <b>[intf]</b> See GroupByManip.
        /// </summary>
        /// 
        /// <param name="sel">In selection. Only caret is meaningful, which is mapped to its containing grid.</param>
        /// <param name="rs">Report schema.</param>
        /// <returns>	Grouping expression found in the element under caret.
        /// </returns>
        public virtual GroupByExpr tryGetBaseRefGroupByExpr(ReportSchema rs, RSSel sel)
        {
            GroupByManipImpl _this = this;
            // Gives null for non-caret selections of known kinds, for a caret outside any grid,
            // and for a grid whose iteration is not a group-by.
            RSCaret caret = tryAsCaret(sel);
            if (caret == null)
            {
                return null;
            }
            genrap.manip.impl.validator.Validator.validate(rs, caret);
            RSGrid grid = _this.tryGetCurrentgrid(rs, caret);
            if (grid == null)
            {
                return null;
            }
            return tryAsGroupBy(_this.getForExpr(grid));
        }


        /// <summary>
        /// <b>[intf]</b> See GroupByManip.
        /// </summary>
        /// 
        /// <param name="rs">Report schema.</param>
        /// <param name="expr">New grouping expression.</param>
        /// <param name="sel">In selection. Only caret is meaningful, which is mapped to its containing grid.</param>
        /// <param name="breaks">Breaks.</param>
        /// <param name="carets">Carets.</param>
        /// <returns>	Updated report, caret, clipboard.
        /// </returns>
        public virtual ManipResult changeBaseRefGroupByExpr(
                ReportSchema rs,
                RSSel sel,
                GroupByExpr expr,
                RSLinePtrs breaks,
                RSDualCaretArray carets)
        {
            GroupByManipImpl _this = this;
            // Follows the same steps as tryChangeBaseRefGroupByExpr, but validates its inputs,
            // throws wrongData instead of returning null when there is no caret or no enclosing
            // grid, and converts and validates the full result.
            RSCaret caret = tryAsCaret(sel);
            if (caret == null)
            {
                throw ManipErrors.wrongData();
            }
            genrap.manip.impl.validator.Validator.validate(rs, caret);
            RSContentElemPtr ptr = _this.tryGetgridPtr(rs, caret);
            if (ptr == null)
            {
                throw ManipErrors.wrongData();
            }
            genrap.manip.impl.validator.Validator.validate(rs, breaks);
            return Validator.validate(ResultConverter.convert(_this.performChangeGroupByExpr(rs, ptr, expr, caret), breaks,carets));
        }


        /// <summary>
        /// Variant that does not throw, used by canChangeBaseRefGroupByExpr and groupByExpr. It
        /// returns null when the selection is not a caret or the caret has no enclosing grid;
        /// otherwise only the edited report is kept. The caret is not validated here.
        /// </summary>
        private ReportSchema tryChangeBaseRefGroupByExpr(ReportSchema rs, RSSel sel, GroupByExpr expr)
        {
            GroupByManipImpl _this = this;
            RSCaret caret = tryAsCaret(sel);
            if (caret == null)
            {
                return null;
            }
            RSContentElemPtr ptr = _this.tryGetgridPtr(rs, caret);
            if (ptr == null)
            {
                return null;
            }
            return _this.performChangeGroupByExpr(rs, ptr, expr, caret).getReport();
        }


        /// <summary>
        /// <b>[intf]</b> See GroupByManip.
        /// </summary>
        /// 
        /// <param name="rs">Report schema.</param>
        /// <param name="expr">New grouping expression.</param>
        /// <param name="sel">In selection. Only caret is meaningful, which is mapped to its containing grid.</param>
        /// <returns>	True - if the changeBaseRefGroupByExpr is possible, otherwise false.
        /// </returns>
        public virtual bool canChangeBaseRefGroupByExpr(ReportSchema rs, RSSel sel, GroupByExpr expr)
        {
            // Answers by performing the change and discarding the result. It is true whenever the
            // selection is a caret inside a grid and the change completes.
            GroupByManipImpl _this = this;
            return _this.tryChangeBaseRefGroupByExpr(rs, sel, expr) != null;
        }


        /// <summary>
        /// Rebuilds the report from the inside out. It replaces the grid element with one carrying
        /// the new grouping, writes that element back into its content, then writes the content
        /// back into the report. The shape passed on is ManipShape.EMPTY and the caret passes
        /// through unchanged; only the grid's base reference is altered.
        /// </summary>
        private NewManipResult performChangeGroupByExpr(ReportSchema rs, RSContentElemPtr ptr, GroupByExpr expr, RSCaret caret)
        {
            GroupByManipImpl _this = this;
            RSContent content = ReportManip.getContent(rs, ptr.getContent());
            RSContentElem elem = content.getElems().@get(ptr.getPos());
            elem = _this.setGroupByExpr(elem, expr);
            content = ReportManip.putContentElem(content, ptr.getPos(), elem);
            rs = ReportManip.changeRSContent(rs, ptr.getContent(), content);
            return NewManipResult.create(rs, CaretResult.createCaret(caret), ManipShape.EMPTY, null, ExprResult.createFromSel());
        }


        /// <summary>
        /// Non-grid elements of known kinds are returned untouched. A grid gets its base reference
        /// rewritten and is wrapped again as a content element.
        /// </summary>
        private RSContentElem setGroupByExpr(RSContentElem elem, GroupByExpr expr)
        {
            GroupByManipImpl _this = this;
            if ((elem.isPar() || elem.isTable() || elem.isPageBr() || elem.isChart()))
            {
                return elem;
            }
            else
            {
                if (elem.isGrid())
                {
                    RSGrid grid = elem.asGrid();
                    grid = grid.setBaseRef(_this.setGroupByExpr(grid.getBaseRef(), expr));
                    return RSContentElem.createGrid(grid);
                    
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
        }


        /// <summary>
        /// Replaces only the iteration part of the query's ordered for-expression with a group-by
        /// built from expr. The rest of the ordered expression, the query and the base reference
        /// are carried over through their set methods.
        /// </summary>
        private IterRef setGroupByExpr(
                IterRef iterRef,
				GroupByExpr expr)
        {
            RSQueryBaseRef query = iterRef.getQuery();
            OrderedForExpr old = query.getExpr();
            old = old.setIter(ForExpr.createGroupBy(expr));
            query = query.setExpr(old);
            return iterRef.setQuery(query);
        }


        /// <summary>
        /// <b>[intf]</b> See GroupByManip.
        /// </summary>
        /// 
        /// <param name="sel">In selection.</param>
        /// <param name="erschema">ER schema.</param>
        /// <param name="rs">Report schema.</param>
        /// <param name="expr">New grouping expression.</param>
        /// <param name="breaks">Breaks.</param>
        /// <param name="carets">Carets.</param>
        /// <param name="style">Element style.</param>
        /// <returns>	Updated report, caret, clipboard.
        /// </returns>
        public virtual ManipResult groupByExpr(
                    RSSel sel,
                    ERSchema erschema,
                    ReportSchema rs,
                    GroupByExpr expr,
                    RSLinePtrs breaks,
                    RSDualCaretArray carets,
                    NewElemStyle style)
        {
            GroupByManipImpl _this = this;
            // Works in two stages. First groupBy runs with the items converted to command items
            // and no stratification. Then the grid at the caret in the resulting report gets expr
            // as its grouping expression, replacing what groupBy produced. When the second stage
            // is not possible (non-caret selection or no enclosing grid), the groupBy result is
            // returned as it stands.
            ManipResult retval = _this.groupBy(sel, erschema, rs, _this.toCmdItems(expr.getGroupItems()), breaks, carets, style, StratificationDateExpr.createNone());
            rs = retval.getReport();
            ReportSchema newRs = _this.tryChangeBaseRefGroupByExpr(rs, sel, expr);
            if (newRs != null)
            {
                retval = retval.setReport(newRs);
            }
            return retval;
        }


        /// <summary>
        /// Converts each group item, in index order, to a command item body and wraps them all with
        /// a plain format and no break symbol.
        /// </summary>
        private GroupCmdItem toCmdItems(GroupItems groupItems)
        {
            GroupByManipImpl _this = this;
            BodyItems cmdItems = BodyItems.EMPTY;
            int num = groupItems.size();
            {
                for (int i = 0; i < num; i++)
                {
                    cmdItems = cmdItems.@add(_this.toCmdItem(groupItems.@get(i)));
                }
            }
            return GroupCmdItem.create(ExprFormat.create(ExprFormatKind.createPlain(), BreakSymbolFormat.createNone()), cmdItems);
        }


        /// <summary>
        /// Expression items become expression bodies, and entity items become entity bodies paired
        /// with a fixed attribute reference.
        /// </summary>
        private GroupCmdItemBody toCmdItem(GroupItem item)
        {
            if (item.isExpr())
            {
                return GroupCmdItemBody.createExpr(item.asExpr());
            }
            else
            {
                if (item.isEntity())
                {
                    return GroupCmdItemBody.mkEntity(item.asEntity(), AttrRef.create("xxx"));
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
        }


        /// <summary>
        /// <b>[intf]</b> See GroupByManip.
        /// </summary>
        /// 
        /// <param name="sel">In selection. It can be one of caret, table, normal, grid.</param>
        /// <param name="schema">ER schema.</param>
        /// <param name="report">Report schema.</param>
        /// <returns>	The proposed items used by the Assistant Items tab.
        /// </returns>
        public virtual GroupByExpr tryGetItemsFromSelection(ReportSchema report, ERSchema schema, RSSel sel)
        {
            GroupByManipImpl _this = this;
            // Proposes group items for the selection's base-ref element. A caret is handled
            // through the expression information that TextManipImpl reports for it; other known
            // selection kinds go straight to the clipboard-based search.
            RSContentElemPtr ptr = BaseRefManip.tryGetBaseRefElemPtr(report, sel);
            if (ptr == null)
            {
                return null;
            }
            else
            {
                if (sel.isCaret())
                {
                    // The expression information decides which branch of the caret overload runs:
                    // no expression, or an expression.
                    ExprOption exprOption = new TextManipImpl().getExprInfo(schema, report, sel);
                    return _this.tryGetItemsFromSelection(exprOption, report, schema, ptr, sel.asCaret());
                }
                else
                {
                    if (sel.isNormal() || sel.isGrid() || sel.isTable())
                    {
                        return _this.tryGetGroupItemsFromSelection(report, schema, sel, ptr);
                    }
                    else
                    {
                        throw ManipErrors.inconsistentSchema();
                    }
                }
            }
        }


        /// <summary>
        /// For a caret on no expression, the caret's grid column becomes a one-column selection on
        /// the detail row, and that column's expressions are searched; a column of -1 gives null.
        /// For a caret on a global expression, that single expression is the only candidate. Local,
        /// error and base-ref expressions give null.
        /// </summary>
        private GroupByExpr tryGetItemsFromSelection(
                ExprOption exprOption,
                ReportSchema report,
                ERSchema schema,
                RSContentElemPtr ptr,
                RSCaret caret)
        {
            GroupByManipImpl _this = this;
            if (exprOption.isNone())
            {
                int col = new SelManipImpl().getGridColumnNumber(caret.getPrefix().getPtr());
                if (col == -1)
                {
                    return null;
                }
                // Start and end of the grid selection use the same column and the detail row, so
                // the selection covers that single column of detail cells.
                RSSel sel = RSSel.createGrid(RSGridSel.create(ptr, RSGridSelPtr.create(col, RSIterRow.createDetail()), RSGridSelPtr.create(col, RSIterRow.createDetail())));
                return _this.tryGetGroupItemsFromSelection(report, schema, sel, ptr);
            }
            else
            {
                if (exprOption.isExpr())
                {
                    ExprHolder exprWithFormat = exprOption.asExpr().getExpr();
                    if (exprWithFormat.isExpr())
                    {
                        genrap.reportschema.document.ExprKind exprKind = exprWithFormat.asExpr().getExpr().getExpr();
                        if (exprKind.isGlobal())
                        {
                            RSSel sel = RSSel.createCaret(caret);
                            ValueExprs groupItems = ValueExprs.EMPTY.@add(exprKind.asGlobal().getExpr());
                            return _this.tryGetGroupItemsFromSelection(report, schema, sel, groupItems);
                        }
                        else
                        {
                            if (exprKind.isLocal())
                            {
                                return null;
                            }
                            else
                            {
                                if (exprKind.isError())
                                {
                                    return null;
                                }
                                else
                                {
                                    throw ManipErrors.inconsistentSchema();
                                }
                            }
                        }
                    }
                    else
                    {
                        if (exprWithFormat.isBaseRef())
                        {
                            return null;
                        }
                        else
                        {
                            throw ManipErrors.inconsistentSchema();
                        }
                    }
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
        }


        /// <summary>
        /// <b>[intf]</b> See GroupByManip.
        /// </summary>
        /// 
        /// <param name="rs">Report schema.</param>
        /// <param name="er">ER schema.</param>
        /// <param name="sel">In selection. Only grid selection is meaningful.</param>
        /// <returns>	The proposed items used by the Assistant Items tab.
        /// </returns>
        public virtual GroupByExpr tryGetGroupItemsFromSelection(ReportSchema rs, ERSchema er, RSSel sel)
        {
            GroupByManipImpl _this = this;
            // Carets give null here; tryGetItemsFromSelection handles them through the private
            // overloads.
            if (isCaret(sel))
            {
                return null;
            }
            RSContentElemPtr ptr = BaseRefManip.tryGetBaseRefElemPtr(rs, sel);
            if (ptr == null)
            {
                return null;
            }
            return _this.tryGetGroupItemsFromSelection(rs, er, sel, ptr);
        }


        /// <summary>
        /// Collects candidate expressions by copying the selection to a clipboard and walking the
        /// copied content with SearchExprVisitor. The visitor keeps global expressions whose
        /// environment matches this grid's base reference identifier. The copy is made with an
        /// empty ER schema. A non-content clipboard or no matching expression gives null; otherwise
        /// the expressions go to the overload that builds the group-by.
        /// </summary>
        private GroupByExpr tryGetGroupItemsFromSelection(ReportSchema rs, ERSchema er, RSSel sel, RSContentElemPtr ptr)
        {
            GroupByManipImpl _this = this;
            RSGrid grid = _this.getGrid(rs, ptr);
            string id = _this.getId(grid);
            ERSchema emptyEr = ERSchema.create(EntityDefs.EMPTY, RelationshipDefs.EMPTY, FunctionDefs.EMPTY);
            RSClipboard clip = new SelManipImpl().copy(emptyEr, rs, sel);
            ContentClipboardExt content = GroupByManipImpl.tryAsContent(clip);
            if (content == null)
            {
                return null;
            }
            RSContent rscontent = content.getContent();
            // The walk starts from the initial query environment of the selection's data context,
            // and the visitor reads that environment's stack items during the walk.
            QueryEnv env = _this.getEnv(rs, sel, er);
            GroupByManipImpl.SearchExprVisitor visitor = new GroupByManipImpl.SearchExprVisitor(id);
            // A new DataWalker over the caller's ER schema performs the walk; the visitor only
            // collects expressions and changes nothing.
            new genrap.manip.impl.common.DataWalker(er).walk(env, rscontent, visitor);
            ValueExprs exprs = visitor.getExprs();
            if (exprs.size() == 0)
            {
                return null;
            }
            return _this.tryGetGroupItemsFromSelection(rs, er, sel, exprs);
        }


        /// <summary>
        /// Turns the candidate expressions into expression group items and lets GroupBy.inlineItems
        /// adjust them against the grid. It then builds a GroupByExpr from the adjusted grid's
        /// iteration, the adjusted items and a constant boolean true. Returns null if the selection
        /// has no base-ref element or the adjusted iteration cannot be turned into a group-by
        /// iteration.
        /// </summary>
        private GroupByExpr tryGetGroupItemsFromSelection(ReportSchema rs, ERSchema er, RSSel sel, ValueExprs exprs)
        {
            GroupByManipImpl _this = this;
            RSContentElemPtr ptr = BaseRefManip.tryGetBaseRefElemPtr(rs, sel);
            if (ptr == null)
            {
                return null;
            }
            RSGrid grid = _this.getGrid(rs, ptr);
            GroupItems groupItems = _this.toGroupItems(exprs);
            GroupItemsInlineRes res = GroupBy.inlineItems(grid, groupItems, er, rs, ptr);
            groupItems = res.getGroupItems();
            // The iteration comes from the grid returned by inlineItems, not the original grid, so
            // changes that inlining makes to the grid are used.
            ForExpr forExpr = _this.getForExpr(res.getGrid());
            GroupByForExpr groupForExpr = ForExprHelpers.tryToGroupByForExpr(forExpr);
            if (groupForExpr == null)
            {
                return null;
            }
            return GroupByExpr.create(groupForExpr, groupItems, ValueExpr.createConstVal(TypedValue.create("true", DataType.createBoolean())));
        }


        /// <summary>
        /// Picks the container pointer that each selection kind carries: the caret prefix, the
        /// normal context, or the grid's or table's content pointer. It then builds the initial
        /// query environment for the data context there; unknown kinds throw.
        /// </summary>
        private QueryEnv getEnv(ReportSchema rs, RSSel sel, ERSchema er)
        {
            RSReportContPtr repPtr;
            if (sel.isCaret())
            {
                repPtr = sel.asCaret().getPrefix();
            }
            else
            {
                if (sel.isNormal())
                {
                    repPtr = sel.asNormal().getContext();
                }
                else
                {
                    if (sel.isGrid())
                    {
                        repPtr = sel.asGrid().getGridPtr().getContent();
                    }
                    else
                    {
                        if (sel.isTable())
                        {
                            repPtr = sel.asTable().getTablePtr().getContent();
                        }
                        else
                        {
                            throw ManipErrors.inconsistentSchema();
                        }
                    }
                }
            }
            DataContext context = DataContextUtil.getDataContext(rs, repPtr);
            return DataContextUtil.createInitialEnv(er, context);
        }


        /// <summary>
        /// The base reference identifier is the value SearchExprVisitor compares with environment
        /// stack items.
        /// </summary>
        private string getId(RSGrid grid)
        {
            return grid.getBaseRef().getIdent();
        }


        /// <summary>
        /// Wraps each expression as an expression group item, in index order; empty input gives
        /// GroupItems.EMPTY.
        /// </summary>
        private GroupItems toGroupItems(ValueExprs exprs)
        {
            GroupItems groupItems = GroupItems.EMPTY;
            int num = exprs.size();
            {
                for (int i = 0; i < num; i++)
                {
                    groupItems = groupItems.@add(GroupItem.createExpr(exprs.@get(i)));
                }
            }
            return groupItems;
        }


        /// <summary>
        /// Only content clipboards carry report content. Empty, entity-part and value clipboards
        /// give null, and unknown kinds throw.
        /// </summary>
        private static ContentClipboardExt tryAsContent(RSClipboard clip)
        {
            if (clip.isContent())
            {
                return clip.asContent();
            }
            else
            {
                if (clip.isEmpty() || clip.isEntityPart() || clip.isValue())
                {
                    return null;
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
        }


        /// <summary>
        /// True for a caret and false for grid, normal and table selections; tryAsCaret throws for
        /// any other kind.
        /// </summary>
        private static bool isCaret(RSSel sel)
        {
            return GroupByManipImpl.tryAsCaret(sel) != null;
        }


        /// <summary>
        /// Calls Obj.clone on this instance, then returns the shallow copy made by
        /// object.MemberwiseClone.
        /// </summary>
        public new virtual object MemberwiseClone()
        {
            Obj.clone(this);
            return base.MemberwiseClone();
        }


        /// <summary>
        /// Text form comes from Obj.jloToString.
        /// </summary>
        public override string ToString()
        {
            return Obj.jloToString(this);
        }


        /// <summary>
        /// DataWalker visitor that collects rather than edits: every walk method returns its input
        /// unchanged. walkExpr records global expressions whose environment stack item at index 0
        /// has the grid identifier given at construction. Matches accumulate in result across the
        /// whole walk and are read back with getExprs.
        /// </summary>
        private sealed class SearchExprVisitor : genrap.manip.impl.common.visitors.DataWalkerVisitor
        {
            public SearchExprVisitor(string gridId)
            {
                result = ValueExprs.EMPTY;
                this.gridId = gridId;
            }


            public ValueExprs getExprs()
            {
                return result;
            }


            /// <summary>
            /// An expression is checked only when the environment stack is non-empty and its item
            /// at index 0 has a known identifier equal to gridId. Expressions in other environments
            /// are skipped, and the expression itself is returned unchanged.
            /// </summary>
            public genrap.reportschema.document.Expr walkExpr(QueryEnv env, QueryEnv folioEnv, genrap.reportschema.document.Expr expr, ExprOrigin origin)
            {
                GroupByManipImpl.SearchExprVisitor _this = this;
                EnvStack stack = env.getStack();
                if (stack.size() > 0)
                {
                    string id = _this.tryGetId(stack.@get(0));
                    if (id != null && Str.equals(gridId, id))
                    {
                        _this.checkExpr(expr);
                    }
                }
                return expr;
            }


            public RSGrid walkGrid(QueryEnv env, RSGrid grid)
            {
                return grid;
            }


            public RSChart walkChart(QueryEnv env, RSChart chart)
            {
                return chart;
            }


            public IdentExpr walkExpr(QueryEnv env, string id, IdentExpr expr)
            {
                return expr;
            }


            public ParamPrompt walkPrompt(QueryEnv env, ParamPrompt prompt)
            {
                return prompt;
            }


            /// <summary>
            /// Returns the identifier of a stack item, or null when the identifier is unknown; any
            /// other identifier kind throws.
            /// </summary>
            private string tryGetId(EnvStackItem item)
            {
                EnvIdent ident = item.getIdent();
                if (ident.isIdent())
                {
                    return ident.asIdent();
                }
                else
                {
                    if (ident.isUnknown())
                    {
                        return null;
                    }
                    else
                    {
                        throw ManipErrors.inconsistentSchema();
                    }
                }
            }


            /// <summary>
            /// Only global expressions contribute, and their underlying value expression is added
            /// to result.
            /// </summary>
            private void checkExpr(genrap.reportschema.document.Expr expr)
            {
                GroupByManipImpl.SearchExprVisitor _this = this;
                RSQueryVarRef varRef = _this.tryAsGlobal(expr.getExpr());
                if (varRef == null)
                {
                    return;
                }
                result = result.@add(varRef.getExpr());
            }


            /// <summary>
            /// Mirrors tryGetExprAtCaret's rule: global expressions pass, local and error
            /// expressions give null, and unknown kinds throw.
            /// </summary>
            private RSQueryVarRef tryAsGlobal(genrap.reportschema.document.ExprKind expr)
            {
                if (expr.isGlobal())
                {
                    return expr.asGlobal();
                }
                else
                {
                    if (expr.isError() || expr.isLocal())
                    {
                        return null;
                    }
                    else
                    {
                        throw ManipErrors.inconsistentSchema();
                    }
                }
            }


            /// <summary>
            /// Accumulated candidates. It starts as ValueExprs.EMPTY and is reassigned with the
            /// value returned by each add.
            /// </summary>
            private ValueExprs result;


            /// <summary>
            /// Identifier of the grid's base reference, compared with Str.equals against stack item
            /// identifiers.
            /// </summary>
            private readonly string gridId;


            /// <summary>
            /// Same cloning as the outer class: Obj.clone on this instance, then the shallow copy
            /// from object.MemberwiseClone.
            /// </summary>
            public object MemberwiseClone()
            {
                Obj.clone(this);
                return base.MemberwiseClone();
            }


            public override string ToString()
            {
                return Obj.jloToString(this);
            }
        }
    }
}
