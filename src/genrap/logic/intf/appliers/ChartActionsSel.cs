/*
 * Holds five independent flags as an immutable value: bar, stacked bar, pie, line and 3D charts.
 * create accepts any combination, including all false or all true, and each set method returns a
 * copy with one flag changed. eq compares the flags one by one, and ToString prints them as
 * lowercase true or false. GetHashCode folds each flag into a hash that is computed once and
 * cached.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using System.Text;

namespace genrap.logic.intf.appliers
{
    public class ChartActionsSel : ImmObject
    {
        const int TYPE_HASH = 1881779323;
        /// <summary>
        /// Zero means the hash has not been computed yet.
        /// </summary>
        private int hash = 0;

        private readonly bool chartBar;
        private readonly bool chartStackedBar;
        private readonly bool chartPie;
        private readonly bool chartLine;
        private readonly bool chart3D;
        private ChartActionsSel(bool chartBar, bool chartStackedBar, bool chartPie, bool chartLine, bool chart3D)
        {
            this.chartBar = chartBar;
            this.chartStackedBar = chartStackedBar;
            this.chartPie = chartPie;
            this.chartLine = chartLine;
            this.chart3D = chart3D;
        }

        /// <summary>
        /// No combination is refused: each flag may be true or false independently of the others.
        /// </summary>
        public static ChartActionsSel create(bool chartBar, bool chartStackedBar, bool chartPie, bool chartLine, bool chart3D)
        {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return new ChartActionsSel(chartBar, chartStackedBar, chartPie, chartLine, chart3D);
        }

        public virtual bool getChartBar()
        {
            return chartBar;
        }

        public virtual bool getChartStackedBar()
        {
            return chartStackedBar;
        }

        public virtual bool getChartPie()
        {
            return chartPie;
        }

        public virtual bool getChartLine()
        {
            return chartLine;
        }

        public virtual bool getChart3D()
        {
            return chart3D;
        }

        /// <summary>
        /// Copies the four other flags unchanged into a new instance; this instance and its cached
        /// hash stay as they were.
        /// </summary>
        public virtual ChartActionsSel setChartBar(bool chartBar)
        {
            SchemaException.ensure(true);
            return new ChartActionsSel(chartBar, chartStackedBar, chartPie, chartLine, chart3D);
        }

        public virtual ChartActionsSel setChartStackedBar(bool chartStackedBar)
        {
            SchemaException.ensure(true);
            return new ChartActionsSel(chartBar, chartStackedBar, chartPie, chartLine, chart3D);
        }

        public virtual ChartActionsSel setChartPie(bool chartPie)
        {
            SchemaException.ensure(true);
            return new ChartActionsSel(chartBar, chartStackedBar, chartPie, chartLine, chart3D);
        }

        public virtual ChartActionsSel setChartLine(bool chartLine)
        {
            SchemaException.ensure(true);
            return new ChartActionsSel(chartBar, chartStackedBar, chartPie, chartLine, chart3D);
        }

        public virtual ChartActionsSel setChart3D(bool chart3D)
        {
            SchemaException.ensure(true);
            return new ChartActionsSel(chartBar, chartStackedBar, chartPie, chartLine, chart3D);
        }

        public override bool Equals(object obj)
        {
            // Only another ChartActionsSel can compare equal. Any other type, or null, gives false
            // before eq is called.
            return obj is ChartActionsSel && eq((ChartActionsSel)obj);
        }

        public virtual bool eq(ChartActionsSel obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            // Stops at the first flag that differs, checking the flags in declaration order.
            return eqChartBar(this, obj) && eqChartStackedBar(this, obj) && eqChartPie(this, obj) && eqChartLine(this, obj) && eqChart3D(this, obj);
        }

        private static bool eqChartBar(ChartActionsSel o1, ChartActionsSel o2)
        {
            bool v1 = o1.getChartBar();
            bool v2 = o2.getChartBar();
            return v1 == v2 ? true : false;
        }

        private static bool eqChartStackedBar(ChartActionsSel o1, ChartActionsSel o2)
        {
            bool v1 = o1.getChartStackedBar();
            bool v2 = o2.getChartStackedBar();
            return v1 == v2 ? true : false;
        }

        private static bool eqChartPie(ChartActionsSel o1, ChartActionsSel o2)
        {
            bool v1 = o1.getChartPie();
            bool v2 = o2.getChartPie();
            return v1 == v2 ? true : false;
        }

        private static bool eqChartLine(ChartActionsSel o1, ChartActionsSel o2)
        {
            bool v1 = o1.getChartLine();
            bool v2 = o2.getChartLine();
            return v1 == v2 ? true : false;
        }

        private static bool eqChart3D(ChartActionsSel o1, ChartActionsSel o2)
        {
            bool v1 = o1.getChart3D();
            bool v2 = o2.getChart3D();
            return v1 == v2 ? true : false;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            // The literals keep the output lowercase, whereas appending the bool directly would
            // give True or False.
            sb.Append("chartBar="); sb.Append(getChartBar() ? "true" : "false"); sb.Append(", ");
            sb.Append("chartStackedBar="); sb.Append(getChartStackedBar() ? "true" : "false"); sb.Append(", ");
            sb.Append("chartPie="); sb.Append(getChartPie() ? "true" : "false"); sb.Append(", ");
            sb.Append("chartLine="); sb.Append(getChartLine() ? "true" : "false"); sb.Append(", ");
            sb.Append("chart3D="); sb.Append(getChart3D() ? "true" : "false");
            sb.Append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0) {
                int r = TYPE_HASH;
                // For each flag, the true constant is the bitwise complement of the false
                // constant; for example, -62919515 is ~62919514. Flipping one flag on its own
                // therefore inverts every bit of the result.
                r ^= ((chartBar) ? -62919515 : 62919514);
                r ^= ((chartStackedBar) ? -1648461670 : 1648461669);
                r ^= ((chartPie) ? -62905826 : 62905825);
                r ^= ((chartLine) ? -1950199390 : 1950199389);
                // With all flags false, r is TYPE_HASH XORed with the five false constants.
                // Setting chartBar to true then yields the bitwise NOT of that value.
                r ^= ((chart3D) ? -1664598145 : 1664598144);
                // A zero result is replaced by TYPE_HASH so the zero check above stays a reliable
                // not-computed marker.
                hash = r != 0 ? r : TYPE_HASH;
            }
            return hash;
        }

    } //class
} //package
