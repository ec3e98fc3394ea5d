/*
 * Checks that a row pointer still has work in it. The condition given to GeomErr.ensure is the
 * negation of isWholeRowLayouted, which is true only when every cell pointer is inside with no
 * further line. So the condition holds when some pointer is at its beginning or inside a
 * continuing line, and it does not hold for an empty pointer list.
 */
using genrap.reportschema;
using genrap.geom.common;
using ocean.common;

namespace genrap.geom.layout.@base
{
	public class TableValidator
	{
		public static void validate(TableRowLinePtr start)
		{
			bool negate = true;
			GeomErr.ensure(isWholeRowLayouted(start.getCellLines()) ^ negate);
		}

		private static bool isWholeRowLayouted(CellLinePtrs cellPtrs)
		{
			for (int i = 0; i < cellPtrs.size(); i++)
			{
				CellLinePtrKind kind = cellPtrs.get(i).getKind();
                if (kind.isBegin())
                {
                    return false;
                }
				else if (kind.isInside())
				{
					RSLinePtrOption option = kind.asInside();
					if (option.isLine())
					{
						return false;
					}
					else if (option.isNone())
					{
						continue;
					}
					else
					{
						throw Err.errM(option);
					}
				}
				else
				{
					throw Err.errM(kind);
				}
			}
			return true;
		}
	}
}
