/*
 * Walks a report schema's content and collects the global value expressions it references into a
 * query tree: each variable is keyed by its expression's id, and each grid or chart becomes an
 * iterator keyed by its base reference's ident. One QueryExtractor instance gathers vars, iters
 * and the ident set for a single scope. A grid or chart starts a fresh instance for its body, and
 * the node that instance produces becomes the children of the iterator added to the enclosing
 * scope. The addQT overloads descend by element kind, and getQT packages what has been gathered.
 * Instances are only created inside static methods.
 */
namespace genrap.manip.impl.data {
    public class QueryExtractor {
        /// <summary>
        /// Variables gathered in this scope, in the order they were first met.
        /// </summary>
        private genrap.odl.intf.types.query.QueryVars vars;
        private genrap.odl.intf.types.query.QueryIters iters;
        /// <summary>
        /// Idents already used in this scope, shared by variables and iterators, so a var or iter
        /// whose ident is already present is not added again.
        /// </summary>
        private genrap.odl.intf.types.misc.UniqueIdentDict idents;
        private genrap.odl.intf.types.query.QueryVars folioVars;
        /// <summary>
        /// Entity params are converted to references, value params pass through unchanged, and the
        /// tree comes from the schema's content walked in a fresh scope.
        /// </summary>
        public static genrap.odl.intf.types.query.RSQuery extractQuery(genrap.reportschema.document.ReportSchema rs) {
            return genrap.odl.intf.types.query.RSQuery.create(extractRSQueryParams(rs.getEntityParams()), rs.getValueParams(), getQueryTree(rs));
        }
        /// <summary>
        /// Builds a standalone node for one content block with the same walk used for a whole
        /// schema's content.
        /// </summary>
        public static genrap.odl.intf.types.query.RSQueryNode extractNode(genrap.reportschema.document.RSContent content) {
            return getQueryTree(content);
        }
        /// <summary>
        /// Folds the entries into an RSQueryParams starting from EMPTY, reassigning b because put
        /// returns the updated value; with no entries the result is EMPTY.
        /// </summary>
        private static genrap.odl.intf.types.query.RSQueryParams extractRSQueryParams(genrap.reportschema.document.RSEntityParams @params) {
            genrap.reportschema.document.RSEntityParams.Entry[] a = @params.getAll();
            genrap.odl.intf.types.query.RSQueryParams b = genrap.odl.intf.types.query.RSQueryParams.EMPTY;
            int c;
            for (c = 0; c < a.Length; c++) {
                b = b.put(a[c].key, a[c].value.getRef());
            }
            return b;
        }
        private static genrap.odl.intf.types.query.RSQueryNode getQueryTree(genrap.reportschema.document.ReportSchema rs) {
            QueryExtractor b = new QueryExtractor();
            return b.doGetQueryTree(rs);
        }
        private static genrap.odl.intf.types.query.RSQueryNode getQueryTree(genrap.reportschema.document.RSContent rs) {
            QueryExtractor b = new QueryExtractor();
            return b.doGetQueryTree(rs);
        }
        /// <summary>
        /// Node for a lone grid: its headers and footers as top-level vars, plus one iterator for
        /// its base ref holding the column details; no grid-cell modifiers apply.
        /// </summary>
        public static genrap.odl.intf.types.query.RSQueryNode extractNode(genrap.reportschema.document.RSGrid grid) {
            QueryExtractor b = new QueryExtractor();
            return b.doGetQueryTree(grid, genrap.reportschema.document.RSContentModifierArray.EMPTY);
        }
        private genrap.odl.intf.types.query.RSQueryNode doGetQueryTree(genrap.reportschema.document.RSGrid grid, genrap.reportschema.document.RSContentModifierArray gridModifiers) {
            QueryExtractor b = this;
            b.addQT(grid, gridModifiers);
            return b.getQT();
        }
        /// <summary>
        /// Builds the child node of a grid iterator from the column detail contents and the
        /// grid-cell modifiers aimed at this grid; when a page footer is passed, its header
        /// variables are appended after the column variables.
        /// </summary>
        private static genrap.odl.intf.types.query.RSQueryNode getQueryTree(genrap.reportschema.document.RSGridColumns rs, genrap.reportschema.document.RSContentModifierArray modifiers, genrap.reportschema.document.RSGridPageHeader gpfOrNull) {
            QueryExtractor e = new QueryExtractor();
            genrap.odl.intf.types.query.RSQueryNode a = e.doGetQueryTree(rs, modifiers);
            // if a folio exists, extract and add folio variables to the node
            if (gpfOrNull != null) {
                // A second extractor has its own ident set, so the idents gathered by e are not
                // consulted while the footer variables are collected.
                QueryExtractor d = new QueryExtractor();
                genrap.odl.intf.types.query.QueryVars b = d.doGetFolioVars(gpfOrNull);
                a = a.setVars(a.getVars().concat(b));
            }
            return a;
        }
        /// <summary>
        /// Every scope starts empty, and the doGet methods read whatever has accumulated, so each
        /// walk needs a fresh instance.
        /// </summary>
        private QueryExtractor() {
            vars = genrap.odl.intf.types.query.QueryVars.EMPTY;
            iters = genrap.odl.intf.types.query.QueryIters.EMPTY;
            idents = genrap.odl.intf.types.misc.UniqueIdentDict.EMPTY;
            folioVars = genrap.odl.intf.types.query.QueryVars.EMPTY;
        }
        private genrap.odl.intf.types.query.RSQueryNode doGetQueryTree(genrap.reportschema.document.ReportSchema rs) {
            QueryExtractor b = this;
            b.addQT(rs.getContent());
            return b.getQT();
        }
        /// <summary>
        /// Packages the current vars and iters; called after the addQT calls of a doGetQueryTree
        /// variant.
        /// </summary>
        private genrap.odl.intf.types.query.RSQueryNode getQT() {
            return genrap.odl.intf.types.query.RSQueryNode.create(vars, iters);
        }
        private genrap.odl.intf.types.query.RSQueryNode doGetQueryTree(genrap.reportschema.document.RSContent rs) {
            QueryExtractor b = this;
            b.addQT(rs);
            return b.getQT();
        }
        /// <summary>
        /// Columns go before modifiers, so column variables come first, and a modifier reusing an
        /// ident already seen in a column adds nothing.
        /// </summary>
        private genrap.odl.intf.types.query.RSQueryNode doGetQueryTree(genrap.reportschema.document.RSGridColumns rs, genrap.reportschema.document.RSContentModifierArray modifiers) {
            QueryExtractor b = this;
            b.addQT(rs);
            b.addQT(modifiers);
            return b.getQT();
        }
        /// <summary>
        /// Returns the variables collected while walking the header.
        /// </summary>
        private genrap.odl.intf.types.query.QueryVars doGetFolioVars(genrap.reportschema.document.RSGridPageHeader gpf) {
            QueryExtractor b = this;
            b.addQT(gpf.getHeader());
            // Only vars are returned; an iterator produced by a grid or chart inside the header
            // stays in iters and is not part of the result.
            return vars;
        }
        /// <summary>
        /// Registers a global reference as a value-expression variable named by the expression id;
        /// if the ident is already present nothing changes, so several expressions sharing an id
        /// yield one variable, the first one met.
        /// </summary>
        private void putVarRef(genrap.odl.intf.types.query.RSQueryVarRef @ref, string ident) {
            if (idents.tryGet(ident) != null) {
            } else {
                idents = idents.put(ident, ident);
                vars = vars.@add(genrap.odl.intf.types.query.QueryVar.create(ident, genrap.odl.intf.types.query.QueryVarExpr.createValueExpr(@ref.getExpr())));
            }
        }
        /// <summary>
        /// Adds an iterator keyed by the base ref ident, carrying its query expression and child
        /// node; a repeated ident is ignored, so the first grid or chart with that ident wins.
        /// </summary>
        private void putIter(genrap.reportschema.document.IterRef @ref, genrap.odl.intf.types.query.RSQueryNode children) {
            string a = @ref.getIdent();
            if (idents.tryGet(a) != null) {
            } else {
                idents = idents.put(a, a);
                iters = iters.@add(genrap.odl.intf.types.query.QueryIter.create(a, @ref.getQuery().getExpr(), children));
            }
        }
        /// <summary>
        /// Element i receives the grid-cell modifiers whose position is i, so they land in that
        /// grid's child node; the remaining modifiers and the links are then gathered in this
        /// scope. Example: modifiers [gridcells pos 0, normal, gridcells pos 2] over three elements
        /// give element 0 the first, element 2 the third, and the normal one is added afterwards
        /// here.
        /// </summary>
        private void addQT(genrap.reportschema.document.RSContent content) {
            QueryExtractor g = this;
            genrap.reportschema.document.RSContentElems a = content.getElems();
            int b;
            genrap.reportschema.document.RSContentModifierArray c;
            for (b = 0; b < a.size(); b++) {
                c = g.getGridCellModifiers(content.getContentModifiers(), b);
                g.addQT(a.@get(b), c);
            }
            genrap.reportschema.document.RSContentModifierArray d = content.getContentModifiers();
            genrap.reportschema.document.RSContentModifierArray e = genrap.reportschema.document.RSContentModifierArray.EMPTY;
            for (int f = 0; f < d.size(); f++) {
                // Grid-cell modifiers were already handed to their elements in the loop above, so
                // they are excluded to keep them out of this scope.
                if (!d.@get(f).getSelection().isGridCells()) {
                    e = e.@add(d.@get(f));
                }
            }
            g.addQT(e);
            g.addQT(content.getLinks());
        }
        /// <summary>
        /// Keeps the grid-cell selections at exactly pos, in order; grid, normal and table
        /// selections are skipped, and any other selection kind throws inconsistentSchema whatever
        /// pos is.
        /// </summary>
        private genrap.reportschema.document.RSContentModifierArray getGridCellModifiers(genrap.reportschema.document.RSContentModifierArray contentModifiers, int pos) {
            genrap.reportschema.document.RSContentModifierArray a = genrap.reportschema.document.RSContentModifierArray.EMPTY;
            int b;
            genrap.reportschema.document.RSContentModifier c;
            genrap.reportschema.document.RSCondSel d;
            for (b = 0; b < contentModifiers.size(); b++) {
                c = contentModifiers.@get(b);
                d = c.getSelection();
                if (d.isGridCells()) {
                    if (d.asGridCells().getPos() == pos) {
                        a = a.@add(c);
                    }
                } else {
                    if (d.isGrid() || d.isNormal() || d.isTable()) {
                        continue;
                    }
                    throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
                }
            }
            return a;
        }
        /// <summary>
        /// Repository links contribute their parameters, external links contribute their target
        /// expression like any other Expr, and any other destination throws.
        /// </summary>
        private void addQT(genrap.reportschema.document.RSContentLinks links) {
            QueryExtractor d = this;
            for (int a = 0; a < links.size(); a++) {
                genrap.reportschema.document.RSContentLinkDest b = links.@get(a).getLinkDest();
                if (b.isRepository()) {
                    d.addQT(b.asRepository().getParams());
                } else if (b.isExternal()) {
                    genrap.reportschema.document.Expr c = b.asExternal();
                    d.addQT(c.getExpr(), c.getId());
                } else {
                    throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
                }
            }
        }
        /// <summary>
        /// Identifier parameters become ident-expression variables named by the parameter id; value
        /// parameters go through the same global/local/error dispatch as content expressions.
        /// </summary>
        private void addQT(genrap.reportschema.document.RSLinkParams @params) {
            QueryExtractor d = this;
            for (int a = 0; a < @params.size(); a++) {
                genrap.reportschema.document.RSLinkParam b = @params.@get(a);
                genrap.reportschema.document.RSLinkParamExpr c = b.getExpr();
                if (c.isIdentExpr()) {
                    d.putVarRef(b.getId(), c.asIdentExpr());
                } else if (c.isValueExpr()) {
                    d.addQT(c.asValueExpr(), b.getId());
                } else {
                    throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
                }
            }
        }
        /// <summary>
        /// Registers the identifier itself, not a value, as the variable's expression;
        /// QueryUpdater.updateVarRef raises wrongData when it meets such a variable.
        /// </summary>
        private void putVarRef(string ident, genrap.odl.intf.types.query.IdentExpr identExpr) {
            if (idents.tryGet(ident) != null) {
                genrap.manip.impl.err.ManipErrors.internalError();
            } else {
                idents = idents.put(ident, ident);
                vars = vars.@add(genrap.odl.intf.types.query.QueryVar.create(ident, genrap.odl.intf.types.query.QueryVarExpr.createIdentExpr(identExpr)));
            }
        }
        private void addQT(genrap.reportschema.document.RSContentModifierArray selections) {
            QueryExtractor b = this;
            for (int a = 0; a < selections.size(); a++) {
                b.addQT(selections.@get(a));
            }
        }
        private void addQT(genrap.reportschema.document.RSContentModifier modifier) {
            QueryExtractor a = this;
            a.addQT(modifier.getExpr());
        }
        /// <summary>
        /// Page breaks carry no expressions, gridModifiers matter only for grids and are ignored
        /// for the other kinds, and an unknown kind throws.
        /// </summary>
        private void addQT(genrap.reportschema.document.RSContentElem elem, genrap.reportschema.document.RSContentModifierArray gridModifiers) {
            QueryExtractor a = this;
            if (elem.isGrid()) {
                a.addQT(elem.asGrid(), gridModifiers);
            } else {
                if (elem.isPageBr()) {
                } else if (elem.isPar()) {
                    a.addQT(elem.asPar());
                } else if (elem.isTable()) {
                    a.addQT(elem.asTable());
                } else if (elem.isChart()) {
                    a.addQT(elem.asChart());
                } else {
                    throw a.errM();
                }
            }
        }
        /// <summary>
        /// Labels and series are walked in a fresh scope and become the iterator's child node,
        /// while the chart modifiers' expressions stay in this scope; the iterator is added after
        /// them, so it is skipped if a modifier variable already took its ident.
        /// </summary>
        private void addQT(genrap.reportschema.document.RSChart chart) {
            QueryExtractor e = this;
            genrap.reportschema.document.IterRef a = chart.getBaseRef();
            genrap.odl.intf.types.query.RSQueryNode b = getQueryTree(chart);
            genrap.reportschema.document.RSChartModifierArray c = chart.getModifiers();
            for (int d = 0; d < c.size(); d++) {
                e.addQT(c.@get(d).getExpr());
            }
            e.putIter(a, b);
        }
        /// <summary>
        /// Labels come before series, so label variables precede series variables in the child
        /// node.
        /// </summary>
        private genrap.odl.intf.types.query.RSQueryNode doGetQueryTree(genrap.reportschema.document.RSChart chart) {
            QueryExtractor c = this;
            c.addQT(chart.getXLabels().getExpr());
            int a;
            for (a = 0; a < chart.getSeries().size(); a++) {
                c.addQT(chart.getSeries().@get(a).getExpr());
            }
            return c.getQT();
        }
        private static genrap.odl.intf.types.query.RSQueryNode getQueryTree(genrap.reportschema.document.RSChart chart) {
            QueryExtractor b = new QueryExtractor();
            return b.doGetQueryTree(chart);
        }
        private System.Exception errM() {
            return genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
        /// <summary>
        /// Normal and page headers and footers are gathered in this scope, outside the iterator;
        /// the child node holds the column details, the grid-cell modifiers and, through the
        /// page-footer argument, a second copy of the page footer's variables.
        /// </summary>
        private void addQT(genrap.reportschema.document.RSGrid grid, genrap.reportschema.document.RSContentModifierArray gridModifiers) {
            QueryExtractor c = this;
            if (grid.tryGetNormalHeader() != null) {
                c.addQT(grid.tryGetNormalHeader());
            }
            if (grid.tryGetNormalFooter() != null) {
                c.addQT(grid.tryGetNormalFooter());
            }
            if (grid.tryGetPageHeader() != null) {
                c.addQT(grid.tryGetPageHeader().getHeader());
            }
            if (grid.tryGetPageFooter() != null) {
                c.addQT(grid.tryGetPageFooter().getHeader());
            }
            genrap.reportschema.document.IterRef a = grid.getBaseRef();
            genrap.odl.intf.types.query.RSQueryNode b = getQueryTree(grid.getColumns(), gridModifiers, grid.tryGetPageFooter());
            c.putIter(a, b);
        }
        private void addQT(genrap.reportschema.document.RSGridHeader header) {
            QueryExtractor c = this;
            genrap.reportschema.document.RSCells a = header.getCells();
            for (int b = 0; b < a.size(); b++) {
                c.addQT(a.@get(b).getContent());
            }
        }
        private void addQT(genrap.reportschema.document.RSGridColumns rs) {
            QueryExtractor b = this;
            for (int a = 0; a < rs.size(); a++) {
                b.addQT(rs.@get(a).getDetail().getContent());
            }
        }
        private void addQT(genrap.reportschema.document.RSTable table) {
            QueryExtractor c = this;
            genrap.reportschema.document.RSTableRows a = table.getRows();
            for (int b = 0; b < a.size(); b++) {
                c.addQT(a.@get(b).getCells());
            }
        }
        /// <summary>
        /// Covered cells are skipped; an option that is neither a table cell nor covered throws.
        /// </summary>
        private void addQT(genrap.reportschema.document.RSTableCells cells) {
            QueryExtractor c = this;
            for (int a = 0; a < cells.size(); a++) {
                genrap.reportschema.document.RSTableCellOption b = cells.@get(a);
                if (b.isTableCell()) {
                    c.addQT(b.asTableCell().getCell().getContent());
                } else {
                    if (b.isCovered()) {
                        continue;
                    }
                    throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
                }
            }
        }
        private void addQT(genrap.reportschema.document.RSPar par) {
            QueryExtractor c = this;
            genrap.reportschema.document.RSParElems a = par.getElems();
            for (int b = 0; b < a.size(); b++) {
                c.addQT(a.@get(b));
            }
        }
        /// <summary>
        /// Only expression elements carry data; all other element kinds are ignored.
        /// </summary>
        private void addQT(genrap.reportschema.document.RSParElem elem) {
            QueryExtractor a = this;
            if (elem.getKind().isExpr()) {
                a.addQT(elem.getKind().asExpr());
            }
        }
        private void addQT(genrap.reportschema.document.FormatExpr fmtExpr) {
            QueryExtractor a = this;
            a.addQT(fmtExpr.getExpr());
        }
        private void addQT(genrap.reportschema.document.Expr expr) {
            QueryExtractor a = this;
            a.addQT(expr.getExpr(), expr.getId());
        }
        /// <summary>
        /// Only global references become variables, keyed by the Expr's id; local and error
        /// expressions stay out of the query, and unknown kinds throw.
        /// </summary>
        private void addQT(genrap.reportschema.document.ExprKind expr, string id) {
            QueryExtractor a = this;
            if (expr.isGlobal()) {
                a.putVarRef(expr.asGlobal(), id);
            } else {
                if (expr.isLocal()) {
                } else if (expr.isError()) {
                } else {
                    throw a.errM();
                }
            }
        }
    }
}
