/*
 * Classifies the word under a text caret in an expression. It returns that name together with an
 * ItemType: value param, entity, entity param, attribute, reference, function, plain or unknown.
 * create first asks tryGetContext whether the caret sits inside a param("...") call or a single [
 * ] bracket pair. With no context, the word is widened to the adjacent name characters and
 * isFunction decides its type. Inside brackets, the name is bounded by '/' separators, and
 * getItemTypeExtended, then getAttributeType, classify it with the regex patterns below. Positions
 * passed between these steps are indices into either the whole text or the bracketed substring,
 * and no state is kept between calls.
 */
using System;
using System.Text;
using Genrap.Types;
using genrap.ui.appLogic.ctrls.exprcreator.types;
using genrap.ui.brireRelmpLib.@base.regex;

namespace genrap.ui.appLogic.ctrls.exprcreator.helpers
{
    public class CaretListenerHelper
    {
        /// <summary>
        /// Matches when the text after a name opens with '(' after optional spaces; isFunction then
        /// treats the name as a function call.
        /// </summary>
        const String funcPattern = "^\\s*\\(\\s*.*";
        /// <summary>
        /// Tested on the text in front of a name inside "[./": optional spaces, then an optionally
        /// starred '#' or '@', an optionally dotted '/', "../" or '['.
        /// </summary>
        static readonly String attributeStartPattern = "^\\s*(\\*?[#@]|\\.?/|\\.\\./|\\[).*";
        /// <summary>
        /// Tested on the text after a name; it must end with ']', '/' or '.'.
        /// </summary>
        public static readonly String attributeStopPattern = ".*(\\]|/|\\.)$";
        static readonly String entityStartPattern = ".*\\[.*";
        static readonly String fieldStopPattern = ".*\\].*";
        /// <summary>
        /// Describes a "[/" or "[./" prefix, any "../" steps, an optional "-&gt;" or "&lt;-" and
        /// further steps; getAttributeType appends "$" so the whole prefix plus name must have this
        /// shape.
        /// </summary>
        static readonly String refStartPattern = "^\\[\\.?/(\\.\\.\\/)*(->|<-)?((#|@|[/ ])[\\w0-9]*)*";
        static readonly String paramStartPattern = "^\\s*param\\s*\\(.*";
        /// <summary>
        /// The text right after a name starts with one or more ')'.
        /// </summary>
        static readonly String paramStopPattern = "^\\)+.*";
        /// <summary>
        /// The text after a bare "param" word ends with '/' or '['.
        /// </summary>
        static readonly String paramStopPatternSpecial = ".*[/\\[]";

        /// <summary>
        /// caretPos is an index into text from 0 to its length. Both branches rebuild the name as
        /// the part left of the caret plus the part right of it, with first and last as its start
        /// and exclusive end.
        /// </summary>
        public static CaretHelperResult create(String text, int caretPos, RegexUtilsIntf regex)
        {
            CaretHelperResult result;

            EntityContext context = tryGetContext(caretPos, text);

            if (context != null)
            {
                // A param context yields the whole quoted argument as the name, wherever the caret
                // is inside it.
                if (context.getIsParam())
                {
                    result = CaretHelperResult.create(StringHelper.substring(text, context.getStart(), context.getEnd()), ItemType.createValueParam(true));
                }
                else
                {
                    // left skips the '[' itself and right stops before the ']', so pos, first and
                    // last count from the '['. That fits the substring built at the call below,
                    // which includes the ']'.
                    String left = StringHelper.substring(text, context.getStart() + 1, caretPos);
                    String right = StringHelper.substring(text, caretPos, context.getEnd());
                    int pos = caretPos - context.getStart();

                    // E.g. text "[/ab/cd]" with the caret at 6: left "/ab/c" becomes "c" and right
                    // stays "d", giving pos 6, first 5, last 7 and name "cd".
                    left = getLeftPartExtended(left, true);
                    // A leading '*' is dropped before first is computed, so first lands after the
                    // star.
                    if (left.StartsWith(CSharpSupport.valueOf('*'), StringComparison.Ordinal))
                        left = StringHelper.substring(left, 1);

                    right = getRightPartExtended(right, pos, true);

                    int first = pos - StringHelper.length(left);
                    int last = pos + StringHelper.length(right);

                    result = getItemTypeExtended(StringHelper.substring(text, context.getStart(), context.getEnd() + 1), new StringBuilder(left).Append(right).ToString(), first, last, pos, regex, context);
                }
            }
            else
            {
                // Positions here stay absolute in text. E.g. "x + ab(" with the caret at 5 gives
                // left "a", right "b", name "ab", first 4 and last 6; isFunction then sees "("
                // after the name.
                String left = StringHelper.substring(text, 0, caretPos);

                left = getLeftPart(left, caretPos);

                String right = StringHelper.substring(text, caretPos);

                right = getRightPart(right, caretPos);

                String name = new StringBuilder(left).Append(right).ToString();

                        // jako nazwa wziete zostana dodatkowo znaki sasiadujace z caret-em, tyle ile sie da

                int first = caretPos - StringHelper.length(left);
                int last = caretPos + StringHelper.length(right);

                result = isFunction(text, name, first, last, caretPos, regex);
            }

            return result;
        }

        /// <summary>
        /// The param check runs first, so a param("...") call wins over any enclosing brackets.
        /// </summary>
        static EntityContext tryGetContext(int pos, String txt)
        {
            EntityContext paramContext = tryGetParamContext(pos, txt);
            if (paramContext == null)
            {
                paramContext = tryGetEntityContext(pos, txt);
            }
            return paramContext;
        }

        /// <summary>
        /// Needs the nearest '(' before pos and the first ')' after pos, with no other parenthesis
        /// between them and "param" right before the '('. The caret must be strictly between open +
        /// 1 and close - 1. E.g. in param("ab") the '(' is at 5 and the ')' at 10, so the context
        /// spans 7 to 9 ("ab") and only carets 7 or 8 qualify.
        /// </summary>
        static EntityContext tryGetParamContext(int pos, String txt)
        {
            int open = StringHelper.substring(txt, 0, pos).LastIndexOf(CSharpSupport.valueOf('('));
            int close = StringHelper.indexOf(txt, CSharpSupport.valueOf(')'), pos + 1);

            EntityContext result;

            if (open == -1 || close == -1 ||
                open + 1 >= pos || close - 1 <= pos)
            {
                result = null;
            }
            else if (StringHelper.indexOf(StringHelper.substring(txt, open + 1, close), CSharpSupport.valueOf('(')) != -1 ||
                StringHelper.indexOf(StringHelper.substring(txt, open + 1, close), CSharpSupport.valueOf(')')) != -1)
            {
                result = null;
            }
            else
            {
                int paramLength = StringHelper.length("param");

                if (open >= paramLength &&
                    StringHelper.substring(txt, open - paramLength, open).Equals(CSharpSupport.valueOf("param")) &&
                    open + 2 < close)
                {
                    result = EntityContext.create(true, open + 2, close - 1, true);
                }
                else
                {
                    result = null;
                }
            }

            return result;
        }

        /// <summary>
        /// Accepts the caret only when the text before it counts 1 on the '[' side and the text
        /// from it onward counts -1, as measured by countBrackets. The context then spans from the
        /// last '[' before pos to the first ']' at or after pos. Text lacking either bracket
        /// character gets no context.
        /// </summary>
        static EntityContext tryGetEntityContext(int pos, String txt)
        {
            EntityContext result;

            if (StringHelper.indexOf(txt, '[') == -1 ||
                StringHelper.indexOf(txt, ']') == -1)
            {
                result = null;
            }
            else
            {
                String leftText = StringHelper.substring(txt, 0, pos);
                String rightText = StringHelper.substring(txt, pos, StringHelper.length(txt));

                // An empty left part counts 0, so a caret at index 0 never gets an entity context.
                int balance = countBrackets(leftText, false);
                if (balance != 1)
                {
                    result = null;
                }
                else
                {
                    balance = countBrackets(rightText, true);
                    if (balance != -1)
                    {
                        result = null;
                    }
                    else
                    {
                        int setStart = StringHelper.substring(txt, 0, pos).LastIndexOf(CSharpSupport.valueOf('['));
                        int setEnd = StringHelper.indexOf(txt, CSharpSupport.valueOf(']'), pos);

                        EntityContext context = EntityContext.create(true, setStart, setEnd, false);

                        result = context;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Counts brackets alternately rather than all of them: while open it looks only for the
        /// next ']', otherwise only for the next '['. Repeated brackets of one kind therefore count
        /// once, and the result stays within -1..1. The open argument is the starting state unless
        /// txt begins with a bracket, which sets it. E.g. "[x][y" gives 1, and "c]d" with open true
        /// gives -1.
        /// </summary>
        static int countBrackets(String txt, bool open)
        {
            int result;

            if (txt.Equals(""))
            {
                result = 0;
            }
            else
            {
                // The search always starts at pos + 1, so index 0 is handled only by the two
                // checks before the loop and is never counted twice.
                int pos = 0;
                int balance = 0;

                if (txt[0] == '[')
                {
                    balance++;
                    open = true;
                }
                if (txt[0] == ']')
                {
                    balance--;
                    open = false;
                }

                while (pos != -1)
                {
                    if (open)
                    {
                        pos = StringHelper.indexOf(txt, CSharpSupport.valueOf(']'), pos + 1);
                        if (pos != -1)
                        {
                            balance--;
                            open = false;
                        }
                    }
                    else
                    {
                        pos = StringHelper.indexOf(txt, CSharpSupport.valueOf('['), pos + 1);
                        if (pos != -1)
                        {
                            balance++;
                            open = true;
                        }
                    }
                }

                result = balance;
            }

            return result;
        }

        /// <summary>
        /// txt is the bracketed text including '[' and ']', with first and last as the name bounds
        /// inside it. E.g. "[abc]" with the caret in "abc": left "[" has no '/' and right "]" holds
        /// ']', so the name is an entity.
        /// </summary>
        static CaretHelperResult getItemTypeExtended(String txt, String name, int first, int last, int pos, RegexUtilsIntf regex, EntityContext context)
        {
            String left = StringHelper.substring(txt, 0, first);
            String right = StringHelper.substring(txt, last, StringHelper.length(txt));

            CaretHelperResult result;
            ItemType type;

            // The order matters: the param check comes first, and an attribute is reached only
            // when a ']' follows and a '/' path step comes before the name.
            if (regex.match(left, paramStartPattern) && regex.match(right, paramStopPattern))
            {
                type = ItemType.createValueParam(true);
            }
            else if (regex.match(left, entityStartPattern) && StringHelper.indexOf(left, '/') == -1 && regex.match(right, fieldStopPattern))
            {
                type = ItemType.createEntity(true);
            }
            else if (regex.match(right, fieldStopPattern))
            {
                // Returned directly because getAttributeType may replace the name as well as pick
                // the type.
                return getAttributeType(name, txt, first, last, regex, context);
            }
            else
            {
                type = ItemType.createPlain(true);
            }

            result = CaretHelperResult.create(name, type);

            return result;
        }

        /// <summary>
        /// txt is the whole text, and first and last are absolute name bounds, so right is
        /// everything after the name.
        /// </summary>
        static CaretHelperResult isFunction(String txt, String name, int first, int last, int pos, RegexUtilsIntf regex)
        {
            String right = StringHelper.substring(txt, last, StringHelper.length(txt));

            ItemType type;

            // The name is swapped for the first quoted string at or after first when one exists;
            // otherwise "param" itself stays as the name.
            if (name.Equals(CSharpSupport.valueOf("param")) && regex.match(right, paramStopPatternSpecial))
            {
                String paramName = extractParamName(txt, first);

                if (!paramName.Equals(""))
                {
                    name = paramName;
                }

                type = ItemType.createValueParam(true);
            }
            else
            {
                // Either a following '(' or a name accepted by isSpecialFunction makes a function;
                // anything else is plain.
                if (regex.match(right, funcPattern) || isSpecialFunction(name))
                {
                    type = ItemType.createFunction(true);
                } else
                {
                    type = ItemType.createPlain(true);
                }
            }

            CaretHelperResult result = CaretHelperResult.create(name, type);

            return result;
        }

        /// <summary>
        /// The type depends on how the bracketed text starts: "[/" gives an entity parameter and
        /// "[./" a reference or attribute. Any other start keeps the Unknown type set below.
        /// </summary>
        static CaretHelperResult getAttributeType(String name, String txt, int first, int last, RegexUtilsIntf regex, EntityContext eContext)
        {
            ItemType type = ItemType.createUnknown(true);

            String context = txt;

            String paramName;

            int level, param;

            CaretHelperResult result;

            if (context.StartsWith(new StringBuilder().Append(CSharpSupport.valueOf('[')).Append(CSharpSupport.valueOf('/')).ToString(), StringComparison.Ordinal))
            {
                if (first == 1) // "[" -> ""
                {
                    type = ItemType.createUnknown(true);
                }
                else
                {
                    if (first == 2)  // "[/" -> ""
                        paramName = StringHelper.substring(context, last + 1, StringHelper.length(context));
                    else
                    {
                        // Past the first step, the first path step becomes the name and the word
                        // under the caret becomes the parameter. E.g. "[/ab/cd]" with first 5 and
                        // name "cd" gives name "ab" and parameter "cd".
                        paramName = name;
                        name = StringHelper.substring(context, 2, first - 1);
                    }
                    type = ItemType.createEntityParam(paramName);
                }
            }
            else if (context.StartsWith(new StringBuilder().Append(CSharpSupport.valueOf('[')).Append(CSharpSupport.valueOf('.')).Append(CSharpSupport.valueOf('/')).ToString(), StringComparison.Ordinal))
            {
                level = getLevel(txt);

                // Each "../" step adds three characters to the three of "[./". E.g. "[./../x]" has
                // level 1, so a name starting before index 6 is unknown.
                param = 3 + level * 3;

                if (first < param)
                {
                    type = ItemType.createUnknown(true);
                }
                else if (regex.match(new StringBuilder().Append(StringHelper.substring(context, 0, first)).Append(name).ToString(), refStartPattern + "$"))
                {
                    // The link arrow is stripped here, since getRefsNames stores link names
                    // without it too.
                    if (name.StartsWith("->", StringComparison.Ordinal))
                    {
                        name = StringHelper.substring(name, StringHelper.length("->"));
                    }
                    if (name.StartsWith("<-", StringComparison.Ordinal))
                    {
                        name = StringHelper.substring(name, StringHelper.length("<-"));
                    }
                    type = ItemType.createRef(getStackContext(context, first, last));
                }
                else
                {
                    // Attribute only when both the text before the name and the text after it fit
                    // the attribute patterns; otherwise the type stays unknown.
                    if (regex.match(StringHelper.substring(context, 0, first), attributeStartPattern) && regex.match(StringHelper.substring(context, last), attributeStopPattern))
                    {
                        type = ItemType.createAttribute(getStackContext(context, first, last));
                    }
                    //jak jest kropka w w///atrybucie to poniewaz okno podpowiedzi nie wie jak sie do niego
                    //przestawic to zostaje widok z poprzedniej podpowiedzi
                    else
                    {
                        type = ItemType.createUnknown(true);
                    }
                }
            }

            result = CaretHelperResult.create(name, type);

            return result;
        }

        /// <summary>
        /// Removes the outer '[' and ']' before collecting links. first and last still count from
        /// the '[', which the position match in getRefsNames relies on.
        /// </summary>
        static StackContext getStackContext(String context, int first, int last)
        {
            int level = getLevel(context);

            Refs refs = getRefsNames(StringHelper.substring(context, 1, StringHelper.length(context) - 1), first, last);

            StackContext result = StackContext.create(level, refs);

            return result;
        }

        /// <summary>
        /// Each path step starting with "-&gt;" (direct) or "&lt;-" becomes a link named by the
        /// text after those two characters. refPos ends up one past each step in the unbracketed
        /// string, which equals the step's end in bracketed coordinates, so nameStop == refPos
        /// picks the link whose step ends where the name ends. E.g. "./-&gt;a/&lt;-b" gives refPos
        /// 2, 6 and 10; a name ending at 10 yields ret 1. ret stays 0 when nothing matches.
        /// </summary>
        static Refs getRefsNames(String context, int nameStart, int nameStop)
        {
            Links links = new Links();
            StringArray c = split(context, '/');

            int refPos = 0;
            int namePos = 0;
            int ret = 0;

            for (int i = 0; i < c.size(); i++)
            {
                String el = c.get(i);
                refPos += StringHelper.length(el) + 1;
                if (el.StartsWith("<-", StringComparison.Ordinal) || el.StartsWith("->", StringComparison.Ordinal))
                {
                    bool direct = false;
                    if (el.StartsWith("->", StringComparison.Ordinal))
                    {
                        direct = true;
                    }
                    links = links.add(RefLink.create(StringHelper.substring(el, StringHelper.length("->")), direct));
                    if (nameStop == refPos)
                    {
                        ret = namePos;
                    }
                    namePos++;
                }
            }

            Refs result = Refs.create(links, ret);

            return result;
        }


        /// <summary>
        /// Skips the three characters of "[./", trims, and counts leading "../" steps. E.g.
        /// "[./../../a]" gives 2.
        /// </summary>
        static int getLevel(String context)
        {
            int up = 0;

            String arg;

            for (arg = StringHelper.trim(StringHelper.substring(context, 3)); arg.StartsWith("../", StringComparison.Ordinal); arg = StringHelper
                    .substring(arg, 3, StringHelper.length(arg)))
            {
                up++;
            }

            int result = up;

            return result;
        }

        /// <summary>
        /// Keeps empty pieces between adjacent separators, at the start and at the end. E.g. "a//b"
        /// gives "a", "", "b"; "/a" gives "", "a"; "a/" gives "a", ""; an empty s gives no pieces.
        /// </summary>
        public static StringArray split(String s, char sep)
        {
            StringArray result = new StringArray();

            int tail = 0;
            int head = 0;
            while (tail < StringHelper.length(s))
            {
                tail = StringHelper.indexOf(s, sep, head);
                if (tail < 0)
                {
                    tail = StringHelper.length(s);
                }
                result = result.add(StringHelper.substring(s, head, tail));
                head = tail + 1;
            }

            return result;
        }

        /// <summary>
        /// The search starts at begin, so a quote earlier in the text is ignored. Returns empty
        /// when either quote is missing.
        /// </summary>
        static String extractParamName(String txt, int begin)
        {
            int open = StringHelper.indexOf(txt, '\"', begin);
            int close = StringHelper.indexOf(txt, '\"', open + 1);

            String result;

            if (close == -1 || open == -1)
            {
                result = "";
            }
            else
            {
                String name = StringHelper.substring(txt, open + 1, close);

                result = name;
            }

            return result;
        }


        /// <summary>
        /// Names starting with '#' or '@' and the literals true and false count as functions even
        /// without a following '('.
        /// </summary>
        static bool isSpecialFunction(String name)
        {
            bool result;
            if (name.StartsWith(CSharpSupport.valueOf('#'), StringComparison.Ordinal) || name.StartsWith(CSharpSupport.valueOf('@'), StringComparison.Ordinal) || name.Equals(CSharpSupport.valueOf("true")) || name.Equals(CSharpSupport.valueOf("false")))
            {
                result = true;
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Keeps the run of name characters at the start of right. The result is empty when right
        /// starts with any other character, and all of right when every character qualifies. E.g.
        /// "b(" gives "b".
        /// </summary>
        static String getRightPart(String right, int pos)
        {
            StringBuilder text = new StringBuilder(right);

            int next = 0;


            text = new StringBuilder(right);
            if (StringHelper.length(right) > 0)
            {
                char c = right[0];
                if (isNameChar(c))
                {
                    next = 0;
                    for (; next < StringHelper.length(right); next++)
                    {
                        if (!isNameChar(text[next]))
                        {
                            break;
                        }
                    }
                    if (next > 0)
                    {
                        right = StringHelper.substring(right, 0, next);
                    }
                }
                else
                {
                    right = "";
                }
            }

            String result = right;

            return result;
        }

        /// <summary>
        /// Walks back from pos - 1, so pos must equal the length of left, as create passes it.
        /// Keeps the trailing run of name characters, or all of left when every character
        /// qualifies. E.g. "x + a" with pos 5 gives "a".
        /// </summary>
        static String getLeftPart(String left, int pos)
        {
            StringBuilder text = new StringBuilder(left);

            int next = 0;

            if (StringHelper.length(left) > 0)
            {
                char c = left[StringHelper.length(left) - 1];
                if (isNameChar(c))
                {
                    next = pos - 1;
                    for (; next >= 0; next--)
                    {
                        if (!isNameChar(text[next]))
                        {
                            break;
                        }
                    }
                    if (next >= 0)
                    {
                        left = StringHelper.substring(left, next + 1, StringHelper.length(left));
                    }
                }
                else
                {
                    left = "";
                }
            }

            String result = left;

            return result;
        }

        /// <summary>
        /// Cuts right at its first '/'. It is kept whole when there is no '/' or it starts with
        /// one, and null gives empty. E.g. "b/cd" gives "b".
        /// </summary>
        static String getRightPartExtended(String rightOrNull, int pos, bool extended)
        {
            String result;

            if (rightOrNull == null)
            {
                return "";
            }

            String right = rightOrNull;

            int next = 0;

            next = StringHelper.indexOf(right, '/');
            if (next == -1 || next == 0)
            {
                result = rightOrNull;
            }
            else
            {
                result = StringHelper.substring(right, 0, next);
            }

            return result;
        }

        /// <summary>
        /// Keeps the last path step of left: the text after its last '/', or after "/-&gt;" or
        /// "/&lt;-" when that '/' begins one. No '/' keeps left whole, a trailing '/' gives empty,
        /// and a lone leading '/' is dropped. E.g. "/ab/c" gives "c" and "/a" gives "a".
        /// </summary>
        static String getLeftPartExtended(String leftOrNull, bool extended)
        {
            String result;

            if (leftOrNull == null)
            {
                return "";
            }

            String left = leftOrNull;
            int next = 0;

            if (StringHelper.length(left) > 0)
            {
                next = StringHelper.lastIndexOf(left, '/');
                if (next == -1)
                {
                    result = leftOrNull;
                }
                else if (next == StringHelper.length(left) - 1)
                {
                    result = "";
                }
                else if (left.StartsWith(CSharpSupport.valueOf('/'), StringComparison.Ordinal) && next == 0)
                {
                    result = StringHelper.substring(leftOrNull, 1);
                }

                else
                {

                    // The last '/' is past index 0 here, since a '/' at 0 was handled above, so
                    // next - 1 below is a valid index.
                    if (StringHelper.length(left) >= next + 3 && (StringHelper.substring(left, next, next + 3).Equals(new StringBuilder().Append('/').Append("->").ToString()) || StringHelper.substring(left, next, next + 3).Equals(new
                            StringBuilder().Append(CSharpSupport.valueOf('/')).Append(CSharpSupport.valueOf("<-")).ToString())))
                    { //jesli na ostatniej pozycji nastapil symbol przejscia to caly nie wpuszcze do podpowiedzi na select
                        result = StringHelper.substring(leftOrNull, next + 3);
                    }

                    else if (StringHelper.substring(left, next - 1, next + 1).Equals(new StringBuilder().Append(CSharpSupport.valueOf('.')).Append(CSharpSupport
                            .valueOf('/')).ToString()))
                    {
                        result = StringHelper.substring(leftOrNull, next + 1);
                    }

                    else
                    {
                        result = StringHelper.substring(leftOrNull, next + 1);
                    }
                }
            } else
            {
                result = "";
            }

            return result;
        }

        /// <summary>
        /// '.', '#' and '@' count as name characters, so dotted or prefixed words such as "a.b" or
        /// "#x" are taken whole.
        /// </summary>
        static bool isNameChar(char c)
        {
            bool result;
            if (StringHelper.isLetter(c))
            {
                result = true;
            }
            else if (StringHelper.isDigit(c))
            {
                result = true;
            }
            else if (c == '_' || c == '#' || c == '@' || c == '.')
            {
                result = true;
            }
            else
            {
                result = false;
            }

            return result;
        }
    }
}
