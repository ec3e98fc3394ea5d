/*
 * Represents one expression token as an immutable tagged value: a variant number from 0 to 11 plus
 * an optional payload. Eof, Colon, Comma, LPar and RPar carry nothing and are shared singletons.
 * Varref, DomainAll, Localref, Operator, Constant, FuncCall and Error each get a fresh instance
 * with a required non-null payload. mkVarref and mkDomainAll build the payload object and wrap it
 * in one step. Consumers test with the isX methods and unwrap with asX, which fail through
 * SchemaException.ensure on the wrong variant, and ToString, match, eq and the cached hash follow
 * the same numbering.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using _root_ = genrap.manip.impl.types;
using _intf_ = genrap.manip.intf.types;

namespace genrap.manip.impl.types
{

    /// <summary>
    /// The ic $ExprToken has been derived from:
    /// 
    /// <pre>
    /// data ExprToken
    ///   variants
    /// 	  Eof
    /// 	 |Varref(VarRefPath varref)
    /// 	 |DomainAll(VarRefDomainAll domainAll)
    /// 	 |Localref(String localRefId)
    /// 	 |Operator(ExprOperator operator)
    /// 	 |Constant(ConstToken constant)
    /// 	 |FuncCall(String id)
    /// 	 |Colon
    /// 	 |Comma
    /// 	 |LPar
    /// 	 |RPar
    /// 	 |Error(ExprErrorDescr error)
    /// </pre>
    /// 
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ExprToken : ImmObject
    {

        //----------------------------------- constructors


        private ExprToken(int variant)
        {
            // Zero means the hash has not been computed yet.
            this.Hash = 0;

            this.Variant = variant;
            // Payload-free variants keep Value null; equality and hashing each handle that case on
            // its own branch.
            Value = null;
        }


        private ExprToken(int variant, object value)
        {
            this.Hash = 0;
            // Variants with a payload reject null here, so a null Value always means one of the
            // five payload-free tokens.
            SchemaException.ensure(value != null);
            this.Variant = variant;
            this.Value = value;
        }

        //----------------------------------- methods

        // -- Metode 'createEof' -- 

        // -- Metode 'createVarref' -- 

        // -- Metode 'createDomainAll' -- 

        // -- Metode 'createLocalref' -- 

        // -- Metode 'createOperator' -- 

        // -- Metode 'createConstant' -- 

        // -- Metode 'createFuncCall' -- 

        // -- Metode 'createColon' -- 

        // -- Metode 'createComma' -- 

        // -- Metode 'createLPar' -- 

        // -- Metode 'createRPar' -- 

        // -- Metode 'createError' --


        public static genrap.manip.impl.types.ExprToken createEof()
        {
            // Returns the shared instance; the payload-free factories never allocate.
            return CONST_EOF;
        }

        public static genrap.manip.impl.types.ExprToken createVarref(genrap.manip.impl.types.VarRefPath value)
        {
            return new genrap.manip.impl.types.ExprToken(1, value);
        }

        public static genrap.manip.impl.types.ExprToken createDomainAll(genrap.manip.impl.types.VarRefDomainAll value)
        {
            return new genrap.manip.impl.types.ExprToken(2, value);
        }

        public static genrap.manip.impl.types.ExprToken createLocalref(string value)
        {
            // Localref and FuncCall both carry a plain string, and only the variant number (3 or
            // 6) tells them apart. eq therefore treats localref x and funcCall x as different
            // tokens.
            return new genrap.manip.impl.types.ExprToken(3, value);
        }

        public static genrap.manip.impl.types.ExprToken createOperator(genrap.manip.impl.types.ExprOperator value)
        {
            return new genrap.manip.impl.types.ExprToken(4, value);
        }

        public static genrap.manip.impl.types.ExprToken createConstant(genrap.manip.impl.types.ConstToken value)
        {
            return new genrap.manip.impl.types.ExprToken(5, value);
        }

        public static genrap.manip.impl.types.ExprToken createFuncCall(string value)
        {
            return new genrap.manip.impl.types.ExprToken(6, value);
        }

        public static genrap.manip.impl.types.ExprToken createColon()
        {
            return CONST_COLON;
        }

        public static genrap.manip.impl.types.ExprToken createComma()
        {
            return CONST_COMMA;
        }

        public static genrap.manip.impl.types.ExprToken createLPar()
        {
            return CONST_LPAR;
        }

        public static genrap.manip.impl.types.ExprToken createRPar()
        {
            return CONST_RPAR;
        }

        public static genrap.manip.impl.types.ExprToken createError(genrap.manip.intf.types.ExprErrorDescr value)
        {
            return new genrap.manip.impl.types.ExprToken(11, value);
        }
    
    
        /// <summary>
        /// Builds the VarRefPath from the environment reference and the path first, then wraps it
        /// as a variant 1 token.
        /// </summary>
        public static genrap.manip.impl.types.ExprToken mkVarref( genrap.odl.intf.types.expr.EnvRef envRef,  genrap.manip.impl.types.StringArray path)
        {
            return ExprToken.createVarref(VarRefPath.create(envRef, path));
        }
    
        public static genrap.manip.impl.types.ExprToken mkDomainAll( string entity)
        {
            // Wraps VarRefDomainAll.create(entity) as a variant 2 token.
            return ExprToken.createDomainAll(VarRefDomainAll.create(entity));
        }

        // -- Metode 'isEof' --

        public virtual bool isEof()
        {
            return ( (Variant == 0) ? 1 : 0 ) != 0;
        }

        // -- Metode 'isVarref' --

        // -- Metode 'asVarref' --

        public virtual bool isVarref()
        {
            return ( (Variant == 1) ? 1 : 0 ) != 0;
        }

        public virtual genrap.manip.impl.types.VarRefPath asVarref()
        {
            SchemaException.ensure(isVarref());
            // The ensure on the line above keeps a token of another variant from reaching this
            // cast; every asX accessor follows the same pattern.
            return (VarRefPath)Value;
        }

        // -- Metode 'isDomainAll' --

        // -- Metode 'asDomainAll' --

        public virtual bool isDomainAll()
        {
            return ( (Variant == 2) ? 1 : 0 ) != 0;
        }

        public virtual genrap.manip.impl.types.VarRefDomainAll asDomainAll()
        {
            SchemaException.ensure(isDomainAll());
            return (VarRefDomainAll)Value;
        }

        // -- Metode 'isLocalref' --

        // -- Metode 'asLocalref' --

        public virtual bool isLocalref()
        {
            return ( (Variant == 3) ? 1 : 0 ) != 0;
        }

        public virtual string asLocalref()
        {
            SchemaException.ensure(isLocalref());
            return (String)Value;
        }

        // -- Metode 'isOperator' --

        // -- Metode 'asOperator' --

        public virtual bool isOperator()
        {
            return ( (Variant == 4) ? 1 : 0 ) != 0;
        }

        public virtual genrap.manip.impl.types.ExprOperator asOperator()
        {
            SchemaException.ensure(isOperator());
            return (ExprOperator)Value;
        }

        // -- Metode 'isConstant' --

        // -- Metode 'asConstant' --

        public virtual bool isConstant()
        {
            return ( (Variant == 5) ? 1 : 0 ) != 0;
        }

        public virtual genrap.manip.impl.types.ConstToken asConstant()
        {
            SchemaException.ensure(isConstant());
            return (ConstToken)Value;
        }

        // -- Metode 'isFuncCall' --

        // -- Metode 'asFuncCall' --

        public virtual bool isFuncCall()
        {
            return ( (Variant == 6) ? 1 : 0 ) != 0;
        }

        public virtual string asFuncCall()
        {
            SchemaException.ensure(isFuncCall());
            return (String)Value;
        }

        // -- Metode 'isColon' --

        public virtual bool isColon()
        {
            return ( (Variant == 7) ? 1 : 0 ) != 0;
        }

        // -- Metode 'isComma' --

        public virtual bool isComma()
        {
            return ( (Variant == 8) ? 1 : 0 ) != 0;
        }

        // -- Metode 'isLPar' --

        public virtual bool isLPar()
        {
            return ( (Variant == 9) ? 1 : 0 ) != 0;
        }

        // -- Metode 'isRPar' --

        public virtual bool isRPar()
        {
            return ( (Variant == 10) ? 1 : 0 ) != 0;
        }

        // -- Metode 'isError' --

        // -- Metode 'asError' --

        public virtual bool isError()
        {
            return ( (Variant == 11) ? 1 : 0 ) != 0;
        }

        public virtual genrap.manip.intf.types.ExprErrorDescr asError()
        {
            SchemaException.ensure(isError());
            return (genrap.manip.intf.types.ExprErrorDescr)Value;
        }

        // -- Metode 'match' --

        // -- Metode 'matchUnpack' --


public virtual void match()
{
    // Only confirms that the token is one of the twelve known variants. The throw cannot be
    // reached through the factories, which pass only 0 to 11.
    if (isEof())
        return;
    else if (isVarref())
        return;
    else if (isDomainAll())
        return;
    else if (isLocalref())
        return;
    else if (isOperator())
        return;
    else if (isConstant())
        return;
    else if (isFuncCall())
        return;
    else if (isColon())
        return;
    else if (isComma())
        return;
    else if (isLPar())
        return;
    else if (isRPar())
        return;
    else if (isError())
        return;
    else
        throw ocean.common.Err.errM(this);
}

public virtual void matchUnpack()
{
    // Payload-free variants have empty branches. The others call their accessor only for its
    // variant check and discard the result.
    if (isEof()) {
    }
    else if (isVarref()) {
        asVarref();
    }
    else if (isDomainAll()) {
        asDomainAll();
    }
    else if (isLocalref()) {
        asLocalref();
    }
    else if (isOperator()) {
        asOperator();
    }
    else if (isConstant()) {
        asConstant();
    }
    else if (isFuncCall()) {
        asFuncCall();
    }
    else if (isColon()) {
    }
    else if (isComma()) {
    }
    else if (isLPar()) {
    }
    else if (isRPar()) {
    }
    else if (isError()) {
        asError();
    }
    else
        throw ocean.common.Err.errM(this);
}

// -- Outputters

        public override string ToString()
        {
            if (isEof())
            {
                return "eof";
            }
            else if (isVarref())
            {
                // Variants with a payload print as name(payload); a localref with id x prints as
                // localref(x). Payload-free variants print a bare name such as lPar.
                return "varref(" + asVarref() + ")";
            }
            else if (isDomainAll())
            {
                return "domainAll(" + asDomainAll() + ")";
            }
            else if (isLocalref())
            {
                return "localref(" + asLocalref() + ")";
            }
            else if (isOperator())
            {
                return "operator(" + asOperator() + ")";
            }
            else if (isConstant())
            {
                return "constant(" + asConstant() + ")";
            }
            else if (isFuncCall())
            {
                return "funcCall(" + asFuncCall() + ")";
            }
            else if (isColon())
            {
                return "colon";
            }
            else if (isComma())
            {
                return "comma";
            }
            else if (isLPar())
            {
                return "lPar";
            }
            else if (isRPar())
            {
                return "rPar";
            }
            else if (isError())
            {
                return "error(" + asError() + ")";
            }
            else
            {
                throw SchemaException.err();
            }
        }

        public virtual bool eq(genrap.manip.impl.types.ExprToken obj)
        {
            // The same reference is equal at once, which covers the shared singletons. Otherwise
            // the variants must match and the payloads must either both be null or be
            // Equals-equal.
            if (obj == null)
                return false;
            else if (object.ReferenceEquals(this, obj))
                return true;
            else
                return (Variant==obj.Variant) && ( ((Value==null) ? (obj.Value==null) : ((obj.Value!=null && Value.Equals(obj.Value))) )?1:0 ) !=0;
        }

        public override bool Equals(object obj)
        {
            return (((obj is ExprToken) && eq((ExprToken)obj)) ? 1 : 0) !=0;
        }

        public override int GetHashCode()
        {
            if (Hash == 0)
            {
                // Seeds the hash from the variant: Eof (0) gives 1601, and Comma (8) gives
                // 8*(8-79)+1601 = 1033.
                int tmp=Variant*(Variant-79)+1601;
                // String payloads (Localref, FuncCall) hash through the Java-style string helper
                // and other payloads through the object helper. Payload-free tokens XOR in
                // TYPE_HASH instead.
                if (Value!=null)
                {
                    object tmp_v=Value;
                    tmp ^= (((tmp_v is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((String)tmp_v) : com.ms.vjsharp.lang.ObjectImpl.hashCode(tmp_v)));
                }
                else
                {
                    tmp ^= TYPE_HASH;
                }

                // A result of 0 is swapped for TYPE_HASH so that the zero meaning not computed
                // stays unambiguous.
                Hash = tmp!=0 ? tmp : TYPE_HASH;
            }
            return Hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
		    // Calls the vjsharp clone helper and drops its result, then returns a shallow copy
		    // that shares the payload and the cached hash.
		    com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        //----------------------------------- local data

        private const int TYPE_HASH = (-1810554652);
        private int Hash;

        /// <summary>
        /// The five payload-free tokens are created once, at class initialisation, with the same
        /// numbers their isX tests check.
        /// </summary>
        private static readonly ExprToken CONST_EOF = new ExprToken(0);
        private static readonly ExprToken CONST_COLON = new ExprToken(7);
        private static readonly ExprToken CONST_COMMA = new ExprToken(8);
        private static readonly ExprToken CONST_LPAR = new ExprToken(9);
        private static readonly ExprToken CONST_RPAR = new ExprToken(10);

        private readonly int Variant;
        private readonly object Value;

        

    } // class


} // package
