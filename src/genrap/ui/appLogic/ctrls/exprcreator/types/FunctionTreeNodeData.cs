/*
 * Tagged union for the data held at one node of a function tree: variant 0 carries a FunctionSpec
 * and variant 1 a FunctionArgSpec. Both cases need a non-null payload, checked in the single
 * constructor. The create factories fix the variant, and the mk helpers build the payload from its
 * parts first. Callers test the case with isFuncSpec or isArgSpec before calling the matching
 * as-method, which fails the schema check otherwise, and equality and the cached hash both use
 * variant and payload.
 */
namespace genrap.ui.appLogic.ctrls.exprcreator.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FunctionTreeNodeData : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 1961661090;
        /// <summary>
        /// Cached hash code; 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly int variant;
        /// <summary>
        /// Never null, since the constructor checks it; its runtime type follows variant.
        /// </summary>
        private readonly object value;
        /// <summary>
        /// Private so that only the two create factories choose the variant, keeping it at 0 or 1.
        /// </summary>
        private FunctionTreeNodeData(int variant, object value)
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
        
        public static FunctionTreeNodeData createFuncSpec(FunctionSpec value)
        {
            return new FunctionTreeNodeData(0, value);
        }
        
        public static FunctionTreeNodeData createArgSpec(FunctionArgSpec value)
        {
            return new FunctionTreeNodeData(1, value);
        }
        
        /// <summary>
        /// Builds the FunctionSpec from name, description, kind and result type through
        /// FunctionSpec.create, then tags it as a function node.
        /// </summary>
        public static FunctionTreeNodeData mkFuncSpec(string name, string desc, FunctionSpecKind kind, ArgType result)
        {
            return createFuncSpec(FunctionSpec.create(name, desc, kind, result));
        }
        
        /// <summary>
        /// Builds a FunctionArgSpec from the int spec, the description and the given FunctionSpec,
        /// then tags it as an argument node.
        /// </summary>
        public static FunctionTreeNodeData mkArgSpec(int spec, string desc, FunctionSpec func)
        {
            return createArgSpec(FunctionArgSpec.create(spec, desc, func));
        }
        
        public virtual bool isFuncSpec()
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
        
        /// <summary>
        /// Fails the schema check unless the variant is 0, then casts the payload back; asArgSpec
        /// does the same for variant 1.
        /// </summary>
        public virtual FunctionSpec asFuncSpec()
        {
            schema.runtime.err.SchemaException.ensure(isFuncSpec());
            return (FunctionSpec)this.value;
        }
        
        public virtual bool isArgSpec()
        {
            return this.variant == 1;
        }
        
        public virtual FunctionArgSpec asArgSpec()
        {
            schema.runtime.err.SchemaException.ensure(isArgSpec());
            return (FunctionArgSpec)this.value;
        }
        
        /// <summary>
        /// Throws through Err.errM only if the variant is neither of the two cases, which the
        /// factories never produce.
        /// </summary>
        public virtual void match()
        {
            if (!isFuncSpec() && !isArgSpec())
            {
                throw ocean.common.Err.errM(this);
            }
        }
        
        /// <summary>
        /// Calls the as-method for the current case, re-running its check, and drops the payload it
        /// returns; any other variant throws.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isFuncSpec())
            {
                asFuncSpec();
            }
            else if (isArgSpec())
            {
                asArgSpec();
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }
        
        /// <summary>
        /// Renders funcSpec(...) or argSpec(...) around the payload's own text; a variant outside 0
        /// and 1 throws a schema error.
        /// </summary>
        public override string ToString()
        {
            if (isFuncSpec())
            {
                return new java.lang.StringBuffer().append("funcSpec(").append((object)asFuncSpec()).append(")").ToString();
            }
            if (isArgSpec())
            {
                return new java.lang.StringBuffer().append("argSpec(").append((object)asArgSpec()).append(")").ToString();
            }
            throw schema.runtime.err.SchemaException.err();
        }
        
        /// <summary>
        /// Identity first; otherwise the variants must match and the payloads must be equal by
        /// their own Equals.
        /// </summary>
        public virtual bool eq(FunctionTreeNodeData obj)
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
            if (!(obj is FunctionTreeNodeData) || !eq((FunctionTreeNodeData)obj))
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
        /// Variant 0 starts at 1601 and variant 1 at 1523 from variant*(variant-79)+1601, then the
        /// payload hash is XORed in, the string hash for strings and the general object hash
        /// otherwise. A zero result becomes TYPE_HASH so the cache marker stays distinct and the
        /// value is computed only once.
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
        /// Runs the runtime's clone hook, then returns a shallow copy sharing the same payload.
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
