/*
 * Splits a user query string into tokens on demand: a brace-delimited parameter reference, the '$'
 * filter placeholder, a run of other text, or end of input. One cursor into the string is shared
 * by every method and only moves forward, so each call to next picks up where the previous token
 * ended. Runs of other text are scanned with a small quote-aware state machine, so braces and '$'
 * inside double or single quotes stay plain text.
 */
using System;
using genrap.odl_sql.engine.impl.virtualdriver.types;
using ocean.common;

namespace genrap.odl_sql.engine.impl.virtualdriver.queryprocessor
{
    public class QueryTokenStream
    {
        /// <summary>
        /// Index of the next unread character; every token advances it past the characters it
        /// consumes.
        /// </summary>
        private int                  ix;
        private readonly string      str;

        public QueryTokenStream(String str)
        {
            this.str = str;
            ix       = 0;
        }

        /// <summary>
        /// Picks the token kind from the current character alone; once input is exhausted it keeps
        /// returning Eof, so callers loop until they see it.
        /// </summary>
        public virtual QueryToken next()
        {
            QueryTokenStream _ = this;
            char             c;

            if (ix >= str.Length) {
                return QueryToken.createEof();
            }
            c = str[ix];
            if (c == '{') {
                ix++;
                return _.parseParam();
            } else if (c == '$') {
                ix++;
                return QueryToken.createWhere();
            } else {
                return _.parseOther();
            }
        }

        /// <summary>
        /// Collects characters until an unquoted '{' or '$' or the end, leaving the stopping
        /// character unread for the next call; an unterminated quote runs to the end. Example: for
        /// a'{x}'{y} it returns a'{x}' and stops at the second brace.
        /// </summary>
        private QueryToken parseOther()
        {
            QueryTokenStream      _ = this;
            QueryTokenizerState   state;
            StringBuild           buf;
            bool                  stop;
            char                  c;

            state = QueryTokenizerState.createNormal();
            buf = new StringBuild();
            stop = false;
            while (!stop && ix < str.Length) {
                c = str[ix];
                state = _.getNextState(state, c);
                if (state.isNormal() || state.isInQuot() || state.isInApos()) {
                    buf.append(c);
                    ix++;
                } else if (state.isStop()) {
                    stop = true;
                } else {
                    throw Err.errM((Object)state);
                }
            }
            return QueryToken.createOther(buf.dispose());
        }

        private QueryTokenizerState getNextState(QueryTokenizerState state, char c)
        {
            if (state.isNormal()) {
                if (c == '"') {
                    state = QueryTokenizerState.createInQuot();
                } else if (c == '\'') {
                    state = QueryTokenizerState.createInApos();
                } else if (c == '{' || c == '$') {
                    state = QueryTokenizerState.createStop();
                }
            } else if (state.isInQuot()) {
                if (c == '"') {
                    state = QueryTokenizerState.createNormal();
                }
            } else if (state.isInApos()) {
                if (c == '\'') {
                    state = QueryTokenizerState.createNormal();
                }
            } else if (state.isStop()) {
                throw Err.err();
            } else {
                throw Err.errM((Object)state);
            }
            return state;
        }

        /// <summary>
        /// Reads the name after '{' up to the closing '}', which is consumed but not kept; quotes
        /// are not special here. Without a closing brace the collected text comes back as an Other
        /// token.
        /// </summary>
        private QueryToken parseParam()
        {
            bool       stop;
            StringBuild buf;
            char       c;

            stop = false;
            buf  = new StringBuild();
            while (!stop && ix < str.Length)
            {
                c = str[ix];
                if (c == '}') {
                    stop = true;
                } else {
                    buf.append(c);
                }
                ix++;
            }
            if (stop) {
                return QueryToken.createParRef(buf.dispose());
            } else {
                return QueryToken.createOther(buf.dispose());
            }
        }
    }
}
