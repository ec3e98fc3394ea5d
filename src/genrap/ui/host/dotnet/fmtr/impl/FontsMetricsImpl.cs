/*
 * Supplies the system font list and a metrics source for a given scale. getFontMS wraps
 * SystemFontMetrics in a new FontMetricsCache on every call, so caching lasts only as long as the
 * returned object.
 */
namespace genrap.ui.host.dotnet.fmtr.impl
{

    using genrap.logic.intf;
    using genrap.ui.appLogic.fmtr;
    using java = java;
    public class FontsMetricsImpl : FontsMetrics {
        /// <summary>
        /// Family names left out of getFonts; matching is exact and case-sensitive.
        /// </summary>
        public static readonly string[] NOT_USED = new string[]{"Estrangelo Edessa", "Gautami", "Latha", "Mangal", "MS Outlook", "MV Boli", "Raavi", "Shruti", "Tunga", "Monotype Corsiva"};
        /// <summary>
        /// Used by SystemFontMetrics in place of a font that can't be created.
        /// </summary>
        public static readonly string DEFAULT_FONT = "Arial";
        public FontsMetricsImpl() {
        }
        public virtual  FontMS getFontMS(int scale) {
            return new FontMetricsCache(new SystemFontMetrics(scale));
        }
        public virtual  string[] getFonts() {
            System.Drawing.FontFamily[] families = System.Drawing.FontFamily.Families;
            string[] notShown = NOT_USED;
            System.Collections.ArrayList fontsList = new System.Collections.ArrayList(families.Length);
            for(int i = 0; i < families.Length; i = checked(i + 1)) {
                string fontName = families[i].Name;
                if(contain(notShown, fontName))
                    continue;
                fontsList.Add(fontName);
            }
            // Kept families stay in the order FontFamily.Families returned them.
            return (string[])fontsList.ToArray(typeof(string));
        }
        private static  bool contain(string[] arr, string elem) {
            for(int i = 0; i < arr.Length; i = checked(i + 1)) {
                if(arr[i].Equals(elem))
                    return true;
            }
            return false;
        }
    }
}
