/*
 * Tagged union for one entry of a function type tree: variant 0 is a node holding a type string
 * and a nested FunctionTypes list, and variant 1 is a leaf holding a type string and a
 * FunctionSpecs list. Because node payloads contain further FunctionType values, the entries nest
 * into a tree whose leaves carry the function specs. The payload must be non-null, and the
 * matching as-method must follow a successful is-check or the schema check fails. Equality and the
 * cached hash use both variant and payload.
 */
namespace genrap.ui.appLogic.ctrls.exprcreator.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FunctionType : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -46850222;
        /// <summary>
        /// Cached hash code; 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly int variant;
        /// <summary>
        /// 0 for a node and 1 for a leaf; only the two create factories set it.
        /// </summary>
        private readonly object value;
        /// <summary>
        /// Never null, since the constructor checks it; a FunctionNode for variant 0 and a
        /// FunctionLeaf for variant 1.
        /// </summary>
        private FunctionType(int variant, object value)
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
        
        public static FunctionType createFunctionNode(FunctionNode value)
        {
            return new FunctionType(0, value);
        }
        
        public static FunctionType createFunctionLeaf(FunctionLeaf value)
        {
            return new FunctionType(1, value);
        }
        
        /// <summary>
        /// Builds the FunctionNode from the type string and its child list, then wraps it as
        /// variant 0.
        /// </summary>
        public static FunctionType mkFunctionNode(string type, FunctionTypes types)
        {
            return createFunctionNode(FunctionNode.create(type, types));
        }
        
        /// <summary>
        /// Builds the FunctionLeaf from the type string and its function list, then wraps it as
        /// variant 1.
        /// </summary>
        public static FunctionType mkFunctionLeaf(string type, FunctionSpecs funcs)
        {
            return createFunctionLeaf(FunctionLeaf.create(type, funcs));
        }
        
        public virtual bool isFunctionNode()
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
        /// Fails the schema check unless this is a node, then casts the payload back;
        /// asFunctionLeaf does the same for leaves.
        /// </summary>
        public virtual FunctionNode asFunctionNode()
        {
            schema.runtime.err.SchemaException.ensure(isFunctionNode());
            return (FunctionNode)this.value;
        }
        
        public virtual bool isFunctionLeaf()
        {
            return this.variant == 1;
        }
        
        public virtual FunctionLeaf asFunctionLeaf()
        {
            schema.runtime.err.SchemaException.ensure(isFunctionLeaf());
            return (FunctionLeaf)this.value;
        }
        
        /// <summary>
        /// Throws through Err.errM only if the variant is neither node nor leaf, which the
        /// factories never produce.
        /// </summary>
        public virtual void match()
        {
            if (!isFunctionNode() && !isFunctionLeaf())
            {
                throw ocean.common.Err.errM(this);
            }
        }
        
        /// <summary>
        /// Calls the as-method for the current case, re-running its check, and discards the
        /// payload; any other variant throws.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isFunctionNode())
            {
                asFunctionNode();
            }
            else if (isFunctionLeaf())
            {
                asFunctionLeaf();
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }
        
        /// <summary>
        /// Renders functionNode(...) or functionLeaf(...) around the payload's own text, so
        /// printing a node recurses into its children.
        /// </summary>
        public override string ToString()
        {
            if (isFunctionNode())
            {
                return new java.lang.StringBuffer().append("functionNode(").append((object)asFunctionNode()).append(")").ToString();
            }
            if (isFunctionLeaf())
            {
                return new java.lang.StringBuffer().append("functionLeaf(").append((object)asFunctionLeaf()).append(")").ToString();
            }
            throw schema.runtime.err.SchemaException.err();
        }
        
        /// <summary>
        /// Identity first; otherwise the variants must match and the payloads must be equal by
        /// their own Equals, which for nodes reaches into the child list.
        /// </summary>
        public virtual bool eq(FunctionType obj)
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
            if (!(obj is FunctionType) || !eq((FunctionType)obj))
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
        /// A node starts at 1601 and a leaf at 1523 from variant*(variant-79)+1601, then the
        /// payload hash is XORed in. A zero result becomes TYPE_HASH so 0 keeps meaning "not
        /// computed" and a deep tree is hashed only once per instance.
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
        /// and subtree.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
