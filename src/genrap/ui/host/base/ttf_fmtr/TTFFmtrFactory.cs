/*
 * Creates the TrueType-backed FontsMetrics, either without font paths or with the given TTF paths,
 * which go to FontsMetricsImpl unchanged.
 */
using java.util;
using genrap.logic.intf;
using genrap.ui.host.@base.ttf_fmtr.impl;

namespace genrap.ui.host.@base.ttf_fmtr
{
    public class TTFFmtrFactory
    {

        public static genrap.ui.appLogic.fmtr.FontsMetrics createTTFFontsMetrics()
        {
            return new genrap.ui.host.@base.ttf_fmtr.impl.FontsMetricsImpl();
        }
        /// <summary>
        /// Use this overload to supply TTF file paths; the other overload passes none.
        /// </summary>
        public static genrap.ui.appLogic.fmtr.FontsMetrics createTTFFontsMetrics(string[] ttfPaths)
        {
            return new genrap.ui.host.@base.ttf_fmtr.impl.FontsMetricsImpl(ttfPaths);
        }

        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        public override string ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
