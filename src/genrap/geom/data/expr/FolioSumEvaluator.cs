/*
 * Adds up one column of a grid array over a row range chosen by the folio-sum kind and the page
 * breaks in ExprEnv, giving the decimal total or the error string.
 */
using genrap.geom.data.types;
using genrap.geom.data.expr;
using genrap.reportschema.document;

using ocean.common;

namespace genrap.geom.data.expr
{
	public class FolioSumEvaluator
	{
		public static string calculateFolioSum(NewFolioSum sum, string id, DataAccessor data, ExprEnv env, string gridIterIdent)
		{
			DataAccessor.Array array = data.getArray(gridIterIdent);
			
			FolioSumKind kind = sum.getKind();
			
			// Bounds are inclusive: with last break 9 and current break 19, a current-page sum
			// adds rows 10 to 19, before-page rows 0 to 9, before-next-page rows 0 to 19.
			int from, to;
			if (kind.isBeforeNextPage())
			{
				from = 0;
				to = env.getCurrentPageBreakRow();
			}
			else if (kind.isBeforePage())
			{
				from = 0;
				to = env.getLastPageBreakRow();
			}
			else if (kind.isCurPage())
			{
				from = env.getLastPageBreakRow() + 1;
				to = env.getCurrentPageBreakRow();
			}
			else
			{
				throw genrap.geom.common.GeomErr.err();
			}
			
			return FolioSumEvaluator.sum(array, id, from, to, data);
		}

		private static string sum(DataAccessor.Array array, string varIdent, int from, int to, DataAccessor data)
		{
			BigNum sum = BigNum.ZERO;
			
			for (int rowNr = from; rowNr <= to; rowNr++)
			{
				DataString val = array.get(rowNr).getString(varIdent);
				
				string str = val.getVal();
				
				DataStringKind info = val.getKind();
				
				// Info values are skipped; an error value, or normal text that is not a decimal,
				// returns the error string at once.
				if (info.isNormal())
				{
					BigNum curr = BigNum.tryParseDecimal(str);
					if (null == curr)
					{
						return data.getSdd().getError();
					}
					else
					{
						sum = BigNum.add(sum, curr);
					}
				}
				else if (info.isInfo())
				{
					continue;
				}
				else if (info.isErr())
				{
					return data.getSdd().getError();
				}
				else
				{
					throw ocean.common.Err.errM(info);
				}
			}
			
			string result;
			// An empty range, such as both breaks at 5 for a current-page sum, still reports an
			// error when row 0 of the column holds one.
			if (from > to && FolioSumEvaluator.hasError(array, varIdent))
			{
				result = data.getSdd().getError();
			}
			else
			{
				result = BigNum.toStringDecimal(sum);
			}
			
			return result;
		}

		private static bool hasError(DataAccessor.Array array, string varIdent)
		{
			bool result;
			if (array.size() > 0)
			{
				result = array.get(0).getString(varIdent).getKind().eq(DataStringKind.createErr());
			}
			else
			{
				result = false;
			}
			
			return result;
		}
	}
}
