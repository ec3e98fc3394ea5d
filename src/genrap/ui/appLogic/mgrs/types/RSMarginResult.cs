/*
 * Wraps either a MarginModify value as a result or a payload-free error case, told apart by an int
 * tag: 0 for result, 1 for error. Every error comes from one shared instance, while each result is
 * a new object with a payload checked to be non-null. Code reading it asks isResult or isError and
 * only then calls asResult, which repeats the tag check. ToString, eq and GetHashCode each branch
 * on the tag, and the hash is cached after the first call.
 */
using genrap.logic.intf;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime;
    
namespace genrap.ui.appLogic.mgrs.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSMarginResult : ImmObject
    {
        
        private const int TYPE_HASH = -1059797940;
        /// <summary>
        /// A value of 0 means the hash is not computed yet.
        /// </summary>
        private int hash = 0;
        
        /// <summary>
        /// The shared error instance; createError never allocates.
        /// </summary>
        private static readonly genrap.ui.appLogic.mgrs.types.RSMarginResult CONST_ERROR = new RSMarginResult(1);
        
        private readonly int variant;
        
        private readonly System.Object value;
        
        private RSMarginResult(int variant)
        {
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// Used only for the result case, and it requires a non-null payload through
        /// SchemaException.ensure.
        /// </summary>
        private RSMarginResult(int variant, System.Object value)
        {
            SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        
        public static genrap.ui.appLogic.mgrs.types.RSMarginResult createResult(genrap.logic.intf.types.MarginModify value)
        {
            return new RSMarginResult(0, value);
        }
        
        public static genrap.ui.appLogic.mgrs.types.RSMarginResult createError()
        {
            return CONST_ERROR;
        }
        
        public virtual bool isResult()
        {
            return (variant == 0);
        }
        
        /// <summary>
        /// Valid only when isResult is true, because SchemaException.ensure checks the tag before
        /// the cast to MarginModify.
        /// </summary>
        public virtual genrap.logic.intf.types.MarginModify asResult()
        {
            SchemaException.ensure(isResult());
            return ((genrap.logic.intf.types.MarginModify)value);
        }
        
        public virtual bool isError()
        {
            return (variant == 1);
        }
        
        /// <summary>
        /// The result and error cases both return. The last branch serves only a tag outside 0 and
        /// 1, which the factories in this class never create.
        /// </summary>
        public virtual void match()
        {
            if (isResult())
            {
                return;
            }
            else if (isError())
            {
                return;
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }
        
        /// <summary>
        /// For a result it calls asResult so the payload passes the tag check, then drops the
        /// value; error returns directly.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isResult())
            {
                asResult();
            }
            else if (isError())
            {
                return;
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }
        
        /// <summary>
        /// Gives "result(" plus the payload text plus ")" for a result, and "error" for the error
        /// case.
        /// </summary>
        public override System.String ToString()
        {
            if (isResult())
            {
                return new StringBuffer().append("result(").append(asResult()).append(")").ToString();
            }
            if (isError())
            {
                return "error";
            }
            throw SchemaException.err();
        }
        
        /// <summary>
        /// Equal when the argument is the same reference, or has the same tag and either both
        /// payloads are null or the payloads match by Equals; null is never equal.
        /// </summary>
        public virtual bool eq(genrap.ui.appLogic.mgrs.types.RSMarginResult obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if ((this == obj))
            {
                return true;
            }
            if ((variant == obj.variant))
            {
                if ((this.value == null))
                {
                    if ((obj.value == null))
                    {
                        return true;
                    }
                }
                else if (((obj.value != null) && this.value.Equals(obj.value)))
                {
                    return true;
                }
            }
            return false;
        }
        
        public override bool Equals(System.Object obj)
        {
            if ((!(obj is genrap.ui.appLogic.mgrs.types.RSMarginResult) || !eq(((genrap.ui.appLogic.mgrs.types.RSMarginResult)obj))))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        
        /// <summary>
        /// The seed is variant*(variant-79)+1601, which is 1601 for tag 0 and 1523 for tag 1. It is
        /// XORed with the payload hash for a result, or with TYPE_HASH for error. A zero total is
        /// swapped for TYPE_HASH because 0 marks an empty cache.
        /// </summary>
        public override int GetHashCode()
        {
            if ((hash == 0))
            {
                int code = ((variant * (variant - 79)) + 1601);
                if ((value != null))
                {
                    System.Object o = value;
                    // A String payload goes through StringImpl.hashCode and any other payload
                    // through ObjectImpl.hashCode.
                    code = (code ^ (!(o is System.String) ? ObjectImpl.hashCode(o) : StringImpl.hashCode((System.String)o)));
                }
                else
                {
                    code = (code ^ TYPE_HASH);
                }
                hash = ((code != 0) ? code : TYPE_HASH);
            }
            return hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            // Calls ObjectImpl.clone and then returns a shallow field copy, which includes the
            // cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    
}
