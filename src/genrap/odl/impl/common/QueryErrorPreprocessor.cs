// Drops the iterations of a query whose iteration expression is an error.
using System;
using genrap.odl.intf.types.query;
namespace genrap.odl.impl.common
{
	/// <summary>
	/// Takes out of a query every iteration whose expression failed (ForExpr error), together with
	/// the node below it: no environment can be built over a failed iteration, so nothing beneath
	/// it can be resolved. Variables, parameters and the other iterations are kept as they are.
	/// </summary>
	public class QueryErrorPreprocessor
	{
		public static RSQuery process(RSQuery query)
		{
			return query.setRoot(process(query.getRoot()));
		}

		private static RSQueryNode process(RSQueryNode node)
		{
			QueryIters iters = node.getIters();
			QueryIters result = QueryIters.EMPTY;
			for (int i = 0; i < iters.size(); i++)
			{
				QueryIter iter = iters.get(i);
				if (!iter.getExpr().getIter().isError())
				{
					result = result.add(iter.setNode(process(iter.getNode())));
				}
			}
			return node.setIters(result);
		}
	}
}
