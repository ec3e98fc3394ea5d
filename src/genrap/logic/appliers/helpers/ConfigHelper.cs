/*
 * Translates between variant types of the config layer and the logic layer. A config zoom becomes
 * a logic zoom, and logic colours and query data limits become their config equivalents. Each
 * converter tests the known variant kinds in turn and throws through ocean.common.Err, passing the
 * value, when none of them matches.
 */
using System.Runtime.CompilerServices;

using genrap;
using genrap.config;
using genrap.logic.intf.appliers;

namespace genrap.logic.appliers.helpers
{
    public class ConfigHelper
    {
        /// <summary>
        /// Only the normal zoom carries a value, which asNormal hands over unchanged; page-width
        /// and all-page zooms are recreated without arguments.
        /// </summary>
        public static genrap.logic.intf.appliers.Zoom convertToLogApp(genrap.config.Zoom z)
        {
            if (z.isNormal())
            {
                return genrap.logic.intf.appliers.Zoom.createNormal(z.asNormal());
            }
            else if (z.isPageWidth())
            {
                return genrap.logic.intf.appliers.Zoom.createPageWidth();
            }
            else if (z.isAllPage())
            {
                return genrap.logic.intf.appliers.Zoom.createAllPage();
            }
            else
            {
                throw ocean.common.Err.errM(z);
            }
        }

        private static genrap.config.RGBColor convert(genrap.logic.intf.types.RGBColor c)
        {
            return genrap.config.RGBColor.create(c.getR(), c.getG(), c.getB());
        }

        public static genrap.config.RGBColors convert(genrap.logic.intf.types.RGBColors c)
        {
            // Starts from the empty list and reassigns the result of add for each colour, so
            // source order is kept. An input of size 0 returns EMPTY itself.
            genrap.config.RGBColors l = genrap.config.RGBColors.EMPTY;
            for (int i = 0; i < c.size(); i++)
            {
                l = l.add(convert(c.get(i)));
            }
            return l;
        }

        public static genrap.config.DataLimit convert(genrap.odl.intf.types.query.DataLimit c)
        {
            if (c.isFetchAll())
            {
                return genrap.config.DataLimit.createFetchAll();
            }
            else if (c.isRowLimit())
            {
                return genrap.config.DataLimit.createRowLimit(c.asRowLimit());
            }
            else
            {
                throw ocean.common.Err.errM(c);
            }
        }
    }
}
