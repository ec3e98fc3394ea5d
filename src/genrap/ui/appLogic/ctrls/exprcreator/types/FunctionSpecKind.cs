/*
 * Models a tagged union describing how a function is written: a plain value, a function or local
 * function carrying Args, an infix form carrying a pair of arg types, or a prefix form carrying
 * one arg type. The variant int picks the case (0 value, 1 func, 2 infix, 3 prefix, 4 localFunc)
 * and value holds its payload. Callers test the case with an is-method, then read the payload with
 * the matching as-method, which fails the schema check on a mismatch. The create factories wrap a
 * ready payload, the mk helpers build the payload from parts first, and equality and the cached
 * hash both use variant and payload.
 */
namespace genrap.ui.appLogic.ctrls.exprcreator.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FunctionSpecKind : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -1118169593;
        private int hash;
        /// <summary>
        /// Shared instance for the payload-less value case, so every createValue call returns this
        /// same object and eq succeeds on the reference check.
        /// </summary>
        private static readonly FunctionSpecKind CONST_VALUE = new FunctionSpecKind(0);
        private readonly int variant;
        /// <summary>
        /// Payload for variants 1 to 4, its runtime type fixed by variant; it is null only for the
        /// value case, which the one-argument constructor builds.
        /// </summary>
        private readonly object value;
        private FunctionSpecKind(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// Used by every payload-carrying variant; a null payload fails the schema check before any
        /// field is set.
        /// </summary>
        private FunctionSpecKind(int variant, object value)
        {
            this.hash = 0;
            int isNotNull;
            if (value == null)
            {
                isNotNull = 0;
            }
            else
            {
                isNotNull = 1;
            }
            schema.runtime.err.SchemaException.ensure(isNotNull != 0);
            this.variant = variant;
            this.value = value;
        }
        
        public static FunctionSpecKind createValue()
        {
            return CONST_VALUE;
        }
        
        public static FunctionSpecKind createFunc(Args value)
        {
            return new FunctionSpecKind(1, (object)value);
        }
        
        public static FunctionSpecKind createInfix(ArgTypePair value)
        {
            return new FunctionSpecKind(2, (object)value);
        }
        
        public static FunctionSpecKind createPrefix(ArgType value)
        {
            return new FunctionSpecKind(3, (object)value);
        }
        
        public static FunctionSpecKind createLocalFunc(Args value)
        {
            return new FunctionSpecKind(4, (object)value);
        }
        
        /// <summary>
        /// Same as createFunc after Args.create has combined the argument array, the infinity flag
        /// and argSpecOrNull; mkLocalFunc below differs only in the variant tag.
        /// </summary>
        public static FunctionSpecKind mkFunc(ArgArr args, bool infinity, ArgSpec argSpecOrNull)
        {
            return createFunc(Args.create(args, infinity, argSpecOrNull));
        }
        
        /// <summary>
        /// Pairs the two arg types into an ArgTypePair and tags the result as infix.
        /// </summary>
        public static FunctionSpecKind mkInfix(ArgType first, ArgType second)
        {
            return createInfix(ArgTypePair.create(first, second));
        }
        
        public static FunctionSpecKind mkLocalFunc(ArgArr args, bool infinity, ArgSpec argSpecOrNull)
        {
            return createLocalFunc(Args.create(args, infinity, argSpecOrNull));
        }
        
        public virtual bool isValue()
        {
            int result;
            if (this.variant != 0)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            return result != 0;
        }
        
        public virtual bool isFunc()
        {
            return this.variant == 1;
        }
        
        /// <summary>
        /// Fails the schema check unless the variant is func, then casts the stored payload back to
        /// Args; the other as-methods follow the same pattern for their own cases.
        /// </summary>
        public virtual Args asFunc()
        {
            schema.runtime.err.SchemaException.ensure(isFunc());
            return (Args)this.value;
        }
        
        public virtual bool isInfix()
        {
            return this.variant == 2;
        }
        
        public virtual ArgTypePair asInfix()
        {
            schema.runtime.err.SchemaException.ensure(isInfix());
            return (ArgTypePair)this.value;
        }
        
        public virtual bool isPrefix()
        {
            return this.variant == 3;
        }
        
        public virtual ArgType asPrefix()
        {
            schema.runtime.err.SchemaException.ensure(isPrefix());
            return (ArgType)this.value;
        }
        
        public virtual bool isLocalFunc()
        {
            return this.variant == 4;
        }
        
        public virtual Args asLocalFunc()
        {
            schema.runtime.err.SchemaException.ensure(isLocalFunc());
            return (Args)this.value;
        }
        
        /// <summary>
        /// Throws through Err.errM only when the variant matches none of the five cases; every
        /// variant the factories set does match, so for them it returns quietly.
        /// </summary>
        public virtual void match()
        {
            if (!isValue() && !isFunc() && !isInfix() && !isPrefix() && !isLocalFunc())
            {
                throw ocean.common.Err.errM(this);
            }
        }
        
        /// <summary>
        /// Dispatches on the variant and calls the matching as-method, whose check runs again; the
        /// payload it returns is discarded. An unknown variant throws as in match.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isValue())
            {
            }
            else if (isFunc())
            {
                asFunc();
            }
            else if (isInfix())
            {
                asInfix();
            }
            else if (isPrefix())
            {
                asPrefix();
            }
            else if (isLocalFunc())
            {
                asLocalFunc();
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }
        
        /// <summary>
        /// The value case renders as the bare word value; the others render as the case name around
        /// the payload's own text, such as infix(...) around the ArgTypePair string.
        /// </summary>
        public override string ToString()
        {
            if (isValue())
            {
                return "value";
            }
            if (isFunc())
            {
                return new java.lang.StringBuffer().append("func(").append((object)asFunc()).append(")").ToString();
            }
            if (isInfix())
            {
                return new java.lang.StringBuffer().append("infix(").append((object)asInfix()).append(")").ToString();
            }
            if (isPrefix())
            {
                return new java.lang.StringBuffer().append("prefix(").append((object)asPrefix()).append(")").ToString();
            }
            if (isLocalFunc())
            {
                return new java.lang.StringBuffer().append("localFunc(").append((object)asLocalFunc()).append(")").ToString();
            }
            throw schema.runtime.err.SchemaException.err();
        }
        
        /// <summary>
        /// Identity first; otherwise the variants must be equal and the payloads equal by their own
        /// Equals. Two null payloads count as equal, which covers two value instances.
        /// </summary>
        public virtual bool eq(FunctionSpecKind obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object)this == (object)obj)
            {
                return true;
            }
            int result = 0;
            if (this.variant == obj.variant)
            {
                int sameValue;
                if (this.value == null)
                {
                    if (obj.value != null)
                    {
                        sameValue = 0;
                    }
                    else
                    {
                        sameValue = 1;
                    }
                }
                else if (obj.value == null || !this.value.Equals(obj.value))
                {
                    sameValue = 0;
                }
                else
                {
                    sameValue = 1;
                }
                if (sameValue != 0)
                {
                    result = 1;
                }
            }
            return result != 0;
        }
        
        /// <summary>
        /// False for null or any other type; otherwise the typed eq decides.
        /// </summary>
        public override bool Equals(object obj)
        {
            int result;
            if (!(obj is FunctionSpecKind) || !eq((FunctionSpecKind)obj))
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            return result != 0;
        }
        
        /// <summary>
        /// Starts from variant*(variant-79)+1601, which gives 1601 for value, 1523 for func, 1447
        /// for infix, 1373 for prefix and 1301 for localFunc, then XORs in the payload hash, using
        /// the string hash for strings and the general object hash otherwise. With no payload, as
        /// in the value case, TYPE_HASH is XORed in instead. A zero result becomes TYPE_HASH to
        /// keep 0 free as the not-computed marker.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    int prev = h;
                    object val = this.value;
                    h = prev ^ (!(val is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(val) : com.ms.vjsharp.lang.StringImpl.hashCode((string)val));
                }
                else
                {
                    h ^= TYPE_HASH;
                }
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }
        
        /// <summary>
        /// Runs the runtime's clone hook, then returns a shallow copy that shares the same payload
        /// object and carries over the cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
