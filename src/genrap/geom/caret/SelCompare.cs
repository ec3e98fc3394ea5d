// Order of selection pointers within one content, as the caret code needs it.
using genrap.reportschema.document;

namespace genrap.geom.caret
{
    public class SelCompare
    {
        /// <summary>
        /// a lies strictly before b (same ordering the manipulators use).
        /// </summary>
        public static bool isBefore(RSSelPtr a, RSSelPtr b)
        {
            return genrap.manip.impl.helpers.SelCompare.isLess(a, b);
        }
    }
}
