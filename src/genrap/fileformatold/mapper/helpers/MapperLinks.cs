/*
 * Converts content links from the fileformat.types model into the types model. A link keeps its
 * title and takes its selection from MapperContentModifier. Its destination report path is copied
 * element by element, and its optional external link is converted by MapperExpression. Each
 * parameter is either a value expression, handed to MapperExpression, or an identifier expression
 * made of an environment reference from MapperQuery and a link path. Each step of that path is a
 * relationship link, whose optional user-defined relationship takes its equality conditions from
 * MapperOddl.
 */
namespace genrap.fileformatold.mapper.helpers
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using types.document;
	using types.erschema;
	using types.query;

	public class MapperLinks
	{
		public static RSContentLink map(fileformat.types.document.RSContentLink link)
		{
			return RSContentLink.create(link.getTitle(), MapperContentModifier.map(link.getSelection
				()), map(link.getDestRep()), map(link.getParams()), tryMap(link.tryGetExternalLink
				()));
		}

		private static ExprWithId tryMap(fileformat.types.document.ExprWithId idOrNull)
		{
			ExprWithId result;
			// Null gives null, so a link without an external link keeps none.
			if (idOrNull == null)
			{
				result = null;
			}
			else
			{
				result = MapperExpression.map(idOrNull);
			}
			return result;
		}

		private static RSLinkParams map(fileformat.types.document.RSLinkParams @params)
		{
			RSLinkParams result = RSLinkParams.EMPTY;
			for (int i = 0; i < @params.size(); i++)
			{
				result = result.add(map(@params.get(i)));
			}
			return result;
		}

		private static RSLinkParam map(fileformat.types.document.RSLinkParam param)
		{
			return RSLinkParam.create(param.getParamName(), param.getId(), map(param.getExpr
				()));
		}

		private static RSLinkParamExpr map(fileformat.types.document.RSLinkParamExpr expr
			)
		{
			RSLinkParamExpr result;
			// Identifier expressions are tested before value expressions, and a parameter
			// expression that is neither throws.
			if (expr.isIdentExpr())
			{
				result = RSLinkParamExpr.createIdentExpr(map(expr.asIdentExpr()));
			}
			else
			{
				if (expr.isValueExpr())
				{
					result = RSLinkParamExpr.createValueExpr(MapperExpression.map(expr.asValueExpr()
						));
                }
                else
                {
                    throw ocean.common.Err.errM(expr);
                }
			}
			return result;
		}

		private static IdentExpr map(fileformat.types.query.IdentExpr expr)
		{
			return IdentExpr.create(MapperQuery.map(expr.getEnvRef()), map(expr.getLinkPath(
				)));
		}

		public static LinkPath map(fileformat.types.expr.LinkPath linkPath)
		{
			LinkPath result = LinkPath.EMPTY;
			// Steps are appended in index order to an EMPTY start, so an empty path maps to EMPTY.
			for (int i = 0; i < linkPath.size(); i++)
			{
				result = result.add(map(linkPath.get(i)));
			}
			return result;
		}

		private static RelLink map(fileformat.types.expr.RelLink link)
		{
			// The direction and iterate flags pass through unchanged; only the relationship
			// reference and the optional user-defined relationship are converted.
			return RelLink.create(map(link.getRelRef()), link.getForward(), tryMap(link.tryGetUserDefRel
				()), link.getIterate());
		}

		private static UserDefRel tryMap(fileformat.types.expr.UserDefRel relOrNull)
		{
			UserDefRel result;
			if (relOrNull == null)
			{
				result = null;
			}
			else
			{
				result = map(relOrNull);
			}
			return result;
		}

		public static UserDefRel map(fileformat.types.expr.UserDefRel rel)
		{
			return UserDefRel.create(map(rel.getRel()), MapperOddl.map(rel.getEqConds()));
		}

		private static Relationship map(fileformat.types.expr.Relationship rel)
		{
			return Relationship.create(MapperQuery.map(rel.getEntFrom()), MapperQuery.map(rel
				.getEntTo()), MapperOddl.map(rel.getQtyFrom()), MapperOddl.map(rel.getQtyTo()));
		}

		public static RelRef map(fileformat.types.expr.RelRef relRef)
		{
			return RelRef.create(relRef.getRelName());
		}

		private static ReposedReportPath map(fileformat.types.document.ReposedReportPath
			 destRep)
		{
			ReposedReportPath result = ReposedReportPath.EMPTY;
			for (int i = 0; i < destRep.size(); i++)
			{
				// Path elements are added as they are, with no per-element conversion.
				result = result.add(destRep.get(i));
			}
			return result;
		}
	}
}
