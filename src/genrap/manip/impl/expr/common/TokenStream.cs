/*
 * Splits an expression string into positioned tokens on demand. Each next call skips whitespace,
 * looks at one character and hands off to a scanner method that advances the shared read index ix
 * past the token. Every returned token carries a start offset and a length. End of input yields an
 * end token, and lexical problems yield error tokens; only broken internal assumptions throw. One
 * pushed-back token can be held and is returned by the following next call before scanning
 * resumes. Bracketed variable references are further split into path segments and turned into
 * domain, parameter or local environment references.
 */
using genrap.manip.impl.err;
using genrap.manip.impl.types;
using genrap.manip.intf;
using genrap.manip.intf.types;
using genrap.odl.intf.types.expr;
using ocean;
using ocean.common;

namespace genrap.manip.impl.expr.common {
    using System;


    /// <summary>
    /// The cursor and the lookahead slot are mutable state, so one instance serves one sequential
    /// scan of one string.
    /// </summary>
    public class TokenStream {  
        /// <summary>
        /// Index of the next unread character. Each scanner starts with ix already one past the
        /// character that chose it, and leaves ix just past the token it built.
        /// </summary>
        private int ix;
        private readonly String str;      
        /// <summary>
        /// Single-token lookahead slot, filled by pushBack and emptied by next; null means empty.
        /// </summary>
        private ExprTokenWithPos back;
        
        /// <pre>	str!=null;
        /// 		str.length()&gt;0;
        /// </pre>
        public TokenStream(String str) {
            // The string is stored without checks; an empty string makes the first next call
            // return end of input.
            this.str = str;  
            ix = 0;
            back = null;
        }

        /// <pre>pre true;</pre>
        /// <post>	result!=null;</post>
        /// <writes>none;</writes>
        public virtual String getString() {
            return str;
        }

        /// <pre>	token!=null;
        /// 		back==null;
        /// </pre>
        /// <post>	back==token;</post>
        public virtual void pushBack(ExprTokenWithPos token) {
            // Only one token can be held, so a second push before next consumes the first throws
            // an internal error instead of overwriting it. ix is not moved back, so next returns
            // this token and then continues scanning after it.
            if (back!=null)
                throw ManipErrors.internalError();
            back = token;
        }

        /// <pre>	str!=null;
        /// 		str.length()&gt;0;
        /// 		ix&gt;=0;
        /// 		ix&lt;=str.length();
        /// </pre>
        /// <post>	result!=null;</post>
        public virtual ExprTokenWithPos next() {
            ExprTokenWithPos result;
            char c;
            int tempIx;
            // A pushed-back token takes priority and is returned as it is, without skipping
            // whitespace or touching ix.
            if (back!=null) {
                ExprTokenWithPos resultBack = back;
                back = null;
                result = resultBack;
            } else {
                rewindWhite();
                // At or past the end, an end token is returned at the current ix with length 1.
                // Later calls keep returning it because nothing advances ix any more.
                if (ix>=str.Length) 
                    return ExprTokenWithPos.create(
                       ExprToken.createEof(),ix,1);
                c = str[ix];
                // tempIx keeps the start of single-character tokens. ix is advanced before
                // dispatch, so every parse helper computes its start as ix-1 and reads the
                // character after c at ix.
                tempIx = ix;
                ix++;
                if (c=='(') {
                    result = ExprTokenWithPos.create(
                       ExprToken.createLPar(),tempIx,1);
                } else if (c==')') {
                    result = ExprTokenWithPos.create(
                       ExprToken.createRPar(),tempIx,1);
                } else if (isDigit(c)) {
                    result = parseDigit(c);
                } else if (isComma(c)) {
                    result = ExprTokenWithPos.create(
                       ExprToken.createComma(),tempIx,1);
                } else if (isColon(c)) {
                    result = ExprTokenWithPos.create(
                        ExprToken.createColon(),tempIx,1);
                } else if (c=='"') {
                    result = parseString();
                } else if (isDate(c)) {
                    result = parseDate();
                } else if (isOperator(c,getNextChar(ix))) {
                    result = parseOperator(c,getNextChar(ix));
                } else if (isLocalRef(c)) {
                    result = parseLocalRef(c);
                } else if (isVarBegin(c)) {
                    result = parseVarRef(c);
                } else if (isLetter(c) || c=='%') {
                    result = parseFuncCall(c);
                } else
                    result = createError(ix,ErrorMessages.SNTX_ERR_INCORR_CHAR);
            }
            return result;
        }

        /// <pre>pre true;</pre>
        /// <writes>none;</writes>
        private char getNextChar(int pos) {
            // A space stands for "no next character". tryParseOperator then tries no two-character
            // operator.
            char result;
            if (pos<str.Length)
                result = str[pos];
            else
                result = ' ';
            return result;
        }

        /// <pre>pre true;</pre>
        /// <writes>none;</writes>
        private bool isDate(char c) {
            bool result;
            // ix here is already past the '%', so this checks the character right after it.
            if (c=='%' && ix<str.Length
                       && str[ix]=='\"')
                result = true; else
                result = false;
            return result;
        }

        /// <pre>	str!=null;
        /// 		str.length()&gt;0;
        /// 		ix&gt;0;
        /// 		ix&lt;=str.length();
        /// </pre>
        /// <post>	result!=null;</post>
        private ExprTokenWithPos parseDate() {
            // Starts at the '%', skips the opening quote, collects everything up to the closing
            // quote or end of input, then skips the closing quote. The text becomes a number
            // constant whose length covers only the text between the quotes; for example, %"42"
            // gives number text 42 at the '%' with length 2.
            String num = "";
            int begPos = ix-1;
            ix++;
            while (ix<str.Length && str[ix]!='\"') {
                num = num+str[ix];
                ix++;
            }
            ix++;
            ExprTokenWithPos resultDate = 
                ExprTokenWithPos.create(ExprToken.createConstant(ConstToken.createConstNumber(num)),begPos,num.Length);
            return resultDate;
        }

        /// <pre>	str!=null;
        /// 		str.length()&gt;0;
        /// 		ix&gt;0;
        /// 		ix&lt;=str.length();
        /// </pre>
        /// <post>	result!=null;</post>
        private ExprTokenWithPos parseString() {
            // begPos is the opening quote. Characters are copied until an unescaped quote, and the
            // final length includes both quotes; for example, "ab" at offset 0 gives string ab
            // with length 4.
            ExprTokenWithPos result;
            String s = "";
            int begPos = ix-1;
            char? c;
            while (ix<str.Length && str[ix]!='\"') {
                // A backslash makes the next character an escape. x and u read hex code units, and
                // any other character is taken literally, so backslash-quote gives a quote and
                // backslash-n gives the letter n.
                if (str[ix]=='\\') {
                    // A backslash as the last character has nothing to escape, so the string is
                    // reported as unexpectedly ended at that position.
                    if (ix == str.Length-1)
                        return createError(ix,ErrorMessages.SNTX_ERR_UNEXPECT_END);
                    ix++;
                    // tryUnescapeChar advances ix past the escape letter and any hex digits
                    // itself, so this branch does not increment again.
                    c = tryUnescapeChar(str[ix]);
                    if (c==null)
                        return createError(ix,ErrorMessages.SNTX_ERR_INCORR_ESCAPE);
                    else s = s+c.Value;
                } else {
                    s = s+str[ix];
                    ix++;
                }
            }
            // Leaving the loop with ix inside the string means a quote was reached. Reaching the
            // end means the closing quote is missing, and an unexpected-end error is returned.
            if (ix<str.Length) {
                if (str[ix]!='\"')
                    return createError(ix,ErrorMessages.SNTX_ERR_UNEXPECT_END);
            } else {
                return createError(ix,ErrorMessages.SNTX_ERR_UNEXPECT_END);
            }
            // Skips the closing quote, so both the cursor and the token length include it.
            ix++;
            result = ExprTokenWithPos.create(ExprToken.createConstant(ConstToken.createConstString(s)),begPos,ix-begPos);
            return result;
        }

        /// <pre>	str!=null;
        /// 		ix&gt;0;
        /// </pre>
        private char? tryUnescapeChar(char c) {
            // Moves past the escape letter before any hex digits are read.
            ix++;
            char? result;
            // An x escape takes up to two hex digits and a u escape up to four; for example, a
            // backslash, u and 0041 gives 65, the character A.
            if (c=='x')
                result = tryReadUTF(2); else
            if (c=='u')
                result = tryReadUTF(4); else
                result = c;
            return result;
        }

        /// <pre>	str!=null;
        /// 		ix&gt;0;
        /// </pre>
        private char? tryReadUTF(int size) {
            int res = tryReadHex(size);
            char? result;
            // A -1 from tryReadHex signals failure and maps to null, which parseString reports as
            // an incorrect escape.
            if (res==-1)
                result = null;
            else
                result = (char)res;
            return result;
        }

        /// <pre>	str!=null;
        /// 		ix&gt;0;
        /// </pre>
        private int tryReadHex(int size) {
            int startIx = ix;
            // Reads at most size characters, stopping early only at end of input. A non-hex
            // character inside that window fails the whole escape rather than ending it, so an x
            // escape with one digit followed by the closing quote fails.
            while (size >0 && ix<str.Length) {
                char c = str[ix]; 
                // Char.IsDigit accepts any Unicode decimal digit; other characters pass only if
                // they fall in a to f after lowering case.
                if (!Char.IsDigit(c)) {
                    c = Char.ToLower(c);
                    if (c<'a' || c>'f')
                        return -1;
                }
                ix++;
                size--;
            }
            // Reading no characters, as with an escape at end of input, also fails.
            if (ix==startIx)
                return -1;
            // The collected digits are parsed in base 16; for example, 4f gives 79.
            java.lang.Integer res = java.lang.Integer.valueOf(str.Substring(startIx,ix-startIx),16);
            ManipErrors.errN(res);
            int result = res.intValue();
            return result;
        }

        /// <pre>	str!=null;
        /// 		str.length()&gt;0;
        /// 		ix&gt;0;
        /// 		ix&lt;=str.length();
        /// </pre>
        private ExprTokenWithPos parseFuncCall(char c) {
            // pos stays on the first character. For escaped names that is the '%', yet the name
            // text excludes it, so the reported length is one less than the span in that case.
            int pos = ix-1;
            bool isEscaped = false;
            String s;
            ExprTokenWithPos result;
            if (c=='%') {
                // A '%' at end of input or followed by a non-letter is an error, positioned after
                // the character examined.
                if (ix>=str.Length)
                    return createError(ix,ErrorMessages.SNTX_ERR_UNEXPECT_END);
                c = str[ix];
                ix++;
                if (!isLetter(c))
                    return createError(ix,ErrorMessages.SNTX_ERR_INCORR_CHAR);
                isEscaped = true;
            }
            s = c+"";
            // Names continue with letters, ASCII digits and underscores; only the first character
            // has to be a letter.
            while (ix<str.Length && (isLetter(str[ix])||isDigit(str[ix])||isOtherAllowed(str[ix]))) {
                s = s+str[ix];
                ix++;
            }
            result = ExprTokenWithPos.create(asLiteral(s,isEscaped),pos,s.Length);
            return result;
        }
        
        /// <pre>	s!=null;
        /// </pre>
        /// <post>	result!=null;</post>
        private ExprToken asLiteral(String s,bool esc) {
            ExprToken result;
            // Escaped names are always function calls, so %true names a function. Unescaped true
            // and false, matched exactly and case-sensitively, become boolean constants.
            if (esc) {
                result = ExprToken.createFuncCall(s);
            } else
                if (isTrueKeyword(s)) {
                    result = ExprToken.createConstant(ConstToken.createConstBool(true));
                } else
                    if (isFalseKeyword(s)) {
                        result = ExprToken.createConstant(ConstToken.createConstBool(false));
                } else {
                    result = ExprToken.createFuncCall(s);
                }
            return result;
        }

        /// <pre>	s!=null;
        /// </pre>
        /// <post>	((#NEW(result).equals(true)) 
        /// 		  or (#NEW(result).equals(false)));</post>
        private bool isTrueKeyword(String s) {
            return s.Equals("true");
        }

        /// <pre>	s!=null;
        /// </pre>
        /// <post>	((#NEW(result).equals(true)) 
        /// 		  or (#NEW(result).equals(false)));</post>
        private bool isFalseKeyword(String s) {
            return s.Equals("false");
        }

        /// <pre>true;</pre>
        /// <post>	((#NEW(result).equals(true)) 
        /// 		  or (#NEW(result).equals(false)));</post>
        private bool isOtherAllowed(char c) {
            return c=='_';
        }

        /// <pre>	str!=null;
        /// 		str.length()&gt;0;
        /// 		ix&gt;0;
        /// 		ix&lt;=str.length();
        /// </pre>
        private ExprTokenWithPos parseVarRef(char c) {
            String s = "";
            int pos = ix-1;
            bool noErr = false;
            // Collects everything up to the first ']'. noErr is true only if one was found, so an
            // unclosed bracket is a bad reference.
            while (ix<str.Length) {
                noErr = isVarEnd(str[ix]);
                if (noErr)
                    break;
                s = s+str[ix];
                ix++;
            }
            // Skips the ']', so the error position below is after the bracket, or past the end if
            // there was none.
            ix++;
            // Surrounding spaces are trimmed, so [ ] is empty and rejected. The token starts at
            // '[', but parseVarRefPath sets its length from the trimmed content.
            s = s.Trim();
            ExprTokenWithPos result;
            if (s.Length==0 || !noErr)
                result = createError(ix,ErrorMessages.SNTX_ERR_BAD_VAR_REF);
            else
                result = parseVarRefPath(s,pos);
            return result;
        }

        /// <pre>	s!=null;
        /// 		pos&gt;=0;
        /// </pre>
        /// <post>	result!=null;</post>
        private ExprTokenWithPos parseVarRefPath(String s,int pos) {
            VarRefPath rPath = null;
            StringArray withoutOuter;
            // A leading '*' names a whole domain. Everything after it is the entity, and its
            // length is the token length; for example, [*Item] gives entity Item with length 4.
            if (s[0]=='*') {
                String entity = s.Substring(1);
                VarRefDomainAll rAll = VarRefDomainAll.create(entity);
                return ExprTokenWithPos.create(ExprToken.createDomainAll(rAll),pos,rAll.getEntity().Length);
            }
            // A leading '.' makes a relative local reference. Leading '..' segments, and a '.' as
            // first segment, are stripped; each '..' counts one outer level, and an all-digit next
            // segment picks the index. For example, ../../2/name gives mkLocal(2,2) with path
            // name, and ./x gives mkLocal(0,0) with path x.
            if (s[0]=='.') {
                StringArray path = createPath(0,s);
                if (path.size()==0)
                    throw ManipErrors.internalError();
                int outer = countOuterPath(path);
                withoutOuter = cutOuterPath(path);
                // isDigits is true for an empty segment, so a trailing slash such as ./ also takes
                // this branch.
                if (withoutOuter.size()>0 && isDigits(withoutOuter.get(0))) {
                    int indExt = parseInt(withoutOuter.get(0));
                    withoutOuter = withoutOuter.remove(0);
                    rPath = VarRefPath.create(EnvRef.mkLocal(outer,indExt),withoutOuter);
                } else {
                    rPath = VarRefPath.create(EnvRef.mkLocal(outer,0),withoutOuter);
                }
            } else
                if (s[0]=='/') {
                    withoutOuter = createPath(1,s);
                    if (withoutOuter.size()==0)
                        return createError(ix,ErrorMessages.SNTX_ERR_BAD_VAR_REF);
                    rPath = VarRefPath.create(EnvRef.createParam(withoutOuter.get(0)),withoutOuter.remove(0));
                } else
                    rPath = VarRefPath.create(EnvRef.mkLocal(0,0),createPath(0,s));
                
            return ExprTokenWithPos.create(ExprToken.createVarref(rPath),pos,s.Length);
        }

        /// <pre>	string!=null;
        /// </pre>
        /// <post>	result&gt;=0;</post>
        private int parseInt(String @string) {
            java.lang.Integer parsed = IntegerHelper.tryParse(@string);
            int result;
            // Text that IntegerHelper cannot parse yields 0 instead of failing.
            if (parsed==null)
                result = 0; else
                result = parsed.intValue();
            return result;
        }

        /// <pre>true;</pre>
        /// <writes>#NEW(result);</writes>
        private bool isDigits(string s) {
            // Accepts ASCII digits only, and an empty string counts as all digits.
            for (int i = 0; i<s.Length; i++)
                if (!isDigit(s[i]))
                    return false;
            return true;
        }

        /// <pre>	arr!=null;
        /// </pre>
        private StringArray cutOuterPath(StringArray arr) {
            int i;
            // Removes leading outer segments one at a time. i counts removals, so '.' is accepted
            // only as the very first segment, matching countOuterPath.
            for (i = 0; arr.size()>0 && isOuterPath(i,arr.get(0)); 
                    arr = arr.remove(0),i++) {} 
            return arr;
        }

        /// <pre>	arr!=null;
        /// </pre>
        /// <post>	result==#countOuterPath(arr);</post>
        private int countOuterPath(StringArray arr) {
            int i = 0;
            int res = 0;
            // Walks the same leading run as cutOuterPath but counts only '..', so a leading '.'
            // adds no level.
            for (; i < arr.size () && isOuterPath(i, arr.get(i)); i++) {
                if (arr.get(i).Trim().Equals(".."))
                    res = res+1;
            }
            int result = res;
            return result;
        }

        /// <pre>	elem!=null;
        /// </pre>
        /// <post>	result==((elem.trim().equals("..")) 
        /// 		  || ((i==0) && elem.trim().equals(".")));</post>
        private bool isOuterPath(int i,String elem) {
            int c;
            // Segments are trimmed before comparison, so a '..' surrounded by spaces still counts.
            if ((elem.Trim().Equals("..")) || 
                ((i==0) && elem.Trim().Equals("" + '.')))
                c = 1; else
                c = 0;
            return (c != 0);
        }

        /// <pre>	str!=null;
        /// 		str.length()&gt;0;
        /// 		ix&gt;0;
        /// 		ix&lt;=str.length();
        /// </pre>
        /// <post>	result!=null;</post>
        private StringArray createPath(int i,String s) {
            // Splits s from index i at each '/', keeping empty segments and always adding the last
            // one, so the result is never empty; for example, a//b gives a, an empty segment, then
            // b.
            int l = s.Length;
            StringArray r = StringArray.EMPTY;
            int ind = i;
            for (;i<l;i++) {
                if (s[i]=='/') {
                    r = r.add(s.Substring(ind,i-ind));
                    ind = i+1;
                }
            }
            return r.add(s.Substring(ind,i-ind));
        }

        /// <pre>	c!=null;
        /// </pre>
        /// <post>	((#NEW(result).equals(true)) 
        /// 		  or (#NEW(result).equals(false)));</post>
        private bool isVarEnd(char c) {
            return c==']';
        }

        /// <pre>	c!=null;
        /// </pre>
        /// <post>	((#NEW(result).equals(true)) 
        /// 		  or (#NEW(result).equals(false)));</post>
        private bool isVarBegin(char c) {
            return c=='[';
        }

        /// <pre>	c!=null;
        /// </pre>
        /// <post>	((#NEW(result).equals(true)) 
        /// 		  or (#NEW(result).equals(false)));</post>
        private bool isDot(char c) {
            return c=='.';
        }

        /// <pre>	c!=null;
        /// </pre>
        /// <post>	((#NEW(result).equals(true)) 
        /// 		  or (#NEW(result).equals(false)));</post>
        private bool isComma(char c) {
            return c==',';
        }

        /// <pre>	c!=null;
        /// </pre>
        /// <post>	((#NEW(result).equals(true)) 
        /// 		  or (#NEW(result).equals(false)));</post>
        private bool isColon(char c) {
            return c==':';
        }

        /// <pre>	str!=null;
        /// 		str.length()&gt;0;
        /// 		ix&gt;0;
        /// 		ix&lt;=str.length();
        /// </pre>
        /// <post>	((#NEW(result).equals(true)) 
        /// 		  or (#NEW(result).equals(false)));</post>
        private bool isOperator(char first,char second) {
            bool result;
            // Checks with move false, so ix is unchanged; parseOperator repeats the lookup with
            // move true.
            if (tryParseOperator(first,second,false)==null)
                result = false; else
                result = true;
            return result;
        }

        /// <pre>	str!=null;
        /// 		str.length()&gt;0;
        /// 		ix&gt;0;
        /// 		ix&lt;=str.length();
        /// </pre>
        /// <post>	result!=null;</post>
        private ExprTokenWithPos parseOperator(char first,char second) {
            // The length is 1 or 2, depending on whether tryParseOperator advanced ix over a
            // two-character operator. The null check guards against isOperator and this call
            // disagreeing.
            int pos = ix-1;
            ExprOperator op = tryParseOperator(first,second,true);
            if (op==null)
                throw ManipErrors.internalError();
            ExprTokenWithPos result =
                ExprTokenWithPos.create(
                   ExprToken.createOperator(op),
                   pos,ix-pos);
            return result;
        }

        /// <pre>	str!=null;
        /// 		str.length()&gt;0;
        /// 		ix&gt;0;
        /// 		ix&lt;=str.length();
        /// </pre>
        private ExprOperator tryParseOperator(char first,char second,bool move) {
            ExprOperator res = null;
            // Two-character forms are tried first, so <= is not split into < and =. On such a
            // match with move set, ix steps over the second character.
            if (second!=' ')
                res = tryClasifyOperator(first+""+second);
            if (res==null) {
                res = tryClasifyOperator(first+"");
            } else {
                if (move)
                    ix++;
            }
            return res;
        }

        /// <pre>	op!=null;
        /// </pre>
        /// <post>	result==((#op.intern().equals(#(createNot())))
        /// 		  or (#op.intern().equals(#(createAdd())))
        /// 		  or (#op.intern().equals(#(createSub())))
        /// 		  or (#op.intern().equals(#(createMul())))
        /// 		  or (#op.intern().equals(#(createDiv())))
        /// 		  or (#op.intern().equals(#(createAnd())))
        /// 		  or (#op.intern().equals(#(createOr())))
        /// 		  or (#op.intern().equals(#(createEqual())))
        /// 		  or (#op.intern().equals(#(createLt())))
        /// 		  or (#op.intern().equals(#(createGt())))
        /// 		  or (#op.intern().equals(#(createNotEqual())))
        /// 		  or (#op.intern().equals(#(createGtEqual())))
        /// 		  or (#op.intern().equals(#(createLtEqual())))
        /// 		  or (#op.intern().equals(#(createConcat()))));</post>
        private ExprOperator tryClasifyOperator(String op) {
            ExprOperator result;
            // Several spellings map to one operator: && and & give And, || and | give Or, == and =
            // give Equal, and != and <> give NotEqual. '.' is concatenation, '/' is division, and
            // unknown text gives null.
            if (op.Equals("" + '!'))
                result = ExprOperator.createNot(); else
            if (op.Equals("" + '+'))
                result = ExprOperator.createAdd(); else
            if (op.Equals("" + '-'))
                result = ExprOperator.createSub(); else
            if (op.Equals("" + '*'))
                result = ExprOperator.createMul(); else
            if (op.Equals("" + '/'))
                result = ExprOperator.createDiv(); else
            if (op.Equals("&&"))
                result = ExprOperator.createAnd(); else
            if (op.Equals("&"))
                result = ExprOperator.createAnd(); else
            if (op.Equals("||"))
                result = ExprOperator.createOr(); else
            if (op.Equals("|"))
                result = ExprOperator.createOr(); else
            if (op.Equals("=="))
                result = ExprOperator.createEqual(); else
            if (op.Equals("="))
                result = ExprOperator.createEqual(); else
            if (op.Equals("" + '<'))
                result = ExprOperator.createLt(); else
            if (op.Equals("" + '>'))
                result = ExprOperator.createGt(); else
            if (op.Equals("!="))
                result = ExprOperator.createNotEqual(); else
            if (op.Equals("<>"))
                result = ExprOperator.createNotEqual(); else
            if (op.Equals(">="))
                result = ExprOperator.createGtEqual(); else
            if (op.Equals("<="))
                result = ExprOperator.createLtEqual(); else
            if (op.Equals("" + '.'))
                result = ExprOperator.createConcat(); else
                result = null;
            return result;
        }

        /// <pre>	c!=null;
        /// </pre>
        /// <post>	((#NEW(result).equals(true)) 
        /// 		  or (#NEW(result).equals(false)));</post>
        private bool isLocalRef(char c) {
            int ind;
            // Both '#' and '@' start a local reference.
            if (c=='#' || c=='@')
                ind = 1; else
                ind = 0;
            return (ind != 0);
        }

        /// <pre>	str!=null;
        /// 		str.length()&gt;0;
        /// 		ix&gt;0;
        /// 		ix&lt;=str.length();
        /// </pre>
        /// <post>	result!=null;</post>
        private ExprTokenWithPos parseLocalRef(char c) {
            String s = c+"";
            int pos = ix-1;
            // Only letters follow the prefix, so a digit or underscore ends the name. The prefix
            // is kept in the name; for example, #abc gives name #abc with length 4.
            while (ix<str.Length && isLetter(str[ix])) {
                s = s+str[ix];
                ix++;
            }
            ExprTokenWithPos result =
                ExprTokenWithPos.create(ExprToken.createLocalref(s),
                   pos,s.Length);
            return result;
        }

        /// <pre>	c!=null;
        /// </pre>
        /// <post>	((#NEW(result).equals(true)) 
        /// 		  or (#NEW(result).equals(false)));</post>
        private bool isLetter(char c) {
            return Char.IsLetter(c);
        }

        /// <pre>	str!=null;
        /// 		str.length()&gt;0;
        /// 		ix&gt;0;
        /// 		ix&lt;=str.length();
        /// </pre>
        /// <post>	result!=null;</post>
        private ExprTokenWithPos parseDigit(char c) {
            String s = c+"";
            int pos = ix-1;
            bool noDot = true;
            // Takes the whole run of ASCII digits and dots after the first digit; for example,
            // 3.25 gives number text 3.25 with length 4. A '.' written right after a number
            // therefore joins it instead of becoming a concatenation operator.
            while (ix<str.Length && (isDigit(str[ix]) || 
                   (noDot = isDot(str[ix])))) {
                noDot = noDot || isDot(str[ix]);
                s = s+str[ix];
                ix++;
            }
            ExprTokenWithPos result =
                ExprTokenWithPos.create(ExprToken.createConstant(ConstToken.createConstNumber(s)),
                   pos,s.Length);
            return result;
        }

        /// <pre>	c!=null;
        /// </pre>
        /// <post>	((#NEW(result).equals(true)) 
        /// 		  or (#NEW(result).equals(false)));</post>
        private bool isDigit(char c) {
            int ind;
            // Accepts ASCII 0 to 9 only, unlike isLetter, which accepts any Unicode letter.
            if (c<'0' || c>'9')
                ind = 0; else
                ind = 1;
            return (ind != 0);
        }

        /// <pre>	str!=null;
        /// 		str.length()&gt;0;
        /// 		ix&gt;=0;
        /// 		ix&lt;=str.length();
        /// </pre>
        private void rewindWhite() {
            // Whitespace as defined by Char.IsWhiteSpace is skipped only between tokens, so token
            // positions point at the first non-blank character.
            while (ix<str.Length && isWhite(str[ix]))
                ix++;
            return;
        }

        /// <pre>	c!=null;
        /// </pre>
        /// <post>	((#NEW(result).equals(true)) 
        /// 		  or (#NEW(result).equals(false)));</post>
        private bool isWhite(char c) {
            return Char.IsWhiteSpace(c);
        }

        /// <pre>	str!=null;
        /// 		str.length()&gt;0;
        /// 		error!=null;
        /// </pre>
        /// <post>	result!=null;</post>
        private ExprTokenWithPos createError(int pos,ExprErrorType error) {
            // Errors are returned as tokens rather than thrown. The description carries the full
            // source and the position, and the token's length is that of the whole string.
            ExprTokenWithPos result =
                ExprTokenWithPos.create(
                   ExprToken.createError(ExprErrorDescr.create(str,pos,error,null)),
                   pos,str.Length);
            return result;
        }

    }
}
