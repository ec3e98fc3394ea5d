/*
 * Converts HTML color and font-size values into report Color and Length values, and strips
 * insignificant white space from a parsed HTML node tree. The color and font-size methods are
 * static lookups that use defaults for unknown input. White-space removal needs state carried
 * across text nodes in document order, so removeWhiteSpaces creates a fresh instance whose
 * whiteSpace flag records whether the output so far ends in white space or at a line break. The
 * NodeArray pass, the tag pass and correctText all read and set that flag while the tree is walked
 * depth-first.
 */
namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml
{
    using System;

    using genrap.convertschema;
    using genrap.geom.clipboard.html.importHtml.helpers;
    using genrap.reportschema.@base;

    public class SimplifiedHTMLUtils
    {
        /// <summary>
        /// Starts true, so leading white space of the tree is dropped. New-line tags, a following
        /// new-line tag and whitespace-only text that produced a space set it true; text containing
        /// any other character sets it false.
        /// </summary>
        private bool whiteSpace;

        public static Color strToColor(String scolor)
        {
            // Unknown or unsupported color text falls back to black instead of null.
            Color retCol = tryStrToColor(scolor);
            Color col;
            if (retCol == null)
                col = ColorResources.BLACK;
            else
                col = retCol;
            return col;
        }

        public static Color tryStrToColor(String color)
        {
            Color result;
            // Seven characters starting with '#' go to Color.createColor as a hex code. Anything
            // else is matched, ignoring case, against the sixteen HTML basic color names, and null
            // means no match.
            if (color.Length == 7 && color[0] == '#')
                result = Color.createColor(color);
            else
            {
                string c = color.ToLowerInvariant();
                if (c.Equals("black"))
                    result = ColorResources.BLACK;
                else if (c.Equals("silver"))
                    result = ColorResources.SILVER;
                else if (c.Equals("gray"))
                    result = ColorResources.GRAY;
                else if (c.Equals("white"))
                    result = ColorResources.WHITE;
                else if (c.Equals("maroon"))
                    result = ColorResources.MAROON;
                else if (c.Equals("red"))
                    result = ColorResources.RED;
                else if (c.Equals("purple"))
                    result = ColorResources.PURPLE;
                else if (c.Equals("fuchsia"))
                    result = ColorResources.FUCHSIA;
                else if (c.Equals("green"))
                    result = ColorResources.GREEN;
                else if (c.Equals("lime"))
                    result = ColorResources.LIME;
                else if (c.Equals("olive"))
                    result = ColorResources.OLIVE;
                else if (c.Equals("yellow"))
                    result = ColorResources.YELLOW;
                else if (c.Equals("navy"))
                    result = ColorResources.NAVY;
                else if (c.Equals("blue"))
                    result = ColorResources.BLUE;
                else if (c.Equals("teal"))
                    result = ColorResources.TEAL;
                else if (c.Equals("aqua"))
                    result = ColorResources.AQUA;
                else
                    result = null;
            }
            return result;
        }

        public static Length htmlFontSizeToLength(int size)
        {
            // HTML font sizes 1 to 7 map to 9, 11, 12, 14, 18, 24 and 36 pt. Any other value, such
            // as 0 or 8, keeps the 12 pt default, which is the same as size 3.
            Length result = LengthHelper.createPt(12);
            switch (size)
            {
                case 1:
                    result = LengthHelper.createPt(9);
                    break;
                case 2:
                    result = LengthHelper.createPt(11);
                    break;
                case 3:
                    result = LengthHelper.createPt(12);
                    break;
                case 4:
                    result = LengthHelper.createPt(14);
                    break;
                case 5:
                    result = LengthHelper.createPt(18);
                    break;
                case 6:
                    result = LengthHelper.createPt(24);
                    break;
                case 7:
                    result = LengthHelper.createPt(36);
                    break;
            }
            return result;
        }

        public static int LengthToFontSize(Length lengthSize)
        {
            // Inverse of htmlFontSizeToLength: only a point value exactly equal to one of the
            // seven table sizes maps back, so 13 pt and 12 pt both give 3.
            int result = 3;

            long lpt = LengthHelper.calcPt(lengthSize);
            if (lpt == 9)
            {
                result = 1;
            }
            else if (lpt == 11)
            {
                result = 2;
            }
            else if (lpt == 12)
            {
                result = 3;
            }
            else if (lpt == 14)
            {
                result = 4;
            }
            else if (lpt == 18)
            {
                result = 5;
            }
            else if (lpt == 24)
            {
                result = 6;
            }
            else if (lpt == 36)
            {
                result = 7;
            }
            return result;
        }

        public static Length styleFontSizeToLength(String size)
        {
            // Unknown keywords give 8 pt. x-small has no HTML size of its own and is set directly
            // to 10 pt, while the other keywords reuse HTML sizes 1 to 6, so xx-small is 9 pt and
            // xx-large is 24 pt.
            Length result = LengthHelper.createPt(8);
            string s = size.ToLowerInvariant();
            if (s.Equals("xx-small"))
            {
                result = htmlFontSizeToLength(1);
            }
            else if (s.Equals("x-small"))
            {
                result = LengthHelper.createPt(10);
            }
            else if (s.Equals("small"))
            {
                result = htmlFontSizeToLength(2);
            }
            else if (s.Equals("medium"))
            {
                result = htmlFontSizeToLength(3);
            }
            else if (s.Equals("large"))
            {
                result = htmlFontSizeToLength(4);
            }
            else if (s.Equals("x-large"))
            {
                result = htmlFontSizeToLength(5);
            }
            else if (s.Equals("xx-large"))
            {
                result = htmlFontSizeToLength(6);
            }
            return result;
        }

        public static Node removeWhiteSpaces(Node node)
        {
            // A new instance for each call gives each tree its own whiteSpace flag, starting at
            // true.
            var test = new SimplifiedHTMLUtils();
            return test.privateRemoveWhiteSpaces(node);
        }

        private SimplifiedHTMLUtils()
        {
            whiteSpace = true;
        }

        private Node privateRemoveWhiteSpaces(Node node)
        {
            // Remarks and text at the root are returned unchanged; only a tag's children are
            // cleaned.
            Node result = node;
            if (node.isRemark())
            {
            }
            else if (node.isText())
            {
            }
            else if (node.isTag())
            {
                var tag = node.asTag();
                NodeArray children = removeWhiteSpaces(tag.getChildren());
                result = Node.createTag(tag.setChildren(children));
            }
            else
                throw ocean.common.Err.errM(node);
            return result;
        }

        private NodeArray removeWhiteSpaces(NodeArray inArray)
        {
            var result = NodeArray.EMPTY;
            int i;
            for (i = 0; i < inArray.size(); i++)
            {
                var node = inArray.get(i);
                // Comments are dropped from the output.
                if (node.isRemark())
                    continue;
                else if (node.isText())
                {
                    // Text right before a new-line tag is corrected as if white space already
                    // preceded it, so its leading space is dropped and whitespace-only text
                    // becomes empty.
                    if (isNextNewLineTag(inArray, i))
                    {
                        whiteSpace = true;
                    }
                    String retText = correctText(node.asText());
                    // Empty results are skipped, and a lone space as the last child is dropped as
                    // well, so no trailing space is left at the end of an element.
                    if (retText.Equals(""))
                        continue;
                    if (retText.Equals(" ") && i == inArray.size() - 1)
                        continue;
                    result = result.add(Node.createText(retText));
                }
                else if (node.isTag())
                    result = removeWhiteSpacesTag(result, node.asTag());
                else
                    throw ocean.common.Err.errM(node);
            }
            return result;
        }

        private NodeArray removeWhiteSpacesTag(NodeArray result, Tag tag)
        {
            var tagName = tag.getName().ToUpperInvariant();
            // PRE tags are kept with their children untouched, so preformatted white space
            // survives.
            if (!tagName.Equals("PRE"))
            {
                // Setting the flag both before and after the children makes a new-line tag act
                // like a line break: a space at the start of its first text, or right after the
                // tag, is dropped.
                if (TagWalkerUtils.isNewLineTag(tagName))
                    whiteSpace = true;
                NodeArray children = removeWhiteSpacesInChildren(tag.getChildren());
                tag = tag.setChildren(children);
                if (TagWalkerUtils.isNewLineTag(tagName))
                    whiteSpace = true;
            }
            result = result.add(Node.createTag(tag));
            return result;
        }

        private static bool isNextNewLineTag(NodeArray inArray, int i)
        {
            bool retVal;
            if (i != inArray.size() - 1)
            {//sprawdza, czy nastepny tag jest tagiem nowej linii
                // Only a following tag can be a new-line tag; a following text or remark, or no
                // next sibling at all, gives false.
                Node node = inArray.get((i + 1));
                if (node.isRemark() || node.isText())
                {
                    retVal = false;
                }
                else if (node.isTag())
                {
                    string tagName = node.asTag().getName().ToUpperInvariant();
                    retVal = TagWalkerUtils.isNewLineTag(tagName) ? true : false;
                }
                else
                    throw ocean.common.Err.errM(node);
            }
            else
            {//jest ostatnim dzieckiem
                retVal = false;
            }
            return retVal;
        }

        private NodeArray removeWhiteSpacesInChildren(NodeArray inArray)
        {
            var result = NodeArray.EMPTY;
            // An empty child list comes back as EMPTY without the flag being touched.
            if (inArray.size() > 0)
                result = removeWhiteSpaces(inArray);
            return result;
        }

        // Zamienia whitespace bedace wielokrotnoscia (\n, \t, spacja itp.) na spacje
        private String correctText(String text)
        {
            var result = "";
            bool whiteSpaceCharsOnly = true;
            bool firstCharInTextIsWhiteSpace = true;
            // Handles one character per pass. Line breaks and tabs become a single space only
            // after a visible character, spaces merge into a preceding space, and a leading space
            // is kept only when whiteSpace is false. Trace for "a\t\tb  ": 'a'; the first tab
            // gives a space and the second is skipped; then 'b'; the first trailing space is kept
            // and the second skipped, giving "a b ".
            while (text.Length > 0)
            {
                char c = text[0];
                if (c == '\r' || c == '\n' || c == '\t')
                {
                    if (!whiteSpaceCharsOnly && !result.EndsWith(" "))
                        result = result + ' ';
                }
                else if (c == ' ')
                {
                    if (firstCharInTextIsWhiteSpace)
                    {
                        if (!whiteSpace)
                            result = result + c;
                    }
                    else if (!result.EndsWith(" "))
                        result = result + c;
                }
                else
                {
                    whiteSpaceCharsOnly = false;
                    result = result + c;
                }
                text = text.Substring(1);
                firstCharInTextIsWhiteSpace = false;
            }
            // Whitespace-only text becomes one space, and sets the flag, if the output does not
            // already end in white space; otherwise it becomes empty, and the caller drops it.
            if (whiteSpaceCharsOnly)//whiteSpace oznacza ze poprzedni znak byl whiteSpace
            {
                if (!whiteSpace)
                {
                    result = " ";
                    whiteSpace = true;
                }
                else
                {
                    result = "";
                }
            }
            else
            {
                // Any visible character clears the flag, so a leading space in the next text is
                // kept.
                whiteSpace = false;
            }
            return result;
        }
    }
}
