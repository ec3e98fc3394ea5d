/*
 * Represents a token as a tagged value. Variant 0 is a word carrying a non-null string, and
 * variants 1 to 5 are the fixed tokens eq, lbrace, rbrace, semicolon and eof. Callers build tokens
 * only through the create methods, which return one shared instance for each fixed kind. They then
 * test the kind with the is methods and read a word with asWord. Equality compares variant and
 * value, and the hash is kept in a field after first use.
 */
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.host.@base.connection
{
    public class ParamParseToken : ImmObject
    {
        /// <summary>
        /// Kind tag: 0 word, 1 eq, 2 lbrace, 3 rbrace, 4 semicolon, 5 eof. Every is method and
        /// every ToString branch reads it.
        /// </summary>
        private int variant;
        /// <summary>
        /// The word's string for variant 0, and null for every other variant.
        /// </summary>
        private object value;
        private int hash;
        /// <summary>
        /// Used only for the fixed tokens, which leave value null.
        /// </summary>
        private ParamParseToken(int variant) : base()
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        private ParamParseToken(int variant, object value) : base()
        {
            this.hash = 0;
            // Rejects a null value, so a word token always holds a string. This includes
            // createWord(null).
            SchemaException.ensure((!ReferenceEquals(value, null)));
            this.variant = variant;
            this.value = value;
        }

        public static ParamParseToken createWord(string value)
        {
            // Each call makes a new instance, unlike the fixed tokens. Two words with the same
            // text are therefore equal by eq but not by reference.
            return new ParamParseToken(0, value);
        }

        public static ParamParseToken createEq()
        {
            return CONST_EQ;
        }

        /// <summary>
        /// The fixed tokens are single shared instances created when the class is initialized.
        /// Because they carry no value, reference equality and eq agree for them.
        /// </summary>
        private static readonly ParamParseToken CONST_EQ = new ParamParseToken(1);

        public static ParamParseToken createLbrace()
        {
            return CONST_LBRACE;
        }

        private static readonly ParamParseToken CONST_LBRACE = new ParamParseToken(2);

        public static ParamParseToken createRbrace()
        {
            return CONST_RBRACE;
        }

        private static readonly ParamParseToken CONST_RBRACE = new ParamParseToken(3);

        public static ParamParseToken createSemicolon()
        {
            return CONST_SEMICOLON;
        }

        private static readonly ParamParseToken CONST_SEMICOLON = new ParamParseToken(4);

        public static ParamParseToken createEof()
        {
            return CONST_EOF;
        }

        private static readonly ParamParseToken CONST_EOF = new ParamParseToken(5);

        public virtual bool isWord()
        {
            return variant == 0;
        }

        public virtual string asWord()
        {
            // Throws through ensure when the token is not a word, so check isWord first.
            SchemaException.ensure(isWord());
            return com.ms.vjsharp.lang.VerifierFix.genCastToString(value);
        }

        public virtual bool isEq()
        {
            return variant == 1;
        }

        public virtual bool isLbrace()
        {
            return variant == 2;
        }

        public virtual bool isRbrace()
        {
            return variant == 3;
        }

        public virtual bool isSemicolon()
        {
            return variant == 4;
        }

        public virtual bool isEof()
        {
            return variant == 5;
        }

        /// <summary>
        /// Succeeds for any of the six variants and throws Err.errM(this) for any other tag. It
        /// returns nothing and only checks that the tag is known.
        /// </summary>
        public virtual void match()
        {
            if (isWord())
            {
            }
            else
            {
                if (isEq())
                {
                }
                else
                {
                    if (isLbrace())
                    {
                    }
                    else
                    {
                        if (isRbrace())
                        {
                        }
                        else
                        {
                            if (isSemicolon())
                            {
                            }
                            else
                            {
                                if (isEof())
                                {
                                }
                                else
                                {
                                    throw Err.errM(this);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Like match, but for a word it also calls asWord, whose ensure checks the tag again. The
        /// string it returns is discarded.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isWord())
            {
                asWord();
            }
            else
            {
                if (isEq())
                {
                }
                else
                {
                    if (isLbrace())
                    {
                    }
                    else
                    {
                        if (isRbrace())
                        {
                        }
                        else
                        {
                            if (isSemicolon())
                            {
                            }
                            else
                            {
                                if (isEof())
                                {
                                }
                                else
                                {
                                    throw Err.errM(this);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Words print as word(text), for example word(abc), and the fixed tokens print their
        /// lower-case names. An unknown tag throws SchemaException.err().
        /// </summary>
        public override string ToString()
        {
            if (isWord())
            {
                return new java.lang.StringBuffer().append("word").append("(").append(asWord()).append(")").ToString();
            }
            else
            {
                if (isEq())
                {
                    return "eq";
                }
                else
                {
                    if (isLbrace())
                    {
                        return "lbrace";
                    }
                    else
                    {
                        if (isRbrace())
                        {
                            return "rbrace";
                        }
                        else
                        {
                            if (isSemicolon())
                            {
                                return "semicolon";
                            }
                            else
                            {
                                if (isEof())
                                {
                                    return "eof";
                                }
                                else
                                {
                                    throw SchemaException.err();
                                }
                            }
                        }
                    }
                }
            }
        }

        public virtual bool eq(ParamParseToken obj)
        {
            if (ReferenceEquals(obj, null))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // Values are compared with Equals, which for words compares string content. For fixed
            // tokens both values are null, so the variants alone decide.
            if ((variant == obj.variant) && (ReferenceEquals(value, null) ? ReferenceEquals(obj.value, null) : (!ReferenceEquals(obj.value, null) && value.Equals(obj.value))))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override bool Equals(object obj)
        {
            return obj is ParamParseToken && eq((ParamParseToken)obj);
        }

        private const int TYPE_HASH = 1801750355;
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // Seeds h from the variant as variant*(variant-79)+1601: 1601 for a word and 1523
                // for eq (1*(-78)+1601). A word then XORs in its string hash, and fixed tokens XOR
                // in TYPE_HASH. A result of 0 is swapped for TYPE_HASH, because 0 marks a hash not
                // yet computed.
                int h = (variant * (variant - 79) + 1601);
                if (value != null)
                {
                    h = h ^ ((value is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value));
                }
                else
                {
                    h = h ^ TYPE_HASH;
                }
                hash = (h == 0) ? TYPE_HASH : h;
            }
            return hash;
        }

        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }


    }
}
