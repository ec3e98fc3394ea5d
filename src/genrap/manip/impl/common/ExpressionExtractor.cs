/*
 * Collects the named expressions used in report content by walking the content with a DataWalker
 * and an ExpressionExtractorVisitor, then returning the visitor's ExprDict. The overloads reduce
 * each input to that walk. A whole report starts from an empty environment built from its own
 * parameters. A single content element is wrapped into a one-element content. A paragraph is cut
 * down to one chosen element. extractOuter then subtracts an inner set of expressions by id.
 */
using genrap.manip.impl.common;
using genrap.manip.impl.common.visitors;
using genrap.manip.impl.err;
using ocean.common;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;

namespace genrap.manip.impl.common
{
    public class ExpressionExtractor
    {
        public static ExprDict extract(RSContent content,
            ERSchema schemaOrNull,
            QueryEnv env)
        {
            DataWalker walker = new DataWalker(schemaOrNull);
            ExpressionExtractorVisitor visitor = new ExpressionExtractorVisitor();
            walker.walk(env, content, visitor);

            return visitor.getResult();
        }

        /// <summary>
        /// The report is walked from an environment with an empty stack, holding only the report's
        /// entity and value parameters.
        /// </summary>
        public static ExprDict extract(ReportSchema rs,
            ERSchema schemaOrNull)
        {
            DataWalker walker = new DataWalker(schemaOrNull);
            ExpressionExtractorVisitor visitor = new ExpressionExtractorVisitor();
            walker.walk(
                genrap.manip.impl.common.helpers.
                    DataEnvHelpers.createEmpty(rs.getEntityParams(), rs.getValueParams()),
                rs, visitor);

            return visitor.getResult();
        }

        public static ExprDict extract(RSContentElem contentElem,
            ERSchema schemaOrNull,
            QueryEnv env)
        {
            RSContent content = getContent(contentElem);
            return extract(content, schemaOrNull, env);
        }

        /// <summary>
        /// The element becomes the only element of a content with no modifiers and no links, so the
        /// content overload can walk it.
        /// </summary>
        private static RSContent getContent(RSContentElem contentElem)
        {
            RSContent content = RSContent.create(
                RSContentModifierArray.EMPTY,
                RSContentLinks.EMPTY,
                RSContentElems.EMPTY.add(contentElem));
            return content;
        }

        public static ExprDict extract(RSPar par, int ix,
            ERSchema schemaOrNull, QueryEnv env)
        {
            // An index outside the element list gives an empty result instead of an error. For
            // example, with 3 elements, ix 3 or -1 returns ExprDict.EMPTY.
            if (ix < 0 || ix >= par.getElems().size())
            {
                return ExprDict.EMPTY;
            }

            RSParElem elem = par.getElems().get(ix);
            // The paragraph keeps only the chosen element, so expressions from its other elements
            // are not collected.
            par = par.setElems(RSParElems.EMPTY.add(elem));

            return extract(RSContentElem.createPar(par), schemaOrNull, env);
        }

        /// <summary>
        /// Removes from allExprs every id found in innerExprs. A null entry in the inner set throws
        /// an internal error.
        /// </summary>
        public static ExprDict extractOuter(ExprDict allExprs, ExprDict innerExprs)
        {
            NamedExpr[] innerArray = innerExprs.getAll();
            for (int i = 0; i < innerArray.Length; ++i)
            {
                NamedExpr innerExpr = innerArray[i];
				if (innerExpr == null)
				{
					throw ManipErrors.internalError();
				}
                allExprs = allExprs.remove(innerExpr.getId());
            }
            return allExprs;
        }

        /// <summary>
        /// Walks without an ER schema.
        /// </summary>
        public static ExprDict extract(ReportSchema report)
        {
            return extract(report, null);
        }
    }
}
