/*
 * Loads the program's cursors from embedded resources that sit next to the Cursors type.
 */
using System;
using System.Windows.Forms;

namespace genrap.ui.host.resources.cursors.dotnet
{
    public class Cursors
    {
        private const int CURSOR_COUNT = 4;
        private const String CURSOR_FILE_PREFIX = "Cursor";
        private const String CURSOR_FILE_SUFIX = ".cur";

        /// <summary>
        /// Builds CURSOR_COUNT cursors in index order through the Cursor(Type, String) constructor,
        /// which reads a manifest resource scoped to this type's namespace; a missing resource
        /// makes the constructor throw.
        /// </summary>
        public static Cursor[] getCursors()
        {
            Cursor[] cursors = new Cursor[CURSOR_COUNT];
            for (int i = 0; i < CURSOR_COUNT; ++i)
            {
                cursors[i] = new Cursor(typeof(Cursors), getFileName(i));
            }
            return cursors;
        }

        /// <summary>
        /// Example: index 2 gives "Cursor2.cur".
        /// </summary>
        private static String getFileName(int i)
        {
            return CURSOR_FILE_PREFIX + i + CURSOR_FILE_SUFIX;
        }
    }
}
