/*
 * Holds one of two cases: a result wrapping an RSColsWidth, or none. An int tag selects the case,
 * 0 for result and 1 for none, and an object field carries the payload only for a result. The none
 * case is a single shared instance. Callers test isResult or isNone before calling asResult, which
 * checks the tag again. Equality, the string form and the lazily cached hash all branch on the
 * same tag, so adding a case means changing each of them.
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
    public class RSColWidthResult : ImmObject
    {
        
        private const int TYPE_HASH = 25197700;
        /// <summary>
        /// Cached hash code, where 0 means not yet computed; GetHashCode therefore never stores 0.
        /// </summary>
        private int hash = 0;
        
        /// <summary>
        /// The only none instance, returned by every createNone call, so two none values are also
        /// the same reference.
        /// </summary>
        private static readonly genrap.ui.appLogic.mgrs.types.RSColWidthResult CONST_NONE = new RSColWidthResult(1);
        
        private readonly int variant;
        
        private readonly System.Object value;
        
        private RSColWidthResult(int variant)
        {
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// Only createResult uses this constructor, so a result's payload is checked to be non-null
        /// through SchemaException.ensure.
        /// </summary>
        private RSColWidthResult(int variant, System.Object value)
        {
            SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        
        public static genrap.ui.appLogic.mgrs.types.RSColWidthResult createResult(genrap.reportschema.document.RSColsWidth value)
        {
            return new RSColWidthResult(0, value);
        }
        
        public static genrap.ui.appLogic.mgrs.types.RSColWidthResult createNone()
        {
            return CONST_NONE;
        }
        
        public virtual bool isResult()
        {
            return (variant == 0);
        }
        
        /// <summary>
        /// The tag is checked through SchemaException.ensure before the cast; call isResult first
        /// when the case is not known.
        /// </summary>
        public virtual genrap.reportschema.document.RSColsWidth asResult()
        {
            SchemaException.ensure(isResult());
            return ((genrap.reportschema.document.RSColsWidth)value);
        }
        
        public virtual bool isNone()
        {
            return (variant == 1);
        }
        
        /// <summary>
        /// Both known cases simply return. The final branch is reached only by a tag other than 0
        /// or 1, and the factories here never produce one.
        /// </summary>
        public virtual void match()
        {
            if (isResult())
            {
                return;
            }
            else if (isNone())
            {
                return;
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }
        
        /// <summary>
        /// Like match, but a result also goes through asResult, so its tag check runs; the returned
        /// payload is discarded.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isResult())
            {
                asResult();
            }
            else if (isNone())
            {
                return;
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }
        
        /// <summary>
        /// A result prints as "result(" followed by the payload's own string form and ")"; none
        /// prints as "none".
        /// </summary>
        public override System.String ToString()
        {
            if (isResult())
            {
                return new StringBuffer().append("result(").append(asResult()).append(")").ToString();
            }
            if (isNone())
            {
                return "none";
            }
            throw SchemaException.err();
        }
        
        /// <summary>
        /// Gives true for the same reference, or for the same tag with both payloads null (the none
        /// case) or with payloads equal by their Equals; a null argument gives false.
        /// </summary>
        public virtual bool eq(genrap.ui.appLogic.mgrs.types.RSColWidthResult obj)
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
            if ((!(obj is genrap.ui.appLogic.mgrs.types.RSColWidthResult) || !eq(((genrap.ui.appLogic.mgrs.types.RSColWidthResult)obj))))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        
        /// <summary>
        /// Computed once and then cached. The seed variant*(variant-79)+1601 is 1601 for a result
        /// and 1*(-78)+1601 = 1523 for none. A result then XORs in its payload's hash, and none
        /// XORs in TYPE_HASH. A zero outcome is replaced by TYPE_HASH so that the not-computed
        /// marker 0 is never stored.
        /// </summary>
        public override int GetHashCode()
        {
            if ((hash == 0))
            {
                int code = ((variant * (variant - 79)) + 1601);
                if ((value != null))
                {
                    System.Object o = value;
                    // Strings are hashed through StringImpl and all other payloads through
                    // ObjectImpl.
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
            // ObjectImpl.clone runs before the shallow field copy, and the copy also keeps any
            // cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    
}
