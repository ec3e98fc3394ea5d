// Values of the expressions that conditional formatting reads, as they are collected level by
// level while walking nested grids.
using genrap.geom.data.types;

namespace genrap.geom.data.expr
{
    public class ExprValuesHelper
    {
        /// <summary>
        /// All values of both; for a key in both, the newer value wins.
        /// </summary>
        public static ExprValues merge(ExprValues older, ExprValues newer)
        {
            ExprValues result = older;
            ExprValues.Entry[] entries = newer.getAll();
            for (int i = 0; i < entries.Length; i++)
            {
                result = result.put(entries[i].key, entries[i].value);
            }
            return result;
        }
    }
}
