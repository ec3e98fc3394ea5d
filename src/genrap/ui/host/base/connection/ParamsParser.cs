/*
 * Recursive-descent parser that turns a parameter string into a ConnectionParameters list, pulling
 * tokens from a ParamTokenizer. The grammar is a ;-separated list of key=value pairs, where the
 * key is a word and the value is either a word or a {...} list of the same form. The top-level
 * list ends at end of input, and each nested list ends at its closing brace. Malformed input gives
 * null, while a token of a kind not tested here is thrown as an error. Each parser owns one
 * tokenizer and is used for a single parse.
 */
using com.ms.vjsharp.lang;
namespace genrap.ui.host.@base.connection {
    
    
    public class ParamsParser {
        
        private readonly ParamTokenizer tokenizer;
        
        private ParamsParser(string stream) : 
                base() {
            this.tokenizer = new ParamTokenizer(stream);
        }
        
        /// <summary>
        /// Parses the whole string as a top-level list; an empty string gives an empty list.
        /// </summary>
        public static ConnectionParameters tryParseParams(string dataSource) {
            ParamsParser parser = new ParamsParser(dataSource);
            return parser.tryParseParams(true);
        }
        
        /// <summary>
        /// expectEof is true at top level and false inside braces. At top level an unmatched } also
        /// ends the list, and the rest of the string is left unread. Inside braces, end of input
        /// means the brace was never closed and gives null. Example: "a=1;b={c=2}" yields a with
        /// the word 1 and b with a list holding c=2.
        /// </summary>
        private ConnectionParameters tryParseParams(bool expectEof) {
            ConnectionParameters @params;
            @params = ConnectionParameters.EMPTY;
            bool stop = false;
            // The first token is checked so that an empty list, an immediate } or end of input,
            // can be accepted; any other token is pushed back for tryParseParam.
            ParamParseToken nextToken = this.tokenizer.getNextToken();
            if (((nextToken.isWord() 
                        || (nextToken.isEq() 
                        || (nextToken.isLbrace() || nextToken.isSemicolon())))
                        == true)) {
                // Pushing back =, { or ; only lets tryParseParam reject them, since a pair must
                // start with a word.
                this.tokenizer.pushBack(nextToken);
            }
            else {
                if (nextToken.isRbrace()) {
                    stop = true;
                }
                else {
                    if (nextToken.isEof()) {
                        if (expectEof) {
                            stop = true;
                        }
                        else {
                            return null;
                        }
                    }
                    else {
                        throw ocean.common.Err.errM(nextToken);
                    }
                }
            }
            for(; (stop == false); ) {
                ConnectionParameter param = this.tryParseParam();
                if (param != null) {
                    @params = @params.add(param);
                }
                else {
                    return null;
                }
                nextToken = this.tokenizer.getNextToken();
                // A ; must be followed by another pair, so a trailing ; before the end or before a
                // } fails in tryParseParam, as does an empty pair such as ;;.
                if (nextToken.isSemicolon()) {
                }
                else {
                    if (nextToken.isRbrace()) {
                        stop = true;
                    }
                    else {
                        if (nextToken.isEof()) {
                            if (expectEof) {
                                stop = true;
                            }
                            else {
                                return null;
                            }
                        }
                        else {
                            // A value must be followed by ;, } or the end, so input such as a=b=c
                            // or a={x=1}b=2 gives null.
                            if (((nextToken.isEq() 
                                        || (nextToken.isLbrace() || nextToken.isWord()))
                                        == true)) {
                                return null;
                            }
                            else {
                                throw ocean.common.Err.errM(nextToken);
                            }
                        }
                    }
                }
            }
            return @params;
        }
        
        /// <summary>
        /// Reads key = value; the key is kept exactly as written, with no case change or trimming.
        /// </summary>
        private ConnectionParameter tryParseParam() {
            ParamParseToken nextToken = this.tokenizer.getNextToken();
            string key = tryAsWord(nextToken);
            if (key == null) {
                return null;
            }
            nextToken = this.tokenizer.getNextToken();
            if (((isEq(nextToken) == false) 
                        == true)) {
                return null;
            }
            ParameterValue value = this.tryParseValue();
            if (value == null) {
                return null;
            }
            return ConnectionParameter.create(key, value);
        }
        
        /// <summary>
        /// A { starts a nested list that is parsed up to and including its matching }, which leaves
        /// the tokenizer just after that brace.
        /// </summary>
        private ParameterValue tryParseValue() {
            ParamParseToken nextToken = this.tokenizer.getNextToken();
            if (nextToken.isWord()) {
                return ParameterValue.createSimple(nextToken.asWord());
            }
            else {
                if (nextToken.isLbrace()) {
                    ConnectionParameters @params = this.tryParseParams(false);
                    if (@params != null) {
                        return ParameterValue.createArray(@params);
                    }
                    else {
                        return null;
                    }
                }
                else {
                    // A missing value, as in a=; or a=} or a= at the end, gives null.
                    if (((nextToken.isEq() 
                                || (nextToken.isRbrace() 
                                || (nextToken.isSemicolon() || nextToken.isEof()))) 
                                == true)) {
                        return null;
                    }
                    else {
                        throw ocean.common.Err.errM(nextToken);
                    }
                }
            }
        }
        
        /// <summary>
        /// Reports whether a token is =, throwing only for a token kind that none of the tests
        /// recognise.
        /// </summary>
        private static bool isEq(ParamParseToken token) {
            if (token.isEq()) {
                return true;
            }
            else {
                if (((token.isWord() 
                            || (token.isLbrace() 
                            || (token.isRbrace() 
                            || (token.isSemicolon() || token.isEof())))) 
                            == true)) {
                    return false;
                }
                else {
                    throw ocean.common.Err.errM(token);
                }
            }
        }
        
        /// <summary>
        /// Returns the text of a word token, and null for any other recognised kind.
        /// </summary>
        private static string tryAsWord(ParamParseToken token) {
            if (token.isWord()) {
                return token.asWord();
            }
            else {
                if (((token.isEq() 
                            || (token.isLbrace() 
                            || (token.isRbrace() 
                            || (token.isSemicolon() || token.isEof())))) 
                            == true)) {
                    return null;
                }
                else {
                    throw ocean.common.Err.errM(token);
                }
            }
        }
    }
}
