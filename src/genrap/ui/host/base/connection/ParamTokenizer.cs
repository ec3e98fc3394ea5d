/*
 * Splits a parameter string into tokens for ParamsParser. Each of the characters {, }, = and ;
 * becomes its own token, and a run of other characters becomes a word. A word opened with a quote
 * runs to the next unescaped quote. Once the input is used up, every further call yields an Eof
 * token. A character index moves through the string, and one token can be handed back so that the
 * next getNextToken call returns it.
 */
using com.ms.vjsharp.lang;
namespace genrap.ui.host.@base.connection {
    
    
    public class ParamTokenizer {
        
        private readonly string stream;
        
        /// <summary>
        /// Index of the next character to read. It is stepped back by one when a delimiter ends a
        /// word, so the delimiter is read again as its own token.
        /// </summary>
        public int pos;
        
        /// <summary>
        /// One-slot buffer filled by pushBack(token); getNextToken hands it out before reading more
        /// characters.
        /// </summary>
        private ParamParseToken lastTokenOrNull;
        
        public ParamTokenizer(string stream) : 
                base() {
            this.pos = 0;
            this.stream = stream;
            this.lastTokenOrNull = null;
        }
        
        /// <summary>
        /// Only one token may be pending; pushing a second one before the first is read fails the
        /// Err.ensure check.
        /// </summary>
        public virtual void pushBack(ParamParseToken token) {
            ocean.common.Err.ensure((this.lastTokenOrNull == null));
            this.lastTokenOrNull = token;
        }
        
        /// <summary>
        /// Returns the character at pos and advances pos, or returns null without moving once the
        /// whole string has been read.
        /// </summary>
        private java.lang.Character tryGetNextChar() {
            if ((this.pos >= StringImpl.length(this.stream))) {
                return null;
            }
            string s = this.stream;
            int pos;
            this.pos = ((pos = this.pos) + 1);
            return new java.lang.Character(StringImpl.charAt(s, pos));
        }
        
        /// <summary>
        /// Steps back over the character just read, so the next read returns it again.
        /// </summary>
        private void pushBack() {
            this.pos = (this.pos + -1);
        }
        
        /// <summary>
        /// Whitespace is not skipped and belongs to the surrounding word, so "a = b" yields the
        /// words "a " and " b".
        /// </summary>
        public virtual ParamParseToken getNextToken() {
            ParamParseToken lastToken = this.lastTokenOrNull;
            if (lastToken != null) {
                this.lastTokenOrNull = null;
                return lastToken;
            }
            else {
                java.lang.Character c = this.tryGetNextChar();
                if (c == null) {
                    return ParamParseToken.createEof();
                }
                char cc = c.charValue();
                if ((cc == '{')) {
                    return ParamParseToken.createLbrace();
                }
                else {
                    if ((cc == '}')) {
                        return ParamParseToken.createRbrace();
                    }
                    else {
                        if ((cc == '=')) {
                            return ParamParseToken.createEq();
                        }
                        else {
                            if ((cc == ';')) {
                                return ParamParseToken.createSemicolon();
                            }
                            else {
                                if ((cc == '\'')) {
                                    return ParamParseToken.createWord(this.readEscapedWord());
                                }
                                else {
                                    // Puts the first character back so readWord includes it; that
                                    // character is not a delimiter, so the word has at least one
                                    // character.
                                    this.pushBack();
                                    return ParamParseToken.createWord(this.readWord());
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Reads from after an opening quote up to the closing quote, which is consumed but not
        /// kept. A backslash is kept as text unless the next character is a quote; that quote is
        /// then added as text instead of ending the word. So a\'b' gives a'b, while a\b' gives a\b.
        /// End of input also ends the word without error and drops a backslash still pending there.
        /// </summary>
        private string readEscapedWord() {
            java.lang.StringBuffer w = new java.lang.StringBuffer();
            bool stop = false;
            bool backSlashFlag = false;
            for(; (stop == false); ) {
                java.lang.Character c = this.tryGetNextChar();
                if (c == null) {
                    stop = true;
                }
                else {
                    char cc = c.charValue();
                    if (backSlashFlag) {
                        // The pending backslash is written only when this character is not a
                        // quote, so an escaped quote loses its backslash.
                        if ((cc != '\'')) {
                            w.append('\\');
                        }
                        // A second backslash keeps the flag set. A run of n backslashes is
                        // therefore copied as n backslashes, or as n - 1 backslashes followed by a
                        // literal quote when a quote ends the run.
                        if ((cc != '\\')) {
                            backSlashFlag = false;
                            w.append(cc);
                        }
                    }
                    else {
                        if ((cc == '\\')) {
                            backSlashFlag = true;
                        }
                        else {
                            if ((cc == '\'')) {
                                stop = true;
                            }
                            else {
                                w.append(cc);
                                backSlashFlag = false;
                            }
                        }
                    }
                }
            }
            return w.ToString();
        }
        
        /// <summary>
        /// Reads a bare word up to the next delimiter or the end of input; quotes inside it are
        /// ordinary characters.
        /// </summary>
        private string readWord() {
            java.lang.StringBuffer w = new java.lang.StringBuffer();
            bool stop = false;
            for(; (stop == false); ) {
                java.lang.Character c = this.tryGetNextChar();
                if (c == null) {
                    stop = true;
                }
                else {
                    char cc = c.charValue();
                    if ((cc == '{') 
                                || ((cc == '}') 
                                || ((cc == '=') || (cc == ';')))) {
                        stop = true;
                        // The delimiter is put back so getNextToken returns it as its own token.
                        this.pushBack();
                    }
                    else {
                        w.append(cc);
                    }
                }
            }
            return w.ToString();
        }
    }
}
