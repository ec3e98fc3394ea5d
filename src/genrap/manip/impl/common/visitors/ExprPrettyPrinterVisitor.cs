/*
 * Walks report data as a DataWalkerVisitor and turns each schema expression into text through the
 * supplied Printer, collecting the texts keyed by expression id. Every walk method returns its
 * node unchanged, so the visitor only gathers output, which is read through getResult after the
 * walk.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using genrap.reportschema;

namespace genrap.manip.impl.common.visitors {
    [JavaInterfaces("1;genrap/manip/impl/common/visitors/DataWalkerVisitor;")]
    public class ExprPrettyPrinterVisitor : DataWalkerVisitor {
        /// <summary>
        /// Starts EMPTY and grows by one put for each walked expression, so a read during the walk
        /// shows only the texts gathered so far.
        /// </summary>
        private ExprsText exprsText;
        private readonly ExprPrettyPrinterVisitor.Printer printer;
        
        public ExprPrettyPrinterVisitor(ExprPrettyPrinterVisitor.Printer printer) {
            this.exprsText = ExprsText.EMPTY;
            this.printer = printer;
        }

        /// <summary>
        /// Prompts, grids, charts and identifier expressions are returned unchanged, and none of
        /// them adds any text.
        /// </summary>
        public virtual ParamPrompt walkPrompt(QueryEnv env, ParamPrompt prompt) {
            return prompt;
        }
		
        public virtual RSGrid walkGrid(QueryEnv env, RSGrid grid) {
            return grid;
        }
		
        public virtual RSChart walkChart(QueryEnv env, RSChart chart) {
            return chart;
        }
		
        public virtual IdentExpr walkExpr(QueryEnv env, string id, IdentExpr expr) {
            return expr;
        }

        public virtual genrap.reportschema.document.Expr walkExpr(QueryEnv env, QueryEnv folioEnv, genrap.reportschema.document.Expr expr, ExprOrigin origin) {
            // Both environments go to the printer because folio expressions are resolved against
            // the folio stack.
            string text = this.printer.print(expr.getExpr(), env, folioEnv);
            // Each expression adds one entry keyed by its id to the collected texts.
            this.exprsText = this.exprsText.put(ExprText.create(expr.getId(), text));
            return expr;
        }
		
        public virtual ExprsText getResult() {
            return this.exprsText;
        }
		
        [JavaInterface]
        [JavaFlags(1545)]
        public interface Printer {
            /// <summary>
            /// The printer receives only the expression kind, not the wrapping Expr, so the id is
            /// never passed to it.
            /// </summary>
            string print(genrap.reportschema.document.ExprKind expr, QueryEnv env, QueryEnv folioEnv);
        }
    }
}
