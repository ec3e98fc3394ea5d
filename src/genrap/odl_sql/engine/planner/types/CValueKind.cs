/*
 * Tagged union with five cases: an expression case holding a CExprValue (tag 0), a param string
 * (1), a subcore string (2), and the payload-free AggrExt (3) and SimpleDetailAggr (4) cases.
 * Payload cases come from the create methods, which reject null. The two empty cases are shared
 * static instances, so every createAggrExt call returns the same object. Callers test the case
 * with an is method and read the payload with the matching as method, which fails through
 * SchemaException.ensure on the wrong case. Apart from the cached hash, fields are readonly.
 */
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using java.lang;
using Boolean = System.Boolean;
namespace genrap.odl_sql.engine.planner.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class CValueKind : ImmObject
    {
        private const int TYPE_HASH = 956488610;
        /// <summary>
        /// Cached hash. 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly int variant;
        private readonly System.Object value;
        
        /// <summary>
        /// Used only for tags 3 and 4, whose value stays null.
        /// </summary>
        private CValueKind(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        private CValueKind(int variant, System.Object value)
        {
            this.hash = 0;
            // Payload cases must carry a value. Tags 3 and 4 go through the one-argument
            // constructor instead.
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        public static CValueKind createExpr(CExprValue value)
        {
            return new CValueKind(0, value);
        }
        
        public static CValueKind createParam(System.String value)
        {
            return new CValueKind(1, value);
        }
        
        public static CValueKind createSubcore(System.String value)
        {
            return new CValueKind(2, value);
        }
        /// <summary>
        /// Shared instance for tag 3. Reference equality and eq therefore agree for this case.
        /// </summary>
        private static readonly CValueKind CONST_AGGREXT = new CValueKind(3);
        
        public static CValueKind createAggrExt()
        {
            return CValueKind.CONST_AGGREXT;
        }
        /// <summary>
        /// Shared instance for tag 4, handed out by createSimpleDetailAggr.
        /// </summary>
        private static readonly CValueKind CONST_SIMPLEDETAILAGGR = new CValueKind(4);
        
        public static CValueKind createSimpleDetailAggr()
        {
            return CValueKind.CONST_SIMPLEDETAILAGGR;
        }
        
        /// <summary>
        /// Builds the CExprValue from an expression and its CExprValueKind, then wraps it as tag 0.
        /// </summary>
        public static CValueKind mkExpr(CExpr expr, CExprValueKind kind)
        {
            return CValueKind.createExpr(CExprValue.create(expr, kind));
        }

        public virtual System.Boolean isExpr()
        {
            return this.variant == 0;
        }
        
        /// <summary>
        /// Throws through SchemaException.ensure unless the tag is 0, so callers test isExpr first.
        /// </summary>
        public virtual CExprValue asExpr()
        {
            schema.runtime.err.SchemaException.ensure(this.isExpr());
            return (CExprValue)this.value;
        }
        
        public virtual System.Boolean isParam()
        {
            return this.variant == 1;
        }
        
        public virtual System.String asParam()
        {
            schema.runtime.err.SchemaException.ensure(this.isParam());
            return (System.String)this.value;
        }
        
        public virtual System.Boolean isSubcore()
        {
            return this.variant == 2;
        }
        
        public virtual System.String asSubcore()
        {
            schema.runtime.err.SchemaException.ensure(this.isSubcore());
            return (System.String)this.value;
        }
        
        /// <summary>
        /// The empty cases have no as method, since there is no payload to read.
        /// </summary>
        public virtual System.Boolean isAggrExt()
        {
            return this.variant == 3;
        }
        
        public virtual System.Boolean isSimpleDetailAggr()
        {
            return this.variant == 4;
        }
        
        /// <summary>
        /// Only verifies that the tag is one of the five known cases. The branches are empty, so
        /// the only effect is the Err.errM throw for any other tag.
        /// </summary>
        public virtual void  match()
        {
            if (this.isExpr())
            {
            }
            else if (this.isParam())
            {
            }
            else if (this.isSubcore())
            {
            }
            else if (this.isAggrExt())
            {
            }
            else if (this.isSimpleDetailAggr())
            {
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }
        
        /// <summary>
        /// Like match, but the payload cases also call their as accessor. The two empty cases have
        /// nothing to unpack.
        /// </summary>
        public virtual void  matchUnpack()
        {
            if (this.isExpr())
            {
                this.asExpr();
            }
            else if (this.isParam())
            {
                this.asParam();
            }
            else if (this.isSubcore())
            {
                this.asSubcore();
            }
            else if (this.isAggrExt())
            {
            }
            else if (this.isSimpleDetailAggr())
            {
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }
        
        public override System.String ToString()
        {
            if (this.isExpr())
                return new StringBuffer().append("expr(").append(this.asExpr()).append(")").ToString();
            if (this.isParam())
                return new StringBuffer().append("param(").append(this.asParam()).append(")").ToString();
            if (this.isSubcore())
                return new StringBuffer().append("subcore(").append(this.asSubcore()).append(")").ToString();
            // Empty cases print as their bare name, with no parentheses.
            if (this.isAggrExt())
                return "aggrExt";
            if (this.isSimpleDetailAggr())
                return "simpleDetailAggr";
            // Reached only for a tag outside 0 to 4.
            throw schema.runtime.err.SchemaException.err();
        }
        
        public virtual System.Boolean eq(CValueKind obj)
        {
            if (obj == null)
                return false;
            if ((System.Object) this == (System.Object) obj)
                return true;
            // The tag is compared before the payload, so param("x") and subcore("x") are not equal
            // even though both hold "x". For the empty cases both values are null, and the tags
            // alone decide.
            if ((this.variant == obj.variant) && ((this.value == null)?obj.value == null:this.value.Equals(obj.value)))
            {
                return true;
            }
            return false;
        }
        
        public override System.Boolean Equals(System.Object obj)
        {
            return obj is CValueKind && this.eq((CValueKind)obj);
        }

        public override System.Int32 GetHashCode()
        {
            if (this.hash == 0)
            {
                // Tag seed: 0 gives 1601, 1 gives 1523, 2 gives 1447, 3 gives 1373, and 4 gives
                // 4*(-75)+1601 = 1301.
                System.Int32 h_ = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    // String payloads use the J# string hash; a CExprValue uses its own
                    // GetHashCode.
                    h_ ^= (this.value is System.String)?com.ms.vjsharp.lang.StringImpl.hashCode((System.String)this.value):this.value.GetHashCode();
                }
                else
                {
                    // The empty cases have no payload, so TYPE_HASH is mixed in instead; AggrExt
                    // thus hashes to 1373 XOR TYPE_HASH.
                    h_ ^= TYPE_HASH;
                }
                // A zero hash is replaced by TYPE_HASH so the cache check keeps working.
                this.hash = (h_ != 0)?h_:TYPE_HASH;
            }
            return this.hash;
        }
    }
}
