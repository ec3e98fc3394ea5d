/*
 * Holds one of two results as an immutable tagged value: a correctly parsed expression (variant 0)
 * or an error description (variant 1). The constructor is private, so the two static factories are
 * the only way to build one. Callers test with isExpr or isError and then read the payload with
 * asExpr or asError. Those accessors fail through SchemaException.ensure if the other variant is
 * asked for. Printing, equality and hashing all branch on the same variant number, and the hash is
 * computed once and then cached in the Hash field.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using _root_ = genrap.manip.impl.types;
using _intf_ = genrap.manip.intf.types;

namespace genrap.manip.impl.types
{

    /// <summary>
    /// The ic $ExprErrorOption has been derived from:
    /// 
    /// <pre>
    /// data ExprErrorOption
    ///   variants
    /// 	  Expr(ParsedExprCorrect expr)
    /// 	 |Error(ExprErrorDescr error)
    /// </pre>
    /// 
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ExprErrorOption : ImmObject
    {

        //----------------------------------- constructors


        private ExprErrorOption(int variant, object value)
        {
            // Zero marks the hash as not yet computed; GetHashCode fills it in on its first call.
            this.Hash = 0;
            // Both variants carry a payload, so a null value is rejected here and Value is never
            // null afterwards.
            SchemaException.ensure(value != null);
            this.Variant = variant;
            this.Value = value;
        }

        //----------------------------------- methods

        // -- Metode 'createExpr' -- 

        // -- Metode 'createError' --


        public static ExprErrorOption createExpr(genrap.manip.impl.types.ParsedExprCorrect value)
        {
            // Variant 0 is the expression case. This number must stay in step with isExpr, the
            // hash seed and the other branches that test Variant.
            return new genrap.manip.impl.types.ExprErrorOption(0, value);
        }

        public static genrap.manip.impl.types.ExprErrorOption createError(genrap.manip.intf.types.ExprErrorDescr value)
        {
            return new genrap.manip.impl.types.ExprErrorOption(1, value);
        }
        // -- Metode 'isExpr' --

        // -- Metode 'asExpr' --

        // -- Metode 'isError' --

        // -- Metode 'asError' --


        public virtual bool isExpr()
        {
            return ( (Variant == 0) ? 1 : 0 ) != 0;
        }

        public virtual genrap.manip.impl.types.ParsedExprCorrect asExpr()
        {
            // Asking for the expression of an error value fails this ensure instead of reaching
            // the cast below.
            SchemaException.ensure(isExpr());
            return (ParsedExprCorrect)Value;
        }

        public virtual bool isError()
        {
            return ( (Variant == 1) ? 1 : 0 ) != 0;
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
    // Only confirms that the variant is one of the two known ones. The throw cannot be reached
    // through the factories, which pass only 0 or 1.
    if (isExpr())
        return;
    else if (isError())
        return;
    else
        throw ocean.common.Err.errM(this);
}

public virtual void matchUnpack()
{
    if (isExpr()) {
        // The returned payloads are discarded; these calls serve only to re-run each accessor's
        // variant check.
        asExpr();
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
            if (isExpr())
            {
                // Prints as expr(...) or error(...), using the payload's own ToString for the
                // inner text.
                return "expr(" + asExpr() + ")";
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

        public virtual bool eq(genrap.manip.impl.types.ExprErrorOption obj)
        {
            // The same reference is equal at once. Otherwise the variant numbers must match and
            // the payloads must be Equals-equal; the null-payload branches are never taken,
            // because the constructor forbids null.
            if (obj == null)
                return false;
            else if (object.ReferenceEquals(this, obj))
                return true;
            else
                return (Variant==obj.Variant) && ( ((Value==null) ? (obj.Value==null) : ((obj.Value!=null && Value.Equals(obj.Value))) )?1:0 ) !=0;
        }

        public override bool Equals(object obj)
        {
            // The type test also rejects null, so eq only ever receives a real ExprErrorOption
            // from here.
            return  (((obj is ExprErrorOption) && eq((ExprErrorOption)obj)) ? 1 : 0) !=0;
        }

        public override int GetHashCode()
        {
            if (Hash == 0)
            {
                // Seeds the hash from the variant: variant 0 gives 1601, and variant 1 gives
                // 1*(1-79)+1601 = 1523. The payload's hash is then XORed in, strings through the
                // Java-style string hash helper and other objects through the object hash helper.
                int tmp=Variant*(Variant-79)+1601;
                if (Value!=null)
                {
                    object tmp_v=Value;
                    tmp ^= (((tmp_v is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((String)tmp_v) : com.ms.vjsharp.lang.ObjectImpl.hashCode(tmp_v)));
                }
                else
                {
                    tmp ^= TYPE_HASH;
                }

                // A mix that comes out as 0 is replaced by TYPE_HASH, because 0 would read as not
                // computed and force recomputation on every call.
                Hash = tmp!=0 ? tmp : TYPE_HASH;
            }
            return Hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
		    // Calls the vjsharp clone helper and drops its result, then returns a shallow copy
		    // from base.MemberwiseClone. That copy shares the payload reference and carries over
		    // the cached hash.
		    com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        //----------------------------------- local data

        private const int TYPE_HASH = (-172823736);
        private int Hash;
        private readonly int Variant;
        private readonly object Value;
    } // class


} // package
