/*
 * Renames identifiers in clip content so they do not clash with the expressions already in a
 * target report. It extracts the report's expressions and the clip's expressions, then builds an
 * IdDict that maps old ids to new ones. The clip is rewritten by walking it with an
 * IdChangeVisitor built from that map. When a destination grid name is given and the clip is a
 * single grid, the grid's base-ref ident is mapped straight to that name and left out of the clash
 * renaming.
 */
using System;
using genrap.manip.impl.common;
using genrap.manip.impl.common.visitors;
using genrap.manip.impl.common.helpers;
using genrap.manip.impl.err;
using ocean.common;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;

namespace genrap.manip.impl.common
{
    public class IdentMaker
    {
        public static RSContent makeIdents(RSContent clipContent,
            ReportSchema rs, String destGridNameOrNull)
        {
            ExprDict exprs = ExpressionExtractor.extract(rs, null);
            RSContent result = makeIdents(clipContent, destGridNameOrNull, exprs,
                rs.getEntityParams(), rs.getValueParams());
            return result;
        }

        public static RSContent makeIdents(RSContent clipContent, String destGridNameOrNull,
            ExprDict exprs, RSEntityParams entityParams, RSQueryValueParams queryParams)
        {
            QueryEnv env = genrap.manip.impl.common.helpers.DataEnvHelpers.createEmpty(
                entityParams, queryParams);

            // The clip's expressions are extracted in an environment that holds only the
            // parameters, with an empty stack.
            ExprDict clipExprs = ExpressionExtractor.extract(clipContent, null, env);

            IdDict newIds = IdDict.EMPTY;
            if (destGridNameOrNull != null)
            {
                // Only a clip made of exactly one grid takes the destination name. Removing its
                // ident from clipExprs keeps getIdChangeVisitor from replacing that mapping with a
                // generated name.
                RSGrid clipGrid = tryGetGrid(clipContent);
                if (clipGrid != null)
                {
                    String gridIdent = clipGrid.getBaseRef().getIdent();
                    newIds = newIds.put(gridIdent, destGridNameOrNull);
                    clipExprs = clipExprs.remove(gridIdent);
                }
            }
            IdChangeVisitor visitor = getIdChangeVisitor(exprs, clipExprs, newIds);
            return makeIdents(visitor, env, clipContent);
        }

        public static RSContent makeIdents(IdChangeVisitor visitor,
            QueryEnv env, RSContent content)
        {
            // The rewrite walk runs without an ER schema.
            DataWalker walker = new DataWalker(null);
            return walker.walk(env, content, visitor);
        }

        /// <summary>
        /// Each clip id that already exists among the report's expressions, or is empty, gets a
        /// similar ident chosen against allExprs. allExprs holds both the report and clip
        /// expressions, so a new id also avoids the clip's own ids.
        /// </summary>
        public static IdChangeVisitor getIdChangeVisitor(
            ExprDict exprs, ExprDict clipExprs, IdDict newIds)
        {
            ExprDict allExprs = concat(exprs, clipExprs);
            NamedExpr[] clipExprArray = clipExprs.getAll();
            for (int i = 0; i < clipExprArray.Length; ++i)
            {
                NamedExpr clipExpr = clipExprArray[i];
				if (clipExpr == null)
				{
					throw ManipErrors.internalError();
				}
                String id = clipExpr.getId();
                if ((exprs.tryGet(id) != null) || (id == ""))
                {
                    id = genrap.manip.impl.common.helpers.IdentGenerator.getSimilarIdent(id,
                        allExprs);

                    // A placeholder with an unsupported kind, an empty stack and an "other" origin
                    // is added only to reserve the new name. This way a later clip id cannot be
                    // given the same generated ident.
                    allExprs = allExprs.put(
                        NamedExpr.create(id,
                            NamedExprKind.createUnsupported(),
                            EnvStack.EMPTY,
                            ExprOrigin.createOther()));
                    newIds = newIds.put(clipExpr.getId(), id);
                }
            }
            return new IdChangeVisitor(newIds, clipExprs);
        }

        /// <summary>
        /// Adds each expression of the second dictionary to the first. A null entry throws an
        /// internal error.
        /// </summary>
        private static ExprDict concat(ExprDict exprs1, ExprDict exprs2)
        {
            NamedExpr[] e2Array = exprs2.getAll();
            for (int i = 0; i < e2Array.Length; ++i)
            {
                NamedExpr expr = e2Array[i];
				if (expr == null)
				{
					throw ManipErrors.internalError();
				}
                exprs1 = exprs1.put(expr);
            }
            return exprs1;
        }

        /// <summary>
        /// Returns the grid only when the content has exactly one element and that element is a
        /// grid. An empty content, several elements, or a lone table, page break, paragraph or
        /// chart gives null. Any other element kind throws inconsistentSchema.
        /// </summary>
        private static RSGrid tryGetGrid(RSContent insertContent)
        {
            if (insertContent.getElems().size() == 0)
                return null;

            if (insertContent.getElems().size() != 1)
                return null;

            RSContentElem elem = insertContent.getElems().get(0);

            if (elem.isTable() || elem.isPageBr() || elem.isPar() || elem.isChart())
                return null;

            if (elem.isGrid())
                return elem.asGrid();

            throw ManipErrors.inconsistentSchema();
        }
    }
}
