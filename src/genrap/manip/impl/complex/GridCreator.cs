/*
 * Builds a report grid (RSGrid) from a global query expression and the for-expression it iterates.
 * createGridFromExpr registers a new iterator identifier in the report's expression dictionary and
 * tries to find the entity behind an aggregation or count. It then builds the columns, an optional
 * header from the column names, and an optional footer with a total in the last column. Columns
 * come from the entity's non-empty field groups plus, for an aggregation, one column showing its
 * inner expression; the footer re-applies the aggregation or count to the grid's iterator. Lists,
 * the dictionary, cells and headers change only through add, put and set calls whose results are
 * always reassigned, and the dictionary is passed through every identifier choice.
 */
namespace genrap.manip.impl.complex
{
    #region Imports

    using System;
    using com.ms.vjsharp.lang;
    using genrap.manip.impl.common;
    using genrap.manip.impl.common.helpers;
    using genrap.manip.impl.data;
    using genrap.manip.impl.err;
    using genrap.manip.impl.expr;
    using genrap.manip.impl.helpers;
    using genrap.manip.impl.types;
    using genrap.manip.intf.types;
    using genrap.odl.intf.types.erschema;
    using genrap.odl.intf.types.expr;
    using genrap.odl.intf.types.query;
    using genrap.reportschema.@base;
    using genrap.reportschema.document;
    using genrap.reportschema.selAndPtrs;
    using genrap.ufn;
    using genrap.ufn.intf.types;
    using Col = genrap.reportschema.document.Col;
    using ExprFormat = genrap.reportschema.document.ExprFormat;

    #endregion

    /// <summary>
    /// Holds no instance state; the instance methods only call one another through this.
    /// </summary>
    public class GridCreator
    {
        #region cactions

        /// <summary>
        /// An invisible border line: solid style, but zero points wide and transparent. Every
        /// border list this class builds is filled with this one shared instance.
        /// </summary>
        private static readonly RSBorderLine EMPTY_BORDER = genrap.reportschema.@base.RSBorderLine.create(genrap.reportschema.@base.LineStyle.createSolid(), genrap.reportschema.@base.Length.create(0, genrap.reportschema.@base.LengthUnit.PT), genrap.reportschema.@base.Color.createTransparent());

        /// <summary>
        /// Zero on all four sides, in points; used as the margin of every cell and of the grid
        /// itself.
        /// </summary>
        private static readonly RSMargin DEFAULT_GRID_MARGINS = genrap.reportschema.document.RSMargin.create(genrap.reportschema.@base.Length.create(0, genrap.reportschema.@base.LengthUnit.PT), genrap.reportschema.@base.Length.create(0, genrap.reportschema.@base.LengthUnit.PT), genrap.reportschema.@base.Length.create(0, genrap.reportschema.@base.LengthUnit.PT), genrap.reportschema.@base.Length.create(0, genrap.reportschema.@base.LengthUnit.PT));

        private const bool DEFAULT_AVOID_BREAKING_ROWS = true;

        /// <summary>
        /// Zero indent, measured in pixels, unlike the point-based margins.
        /// </summary>
        private static readonly Length DEFAULT_GRID_INDENT = genrap.reportschema.@base.Length.create(0, genrap.reportschema.@base.LengthUnit.PX);

        private const bool DEFAULT_ADD_BORDER_THICK = true;

        /// <summary>
        /// Transparent solid fill for the grid as a whole; cells instead take the background of the
        /// caller's NewElemStyle.
        /// </summary>
        private static readonly BackgroundStyle DEFAULT_BACKGROUND_STYLE = genrap.reportschema.document.BackgroundStyle.createSolidFill(genrap.reportschema.@base.Color.createTransparent());

        /// <summary>
        /// Constant boolean true, used as the filter of the for-expression built for aggregated
        /// link-path columns, so that aggregation runs over every instance of the target entity.
        /// </summary>
        private static readonly ValueExpr TRUE_FILTER = genrap.odl.intf.types.expr.ValueExpr.createConstVal(genrap.odl.intf.types.datatypes.TypedValue.create(genrap.odl.intf.support.TypeConsts.BOOLEAN_TRUE, genrap.odl.intf.types.datatypes.DataType.createBoolean()));

        #endregion

        /// <summary>
        /// Builds the grid for expr, which must be a global expression (see getValueExpr), with
        /// forExpr as the set it iterates. The caller's env is used only for its stack when
        /// registering the iterator; the columns are built in a fresh environment derived from the
        /// detail data context at the caret.
        /// </summary>
        public virtual RSGrid createGridFromExpr(ReportSchema report, ERSchema erschema, UFSchema ufs, QueryEnv env, RSSel sel, NewElemStyle style, ForExpr forExpr, Expr expr, ExprFormat baseFormat, RSCaret caret)
        {
            GridCreator m = this;
            ValueExpr a = m.getValueExpr(expr);
            // An entity is looked up only for aggregation and count expressions; for every other
            // kind tryGetIter yields null, and the grid gets no per-field columns.
            AdvExprRef b = EntityHelper.tryGetEntity(report, erschema, sel, m.tryGetIter(a));
            ExprDict c = ExpressionExtractor.extract(report, erschema);
            String d = expr.getId();
            // The identifier prefers the user-friendly name of that entity and otherwise falls
            // back to a generated one; the id read from expr is used again only for the footer.
            d = m.getIdent(ufs, b, forExpr, c);
            d = IdHelper.prepareLegalId(d);
            // Legalising can change the name, so the uniqueness step against the dictionary runs
            // on the final legal form.
            d = IdentGenerator.getIdent(d, c);
            // The iterator name is registered as a base reference to forExpr, and this extended
            // dictionary is what column identifiers are later checked against.
            c = c.put(NamedExpr.create(d, NamedExprKind.createBaseRef(forExpr), env.getStack(), ExprOrigin.createOther()));
            IterRef e = IterRef.create(d, RSQueryBaseRef.create(OrderedForExpr.create(forExpr, SortOrder.EMPTY)));
            // The data context comes from the caret's prefix and the new iterator, so the columns
            // bind to the iterated row rather than to the caller's environment.
            DataContext f = DataContextUtil.getDetailDataContext(report, caret.getPrefix(), e);
            env = DataContextUtil.createInitialEnv(erschema, f);
            Col g;
            // Without an entity, no field columns are built; createColumns then only considers the
            // aggregation's inner expression.
            if (b == null)
                g = m.createColumns(a, baseFormat, erschema, env, c, style, null, AdvExprEntityFieldsArray.EMPTY, ufs);
            else
            {
                g = m.createColumns(a, baseFormat, erschema, env, c, style, b.getRef(),
                         new FieldsHelper().getField(report, erschema, ufs, sel, b), ufs
                     );
            }
            // Header and footer may each come back null, and RSGrid.create receives them as they
            // are.
            RSGridHeader h = tryCreateGridHeader(g, style);
            RSGridHeader i = m.tryCreateGridFooter(g, a, expr.getId(), baseFormat, e, style);
            // The column count sizes the border lists: with j columns, three lists hold j lines
            // and the fourth holds j + 1.
            int j = g.getCols().size();
            // Fixed defaults: left alignment, zero indent and margins, rows kept unbroken,
            // invisible borders, null for both page-level header slots, the border-thickness flag
            // set, and a transparent background.
            RSGrid k = RSGrid.create(e, RSHAlign.createLeft(), createDefaultGridIndent(), createDefaultGridMargin(),
                         createDefaultAvoidBreaking(), createDefaultGridBorder(j), g.getCols(), h, i,
                         tryCreateDefaultGridPageHeader(j), tryCreateDefaultGridPageHeader(j),
                         createDefaultAddBorderThickness(), m.createDefaultGridBackgroundStyle()
                     );
            return k;
        }

        /// <summary>
        /// Builds the column list plus the names used for the header. With an entity reference,
        /// each non-empty field group becomes one column; then, for an aggregation, one last column
        /// shows its inner expression per row. The returned Col also carries that last expression,
        /// or null, for the footer, and a flag that is true only when every column name is empty,
        /// which tells tryCreateGridHeader to omit the header.
        /// </summary>
        private Col createColumns(ValueExpr val, ExprFormat baseFormat, ERSchema erschema, QueryEnv env,
            ExprDict dict, NewElemStyle style, EntityRef refOrNull, AdvExprEntityFieldsArray fields, UFSchema ufn)
        {
            GridCreator t = this;
            bool a;
            // Starts true and is ANDed with "this name is empty" for each column, so one non-empty
            // name makes it false; e.g. names "" and "Qty" give false, and no columns at all leave
            // it true.
            bool b = true;
            int c;
            ColsNames d = ColsNames.EMPTY;
            RSGridColumns e = RSGridColumns.EMPTY;
            ValueExpr f = t.tryGetExprForLastColumn(val);
            // True when there is no aggregation inner expression and therefore no last column.
            a = f != null ? false : true;
            int g;
            AdvExprEntityFields h;
            NamedCol i;
            String j;
            if (refOrNull != null)
            {
                for (c = fields.size(), g = 0; g < c; g++)
                    {
                        h = fields.@get(g);
                        // Empty field groups are skipped entirely: they add no column and no name,
                        // and they leave the flag untouched.
                        if (h.size() > 0)
                            {
                                i = t.createColumn(erschema, refOrNull, h, dict, env, style, ufn);
                                e = e.@add(i.getCol());
                                j = i.getName();
                                d = d.@add(j);
                                bool p = b;
                                int  q;
                                if (StringImpl.compareTo(j, "") != 0)
                                    q = 0;
                                else
                                    q = 1;
                                b = p && q != 0;
                                // The dictionary returned by createColumn already holds the
                                // identifiers it created; carrying it forward keeps the next
                                // column's identifiers apart from them.
                                dict = i.getExprDict();
                            }
                    }
            }
            Expr k = null;
            String l, m;
            if (!a)
            {
                // The raw name goes into the header list; only its legalised form is used as the
                // identifier.
                l = t.getColumName(f, refOrNull, ufn);
                m = IdHelper.prepareLegalId(l);
                // If legalising leaves nothing, e.g. for a constant or arithmetic expression whose
                // column name is "", the identifier is printed from the expression itself.
                if (StringImpl.length(m) == 0)
                    m = ExprNameCreator.print(f);
                m = IdentGenerator.getIdent(m, dict);
                k = Expr.create(m, ExprKind.createGlobal(RSQueryVarRef.create(f)));
                // This cell's formatting comes from the caller's base format, not from any entity
                // field.
                e = e.@add(RSGridColumn.create((Length)null, t.createCell(k, style, Formatting.create(baseFormat))));
                d = d.@add(l);
                bool r = b;
                int  s;
                if (StringImpl.compareTo(l, "") != 0)
                    s = 0;
                else
                    s = 1;
                b = r && s != 0;
            }
            return Col.create(e, d, k, b);
        }

        /// <summary>
        /// Builds one column whose single cell stacks one paragraph per field of the group, each
        /// showing that field's value through a newly named global expression. The column name is
        /// the user-friendly name of an attribute field; with several attribute fields the last one
        /// wins, and a group of only expression fields yields the empty name. Each identifier is
        /// added to the dictionary before the next field, and the updated dictionary is returned
        /// with the column.
        /// </summary>
        private NamedCol createColumn(ERSchema erschema, EntityRef @ref, AdvExprEntityFields array,
            ExprDict dict, QueryEnv env, NewElemStyle style, UFSchema ufn)
        {
            GridCreator l = this;
            int a = 0;
            int b = array.size();
            RSContentElems c = RSContentElems.EMPTY;
            String d = "";
            String e = "";
            AdvExprEntityField f;
            ValueExpr g;
            EntityFieldAttrOrExpr h;
            Expr i;
            for (
                ; a < b;
                a++
            )
            {
                f = array.@get(a);
                // Computed for every field, but for an expression field it is replaced below by
                // the field's own expression.
                g = l.createValueExprForColumn(erschema, @ref, f, env);
                h = f.getAttrOrExpr();
                if (h.isAttr())
                {
                    e = UFNFactory.create().getAttrUFName(ufn.getNames(), @ref, h.asAttr());
                    // For an attribute, the identifier is printed from the built value expression,
                    // which already reflects any entity switch or aggregation from the link path.
                    d = ExprNameCreator.print(g);
                    d = IdentGenerator.getIdent(d, dict);
                }
                else
                {
                    if (h.isExpr())
                    {
                        d = ExprNameCreator.print(h.asExpr());
                        d = IdentGenerator.getIdent(d, dict);
                        g = h.asExpr();
                    }
                    else
                        throw ManipErrors.inconsistentSchema()
                            ;
                }
                i = Expr.create(d, ExprKind.createGlobal(RSQueryVarRef.create(g)));
                // Added with an unsupported kind so that later IdentGenerator calls with this
                // dictionary see the name.
                dict = dict.put(NamedExpr.create(d, NamedExprKind.createUnsupported(), env.getStack(),
                            ExprOrigin.createOther()));
                // Each paragraph uses the format from its own field definition.
                c = c.@add(RSContentElem.createPar(createParWithElem(style,
                                RSParElemKind.mkExpr(i, Formatting.create(f.getFormat())))));
            }
            RSCell j = RSCell.create(RSVAlign.createTop(), createDefaultGridMargin(), ContentHelper.createWith(c),
                  style.getBackgroundStyle()
                  );
            return NamedCol.create(dict, RSGridColumn.create((Length)null, j), e);
        }

        /// <summary>
        /// Returns a footer only when there is a total to show: either a last-column expression or
        /// a count-with-ref value. The footer starts as a default row with one empty cell per
        /// column and gets the total in its last cell. With zero columns that index is -1, and
        /// tryUpdateFooter then returns null. The total keeps the original expression's id,
        /// oldIdent.
        /// </summary>
        private RSGridHeader tryCreateGridFooter(Col columns, ValueExpr valExpr, String oldIdent,
            ExprFormat baseFormat, IterRef iterRef, NewElemStyle style)
        {
            GridCreator e = this;
            Expr a = columns.tryGetExprOrNull();
            Expr b;
            int c;
            RSGridHeader d;
            if (a == null && !valExpr.isCountWithRef())
                d = null;
            else
            {
                b = e.tryGetFooterExpr(valExpr, a, iterRef, oldIdent);
                if (b == null)
                    d = null;
                else
                {
                    c = columns.getCols().size();
                    d = e.tryUpdateFooter(createDefaultGridHeader(c, style), b, baseFormat, style, c - 1);
                }
            }
            return d;
        }

        /// <summary>
        /// Builds the header row from the column names, or returns null when Col flags every name
        /// as empty. Empty names become empty cells, so header positions stay aligned with the
        /// columns; the other names become a text paragraph in a top-aligned cell.
        /// </summary>
        private static RSGridHeader tryCreateGridHeader(Col columns, NewElemStyle style)
        {
            RSCells a;
            RSBorderLines b;
            BackgroundStyle c;
            ColsNames d = ColsNames.EMPTY;
            int e;
            String f;
            RSContentElem g;
            RSGridHeader h;
            if (columns.getIsEmptyHeader())
                h = null;
            else
            {
                a = RSCells.EMPTY;
                b = RSBorderLines.EMPTY;
                c = style.getBackgroundStyle();
                d = columns.getColNames();
                for (e = 0; e < d.size(); e++)
                    {
                        f = d.@get(e);
                        if (StringImpl.compareTo(f, "") == 0)
                            a = a.@add(createEmptyCell(c));
                        else
                        {
                            g = RSContentElem.createPar(createParWithElem(style,
                                        RSParElemKind.createText(f)));
                            a = a.@add(RSCell.create(RSVAlign.createTop(),
                                        createDefaultGridMargin(), ContentHelper.createWith(g),
                                        c
                                    ));
                        }
                        b = b.@add(createEmptyBorderLine());
                    }
                // With n names, the second argument holds n invisible lines and the third holds n
                // + 1.
                h = RSGridHeader.create(a, b, b.@add(createEmptyBorderLine()));
            }
            return h;
        }

        /// <summary>
        /// A top-aligned, zero-margin cell holding one paragraph with ex in the given formatting,
        /// on the style's background.
        /// </summary>
        private RSCell createCell(Expr ex, NewElemStyle style, Formatting formatting)
        {
            RSContentElems a = RSContentElems.EMPTY;
            a = a.@add(RSContentElem.createPar(createParWithElem(style,
                            RSParElemKind.mkExpr(ex, formatting))));
            RSCell b = RSCell.create(RSVAlign.createTop(), createDefaultGridMargin(), ContentHelper.createWith(a),
                 style.getBackgroundStyle()
                 );
            return b;
        }

        /// <summary>
        /// Builds a paragraph styled from style that holds exactly one element of the given kind.
        /// </summary>
        private static RSPar createParWithElem(NewElemStyle style, RSParElemKind kind)
        {
            return addElemToPar(createEmptyPar(style), style, kind);
        }

        private static RSPar addElemToPar(RSPar par, NewElemStyle style, RSParElemKind kind)
        {
            // The new element uses the style's font, and it is appended after any elements already
            // in par.
            return par.setElems(par.getElems().@add(RSParElem.create(style.getFont(), kind)));
        }

        private static RSPar createEmptyPar(NewElemStyle style)
        {
            // Every paragraph property is taken from style, and the paragraph starts with no tab
            // stops and no elements.
            RSPar a = RSPar.create(style.getFont(), RSHTabPosArray.EMPTY, style.getMargin(), style.getBorder(),
                  style.getTextAlign(), style.getDirection(), style.getLineSpacing(), style.getIndent(),
                  RSParElems.EMPTY, false, style.getBackgroundStyle()
                  );
            return a;
        }

        /// <summary>
        /// Always null, so the grids built here have neither page-level header slot filled.
        /// </summary>
        private static RSGridPageHeader tryCreateDefaultGridPageHeader(int max)
        {
            return null;
        }

        private static bool createDefaultAddBorderThickness()
        {
            return true;
        }

        /// <summary>
        /// Three lists of max invisible lines and a fourth of max + 1; e.g. 3 columns give 3, 3, 3
        /// and 4 lines, all the same shared line.
        /// </summary>
        private static RSGridBorder createDefaultGridBorder(int max)
        {
            RSBorderLines a = RSBorderLines.EMPTY;
            int b;
            for (b = 0; b < max; b++)
                a = a.@add(createEmptyBorderLine());
            return RSGridBorder.create(a, a, a, a.@add(createEmptyBorderLine()));
        }

        private BackgroundStyle createDefaultGridBackgroundStyle()
        {
            return DEFAULT_BACKGROUND_STYLE;
        }

        private static RSBorderLine createEmptyBorderLine()
        {
            return EMPTY_BORDER;
        }

        private static RSMargin createDefaultGridMargin()
        {
            return DEFAULT_GRID_MARGINS;
        }

        /// <summary>
        /// Returns the literal true, the same value as DEFAULT_AVOID_BREAKING_ROWS.
        /// </summary>
        private static bool createDefaultAvoidBreaking()
        {
            return true;
        }

        /// <summary>
        /// A row of max empty cells on the style's background, with border lists of max and max + 1
        /// invisible lines; tryCreateGridFooter uses it as the blank footer that tryUpdateFooter
        /// fills.
        /// </summary>
        private static RSGridHeader createDefaultGridHeader(int max, NewElemStyle style)
        {
            RSCells a = RSCells.EMPTY;
            RSBorderLines b = RSBorderLines.EMPTY;
            BackgroundStyle c = style.getBackgroundStyle();
            int d;
            for (d = 0; d < max; d++)
                {
                    a = a.@add(createEmptyCell(c));
                    b = b.@add(createEmptyBorderLine());
                }
            return RSGridHeader.create(a, b, b.@add(createEmptyBorderLine()));
        }

        private static RSCell createEmptyCell(BackgroundStyle backgroundStyle)
        {
            RSCell a = RSCell.create(RSVAlign.createTop(), createDefaultGridMargin(), createEmptyContent(),
                 backgroundStyle
                 );
            return a;
        }

        private static RSContent createEmptyContent()
        {
            return ContentHelper.createEmpty();
        }

        /// <summary>
        /// Appends fieldNameOrNull as a text paragraph to header cell i; a null or empty name
        /// leaves the grid unchanged. If the grid has no header, tryUpdateHeader yields null, and
        /// the header stays absent.
        /// </summary>
        private static RSGrid updateGridHeader(RSGrid grid, NewElemStyle style, int i, String fieldNameOrNull)
        {
            if (fieldNameOrNull != null && StringImpl.compareTo(fieldNameOrNull, "") != 0)
                grid = grid.setNormalHeader(tryUpdateHeader(style, i, fieldNameOrNull,
                            grid.tryGetNormalHeader()));
            return grid;
        }

        /// <summary>
        /// Adds the text after any content already in cell i, whereas tryUpdateFooter replaces a
        /// cell's content. The cell list, the cell and its content are rebuilt bottom-up through
        /// set and put calls, and the rebuilt header is returned.
        /// </summary>
        private static RSGridHeader tryUpdateHeader(NewElemStyle style, int i, String field,
            RSGridHeader headerOrNull)
        {
            RSCells a;
            RSCell b;
            RSContent c;
            RSContentElems d;
            RSGridHeader e;
            if (headerOrNull == null)
                e = null;
            else
            {
                a = headerOrNull.getCells();
                b = a.@get(i);
                c = b.getContent();
                d = c.getElems();
                d = d.@add(RSContentElem.createPar(createParWithElem(style, RSParElemKind.createText(field))));
                c = c.setElems(d);
                b = b.setContent(c);
                a = a.put(i, b);
                headerOrNull = headerOrNull.setCells(a);
                e = headerOrNull;
            }
            return e;
        }

        /// <summary>
        /// Replaces the content of cell n with one paragraph showing expr in format, so any earlier
        /// content of that cell is dropped. An index outside the cells, e.g. -1 for a grid without
        /// columns, gives null instead of a footer.
        /// </summary>
        private RSGridHeader tryUpdateFooter(RSGridHeader footer, Expr expr, ExprFormat format, NewElemStyle style, int n)
        {
            RSCells a = footer.getCells();
            RSCell b;
            RSContentElems c;
            RSContent d;
            RSGridHeader e;
            if (n < 0 || n >= a.size())
                e = null;
            else
            {
                b = a.@get(n);
                c = RSContentElems.EMPTY;
                c = c.@add(RSContentElem.createPar(createParWithElem(style,
                                RSParElemKind.mkExpr(expr, Formatting.create(format))
                            )));
                d = ContentHelper.createWith(c);
                b = b.setContent(d);
                a = a.put(n, b);
                footer = footer.setCells(a);
                e = footer;
            }
            return e;
        }

        /// <summary>
        /// A footer row of empty cells, one per grid column, that reuses the grid's own bottom and
        /// vertical border lines rather than fresh invisible ones.
        /// </summary>
        private RSGridHeader createFooter(RSGrid grid, NewElemStyle style)
        {
            int a = grid.getColumns().size();
            RSCells b = RSCells.EMPTY;
            BackgroundStyle c = style.getBackgroundStyle();
            int d;
            RSContentElems e;
            RSCell f;
            for (d = 0; d < a; d++)
                {
                    e = RSContentElems.EMPTY;
                    f = RSCell.create(RSVAlign.createTop(), createDefaultGridMargin(),
                            ContentHelper.createWith(e), c
                        );
                    b = b.@add(f);
                }
            RSGridHeader g = RSGridHeader.create(b, grid.getBorder().getBottom(), grid.getBorder().getVertical())
                ;
            return g;
        }

        /// <summary>
        /// Returns the entity name for a for-entity over all instances and the function name for a
        /// user-function domain. Link and where domains, joins, group-bys, iterator groups and
        /// errors give "", and any other shape throws inconsistentSchema.
        /// </summary>
        private String getPrefix(ForExpr expr)
        {
            DomainExpr a;
            String b = "";
            if (expr.isForEntity())
                {
                    a = expr.asForEntity().getDomain();
                    if (a.isLink())
                    {
                    }
                    else if (a.isAll())
                        b = a.asAll().getEntityName();
                    else if (a.isWhere())
                    {
                    }
                    else if (a.isUserFunct())
                        b = a.asUserFunct().getName().getFn();
                    else
                        throw ManipErrors.inconsistentSchema()
                            ;
                }
                else
                {
                    if (expr.isForJoin() || expr.isGroupBy() || expr.isIterGroup() || expr.isError())
                    {
                    }
                    else
                        throw ManipErrors.inconsistentSchema();
                }
            return b;
        }

        /// <summary>
        /// Only global expressions yield a value expression. Local and error kinds are reported as
        /// wrong data, and any other kind as an inconsistent schema.
        /// </summary>
        private ValueExpr getValueExpr(Expr expr)
        {
            ExprKind a = expr.getExpr();
            ValueExpr b;
            if (a.isGlobal())
                b = a.asGlobal().getExpr();
            else
            {
                if (a.isLocal() || a.isError())
                    throw ManipErrors.wrongData();
                else
                    throw ManipErrors.inconsistentSchema();
            }
            return b;
        }

        /// <summary>
        /// Chooses the total shown in the footer. An aggregation gets its own aggregate function
        /// re-applied to the last column's expression over the grid iterator; a count-with-ref gets
        /// a copy of the count named ident. Plain values, attributes, references, special SQL and
        /// exists-with-ref give null, so no footer is made; unlisted kinds throw.
        /// </summary>
        private Expr tryGetFooterExpr(ValueExpr valexp, Expr newExpr, IterRef @ref, String ident)
        {
            GridCreator c = this;
            ValueExpr a = valexp;
            Expr b = null;
            if (a.isConstVal() || a.isParentheses() || a.isValueParam() || a.isUnary() || a.isEmpty() ||
                a.isBinaryExpr() || a.isMultiExpr() || a.isAttribute() || a.isValueRef() || a.isExprRef() ||
                a.isError() || a.isSpecialSql())
            {
            }
            else if (a.isAggregationWithRef())
                b = c.createAggregation(newExpr, @ref, ident, a.asAggregationWithRef().getAggrFunc());
            else if (a.isExistsWithRef())
            {
            }
            else if (a.isCountWithRef())
                b = Expr.create(ident, ExprKind.createGlobal(RSQueryVarRef.create(ValueExpr.createCountWithRef(a.asCountWithRef()))));
            else
                throw ManipErrors.inconsistentSchema()
                    ;
            return b;
        }

        private static Length createDefaultGridIndent()
        {
            return DEFAULT_GRID_INDENT;
        }

        /// <summary>
        /// The result is named id; its iterator refers to baseRef by identifier, and its operand
        /// refers to expr by expr's id, so the footer aggregates whatever the last column shows on
        /// each row.
        /// </summary>
        private Expr createAggregation(Expr expr, IterRef baseRef, String id, AggrFunction func)
        {
            String a = expr.getId();
            Expr b = Expr.create(id,
                     ExprKind.createGlobal(RSQueryVarRef.create(
                                 ValueExpr.createAggregationWithRef(
                                     AggregationWithRefExpr.create(ForExprVal.createRef(baseRef.getIdent()
                                             ), ValueExpr.createExprRef(a), func
                                             )
                                     )))
                 );
            return b;
        }

        /// <summary>
        /// Derives the header text for the last column. An attribute gives its user-friendly name
        /// when an entity is known, and otherwise its key; special SQL gives the SQL text itself.
        /// Exists- and count-with-ref give the reference name when they point at a reference rather
        /// than an inline for-expression. All other listed kinds give "", and unlisted ones throw.
        /// </summary>
        private String getColumName(ValueExpr exp, EntityRef refOrNull, UFSchema ufn)
        {
            ValueExpr a = exp;
            ForExprVal b, c;
            String d = "";
            if (a.isConstVal() || a.isParentheses() || a.isValueParam() || a.isEmpty() || a.isUnary() ||
                a.isBinaryExpr() || a.isMultiExpr())
            {
            }
            else if (a.isAttribute())
            {
                if (refOrNull == null)
                    d = a.asAttribute().getAttrRef().getKey();
                else
                    d = UFNFactory.create().getAttrUFName(ufn.getNames(), refOrNull,
                            a.asAttribute().getAttrRef()
                        );
            }
            else if (a.isValueRef() || a.isExprRef() || a.isError())
            {
            }
            else if (a.isSpecialSql())
                d = a.asSpecialSql();
            else if (a.isAggregationWithRef())
            {
            }
            else if (a.isExistsWithRef())
            {
                b = a.asExistsWithRef();
                if (b.isForExpr())
                {
                }
                else if (b.isRef())
                    d = b.asRef();
                else
                    throw ManipErrors.inconsistentSchema()
                        ;
            }
            else if (a.isCountWithRef())
            {
                c = a.asCountWithRef();
                if (c.isForExpr())
                {
                }
                else if (c.isRef())
                    d = c.asRef();
                else
                    throw ManipErrors.inconsistentSchema()
                        ;
            }
            else
                throw ManipErrors.inconsistentSchema()
                    ;
            return d;
        }

        /// <summary>
        /// Turns a field into a value expression evaluated in env. For an attribute, the link path
        /// is followed from the entity first: a path that resolves to an entity switches to that
        /// entity, while an unknown or null result keeps the current one. The attribute is then
        /// read with an empty path, because the path has already been applied. An aggregated path
        /// wraps the attribute in an aggregation; expression fields are returned unchanged, and
        /// other shapes throw.
        /// </summary>
        private ValueExpr createValueExprForColumn(ERSchema erschema, EntityRef @ref, AdvExprEntityField field,
            QueryEnv env)
        {
            GridCreator j = this;
            EntityFieldAttrOrExpr a = field.getAttrOrExpr();
            ScalarLinkPath b;
            LinkPath c;
            AggrLinkPath d;
            EntityRefOption e;
            ForExpr f;
            ForExprVal g;
            EntityRefOption h;
            ValueExpr i;
            if (a.isAttr())
            {
                b = field.getLinkPath();
                if (b.isSimple())
                {
                    c = b.asSimple();
                    h = DataEnvManip.tryGetEntityFromPath(erschema, @ref.getEntityName(), c);
                    if (h != null)
                    {
                        if (h.isEntity())
                            @ref = h.asEntity();
                        else
                        {
                            if (h.isUnknown())
                            {
                            }
                            else
                                throw ManipErrors.inconsistentSchema()
                                    ;
                        }
                    }
                    // The env reference comes from the stack entry whose entity name matches; see
                    // getEnvRefForEntity.
                    i = ValueExpr.createAttribute(AttrValueExpr.create(j.getEnvRefForEntity(env, @ref.getEntityName()),
                                a.asAttr(), LinkPath.EMPTY
                            ));
                }
                else
                {
                    if (b.isAggr())
                    {
                        d = b.asAggr();
                        c = d.getLinkPath();
                        e = DataEnvManip.tryGetEntityFromPath(erschema, @ref.getEntityName(), c);
                        if (e != null)
                        {
                            if (e.isEntity())
                                @ref = e.asEntity();
                            else
                            {
                                if (e.isUnknown())
                                {
                                }
                                else
                                    throw ManipErrors.inconsistentSchema()
                                        ;
                            }
                        }
                        // The for-expression spans every instance of the resolved entity, filtered
                        // only by TRUE_FILTER, and the aggregation uses the link path's
                        // aggregation kind.
                        f = ForExpr.mkForEntity(DomainExpr.createAll(@ref), TRUE_FILTER);
                        g = ForExprVal.createForExpr(f);
                        i = ValueExpr.mkAggregationWithRef(g,
                                ValueExpr.createAttribute(AttrValueExpr.create(j.getEnvRefForEntity(env,
                                            @ref.getEntityName()), a.asAttr(), LinkPath.EMPTY
                                        )), d.getAggrKind());
                    }
                    else
                        throw ManipErrors.inconsistentSchema()
                            ;
                }
            }
            else
            {
                if (a.isExpr())
                    i = a.asExpr();
                else
                    throw ManipErrors.inconsistentSchema();
            }
            return i;
        }

        /// <summary>
        /// Scans the stack's entities in order and returns the env reference of the first one whose
        /// entity name matches exactly; with no match, the result is the local reference (0, 0).
        /// </summary>
        private EnvRef getEnvRefForEntity(QueryEnv env, String entityName)
        {
            EntityInfoArray a = DataEnvHelpers.getStackEntitiesInfo(env);
            EnvRef b = EnvRef.mkLocal(0, 0);
            int c;
            EnvRef d = b;
            for (c = 0; c < a.size(); c++)
                {
                    if (StringImpl.compareTo(a.@get(c).getEntity().getEntityName(), entityName) == 0)
                    {
                        d = a.@get(c).getEnvRef();
                        break;
                    }
                }
            return d;
        }

        /// <summary>
        /// Yields an aggregation's iterator or a count's own for-expression value. The listed
        /// non-iterating kinds, including exists-with-ref, give null, and unlisted kinds throw.
        /// createGridFromExpr looks up the grid's entity from this result.
        /// </summary>
        private ForExprVal tryGetIter(ValueExpr expr)
        {
            ForExprVal a;
            if (expr.isAggregationWithRef())
                a = expr.asAggregationWithRef().getIter();
            else
            {
                if (expr.isCountWithRef())
                    a = expr.asCountWithRef();
                else
                {
                    if (expr.isConstVal() || expr.isParentheses() || expr.isEmpty() || expr.isValueParam() ||
                        expr.isUnary() || expr.isBinaryExpr() || expr.isMultiExpr() || expr.isAttribute() ||
                        expr.isValueRef() || expr.isExprRef() || expr.isError() || expr.isSpecialSql() ||
                        expr.isExistsWithRef())
                    {
                        a = null;
                    }
                    else
                        throw ManipErrors.inconsistentSchema()
                            ;
                }
            }
            return a;
        }

        /// <summary>
        /// Only an aggregation contributes a last column, namely its inner expression;
        /// count-with-ref gives null here even though tryGetFooterExpr still builds a footer total
        /// for it.
        /// </summary>
        private ValueExpr tryGetExprForLastColumn(ValueExpr val)
        {
            ValueExpr a = null;
            if (val.isConstVal() || val.isParentheses() || val.isValueParam() || val.isEmpty() || val.isUnary() ||
                val.isBinaryExpr() || val.isMultiExpr() || val.isAttribute() || val.isValueRef() ||
                val.isExprRef() || val.isError() || val.isSpecialSql() || val.isExistsWithRef() ||
                val.isCountWithRef())
            {
            }
            else if (val.isAggregationWithRef())
                a = val.asAggregationWithRef().getExpr();
            else
                throw ManipErrors.inconsistentSchema()
                    ;
            return a;
        }

        /// <summary>
        /// Prefers the user-friendly name of the entity in refOrNull; when there is no entity, or
        /// its name is empty, a fresh identifier is generated from dict.
        /// </summary>
        private String getIdent(UFSchema ufs, AdvExprRef refOrNull, ForExpr forExpr, ExprDict dict)
        {
            String a = "";
            if (refOrNull != null)
                a = UFNFactory.create().getEntityUFName(ufs.getNames(), refOrNull.getRef());
            if (StringImpl.length(a) == 0)
                a = IdentGenerator.getIdent(dict);
            return a;
        }
    }
}
