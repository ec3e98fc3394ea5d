/*
 * Produces a title that no entry of an RSContentModifierArray already carries. A taken title first
 * loses a trailing numeric suffix in parentheses, and then " (n)" is appended with n counting up
 * from 2 until the result is free. The lookup uses exact string equality and treats a null title
 * or array as never containing anything.
 */
using genrap.manip.impl.err;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using ocean.common;

namespace genrap.manip.impl.helpers
{
    public class CondSelHelper {

        //-----------------------------------------------------

        static public string getUniqueCondSelTitle(string title, RSContentModifierArray array) {
            // The suffix is stripped only when the title is taken, so a free title such as "Sales
            // (3)" comes back unchanged.
            if (isTitleContained(title, array)) {
                int lParen = title.LastIndexOf('(');
                int rParen = title.LastIndexOf(')');
                // lParen > 0 keeps a title that starts with '(' intact; the text between the
                // parentheses must parse as an integer before it is removed.
                if (lParen > 0 && rParen > lParen) {
                    string number = title.Substring(lParen + 1, rParen - lParen - 1);
                    if (IntegerHelper.tryParse(number) != null) {
                        title = title.Substring(0, lParen).Trim();
                    }
                }
            }
            string mycondseltitle = title;
            int no = 2;
            // Example: "Sales (2)" is taken, so the base becomes "Sales". If "Sales" is free it is
            // returned; if not, "Sales (2)" is tried, is taken, and "Sales (3)" is the result.
            while (isTitleContained(mycondseltitle, array)) {
                mycondseltitle = title + " (" + no + ")";
                no++;
            }
            return mycondseltitle;
        }

        static private bool isTitleContained(string titleOrNull, RSContentModifierArray arrayOrNull) {
            if (titleOrNull == null || arrayOrNull == null) {
                return false;
            }
            for (int i = 0; i < arrayOrNull.size(); i++) {
                if (arrayOrNull.get(i).getTitle().Equals(titleOrNull)) {
                    return true;
                }
            }
            return false;
        }

    }
}
