/*
 * Hands out one of two FontsMetrics sources: the system-font measurement built in this namespace,
 * or the one built by TTFFmtrFactory.
 */
namespace genrap.ui.host.dotnet.fmtr
{

    using genrap.ui.appLogic.fmtr;
    using genrap.ui.host.dotnet.fmtr.impl;
    using genrap.ui.host.@base.ttf_fmtr;
    using java = java;
    public class FmtrFactory {
        // SystemFontsMetrics
        public static   FontsMetrics createSystemFontsMetrics() {
            return new FontsMetricsImpl();
        }
        // TTF
        public static   FontsMetrics createTTFFontsMetrics() {
            return TTFFmtrFactory.createTTFFontsMetrics();
        }
    }
}
