/*
 * Writes a query tree back into report schema content, walking the same structure as
 * QueryExtractor in reverse: each global reference gets the value expression of the node variable
 * whose key equals its Expr id, and each grid or chart base reference gets the expression of the
 * iterator keyed by its ident. A QueryUpdater holds the node for one scope; at a grid or chart it
 * finds the matching iterator and hands that iterator's child node to a new instance for the
 * columns, series and labels, while headers, footers and content modifiers stay with the current
 * node. Each step assigns the results of set and put calls and returns them, so callers must use
 * the returned value.
 */
namespace genrap.manip.impl.data {
    public class QueryUpdater {
        /// <summary>
        /// Node for the current scope; variables and iterators are looked up here.
        /// </summary>
        private readonly genrap.odl.intf.types.query.RSQueryNode node;
        public static genrap.reportschema.document.RSContent updateNode(genrap.reportschema.document.RSContent content, genrap.odl.intf.types.query.RSQueryNode node) {
            QueryUpdater b = new QueryUpdater(node);
            return b.process(content);
        }
        /// <summary>
        /// Not static, yet it still builds a separate updater bound to the child node it is given.
        /// </summary>
        private genrap.reportschema.document.RSGridColumns updateNode(genrap.reportschema.document.RSGridColumns columns, genrap.odl.intf.types.query.RSQueryNode node) {
            QueryUpdater b = new QueryUpdater(node);
            return b.process(columns);
        }
        public static genrap.reportschema.document.RSGrid updateNode(genrap.reportschema.document.RSGrid grid, genrap.odl.intf.types.query.RSQueryNode node) {
            QueryUpdater b = new QueryUpdater(node);
            return b.process(grid);
        }
        private static genrap.reportschema.document.RSChartSerieArray updateNode(genrap.reportschema.document.RSChartSerieArray series, genrap.odl.intf.types.query.RSQueryNode node) {
            QueryUpdater b = new QueryUpdater(node);
            return b.process(series);
        }
        private static genrap.reportschema.document.RSChartLabels updateNode(genrap.reportschema.document.RSChartLabels labels, genrap.odl.intf.types.query.RSQueryNode node) {
            QueryUpdater b = new QueryUpdater(node);
            return b.process(labels);
        }
        private QueryUpdater(genrap.odl.intf.types.query.RSQueryNode node) {
            this.node = node;
        }
        /// <summary>
        /// The increment clause does the work: put stores the processed element at index b before b
        /// advances, and the reassigned collection is what setElems receives.
        /// </summary>
        private genrap.reportschema.document.RSContent process(genrap.reportschema.document.RSContent content) {
            QueryUpdater d = this;
            genrap.reportschema.document.RSContentElems a = content.getElems();
            int b;
            for (b = 0; b < a.size(); a = a.put(b, d.process(a.@get(b))), b++) {
            }
            content = content.setElems(a);
            // All content modifiers, grid-cell ones included, resolve against this node; that
            // works because tryGetQueryVar also searches the iterators' child vars, where
            // QueryExtractor put grid-cell modifier variables.
            content = content.setContentModifiers(d.process(content.getContentModifiers()));
            return content;
        }
        private genrap.reportschema.document.RSContentModifierArray process(genrap.reportschema.document.RSContentModifierArray mods) {
            QueryUpdater c = this;
            int a;
            // Each pass puts the processed modifier back at index a; mods is reassigned, so the
            // returned value holds every replacement.
            for (a = 0; a < mods.size(); mods = mods.put(a, c.process(mods.@get(a))), a++) {
            }
            return mods;
        }
        private genrap.reportschema.document.RSContentModifier process(genrap.reportschema.document.RSContentModifier mod) {
            QueryUpdater b = this;
            return mod.setExpr(b.process(mod.getExpr()));
        }
        /// <summary>
        /// Page breaks pass through unchanged; every other kind is unwrapped, processed and
        /// rewrapped with its own factory.
        /// </summary>
        private genrap.reportschema.document.RSContentElem process(genrap.reportschema.document.RSContentElem elem) {
            QueryUpdater b = this;
            genrap.reportschema.document.RSContentElem a;
            if (elem.isPar()) {
                a = genrap.reportschema.document.RSContentElem.createPar(b.process(elem.asPar()));
            } else if (elem.isTable()) {
                a = genrap.reportschema.document.RSContentElem.createTable(b.process(elem.asTable()));
            } else if (elem.isGrid()) {
                a = genrap.reportschema.document.RSContentElem.createGrid(b.process(elem.asGrid()));
            } else if (elem.isPageBr()) {
                a = elem;
            } else if (elem.isChart()) {
                a = genrap.reportschema.document.RSContentElem.createChart(b.process(elem.asChart()));
            } else {
                throw errM();
            }
            return a;
        }
        /// <summary>
        /// Throws wrongData when this node has no iterator for the base ref ident; series and
        /// labels resolve against that iterator's child node, and the new base ref is set last on
        /// the returned chart.
        /// </summary>
        private genrap.reportschema.document.RSChart process(genrap.reportschema.document.RSChart chart) {
            QueryUpdater e = this;
            genrap.reportschema.document.IterRef a = chart.getBaseRef();
            genrap.odl.intf.types.query.QueryIter b = tryGetQueryIter(node, a.getIdent());
            if (b == null) {
                throw err();
            }
            genrap.reportschema.document.IterRef c = e.update(b.getExpr(), a);
            chart = chart.setSeries(updateNode(chart.getSeries(), b.getNode()));
            chart = chart.setXLabels(updateNode(chart.getXLabels(), b.getNode()));
            return chart.setBaseRef(c);
        }
        /// <summary>
        /// Rebuilds each serie with only its expression replaced, copying line style, fill colour,
        /// label and the description flag; an empty array gives EMPTY.
        /// </summary>
        private genrap.reportschema.document.RSChartSerieArray process(genrap.reportschema.document.RSChartSerieArray series) {
            QueryUpdater g = this;
            genrap.reportschema.document.RSChartSerieArray a = genrap.reportschema.document.RSChartSerieArray.EMPTY;
            int b, c;
            genrap.reportschema.document.RSChartSerie d;
            genrap.reportschema.document.FormatExpr e;
            for (b = series.size(), c = 0; c < b; c++) {
                d = series.@get(c);
                e = g.process(d.getExpr());
                a = a.@add(genrap.reportschema.document.RSChartSerie.create(e, d.getLineStyle(), d.getFillColor(), d.getLabel(), d.getHasDesc()));
            }
            return a;
        }
        private genrap.reportschema.document.RSChartLabels process(genrap.reportschema.document.RSChartLabels labels) {
            QueryUpdater b = this;
            return genrap.reportschema.document.RSChartLabels.create(b.process(labels.getExpr()));
        }
        private genrap.reportschema.document.RSPar process(genrap.reportschema.document.RSPar par) {
            QueryUpdater d = this;
            genrap.reportschema.document.RSParElems a = par.getElems();
            int b;
            for (b = 0; b < a.size(); a = a.put(b, d.process(a.@get(b))), b++) {
            }
            return par.setElems(a);
        }
        /// <summary>
        /// Only expression elements change; each listed static kind is returned as is, and any
        /// unlisted kind throws.
        /// </summary>
        private genrap.reportschema.document.RSParElem process(genrap.reportschema.document.RSParElem elem) {
            QueryUpdater c = this;
            genrap.reportschema.document.RSParElemKind a = elem.getKind();
            genrap.reportschema.document.RSParElem b;
            if (a.isExpr()) {
                b = elem.setKind(genrap.reportschema.document.RSParElemKind.createExpr(c.process(a.asExpr())));
            } else if (a.isBr() || a.isHTab() || a.isImage() || a.isNbsp() || a.isText() || a.isAnchor() || a.isBarcode()) {
                b = elem;
            } else {
                throw errM();
            }
            return b;
        }
        private genrap.reportschema.document.FormatExpr process(genrap.reportschema.document.FormatExpr expr) {
            QueryUpdater b = this;
            return expr.setExpr(b.process(expr.getExpr()));
        }
        private genrap.reportschema.document.RSTable process(genrap.reportschema.document.RSTable table) {
            QueryUpdater d = this;
            genrap.reportschema.document.RSTableRows a = table.getRows();
            int b;
            for (b = 0; b < a.size(); a = a.put(b, d.process(a.@get(b))), b++) {
            }
            return table.setRows(a);
        }
        private genrap.reportschema.document.RSTableRow process(genrap.reportschema.document.RSTableRow row) {
            QueryUpdater d = this;
            genrap.reportschema.document.RSTableCells a = row.getCells();
            int b;
            for (b = 0; b < a.size(); a = a.put(b, d.process(a.@get(b))), b++) {
            }
            return row.setCells(a);
        }
        /// <summary>
        /// A table cell is rebuilt with processed content, a covered option is returned as is, and
        /// anything else throws inconsistentSchema.
        /// </summary>
        private genrap.reportschema.document.RSTableCellOption process(genrap.reportschema.document.RSTableCellOption cell) {
            QueryUpdater d = this;
            genrap.reportschema.document.RSTableCell a;
            genrap.reportschema.document.RSCell b;
            genrap.reportschema.document.RSTableCellOption c;
            if (cell.isTableCell()) {
                a = cell.asTableCell();
                b = a.getCell();
                c = genrap.reportschema.document.RSTableCellOption.createTableCell(a.setCell(b.setContent(d.process(b.getContent()))));
            } else if (cell.isCovered()) {
                c = cell;
            } else {
                throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
            return c;
        }
        /// <summary>
        /// Headers and footers are processed first with the current node, matching QueryExtractor
        /// which gathers them outside the iterator; then the base ref and the columns take their
        /// data from the iterator keyed by the base ref ident.
        /// </summary>
        private genrap.reportschema.document.RSGrid process(genrap.reportschema.document.RSGrid grid) {
            QueryUpdater d = this;
            grid = d.processHeaders(grid);
            genrap.reportschema.document.IterRef a = grid.getBaseRef();
            genrap.odl.intf.types.query.QueryIter b = tryGetQueryIter(node, a.getIdent());
            if (b == null) {
                throw err();
            }
            // Both the base ref and the columns use the iterator found for the original ident;
            // update changes only the query expression, not the ident.
            grid = grid.setBaseRef(d.update(b.getExpr(), a));
            grid = grid.setColumns(d.updateNode(grid.getColumns(), b.getNode()));
            return grid;
        }
        /// <summary>
        /// Only each column's detail content changes, and the column is put back at the same index.
        /// </summary>
        private genrap.reportschema.document.RSGridColumns process(genrap.reportschema.document.RSGridColumns columns) {
            QueryUpdater e = this;
            int a;
            genrap.reportschema.document.RSGridColumn b;
            genrap.reportschema.document.RSCell c;
            for (a = 0; a < columns.size(); a++) {
                b = columns.@get(a);
                c = b.getDetail();
                c = c.setContent(e.process(c.getContent()));
                columns = columns.put(a, b.setDetail(c));
            }
            return columns;
        }
        private genrap.reportschema.document.RSGrid processHeaders(genrap.reportschema.document.RSGrid grid) {
            QueryUpdater b = this;
            if (grid.tryGetNormalHeader() != null) {
                grid = grid.setNormalHeader(b.process(grid.tryGetNormalHeader()));
            }
            if (grid.tryGetNormalFooter() != null) {
                grid = grid.setNormalFooter(b.process(grid.tryGetNormalFooter()));
            }
            if (grid.tryGetPageHeader() != null) {
                grid = grid.setPageHeader(b.process(grid.tryGetPageHeader()));
            }
            if (grid.tryGetPageFooter() != null) {
                grid = grid.setPageFooter(b.process(grid.tryGetPageFooter()));
            }
            return grid;
        }
        private genrap.reportschema.document.RSGridHeader process(genrap.reportschema.document.RSGridHeader header) {
            QueryUpdater e = this;
            genrap.reportschema.document.RSCells a = header.getCells();
            int b;
            genrap.reportschema.document.RSCell c;
            for (b = 0; b < a.size(); b++) {
                c = a.@get(b);
                c = c.setContent(e.process(c.getContent()));
                a = a.put(b, c);
            }
            return header.setCells(a);
        }
        private genrap.reportschema.document.RSGridPageHeader process(genrap.reportschema.document.RSGridPageHeader header) {
            QueryUpdater b = this;
            return header.setHeader(b.process(header.getHeader()));
        }
        /// <summary>
        /// Replaces only the query expression inside the ref's base query and keeps the rest of the
        /// ref.
        /// </summary>
        private genrap.reportschema.document.IterRef update(genrap.odl.intf.types.query.OrderedForExpr expr, genrap.reportschema.document.IterRef @ref) {
            genrap.odl.intf.types.query.RSQueryBaseRef a = @ref.getQuery();
            a = a.setExpr(expr);
            return @ref.setQuery(a);
        }
        /// <summary>
        /// Linear search for the first iterator whose key equals ident, or null; only this node's
        /// iterators are searched, not nested ones.
        /// </summary>
        private static genrap.odl.intf.types.query.QueryIter tryGetQueryIter(genrap.odl.intf.types.query.RSQueryNode node, string ident) {
            genrap.odl.intf.types.query.QueryIters a = node.getIters();
            int b;
            genrap.odl.intf.types.query.QueryIter c;
            for (b = 0; b < a.size(); b++) {
                if (eq(a.@get(b).getKey(), ident)) {
                    c = a.@get(b);
                    return c;
                }
            }
            c = null;
            return c;
        }
        private genrap.reportschema.document.Expr process(genrap.reportschema.document.Expr expr) {
            QueryUpdater b = this;
            return expr.setExpr(b.process(expr.getExpr(), expr.getId()));
        }
        /// <summary>
        /// Only global references are rewritten, using the Expr id as the variable key; local and
        /// error expressions are returned as is.
        /// </summary>
        private genrap.reportschema.document.ExprKind process(genrap.reportschema.document.ExprKind expr, string id) {
            QueryUpdater c = this;
            genrap.odl.intf.types.query.RSQueryVarRef a;
            genrap.reportschema.document.ExprKind b;
            if (expr.isGlobal()) {
                a = expr.asGlobal();
                a = c.updateVarRef(a, id);
                b = genrap.reportschema.document.ExprKind.createGlobal(a);
            } else if (expr.isLocal()) {
                b = expr;
            } else if (expr.isError()) {
                b = expr;
            } else {
                throw errM();
            }
            return b;
        }
        /// <summary>
        /// Copies the matching variable's value expression into the ref; an identifier variable, as
        /// produced from link identifier parameters, throws wrongData, and any other expression
        /// kind throws inconsistentSchema.
        /// </summary>
        private genrap.odl.intf.types.query.RSQueryVarRef updateVarRef(genrap.odl.intf.types.query.RSQueryVarRef @ref, string id) {
            genrap.odl.intf.types.query.QueryVar a = tryGetQueryVar(node, id);
            genrap.odl.intf.types.query.QueryVarExpr b = a.getExpr();
            genrap.odl.intf.types.query.RSQueryVarRef c;
            if (b.isValueExpr()) {
                c = @ref.setExpr(b.asValueExpr());
            } else {
                if (b.isIdentExpr()) {
                    throw err();
                }
                throw errM();
            }
            return c;
        }
        /// <summary>
        /// Searches this node's vars first, then the vars of each iterator's child node, one level
        /// deep and in iterator order, returning the first key match or null. Example: if key x
        /// sits in both the node's vars and iterator 0's vars, the node's variable is returned.
        /// </summary>
        private static genrap.odl.intf.types.query.QueryVar tryGetQueryVar(genrap.odl.intf.types.query.RSQueryNode node, string ident) {
            genrap.odl.intf.types.query.QueryVars a = node.getVars();
            int b;
            genrap.odl.intf.types.query.QueryVar c;
            int d, e;
            genrap.odl.intf.types.query.QueryVar f, g;
            for (b = 0; b < a.size(); b++) {
                c = a.@get(b);
                if (eq(c.getKey(), ident)) {
                    g = c;
                    return g;
                }
            }
            for (d = 0; d < node.getIters().size(); d++) {
                a = node.getIters().@get(d).getNode().getVars();
                for (e = 0; e < a.size(); e++) {
                    f = a.@get(e);
                    if (eq(f.getKey(), ident)) {
                        g = f;
                        return g;
                    }
                }
            }
            g = null;
            return g;
        }
        /// <summary>
        /// C# string == compares by value, ordinally, and treats two nulls as equal.
        /// </summary>
        private static bool eq(string s1, string s2) {
            return s1 == s2;
        }
        /// <summary>
        /// Used when a lookup in the node finds no iterator or finds a variable of the wrong kind.
        /// </summary>
        private static System.Exception err() {
            return genrap.manip.impl.err.ManipErrors.wrongData();
        }
        /// <summary>
        /// Used when the document holds a variant none of the branches expect.
        /// </summary>
        private static System.Exception errM() {
            return genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
    }
}
